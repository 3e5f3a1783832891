/*
 * Drives the Legend Road reward view: a progress bar toward the largest reward condition, six
 * fixed reward slots and a button for the final prize. Init wires up the button and the slots.
 * OnShow and the three registered events refresh the progress and the slots from LegendRoadModel,
 * and each slot reads its claim state live from its reward object. Clicking a slot or the button
 * only sends requests through LegendRoadMsg; the screen updates when the resulting events come
 * back. Hiding or disposing the panel releases the model view.
 */
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using BRIBETEC.Linq;
using BRIBETEC.UI;
using BRIBETEC.Base;
using BRIBETEC.Base.Utils;
using UnityEngine.Events;

public class LegendRoadRewardPanel : PanelBase
{
    private LegendRoadModel _legendRoadModel;

    private ButtonHelper _btnGet;
    private Slider _slider;
    private Text _txtProgress;
    private GridLayoutGroup _rewardLayout;
    private List<RewardItem> _rewardItemList;
    private GameObject _displayPanel;

    private UIComModel _uiModel;

    public LegendRoadRewardPanel(GameObject basePanel) : base(basePanel)
    {
    }

    protected override void Init()
    {
        base.Init();

        _legendRoadModel = ModelManager.Get<LegendRoadModel>();

        InitRewardItemList();
    }

	private void InitModel()
	{
		_displayPanel = _basePanel.Search("modelDisplay");
		_displayPanel.transform.localPosition = new Vector3(-480, 258, 0.0f);
	}

	private void InitModelInfo()
	{
		RectTransform infoBg = _basePanel.Search<RectTransform>("infoBg");
		float rootHeight = infoBg.sizeDelta.y;
		GameObject infoSample = infoBg.Search("info").gameObject;
		// Config 160004 gives rows of two strings, shown on each cloned info line as a label and a
		// value separated by tabs.
		List<List<string>> infoCfg = StringUtil.FormatStr22DList(ConfigManager.GetConfig<ConfigConstconfig>(160004).ConstList);
		Vector3 pos = new Vector3(-45, 0, 0);
		Vector2 anchor = new Vector2(0.5f, 1f);
		Vector2 pivot = new Vector2(0.5f, 0.5f);
		for (int i = 0; i < infoCfg.Count; i++)
		{
			GameObject goInfo = GameObject.Instantiate<GameObject>(infoSample);
			goInfo.name = "info" + i;
			infoBg.AddChild(goInfo, true);
			Text txt = goInfo.Search<Text>();
			txt.text = string.Format("{0}\t\t\t{1}", infoCfg[i][0], infoCfg[i][1]);

			txt.rectTransform.pivot = pivot;
			txt.rectTransform.anchorMax = anchor;
			txt.rectTransform.anchorMin = anchor;
			// Spreads the lines evenly down the background. With a height of 400 and three rows,
			// the step is 400/4 = 100, which gives y = -100, -200 and -300.
			pos.y = (rootHeight / (infoCfg.Count + 1)) * (i + 1) * -1;
			txt.rectTransform.anchoredPosition = pos;
		}
		infoSample.SetActive(false);
	}

    private void InitRewardItemList()
    {
        // Config 160003 is read as an item id and a required count. The final prize is requested
        // only when the bag holds at least that many; otherwise a language tip is shown.
        List<int> condition = StringUtil.FormatStr2IntList(ConfigManager.GetConfig<ConfigConstconfig>(160003).ConstList, ',');
        _btnGet = new ButtonHelper(_basePanel.Search("btnGet"));
        _btnGet.SetClickEvent(() =>
        {
            if (BagModel.NumOwn(condition[0]) >= condition[1])
            {
                ModelManager.Get<LegendRoadMsg>().ReqLegendRoadFinalRewardTake();
            }
            else
            {
                QuickTips.ShowMsg(ConfigManager.GetConfig<ConfigLanguage>(220002).Descript);
            }
        });

        _slider = _basePanel.Search<Slider>("Slider");
        _txtProgress = _basePanel.Search<Text>("txtProgress");

        _rewardLayout = _basePanel.Search<GridLayoutGroup>("rewardLayout");
        _rewardItemList = new List<RewardItem>();
        // Six slots are bound by the names reward1 to reward6; UpdateRewardItemList hides any slot
        // past the reward count.
        for (int i = 0; i < 6; i++)
            _rewardItemList.Add(new RewardItem(_basePanel.Search("rewardLayout", "reward" + (i + 1))));
    }

    private void UpdateTaskRewardProgress()
    {
        // The bar's goal is the largest reward condition. For example, a reward sum of 30 against
        // a top condition of 120 gives 0.25 and the text "30/120". The button stays gray until the
        // sum reaches that top condition.
        int total = _legendRoadModel.StageHelper.RewardSum;
        int max = _legendRoadModel.RewardHelper.RewardList.Max(v => v.Condition);
        _slider.value = total * 1f / max;
        _txtProgress.text = string.Format("{0}/{1}", total, max);

        _btnGet.SetGray(total < max);
    }

    private void UpdateRewardItemList()
    {
        List<LegendRoadRewardVo> list = _legendRoadModel.RewardHelper.RewardList;
        for (int i = 0; i < _rewardItemList.Count; i++)
        {
            RewardItem item = _rewardItemList[i];
            item.SetVisible(i < list.Count);
            if (i < list.Count)
                item.SetData(list[i]);
        }

        // Spreads the cells over the layout width: a width of 900, a cell width of 100 and six
        // rewards give (900 - 600) / 6 = 50 spacing.
        float spacing = (_rewardLayout.Search<RectTransform>().sizeDelta.x - _rewardLayout.cellSize.x * list.Count) / list.Count;
        _rewardLayout.spacing = new Vector2(spacing, 0);
    }

