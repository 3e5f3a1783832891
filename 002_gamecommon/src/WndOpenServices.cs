/*
 * Shows the server-launch event stages as tab buttons, one per entry in the model's stage list.
 * Selecting a stage fills a vertical grid scroller with its reward tiers, sets its descriptions,
 * promotion buttons and artwork, and starts a one-second timer that redraws the player's rank,
 * progress value and phase tip. HandleBtnClick is the central path: it sets the current stage,
 * clears its notice flags, runs every refresh and requests rank data. OnShow and the
 * activity-update event reuse those refreshes. _curStageVo is state shared by the timer, the
 * scroller callback and the click handlers. RewardItem draws one tier row with up to five reward
 * icons and a claim button.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;

/// <summary>
/// A background-needing window whose tab switching goes through the inherited _uiTab, which each
/// stage button is registered with.
/// </summary>
public class WndOpenServices : WndBase
{
    /// <summary>
    /// Panels here get OnViewShow and OnViewHide along with the window and are disposed with it.
    /// </summary>
    private List<PanelBase> _panelList;

    private RankModel _rankModel;
    private OpenServicesModel _openServicesModel;
    private OpenServicesMsg _openServicesMsg;

    private List<ButtonHelper> _btnList;
    /// <summary>
    /// Index of the selected tab. A click on the tab with this index is ignored, so re-clicking the
    /// open stage does not reload it.
    /// </summary>
    private int _curStageIndex;
    /// <summary>
    /// Stage currently shown; the timer, the scroller callback and the promote and rank buttons all
    /// read it, so HandleBtnClick must have set it before any of them runs.
    /// </summary>
    private OpenServicesStageVo _curStageVo;

    private Text _txtTip;
    private Text _txtRank;
    private Text _txtStatus;
    private List<Text> _txtInfos;

    private List<Text> _txtPromoteNameList;
    private List<IconHelper> _imgPromoteList;
    private IconHelper _imgActivity;
    private IconHelper _imgActivityTip;

    private ButtonHelper _btnRank;
    private ButtonHelper _btnHelp;

    /// <summary>
    /// Fires every second; UpdateStageDetailInfo starts it and OnHide stops it.
    /// </summary>
    private Timer _activityTimer;

    private GridScroller _gridScroller;
    /// <summary>
    /// Maps each recycled scroller row to its view, so each row object is wrapped in a RewardItem
    /// only once.
    /// </summary>
    private Dictionary<Transform, RewardItem> _showItemDic;

    /// <summary>
    /// Looks up the three models once; InitUI and later handlers read them through these fields.
    /// </summary>
    public override void Init()
    {
        base.Init();

        wndType = WndType.NeedBg;
        _panelList = new List<PanelBase>();

        _rankModel = ModelManager.Get<RankModel>();
        _openServicesModel = ModelManager.Get<OpenServicesModel>();
        _openServicesMsg = ModelManager.Get<OpenServicesMsg>();
    }

    /// <summary>
    /// Enables raycasts on the common mask and close button, then builds tabs, the reward list and
    /// the detail area, all of which need the models fetched in Init.
    /// </summary>
    protected override void InitUI()
    {
        base.InitUI();

        _go.RaycastEnabled("CommonWnd", "mask");
        var closeGo = _go.SearchIncludeChildren("CommonCloseBtn");
        closeGo.RaycastEnabled();
        UIUtil.SetClickFunc(closeGo, o => IsVisible = false);

        InitBtnList();
        InitRewardList();
        InitDetailInfo();
    }

    private void InitBtnList()
    {
        var layoutGroup = _go.Search<GridLayoutGroup>("btnLayout");
        var btnLayoutGo = layoutGroup.gameObject;
        var btnPrefab = btnLayoutGo.Search("btn");

        // One button per stage, in stage-list order, so button index and stage index stay aligned
        // for UpdateRedPoint and Selected.
        _btnList = new List<ButtonHelper>(_openServicesModel.StageHelper.StageVoList.Count);

        for (int i = 0; i < _openServicesModel.StageHelper.StageVoList.Count; i++)
        {
            // Each button is a clone of the template child named "btn", added to the grid layout.
            var btnGo = UnityEngine.Object.Instantiate<GameObject>(btnPrefab);
            btnGo.name = "btn" + i;
            btnGo.SetActive(true);
            layoutGroup.AddChild(btnGo, true);
            // Copies the loop variable so each click closure keeps its own stage index.
            int index = i;

            ButtonHelper btn = new ButtonHelper(btnGo);
            btn.SetName(_openServicesModel.StageHelper.StageVoList[i].Info.Name);
            btn.SetClickEvent(() =>
            {
                if (_curStageIndex != index)
                {
                    // Switching is allowed only once server time reaches the stage's OpenTime.
                    // Otherwise a tip is shown with the stage's StartTime plus one as its
                    // argument, and the selection stays the same.
                    if (Util.GetServerTime() >= _openServicesModel.StageHelper.StageVoList[index].OpenTime)
                    {
                        HandleBtnClick(index);
                    }
                    else
                    {
                        QuickTips.ShowMsg(LanguageManager.GetWord(390001, _openServicesModel.StageHelper.StageVoList[index].Info.StartTime + 1));
                    }
                }
            });
            _btnList.Add(btn);

            _uiTab.AddTab(btn);
        }
    }

    private void InitRewardList()
    {
        _showItemDic = new Dictionary<Transform, RewardItem>();

        GameObject go = _go.Search("ScrollView");
        go.RaycastEnabled();
        // The scroller reuses rows cloned from the "item" child and calls OnScrollChange to bind
        // each visible row to a tier index.
        _gridScroller = go.AddComponent<GridScroller>();
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._itemPrefab = go.SearchIncludeChildren("item");
        _gridScroller._grid = go.Search<RectTransform>("grid");
        _gridScroller.Init(OnScrollChange);
    }

    private void InitDetailInfo()
    {
        _txtTip = _go.Search<Text>("tip");
        _txtRank = _go.Search<Text>("rank");
        _txtStatus = _go.Search<Text>("status");

        _activityTimer = new Timer();
        // Status comes from the stage's own status when it exists with a nonzero status, otherwise
        // from the self-rank dictionary, otherwise from defaults.
        _activityTimer.Set(1f, _ =>
        {
            var s = _curStageVo.GetStageStatus();
            var configCommonrank = ConfigManager.GetConfig<ConfigCommonrank>(_curStageVo.Info.ID);
            if (s != null && s.status != 0)
            {
                if (_curStageVo.Info.ID == 35)
                {
                    // For stage ID 35 the value is split in two, for example 12345 gives 12 and
                    // 345.
                    _txtStatus.text = string.Format(configCommonrank.RankText, s.value / 1000, s.value % 1000);
                }
                else if (_curStageVo.Info.ID == 36)
                {
                    // For stage ID 36 the value is multiplied by ten, for example 7 is shown as
                    // 70.
                    _txtStatus.text = string.Format(LanguageManager.GetWord(1001651), s.value * 10);
                }
                else
                {
                    _txtStatus.text = string.Format(configCommonrank.RankText, s.value);
                }
                // A rank of zero or less shows a fixed word instead of a number.
                _txtRank.text = s.rank > 0 ? s.rank.ToString() : LanguageManager.GetWord(1001479);

            }
            else  if (_rankModel.selfRankDic.ContainsKey(_curStageVo.Info.ID))
            {
                var value = (long)_rankModel.selfRankDic[_curStageVo.Info.ID].data.value;
                if (_curStageVo.Info.ID == 35)
                {
                    _txtStatus.text = string.Format(configCommonrank.RankText, value / 1000, value % 1000);
                }
                else if (_curStageVo.Info.ID == 36)
                {
                    _txtStatus.text = string.Format(LanguageManager.GetWord(1001651), value * 10);
                }
                else
                {
                    _txtStatus.text = string.Format(configCommonrank.RankText, value);
                }

                var pos = _rankModel.selfRankDic[_curStageVo.Info.ID].position;
                // Positions in the rank dictionary start at zero, so 0 is shown as 1, and -1 means
                // not ranked.
                _txtRank.text = pos != -1 ? (pos + 1).ToString() : LanguageManager.GetWord(1001479);
            }
            else
            {
                _txtRank.text = LanguageManager.GetWord(1001479);
                _txtStatus.text = "0";
            }

            // Picks the phase from server time: before opening, running with an end countdown, the
            // claim window before RewardTime, and after it. Before opening, the rank text is
            // overwritten.
            int serverTime = Util.GetServerTime();
            if (serverTime < _curStageVo.OpenTime)
            {
                _txtTip.text = LanguageManager.GetWord(390003);
                _txtRank.text = LanguageManager.GetWord(1001445);
            }
            else if (serverTime < _curStageVo.EndTime)
            {
                _txtTip.text =
                    LanguageManager.GetWord(390004,
                        Util.FormatTime(_curStageVo.EndTime - serverTime, TimeFormatType.Hour_Min_Sec_EX,LanguageManager.GetWord(1001652)));
            }
            else if (serverTime < _curStageVo.RewardTime)
            {
                _txtTip.text = LanguageManager.GetWord(390005);
            }
            else
            {
                _txtTip.text = LanguageManager.GetWord(390006);
            }
        }, true);


        _txtInfos = new List<Text>(3);
        // The three description labels dec0 to dec2 match DesTipList entries by index.
        for (int i = 0; i < 3; i++)
        {
            _txtInfos.Add(_go.Search<Text>("dec" + i));
        }

        _txtPromoteNameList = new List<Text>(4);
        _imgPromoteList = new List<IconHelper>(4);
        for (int i = 0; i < 4; i++)
        {
            int index = i;
            var btnGo = _go.Search("promote", $"btn{i}");
            UIButton btn = UIButton.Get(btnGo);
            // Each of the four promote buttons runs the current stage's PromoteOperateList entry
            // with the same index, read at click time.
            btn._onClick = o =>
            {
                GotoDoSomethingUtil.ToDo(_curStageVo.PromoteOperateList[index]);
            };
            _imgPromoteList.Add(new IconHelper(btnGo.Search<Image>("normal"), true));
            _txtPromoteNameList.Add(btnGo.Search<Text>("Text"));
        }
        _imgActivity = new IconHelper(_go.Search<Image>("kanbanniang"), false);
        _imgActivityTip = new IconHelper(_go.Search<Image>("kanbanniangtip"), false);

        _btnRank = new ButtonHelper(_go.Search("btnRank"));
        _btnRank.SetClickEvent(() =>
        {
            // Opens the rank window for whatever stage is selected when clicked.
            UIManager.Instance.GetWndIntance<WndOpenServicesRank>().Show(_curStageVo.Info.ID);
        });
        _btnHelp = new ButtonHelper(_go.Search("btnHelp"));
        _btnHelp.SetClickEvent(() =>
        {
            UIManager.Instance.GetWndIntance<WndTip>()
                .ShowNormal(LanguageManager.GetWord(390002), 360, TextAnchor.MiddleLeft);
        });
    }

    /// <summary>
    /// Called by the scroller with a row transform and a tier index; the row's view is created on
    /// first use, then bound to RewardList[index] of the current stage.
    /// </summary>
    private void OnScrollChange(Transform trans, int index)
    {
        RewardItem item;
        if (!_showItemDic.ContainsKey(trans))
        {
            item = new RewardItem(trans.gameObject);
            _showItemDic.Add(trans, item);
        }

        var vo = _curStageVo.RewardList[index];
        var itemView = _showItemDic[trans];
        itemView.SetData(vo);
    }

    private void UpdateStageDetailInfo()
    {
        // Each PromoteList entry holds an icon name at [0] and a label at [1]. Slots past the
        // list's count hide their button, which is the icon's parent.
        _txtInfos.Foreach((v, index) => { v.text = _curStageVo.DesTipList[index]; });
        for (int i = 0; i < 4; i++)
        {
            if (i < _curStageVo.PromoteList.Count)
            {
                _txtPromoteNameList[i].text = _curStageVo.PromoteList[i][1];
                _imgPromoteList[i].SetIcon("ui/mainui", _curStageVo.PromoteList[i][0], true);
                _imgPromoteList[i].GetIconImage().transform.parent.SetActive(true);
            }
            else
            {
                _imgPromoteList[i].GetIconImage().transform.parent.SetActive(false);
            }
        }

        _imgActivity.SetIcon("ui/singlesprite_" + _curStageVo.Info.Pic, "", false);
        _imgActivityTip.SetIcon("ui/singlesprite_" + _curStageVo.Info.Pic2, "", false);
        
        // Restarting the timer here lets a stage switch or update start the per-second refresh.
        _activityTimer.Start();
        // The rank button is hidden once the stage has ended.
        _btnRank.SetVisible(!_curStageVo.IsEnd());
    }

    private void UpdateRewardList()
    {
        // Resets the row count to the current stage's tier count; rows are then bound through
        // OnScrollChange.
        _gridScroller.UpdateItemCount(_curStageVo.RewardList.Count, false);
    }

    private void UpdateRedPoint()
    {
        for (int i = 0; i < _btnList.Count; i++)
        {
            var vo = _openServicesModel.StageHelper.StageVoList[i];
            // A tab shows a red point when its stage has a reward ready to claim or its notice
            // flag is set.
            _btnList[i].SetRedPointVisible(vo.AnyRewardGettable() || vo.ShouldNoticePlayer);
        }
    }

    private void HandleBtnClick(int index)
    {
        // A hook result of 1 aborts before any state changes; a result of 2 runs the second hook
        // once the switch is done.
        int result = _uiTab.CheckLuaFunc("UpdateBtnList_0");
        if (result == 1)
        {
            return;
        }
        
        // Indices past the end are clamped to the last stage, for example 7 becomes 4 with five
        // stages.
        if (index > _openServicesModel.StageHelper.StageVoList.Count-1)
        {
            index = _openServicesModel.StageHelper.StageVoList.Count-1;
        }

        _curStageIndex = index;
        _btnList.Selected(index);
        _curStageVo = _openServicesModel.StageHelper.StageVoList[index];
        // The notice flags are cleared before ChangedRedPointStatus and UpdateRedPoint, so the
        // selected tab's red point already reflects them.
        _curStageVo.ShouldNoticePlayer = false;
        _curStageVo.ShouldNoticePlayerStageStart = false;
        _openServicesModel.ChangedRedPointStatus();
        UpdateRewardList();
        UpdateStageDetailInfo();
        UpdateRedPoint();
        // Asks for the player's rank data for this stage; the timer shows it once it is in the
        // self-rank dictionary.
        _rankModel.ReqRankListInfo(RoleControl.SelfPlayerID, _curStageVo.Info.ID);

        Log.LogNormal($"OpenServicesTime = {Util.ConvertDatetime(_openServicesModel.OpenServicesTime)}, ServerTime = {Util.GetServerDataTime()}, stageOpenTime = {Util.ConvertDatetime(_curStageVo.OpenTime)}, stageEndTime = {Util.ConvertDatetime(_curStageVo.EndTime)}, stageRewardTime = {Util.ConvertDatetime(_curStageVo.RewardTime)}, OpenDays = {_openServicesModel.OpenDays}");
        // Logs the stage's status entry, or its ID when there is none.
        var os = _curStageVo.GetStageStatus();
        if (os != null)
        {
            Log.LogNormal($"id = {os.id}, status = {os.status}, rank = {os.rank}, value = {os.value}");
        }
        else
        {
            Log.LogNormal($"OpenServerActivity is null - id = {_curStageVo.Info.ID}");
        }

        if(result == 2)
        {
            _uiTab.CheckLuaFunc("UpdateBtnList_1");
        }
    }

    /// <summary>
    /// Redraws rewards, details and red points for the selected stage without changing the
    /// selection or requesting rank data again.
    /// </summary>
    private void ListenOpenServicesActivityUpdate(object obj)
    {
        UpdateRewardList();
        UpdateStageDetailInfo();
        UpdateRedPoint();
    }

    protected override void RegistEvents()
    {
        RegistEvent(EventEnum.OnOpenServicesActivityUpdate, ListenOpenServicesActivityUpdate);
    }

    /// <summary>
    /// Opens on the stage the helper reports as reachable. Order starts at one, so Order 3 selects
    /// index 2.
    /// </summary>
    protected override void OnShow()
    {
        base.OnShow();

        _panelList.Foreach(panel => panel.OnViewShow());
        HandleBtnClick(_openServicesModel.StageHelper.GetReachableOpenServicesStageVo().Info.Order - 1);
        UpdateRedPoint();
    }

    protected override void OnHide()
    {
        base.OnHide();

        _panelList.Foreach(panel => panel.OnViewHide());
        // Stops the per-second refresh while the window is hidden.
        _activityTimer.Stop();
    }

    /// <summary>
    /// Disposes the panels, tab buttons, row views, icons, timer and buttons created in InitUI.
    /// </summary>
    public override void Dispose()
    {
        base.Dispose();

        _panelList.ForeachDispose();
        _panelList.Clear();
        _btnList.ForeachDispose();
        _btnList.Clear();

        _showItemDic.Values.ForeachDispose();
        _imgPromoteList.ForeachDispose();
        _imgPromoteList.Clear();

        _imgActivity.Dispose();
        _imgActivityTip.Dispose();
        _activityTimer.Dispose();
        _btnRank.Dispose();
        _btnHelp.Dispose();
    }

    /// <summary>
    /// One reward tier row; status markers and the claim button depend on the tier's status and
    /// whether its stage is in reward time.
    /// </summary>
    private class RewardItem : BaseItemView
    {
        private List<IconHelper> _rewardList;
        private OpenServicesRewardVo _vo;
        private Text _txtDes;
        private GameObject _imgNotEnough;
        private GameObject _imgTook;
	    private ButtonHelper _btnGet;

        public RewardItem(GameObject go, ScrollRect scrollRect = null) : base(go, scrollRect)
        {
            InitView();
        }

        protected override void InitView()
        {
            base.InitView();

            _txtDes = bxm.Search<Text>("txtCondition");
            _imgNotEnough = bxm.Search("notenough");
            _imgTook = bxm.Search("took");
            // Five fixed icon slots, rewards/item1 to item5; a click shows the item tip for the
            // config of that slot's reward ID from the bound tier.
            _rewardList = new List<IconHelper>(5);
            for (int i = 0; i < 5; i++)
            {
                var index = i;
                var go = bxm.Search($"rewards/item{i + 1}");
                var view = new IconHelper(go, true);
                view.SetClickEvent(g =>
                {
                    Log.LogNormal(_vo.RewardList[index][0]);
                    ViewManager.Get<WndTemplateItemTip>()
                        .Show(ConfigManager.GetConfig<ConfigItemBase>(_vo.RewardList[index][0]));
                });
                _rewardList.Add(view);
            }

            _btnGet = new ButtonHelper(bxm.Search("btnGet"));
            _btnGet.GetEffect();
            _btnGet.SetClickEvent(() =>
            {
                // The claim request is sent only when a tier is bound and its status, checked
                // against the stage's gettable reward ID, is Gettable; the request is keyed by the
                // tier's RankID.
                if (_vo != null)
                {
                    var stageVo = ModelManager.Get<OpenServicesModel>()
                        .StageHelper.GetOpenServicesStageVo(_vo.Info.RankID);
                    if (_vo.GetStatus(stageVo.GetGettableRewardId()) == OpenServiceRewardStatus.Gettable)
                    {
                        ModelManager.Get<OpenServicesMsg>().ReqTakeOpenServicesReward(_vo.Info.RankID);
                    }
                }
            });
        }

        /// <summary>
        /// Finds the owning stage by RankID to get its gettable reward ID and whether it is in
        /// reward time.
        /// </summary>
        public void SetData(OpenServicesRewardVo vo)
        {
            _vo = vo;
            _txtDes.text = vo.Info.Desc;
            var stageVo = ModelManager.Get<OpenServicesModel>().StageHelper.GetOpenServicesStageVo(vo.Info.RankID);
            var openServiceRewardStatus = vo.GetStatus(stageVo.GetGettableRewardId());
            var isRewardTime = stageVo.IsRewardTime();
            // Outside reward time all three markers are hidden; inside it, at most one shows: not
            // enough, taken, or the claim button.
            _imgNotEnough.SetActive(isRewardTime &&
                                    openServiceRewardStatus == OpenServiceRewardStatus.NotEnough);
            _imgTook.SetActive(isRewardTime && openServiceRewardStatus == OpenServiceRewardStatus.Took);
            _btnGet.SetVisible(isRewardTime && openServiceRewardStatus == OpenServiceRewardStatus.Gettable);

            var rewardCount = vo.RewardList.Count;
            _rewardList.Foreach((v, index) =>
            {
                v.SetVisible(index < rewardCount);
                if (index < rewardCount)
                {
                    // Each reward entry holds an item ID at [0] and a count at [1]; slots past the
                    // reward count are hidden.
                    var reward = vo.RewardList[index];
                    var configItemBase = ConfigManager.GetConfig<ConfigItemBase>(reward[0]);
                    // An item with no Folder passes Icon as the first argument instead of as the
                    // second.
                    if (string.IsNullOrEmpty(configItemBase.Folder))
                    {
                        v.SetIcon(configItemBase.Icon, "", false);
                    }
                    else
                    {
                        v.SetIcon(configItemBase.Folder, configItemBase.Icon, false);
                    }

                    v.SetNum(reward[1], 24, "fefefe", "000000", TextAnchor.MiddleRight);
                    // The count label is shown only for counts above one.
                    v.SetNumVisible(reward[1] > 1);
                    v.SetQuality(configItemBase.Quality);
                    // Star count comes from ExtendAttrNum for equipment and StarNum for holy
                    // equipment; other items show zero.
                    if (configItemBase is ConfigItemequip)
                    {
                        v.SetStartNum((configItemBase as ConfigItemequip).ExtendAttrNum);
                    }
                    else if (configItemBase is ConfigItemholyequip)
                    {
                        v.SetStartNum((configItemBase as ConfigItemholyequip).StarNum);
                    }
                    else
                    {
                        v.SetStartNum(0);
                    }
                }
            });
            // When a tier has five or more rewards and can be claimed, the last icon slot is
            // hidden. That is the fifth slot. The
            // claim button is shown at the same time.
            if (rewardCount >= 5)
            {
                if (isRewardTime && openServiceRewardStatus == OpenServiceRewardStatus.Gettable)
                {
                    _rewardList[_rewardList.Count - 1].SetVisible(false);
                }
                
            }
        }

        /// <summary>
        /// Disposes the claim button and the five icon views created in InitView.
        /// </summary>
        public override void Dispose()
        {
            _btnGet.Dispose();
            _rewardList.ForeachDispose();
            _rewardList.Clear();
        }
    }
}
