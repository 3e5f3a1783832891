/*
 * Window with two tab buttons that switch a rank panel between guild and personal rankings, over a
 * player panel with a win-count icon, power pips and two reward slots. Each show notifies the
 * sub-panels, selects the guild tab, redraws from MasterBudoModel and then asks the server for
 * info. Any OnMasterBudoBattleInfoUpdate event redraws the base panel, and a scene load hides the
 * window. A boolean passed to SetParam switches the rankings to the previous round's types.
 * RewardItem turns a click on a reward into a tip, an item tip or a claim request, depending on
 * the reward's state.
 */
using System;
using System.Collections.Generic;
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base;
using BRIBETEC.Base.Utils;
using BRIBETEC.Linq;
using BRIBETEC.UI;

public class WndMasterBudoInfo : WndBase
{
    /// <summary>
    /// Values start at 1 so that a tab's button index is its value minus one; None is only the
    /// state before the first tab is chosen.
    /// </summary>
    private enum BudoPanelIndex
    {
        None = 0,// 无
        GuildRankPanel = 1,// 跨服尊神排行榜
        PersonalRankPanel = 2,// 跨服尊神排行榜
        BattlePanel = 3,// 跨服尊神战

    }
    /// <summary>
    /// Order matters: the rank panel is added first (index 0) and the battle panel second (index
    /// 1), matching the index HandleBtnClick passes to Visibled.
    /// </summary>
    private List<PanelBase> _panelList;

    private MasterBudoRankPanel _masterBudoRankPanel;
    private MasterBudoBattlePanel _masterBudoBattlePanel;

    private GameObject _playerPanel;
    private GameObject _observePanel;

    private MasterBudoModel _masterBudoModel;
    private MasterBudoMsg _masterBudoMsg;

    private BudoPanelIndex _budoPanel;

    private List<ButtonHelper> _btnList;
    private ButtonHelper _btnClose;
    private ButtonHelper _btnHelp;

    private Text _txtTitle;
    private Text _txtTipNoPower;
    private Text _txtTipTime;

    private IconHelper _imgWinTime;

    private List<RewardItem> _rewardList;
    private List<GameObject> _powerList;

    private bool _isBattleHistory;

    public override void Init()
    {
        base.Init();

        _panelList = new List<PanelBase>();

        _budoPanel = BudoPanelIndex.None;

        _isBattleHistory = false;

        _masterBudoModel = ModelManager.Get<MasterBudoModel>();
        _masterBudoMsg = ModelManager.Get<MasterBudoMsg>();
    }

    protected override void InitUI()
    {
        base.InitUI();

        InitBasePanel();
        InitPlayerPanel();
        InitObservePanel();
        // Must run before InitBattlePanel to keep the panel indices above.
        InitRankPanel();
        InitBattlePanel();
    }

    private void InitBasePanel()
    {
        UnityUtils.SearchIncludeChildren(_go, "mask").RaycastEnabled();
        var panel = UnityUtils.Search(_go, "btns");
        _btnList = new List<ButtonHelper>(3);
        // Only btn1 and btn2 get handlers and enter _btnList; btn3 is hidden and skipped, so
        // _btnList index 0 is the guild tab and index 1 the personal tab.
        for (var i = 0; i < 3; i++)
        {
            // Per-iteration copy so each lambda keeps its own index; for i = 1 the click opens
            // PersonalRankPanel.
            var index = i;
            if (i == 2)
            {
                UnityUtils.Search(panel, "btn" + (i + 1)).SetActive(false);
                continue;
            }
            var btn = new ButtonHelper(UnityUtils.Search(panel, "btn" + (i + 1)));
            btn.SetClickEvent(() =>
            {
                HandleBtnClick((BudoPanelIndex)(index + 1));
            });
            _btnList.Add(btn);
        }
        _btnClose = new ButtonHelper(UnityUtils.Search(panel, "btnClose"));
        _btnClose.SetClickEvent(() =>
        {
            IsVisible = false;
        });

        var descrip = ConfigManager.GetConfig<ConfigLanguage>(230001);
        // The help text is split on '$' into the paragraphs shown by the help popup.
        var askList = descrip.Descript.Split('$').ToList();
        _btnHelp = new ButtonHelper(UnityUtils.Search(panel, "btnHelp"));
        _btnHelp.SetClickEvent(() =>
        {
            UIManager.Instance.GetWndIntance<WndPopupWithBg>().SetContent(LanguageManager.GetWord(1001434), askList, 780, 500);
        });
        _txtTitle = UnityUtils.Search<Text>(_go, "titleText");
        _txtTipTime = UnityUtils.Search<Text>(_go, "tipTime");
        // Takes the part after the first '&' of the first paragraph; the config text must contain
        // '&' and, later, word 1001471, or the indexing or Substring throws.
        var tips = askList[0].Split('&')[1];
        // Keeps the text before word 1001471 and appends word 1001472.
        _txtTipTime.text = tips.Substring(0, tips.IndexOf(LanguageManager.GetWord(1001471), StringComparison.Ordinal)) + LanguageManager.GetWord(1001472);
    }