    private void UpdateModel()
    {
        _uiModel = _displayPanel.AddMissingComponent<UIComModel>();
        _uiModel.SetParam(800, 500, new Vector3(0, 0, 0));
        // ConstValueEx of config 160003 is used as the weapon id for both the model resource and
        // its trump effect.
        int mainWpId = (int)ConfigManager.GetConfig<ConfigConstconfig>(160003).ConstValueEx;
        _uiModel.CreateModel(ResUtil.GetPlayerMagicWeaponUrl(mainWpId), 15, true, 1f, false, () => {
            // Once the model is created, the display image stops catching raycasts, so clicks
            // reach the elements under it.
            _displayPanel.Search<RawImage>().raycastTarget = false;
            _uiModel.SetOrthographicSize(1.0f);
        }, 180.0f, 1.1f, UIComModel.AnimationType.OnlyShow, true, ConfigManager.GetConfig<ConfigTrump>(mainWpId).TrumpEffect);
    }

    private void UIModelDispose()
    {
        // The null check lets hide, view-hide and dispose all call this in any order, and clearing
        // the field turns a second call into a no-op.
        if (_uiModel != null)
            _uiModel.Dispose();
        _uiModel = null;
    }

    private void ListenLegendRoadRewardUpdate(object obj)
    {
        UpdateRewardItemList();
    }

    private void ListenLegendRoadTaskUpdate(object obj)
    {
        UpdateTaskRewardProgress();
    }

    /// <summary>
    /// Refreshes both views, since the progress text, the button's gray state and every slot's
    /// claim state are recomputed from current model data.
    /// </summary>
    private void ListenMoneyUpdate(object obj)
    {
        UpdateTaskRewardProgress();
        UpdateRewardItemList();
    }

    protected override void RegistEvents()
    {
        RegistEvent(EventEnum.OnLegendRoadStageRewardUpdate, ListenLegendRoadRewardUpdate);
        RegistEvent(EventEnum.OnLegendRoadStageTaskUpdate, ListenLegendRoadTaskUpdate);
        RegistEvent(EventEnum.MoneyUpdate, ListenMoneyUpdate);
    }

    protected override void OnShow()
    {
        base.OnShow();
        UpdateTaskRewardProgress();
        UpdateRewardItemList();
    }

    protected override void OnHide()
    {
        base.OnHide();
        UIModelDispose();
    }

    public override void OnViewHide()
    {
        base.OnViewHide();
        UIModelDispose();
    }

    protected override void OnDispose()
    {
        base.OnDispose();
        // Each slot owns an icon helper and an effect helper, so each slot is disposed before the
        // list is cleared.
        _rewardItemList.ForeachDispose();
        _rewardItemList.Clear();
        _btnGet.Dispose();
        UIModelDispose();
    }

    /// <summary>
    /// One reward slot. It keeps the last reward set on it and reads that reward's claim state each
    /// time it is clicked.
    /// </summary>
    private class RewardItem : Disposable
    {
        private GameObject _basePanel;

        private IconHelper _icon;
        private Text _txtNum;
        private GameObject _imgGet;
        private GameObject _imgMask;
        private UIEffectHelper _effectHelper;

        private LegendRoadRewardVo _vo;

        public RewardItem(GameObject gameObject)
        {
            _basePanel = gameObject;
            _effectHelper = new UIEffectHelper();

            _icon = new IconHelper(_basePanel.Search("iconHelper"), true);
            _txtNum = _basePanel.Search<Text>("txtReward");
            _imgGet = _basePanel.Search("get");

            _imgMask = _basePanel.Search("mask");

            // Clicking a claimable slot requests the reward by Level, clicking a locked slot shows
            // the item tip, and clicking a claimed slot does nothing.
            _icon.SetClickEvent(go => {
                if (_vo != null)
                {
                    if (_vo.IsGettable && !_vo.IsRewardTook)
                    {
                        ModelManager.Get<LegendRoadMsg>().ReqLegendRoadRewardTake(_vo.Level);
                    }
                    else if (!_vo.IsGettable)
                    {
                        ViewManager.Get<WndTemplateItemTip>().Show(_vo.ItemConfig, ItemMenuType.None, TipCloseOptions.Out);
                    }
                }
            });
        }

        public void SetData(LegendRoadRewardVo vo)
        {
            _vo = vo;
            _icon.SetIcon(vo.ItemConfig.Folder, vo.ItemConfig.Icon);
            _icon.SetQuality(vo.ItemConfig.Quality);
            _icon.SetNum(vo.Num, 24, "fefefe", "", TextAnchor.MiddleRight);
            _icon.SetNumVisible(vo.Num > 1);

            _txtNum.text = vo.Condition.ToString();

            bool isGettable = vo.IsGettable;
            bool isRewardTook = vo.IsRewardTook;
            // Locked rewards get the icon mask, and claimed rewards show the mask and "get"
            // images. Only claimable rewards get the glow effect, which is keyed by this slot's
            // path so each slot adds or hides its own.
            _icon.SetIconMaskVisible(!isGettable);
            _imgMask.SetActive(isRewardTook);
            if (isGettable && !isRewardTook)
                _effectHelper.AddEffect<WndLegendRoad>("ui_dituzhiyin", ("rewardPanel/rewardLayout/" + _basePanel.name), Vector2.zero, null, null);
            else
                _effectHelper.HideEffect("rewardPanel/rewardLayout/" + _basePanel.name);

            _imgGet.SetActive(isRewardTook);
        }

        public void SetVisible(bool visible)
        {
            _basePanel.SetActive(visible);
        }

        protected override void OnDispose()
        {
            base.OnDispose();

            _icon.Dispose();
            _effectHelper.Dispose();
        }
    }
}
