/*
 * Shows the monthly sign-in tab: a grid of daily reward cells, plus a row of cumulative rewards
 * with a progress slider. Both come from the ConfigSignreward entry for RewardModel.curSignMonth.
 * OnActive registers for SignInUpdate and runs Refresh and then UpdateRewardList, and each update
 * event reruns both. OnDeactive unregisters the handler and destroys the highlight effect. Day
 * rows and cumulative rows are pooled and only grow, and surplus rows are hidden. Clicking a day
 * whose status is 1 calls ReqSignin. Clicking a gettable cumulative reward calls ReqSignReward.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC;
using BRIBETEC.Base;
using BRIBETEC.Base.Utils;
using BRIBETEC.Linq;
using BRIBETEC.UI;

public class ViewSignIn : ToggleView
{
    RewardModel _rewardModel;

    GameObject _itemPrefab;
    ScrollRect _scroll;
    GridLayoutGroup _grid;
    /// <summary>
    /// This is one highlight effect, loaded asynchronously once and then reparented onto whichever
    /// day is signable. OnDeactive destroys it, so the next Refresh loads it again.
    /// </summary>
    GameObject _effectGo;

    /// <summary>
    /// Pool of day rows. It only grows; rows beyond the current month's day count are hidden by
    /// Update(null, ...).
    /// </summary>
    List<SigninItemView> _list = new List<SigninItemView>();

    private Slider _slider;
    private Text _txtDays;
    private GridLayoutGroup _rewardLayout;
    /// <summary>
    /// Pool of cumulative reward rows, cloned from _rewardTemplate on demand.
    /// </summary>
    private List<RewardItem> _rewardItemList;
    private GameObject _rewardTemplate;

    protected override void InitView()
    {
        base.InitView();

        _rewardModel = ModelManager.Get<RewardModel>();
        
        _scroll = GetComponent<ScrollRect>("scroll");
        _grid = GetComponent<GridLayoutGroup>("scroll/grid");
        _itemPrefab = GetGameObject("scroll/awardPrefab");
        _slider = _gameObject.Search<Slider>("Slider");
        _txtDays = _slider.SearchIncludeChildren<Text>("Text");
        _rewardLayout = _gameObject.Search<GridLayoutGroup>("rewardLayout");
        _rewardItemList = new List<RewardItem>();
        _rewardTemplate = _gameObject.Search("rewardLayout/item");
    }

    /// <summary>
    /// Parses AddupReward, sorts it by required days, lays the rows out, fills them in reverse
    /// order, and sets the slider to the signed-day progress. A missing config leaves everything as
    /// it was.
    /// </summary>
    private void UpdateRewardList()
    {
        RewardModel model = ModelManager.Get<RewardModel>();
        ConfigSignreward cfg = ConfigManager.GetConfig<ConfigSignreward>(model.curSignMonth);
        if (cfg == null)
        {
            return;
        }
        // Each row is [requiredDays, itemId, count], as RewardItem.SetData reads it. The sort
        // makes thresholds ascending, which the slider calculation below depends on.
        List<List<int>> rewardList = StringUtil.FormatStr2Int2D(cfg.AddupReward, null, ',').OrderBy(v => v[0]).ToList();
        int rewardId = rewardList.Count;
        int canvasX = 750;
        int itemWidth = 90;
        int spaceNum = rewardId + 1;
        // Spreads the items over a 750-wide row. For example, 4 rewards: 750 - 90*5 = 300, and
        // spacing is 300/4 = 75. A config with zero rewards gets no spacing.
        int totalSpace = canvasX - itemWidth * spaceNum;
        int spacingX = rewardId > 0 ? totalSpace / rewardId : 0;
        _rewardLayout.spacing = new Vector2(spacingX, 0);
        int count = _rewardItemList.Count;
        GameObject go = null;
        int reverseIndex = 0;
        // Child i shows sorted entry rewardId-i-1, so the first child holds the largest threshold.
        // For three rewards, child 0 gets sorted index 2 and label index 3. The index passed on is
        // 1-based.
        for (int i = 0; i < rewardId; i++)
        {
            reverseIndex = rewardId - i - 1;
            // Clones are made only when the pool is short. The name set here is what the
            // RewardItem effect path uses.
            if (i >= count)
            {
                go = GameObject.Instantiate(_rewardTemplate);
                go.name = "item_" + (reverseIndex + 1);
                go.SetActive(true);
                _rewardLayout.AddChild(go, true);
                _rewardItemList.Add(new RewardItem(go));
            }
            _rewardItemList[i].SetVisible(true);
            _rewardItemList[i].SetData(rewardList[reverseIndex], reverseIndex + 1);
        }
        // Hides pooled rows left over from a month that had more cumulative rewards.
        for (int i = rewardId; i < _rewardItemList.Count; i++)
        {
            _rewardItemList[i].SetVisible(false);
        }
        _txtDays.text = _rewardModel.numSignedDays.ToString();
        float x = 0;
        // Each reward gets an equal share of the slider, whatever the day gap between thresholds.
        // When rewardId is 0 this value is infinite but unused, because the next branch sets x to
        // 0.
        float part = (float)1 / rewardId;

        if (rewardId == 0)
        {
            x = 0;
        }
        else if (_rewardModel.numSignedDays >= rewardList.Last()[0])
        {
            x = 1;
        }
        else
        {
            // Finds the first threshold above the signed days and interpolates inside that
            // segment. With thresholds 5, 10 and 20 and 7 signed days: i=1 and part=1/3, so x =
            // 1/3 + (1/3)/(10-5)*(7-5) ≈ 0.467. With 2 signed days: x = (1/3)/5*2 ≈ 0.133.
            for (int i = 0; i < rewardId; i++)
            {
                List<int> list = rewardList[i];
                if (_rewardModel.numSignedDays < list[0])
                {
                    if (i == 0)
                    {
                        x = part / list[0] * _rewardModel.numSignedDays;
                    }
                    else
                    {
                        x = i * part + part / (list[0] - rewardList[i - 1][0]) * (_rewardModel.numSignedDays - rewardList[i - 1][0]);
                    }
                    break;
                }
            }
        }
        _slider.value = x;
    }


    /// <summary>
    /// Rebuilds the day grid from the current month's config, or hides the grid if there is none.
    /// It also places the highlight effect and sizes and scrolls the grid.
    /// </summary>
    private void Refresh()
    {
        RewardModel model = ModelManager.Get<RewardModel>();
        ConfigSignreward cfg = ConfigManager.GetConfig<ConfigSignreward>(model.curSignMonth);
        if (cfg == null)
        {
            _grid.gameObject.SetActive(false);
            return;
        }
        _grid.gameObject.SetActive(true);
        // Sign rows are read as [templateId, count]. VIP rows are [day, value], and the value
        // picks the vipbs_ sprite for that day.
        List<List<int>> signList = StringUtil.FormatStr2Int2D(cfg.RewardList, null, ',');
        List<List<int>> vipList = StringUtil.FormatStr2Int2D(cfg.VipReward, null, ',');

        // The effect is hidden first and shown again only if a day with status 1 is found below.
        if (null != _effectGo)
        {
            _effectGo.SetActive(false);
        }

        int i = 0;
        int status = 0;
        //赋值
        for (; i < signList.Count; i++)
        {
            //取出对象
            SigninItemView itemView = null;
            if (i < _list.Count)
            {
                itemView = _list[i];
            }
            else
            {
                itemView = new SigninItemView(UGUITools.AddChild(_grid.gameObject, _itemPrefab), OnClick);
                _list.Add(itemView);
            }
            // The index name forms the path ViewSignIn/scroll/grid/{i} that the effect load
            // attaches to.
            itemView.go.name = i.ToString();

            // Days are 1-based. Status 1 means the day can be signed now, and status 2 marks it as
            // got.
            status = model.GetSignStatus(i + 1);
            itemView.Update(signList[i], i + 1, status, vipList);

            if (1 == status)
            {
                // The existing effect is moved onto this cell and centred. If several days had
                // status 1, it would end up on the last of them.
                if (null != _effectGo)
                {
                    _effectGo.SetActive(true);
                    _effectGo.transform.SetParent(itemView.go.transform);
                    (_effectGo.transform as RectTransform).anchoredPosition = new Vector2();
                }
                else if (!_isLoadingEffect)
                {
                    // This flag stops a second load request while the first is pending. A null
                    // result leaves _effectGo null, so the next Refresh tries again.
                    _isLoadingEffect = true;
                    var wnd = ViewManager.Get<WndReward>();
                    wnd.AddEffect("sfx/prefabs/ui_dituzhiyin", string.Format("ViewSignIn/scroll/grid/{0}", i), Vector2.zero, (t) => 
                    {
                        _isLoadingEffect = false;
                        _effectGo = t;
                        if (_effectGo == null)
                        {
                            return;
                        }
                        var scale = _effectGo.transform.localScale;
                        scale.x = 1.1f;
                        scale.y = 1.1f;
                        _effectGo.transform.localScale = scale;
                    });
                }
            }
        }
        // The row count comes from the number of filled cells. For example, 30 days with
        // constraintCount 7 gives 5 rows, and the height is cellSize.y*5 + 4*spacing.y, plus 2.
        int row = Mathf.CeilToInt(i / (float)_grid.constraintCount);
        var height = _grid.cellSize.y * row + Math.Max(0, row - 1) * _grid.spacing.y;
        UIUtil.SetHeight(_grid.transform as RectTransform, height + 2);
        // Passing null hides the surplus pooled rows.
        for (; i < _list.Count; i++)
        {
            _list[i].Update(null, 0, 0,new List<List<int>>());
        }

        var rect = _grid.Search<RectTransform>();
        // After day 12, the found RectTransform is moved up by 130 so that the later days are in
        // view. Otherwise it is reset to 0.
        if (_rewardModel.curSignDay > 12)
        {
            var pos = rect.anchoredPosition;
            pos.y = 130;
            rect.anchoredPosition = pos;
        }
        else
        {
            var pos = rect.anchoredPosition;
            pos.y = 0;
            rect.anchoredPosition = pos;
        }
    }

    private bool _isLoadingEffect;

    /// <summary>
    /// 点击每个按钮
    /// </summary>
    /// <param name="item"></param>
    void OnClick(SigninItemView item)
    {
        // The status is read again from the model instead of from the row's cached value, so it
        // reflects the latest sign-in data.
        RewardModel model = ModelManager.Get<RewardModel>();
        int status = model.GetSignStatus(item.day);
        if (1 == status)
        {
            model.ReqSignin();
        }
    }


    void ListenSigninUpdate(object obj)
    {
        //当月数据改变
        Refresh();
        // Both parts are rebuilt, because a sign-in changes day statuses and the signed-day count
        // alike.
        UpdateRewardList();
    }

    protected override void OnActive()
    {
        EventManager.Regist(EventEnum.SignInUpdate, ListenSigninUpdate);
        Refresh();
        UpdateRewardList();
    }

    protected override void OnDeactive()
    {
        EventManager.UnRegist(EventEnum.SignInUpdate, ListenSigninUpdate);
        if (null != _effectGo)
        {
            UnityEngine.Object.Destroy(_effectGo);
            _effectGo = null;
        }
    }

    public override void OnDispose()
    {
        // Only the pooled rows are disposed here; _effectGo is handled in OnDeactive.
        _list.ForeachDispose();
        _list.Clear();
        _rewardItemList.ForeachDispose();
        _rewardItemList.Clear();
        _isLoadingEffect = false;
    }

    /// <summary>
    /// 签到view
    /// </summary>
    private class SigninItemView : Disposable
    {
        private GameObject _go;
        private GameObject _gotIcon;
        private GameObject _mask;
        private TemplateItemCell _cell;
        private IconHelper _imgVipTip;
        private int _day;
        private int _status;
        private Action<SigninItemView> _call;

        /// <summary>
        /// Clicks on the item cell and clicks on the whole row go through the same logic. Status 1
        /// forwards the row to the view's callback, and any other status shows the item tip.
        /// </summary>
        public SigninItemView(GameObject go, Action<SigninItemView> call)
        {
            _go = go;
            _call = call;
            _cell = new TemplateItemCell();
            _cell.go = UGUITools.Find(_go, "CommonItemCell");
            _cell.listener._onClick = OnClickCell;
            _gotIcon = UGUITools.Find(_go, "gotIcon");
            _mask = UGUITools.Find(_go, "mask");
            _imgVipTip = new IconHelper(_go.Search<Image>("vipTip"), false);
            UIButton.Get(_go)._onClick = OnClick;
        }

        public GameObject go
        {
            get { return _go; }
        }


        public int day
        {
            get { return _day; }
        }

        public int status
        {
            get { return _status; }
        }

        private void OnClickCell(GameObject go)
        {
            if (1 == status)
            {
                if (null != _call)
                {
                    _call(this);
                }
            }
            else
            {
                _cell.ShowTip();
            }
        }

        private void OnClick(GameObject go)
        {
            if (1 == status)
            {
                if (null != _call)
                {
                    _call(this);
                }
            }
            else
            {
                _cell.ShowTip();
            }
        }

        #region 设置数据

        public void Update(List<int> iteminfo, int day, int status, List<List<int>> vipList)
        {
            // A null iteminfo hides the row and leaves its previous day and status untouched.
            _go.SetActive(null != iteminfo);
            if (null == iteminfo)
            {
                return;
            }
            _day = day;
            _status = status;

            _cell.templateId = iteminfo[0];
            _cell.count = iteminfo[1];
            
            // The VIP tip shows only if the VIP list has a row for this exact day.
            List<int> list = vipList.FirstOrDefault(v => v[0] == day);
            if (list != null)
            {
                _imgVipTip.SetIcon("ui/reward", string.Format("vipbs_{0}", list[1]));
            }
            
            _imgVipTip.SetVisible(list != null);
            // Status 2 shows both the got icon and the mask; every other status hides both.
            if (2 == status)
            {
                _gotIcon.SetActive(true);
                _mask.SetActive(true);
            }
            else
            {
                _gotIcon.SetActive(false);
                _mask.SetActive(false);
            }
        }

        #endregion
        protected override void OnDispose()
        {
            base.OnDispose();
            // The VIP icon helper is the only extra resource this row disposes.
            _imgVipTip.Dispose();
        }
    }
    /// <summary>
    /// One cumulative reward: an icon with a count, the required days, an arrow, and got and mask
    /// markers. It also owns its own effect helper.
    /// </summary>
    private class RewardItem : Disposable
    {
        private GameObject _basePanel;
        private RewardModel _rewardModel;
        private int _index;
        private List<int> _info;
        private IconHelper _icon;
        private IconHelper _imgArrow;
        private Text _txtNum;
        private GameObject _imgGet;
        private GameObject _imgMask;
        private UIEffectHelper _effectHelper;

        public RewardItem(GameObject gameObject)
        {
            _basePanel = gameObject;
            _rewardModel = ModelManager.Get<RewardModel>();
            _effectHelper = new UIEffectHelper();

            _icon = new IconHelper(_basePanel.Search("icon"));
            _imgArrow = new IconHelper(_basePanel.Search<Image>("arrow"), false);
            _txtNum = _basePanel.Search<Text>("condition");
            _imgGet = _basePanel.Search("get");
            _imgMask = _basePanel.Search("mask");

            _icon.SetClickEvent((go) =>
            {
                if (_info != null)
                {
                    // If the reward is gettable, a click requests it by its 1-based index.
                    // Otherwise it shows the tip for the item id in info[1].
                    if (_rewardModel.IsSigninRewardGettable(_index))
                    {
                        _rewardModel.ReqSignReward(_index);
                    }
                    else if (!_rewardModel.IsSigninRewardGettable(_index))
                    {
                        ViewManager.Get<WndTemplateItemTip>().Show( ConfigManager.GetConfig<ConfigItemBase>(_info[1]), ItemMenuType.None, TipCloseOptions.Out);
                    }
                }
            });
        }

        public void SetData(List<int> info, int index)
        {
            _index = index;
            _info = info;

            ConfigItemBase itemBase = ConfigManager.GetConfig<ConfigItemBase>(info[1]);
            _icon.SetIcon(itemBase.Folder, itemBase.Icon);
            _icon.SetQuality(itemBase.Quality);
            // The count badge shows only when more than one item is given.
            _icon.SetNum(info[2]);
            _icon.SetNumVisible(info[2] > 1);
            _txtNum.text = info[0].ToString();
            // The arrow sprite follows IsSigninGettable, while the mask and effect below follow
            // IsSigninRewardGettable.
            _imgArrow.SetIcon("ui/reward",_rewardModel.IsSigninGettable(index)?"fl-2":"fl-3");
            bool canGet = _rewardModel.IsSigninRewardGettable(index);
            bool hasGot = _rewardModel.IsSigninRewardTook(index);
            _icon.SetIconMaskVisible(!canGet);
            if (canGet)
            {
                // The effect is keyed by a path containing the panel's name, which was set when
                // the clone was made.
                _effectHelper.AddEffect<WndReward>("ui_dituzhiyin", "ViewSignIn/rewardLayout/" + _basePanel.name, Vector2.zero, null);
            }
            else
            {
                _effectHelper.HideEffect("ViewSignIn/rewardLayout/" + _basePanel.name);
            }
            // The got marker and the mask both follow IsSigninRewardTook.
            _imgGet.SetActive(hasGot);
            _imgMask.SetActive(hasGot);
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