    private void InitPlayerPanel()
    {
        _playerPanel = UnityUtils.Search(_go, "playerPanel");

        _txtTipNoPower = UnityUtils.Search<Text>(_playerPanel, "tipNoPower");
        _txtTipNoPower.SetActive(false);

        _imgWinTime = new IconHelper(UnityUtils.Search<Image>(_playerPanel, "winTime"));

        _rewardList = new List<RewardItem>(2);
        for (var i = 0; i < 2; i++)
        {
            _rewardList.Add(new RewardItem(UnityUtils.Search(_playerPanel, "reward" + (i + 1))));
        }

        // The number of power pips comes from config constant 180002.
        var powerNumber = (int)ConfigManager.GetConfig<ConfigConstconfig>(180002).ConstValue;
        _powerList = new List<GameObject>(powerNumber);
        var template = UnityUtils.Search(_playerPanel, "power/item");
        for (var i = 0; i < powerNumber; i++)
        {
            // Each clone is added under the template's parent, and only its "power" child is
            // stored for toggling.
            var go = UnityEngine.Object.Instantiate(template);
            go.name = "item" + i;
            go.SetActive(true);
            template.transform.parent.AddChild(go);
            _powerList.Add(UnityUtils.Search(go, "power"));
        }
    }

    private void InitObservePanel()
    {
        _observePanel = UnityUtils.Search(_go, "observePanel");
    }

    private void InitRankPanel()
    {
        var go = UnityUtils.Search(_go, "rankPanel");
        _masterBudoRankPanel = new MasterBudoRankPanel(go);
        _panelList.Add(_masterBudoRankPanel);
    }

    private void InitBattlePanel()
    {
        var go = UnityUtils.Search(_go, "battlePanel");
        _masterBudoBattlePanel = new MasterBudoBattlePanel(go);
        _panelList.Add(_masterBudoBattlePanel);
    }

    private void UpdateBasePanel()
    {
        var helper = _masterBudoModel.BattleInfoHelper;
        // Player and observe panels are exact opposites: the observe panel shows only on the
        // battle tab with no change times left.
        _playerPanel.SetActive(helper.LeftChangeTimes > 0 || _budoPanel != BudoPanelIndex.BattlePanel);
        _observePanel.SetActive(helper.LeftChangeTimes <= 0 && _budoPanel == BudoPanelIndex.BattlePanel);

        // Sprite name comes from the win count, e.g. 2 wins gives "shengLi2".
        _imgWinTime.SetIcon("ui/masterbudo", "shengLi" + helper.PersonalWinTimes);

        var number = _powerList.Count;
        for (var i = 0; i < number; i++)
        {
            // Lights the used pips: with 5 pips and 2 change times left, indices 0 to 2 are
            // active.
            _powerList[i].SetActive(i < number - helper.LeftChangeTimes);
        }
        for (var i = 0; i < _rewardList.Count; i++)
        {
            // Assumes the model's RewardList holds at least two entries.
            _rewardList[i].Update(helper.RewardList[i]);
        }
    }

    private void UpdateLayout()
    {
    }

    private void HandleBtnClick(BudoPanelIndex budoIndex)
    {
        _budoPanel = budoIndex;
        _btnList.Selected((int)budoIndex - 1);
        // Index 1 is the battle panel and index 0 the rank panel, which serves both rank tabs.
        _panelList.Visibled(budoIndex == BudoPanelIndex.BattlePanel ? 1 : 0);
        if (budoIndex != BudoPanelIndex.BattlePanel)
        {
            // Guild tab uses LastGuildRankType in history mode, else GuildRankType; personal tab
            // uses LastPersonRankType or PersonRankType likewise.
            _masterBudoRankPanel.UpdateParams(budoIndex == BudoPanelIndex.GuildRankPanel ? (_isBattleHistory ? MasterBudoModel.LastGuildRankType : MasterBudoModel.GuildRankType) : _isBattleHistory ? MasterBudoModel.LastPersonRankType : MasterBudoModel.PersonRankType);
        }

        // Needed after each tab change because panel visibility depends on _budoPanel.
        UpdateBasePanel();
    }

    private void ListenMasterBudoBattleInfoUpdate(object obj)
    {
        UpdateBasePanel();
    }

    private void ListenSceneChange(object obj)
    {
        IsVisible = false;
    }

    protected override void RegistEvents()
    {
        RegistEvent(EventEnum.OnMasterBudoBattleInfoUpdate, ListenMasterBudoBattleInfoUpdate);
        RegistEvent(EventEnum.onSceneLoaded, ListenSceneChange);
    }

    protected override void SetParam(params object[] paramlist)
    {
        base.SetParam(paramlist);

        // No parameters means the current rankings; a first parameter that is not a boxed bool
        // throws on the cast.
        _isBattleHistory = paramlist.Length != 0 && (bool)paramlist[0];
    }

    protected override void OnShow()
    {
        base.OnShow();

        _panelList.Foreach(panel =>
        {
            panel.OnViewShow();
        });

        // Every show resets to the guild tab, whichever tab was open before.
        HandleBtnClick(BudoPanelIndex.GuildRankPanel);
        UpdateBasePanel();
        UpdateLayout();

        // Sent after the local redraw, so the window first shows the model's existing data.
        _masterBudoMsg.ReqMasterBudoInfo();
    }

    protected override void OnHide()
    {
        base.OnHide();

        _panelList.Foreach(panel =>
        {
            panel.OnViewHide();
        });
    }

    public override void Dispose()
    {
        base.Dispose();

        _panelList.ForeachDispose();
        _panelList.Clear();

        _btnList.ForeachDispose();
        _btnList.Clear();

        _rewardList.ForeachDispose();
        _rewardList.Clear();

        _imgWinTime.Dispose();

        _btnClose.Dispose();
        _btnHelp.Dispose();
    }

    private class RewardItem : Disposable
    {
        private readonly GameObject _basePanl;
        private readonly MasterBudoModel _masterBudoModel;
        private readonly UIEffectHelper _effectHelper;
        private readonly IconHelper _icon;

        private MasterBudoRewardVo _vo;

        public RewardItem(GameObject gameObject)
        {
            _basePanl = gameObject;

            _effectHelper = new UIEffectHelper();

            _icon = new IconHelper(_basePanl);
            // Handler reads _vo at click time, so it uses the reward last passed to Update.
            _icon.SetClickEvent(go =>
            {
                // Ignores clicks before the first Update.
                if (_vo == null) return;
                // Taken rewards show a message, unclaimable ones show the item tip, and claimable
                // ones send a claim request.
                if (_vo.IsRewardTook)
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(1001473));
                }
                else if (!_vo.Gettable)
                {
                    ViewManager.Get<WndTemplateItemTip>().Show(_vo.ItemId, ItemMenuType.None, TipCloseOptions.Out);
                }
                else if (_vo.Gettable)
                {
                    ModelManager.Get<MasterBudoMsg>().ReqMasterBudoRewardTook(_vo.RewardId);
                }
            });
        }

        public void Update(MasterBudoRewardVo vo)
        {
            _vo = vo;

            _icon.SetIcon(vo.Icon, "");

            var haveBeenGot = vo.IsRewardTook;
            var tobeGetting = vo.Gettable;

            if (tobeGetting)
            {
                // The same path is used to add and remove the effect, e.g. "playerPanel/reward1"
                // for the first slot.
                _effectHelper.AddEffect<WndMasterBudoInfo>("ui_dituzhiyin", "playerPanel/" + _basePanl.name, new Vector2(0, 0));
            }
            else
            {
                _effectHelper.RemoveEffect("playerPanel/" + _basePanl.name);
            }
            // Red point marks a claimable reward; the icon turns gray once the reward is taken.
            _icon.SetRedPointVisible(tobeGetting, 0.3f);
            _icon.SetGray(haveBeenGot);
        }

        protected override void OnDispose()
        {
            base.OnDispose();

            _icon.Dispose();
            _effectHelper.Dispose();
        }
    }
}
