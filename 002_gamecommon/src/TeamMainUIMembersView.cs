/*
 * Team member panel on the main UI. It switches between a member list, a no-team prompt and a
 * matching view according to TeamModel flags, resizes a shared background image to fit, and shows
 * a team-exp bonus picked by member count. isActive drives the flow: showing calls
 * UpdatePersonTeamState and then UpdateTeamMembersInfo, and hiding restores the background size
 * captured in the constructor. Clicking a member row records it as _currentItem and opens a
 * WndButtonsMenu. The menu's buttons depend on whether the local player is captain and whose row
 * was clicked, and the menu's close callback clears the selection again.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using game_common.net_msg;

/// <summary>
/// 组队信息面板
/// </summary>
public class TeamMainUIMembersView : BaseSubView {

    #region 视图控件

    Image _backGround;
    GameObject _girdGo;
    GameObject _itemGo;
    /// <summary>
    /// Holds the template row first and then its clones, in grid order; a row's index decides where
    /// its menu opens.
    /// </summary>
    List<TeamMainUIItemView> _itemViewList = new List<TeamMainUIItemView>();
    Text _txtExp;

    List<GameObject> _teamHeadGoList = new List<GameObject>();
    /// <summary>
    /// Bonus text for each member count, read at index count - 1; the constructor replaces this
    /// default when config 3014 exists.
    /// </summary>
    List<string> _teamExpList = new List<string> { "0", "5", "10", "15", "20" };

    Text _noTeamTxt;
    Text _targetTxt;
    Button _exitBtn;
    Button _tellBtn;

    GameObject _teamExpViewGo;
    GameObject _noTeamViewGo;
    GameObject _matchViewGo;

    #endregion
    #region 数据对象
    TeamModel _model;
    /// <summary>
    /// Captured once from the unresized background, so SetBgHeight keeps the width and OnHide can
    /// restore the original size.
    /// </summary>
    private Vector2 _defaultBgSize;
    /// <summary>
    /// Row whose menu is open, or null when none is selected.
    /// </summary>
    private TeamMainUIItemView _currentItem;

    /// <summary>
    /// Setting this also refreshes or resets the panel, so use it rather than calling SetActive on
    /// the GameObject directly.
    /// </summary>
    public bool isActive {
        get { return gameObject.activeInHierarchy; }
        set {
            gameObject.SetActive(value);
            if (value) {
                OnShow();
            } else {
                OnHide();
            }
        }
    }
    #endregion
    ConfigConstconfig _teamExpCfg = null;

    public TeamMainUIMembersView(Image backGround, GameObject go = null)
        : base(go) {
        _backGround = backGround;
        // Must be read here, before any state update calls SetBgHeight.
        _defaultBgSize = _backGround.rectTransform.sizeDelta;
        _model = ModelManager.Get<TeamModel>();
        // When this constant exists, its ConstList is split into the bonus list that
        // SetTeamMembersInfo reads.
        _teamExpCfg = ConfigManager.GetConfig<ConfigConstconfig>(3014);
        if (_teamExpCfg != null)
        {
            _teamExpList = StringUtil.FormatStr2List(_teamExpCfg.ConstList);
        }
    }

    protected override void InitView() {
        base.InitView();

        _girdGo = GetGameObject("grid");
        _itemGo = GetGameObject("grid/item");
        _noTeamTxt = GetComponent<Text>("noTeamView/noTeamTxt");
        _targetTxt = GetComponent<Text>("matchView/targetTxt");
        _exitBtn = GetComponent<Button>("matchView/exitBtn");
        _tellBtn = GetComponent<Button>("matchView/tellBtn");
        _teamExpViewGo = GetGameObject("teamExpView");
        _noTeamViewGo = GetGameObject("noTeamView");
        _matchViewGo = GetGameObject("matchView");

        _teamExpViewGo.SetActive(false);
        _txtExp = GetComponent<Text>("teamExpView/txtExp");
        // Paths img1 to img5 fill list indices 0 to 4, the fixed range that SetTeamMembersInfo
        // walks.
        for (int i = 1; i <= 5; i++)
        {
            GameObject tmpGo = GetGameObject("teamExpView/grid/img" + i);
            _teamHeadGoList.Add(tmpGo);
        }

        InitList();
    }

    protected override void InitEvent() {
        base.InitEvent();

        _exitBtn.onClick.AddListener(OnExitClickHandler);
        // On the captain path, a team target and a free TeamCall cooldown are needed before the
        // model is asked to send the recruiting message. On the member path, the action is blocked
        // while the CallLeader cooldown runs, and error 1080004 is shown formatted with the
        // remaining time. Otherwise it posts a team-chat line naming the team's target activity.
        _tellBtn.onClick.AddListener(delegate()
        {
            if (_model.IsCaptain)
            {
                if (_model.teamTargetInfo.targetId == 0)
                {
                    //组队目标不存在
                    QuickTips.ShowMsg( LanguageManager.GetWord( 4044 ) );
                    return;
                }
                if (OptionCDManager.CheckOptionIsInCd(OptionCDType.TeamCall) > 0)
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(14087));
                    return;
                }
                _model.ReqAutoSendMessage( _model.teamTargetInfo.targetId,true);
                QuickTips.ShowMsg(LanguageManager.GetWord(1002148));
                
            }
            else
            {
                //check cd 
                var time = OptionCDManager.CheckOptionIsInCd(OptionCDType.CallLeader);
                if (time > 0)
                {
                    const int errorID = 1080004;
                    var error = ConfigManager.GetConfig<ConfigErrorcode>(errorID);
                    if (error == null)
                    {
                        Log.LogError(string.Format("Errorcode表中不存在ID为{0}的数据！", errorID));
                        return;
                    }
                    UIManager.Instance.ShowWnd<QuickTips>().ShowMessage(string.Format(error.ErrorStr, time));
                    return;
                }

                if (_model.IsInTeam())
                {
                    string target = "日常活动";
                    var activityList = TeamUtil.GetActivityList();
                    // There is no break, so the last activity whose ID matches wins; with no match
                    // the default label stays.
                    for (int i = 0; i < activityList.Count; i++)
                    {
                        var configActivity = activityList[i] as ConfigActivity;
                        if (configActivity.ID == _model.teamTargetInfo.targetId)
                        {
                            target = configActivity.Name;
                        }
                    }
                    ChatLinkRequestInfo rInfo = new ChatLinkRequestInfo();
                    rInfo.channel = ChatChannel.Team;
                    rInfo.content = string.Format(LanguageManager.GetWord(730004), target);
                    ModelManager.Get<ChatModel>().OnMsgTeamChatRequest(rInfo);
                }
            }
        });

        UIEventListener.Get(_noTeamViewGo)._onClick = OnNoTeamViewClickHandler;
    }

    void OnNoTeamViewClickHandler(GameObject go){
        UIManager.Instance.ShowWnd<WndTeamPanel>();
    }

    void InitList() {
        // The template row itself is slot 0 and TEAM_MEMBER_TOPLIMIT - 1 clones follow, so the
        // list ends with exactly TEAM_MEMBER_TOPLIMIT rows, the count UpdateItemNums indexes.
        TeamMainUIItemView item = new TeamMainUIItemView(_itemGo);
        item.callback = ItemClickHandler;
        _itemViewList.Add(item);
        for (int i = 1; i < GlobalDefine.TEAM_MEMBER_TOPLIMIT; i++) {
            var go = UGUITools.AddChild(_girdGo, _itemGo);
            item = new TeamMainUIItemView(go);
            item.callback = ItemClickHandler;
            _itemViewList.Add(item);
        }
    }

    public void UpdatePersonTeamState()
    {
        bool inTeam = _model.IsInTeam();
        bool notInTeam = _model.IsNotInTeam();
        bool isMatching = _model.IsTeamMatching();

        // Each of the three views follows its own model flag, so more than one can be visible if
        // the flags overlap.
        _girdGo.SetActive(inTeam);
        _noTeamViewGo.SetActive(notInTeam);
        _matchViewGo.SetActive(isMatching);
        uint captainId = _model.GetCaptainId();
        uint playerId = RoleControl.SelfPlayerData.player_id;
        // Only the captain sees the stop-matching and call buttons.
        Util.SetActiveExt(_exitBtn.gameObject, captainId == playerId);
        Util.SetActiveExt(_tellBtn.gameObject, captainId == playerId);
        // When neither the in-team nor the not-in-team flag holds, the background height and exp
        // view keep their previous state.
        if (notInTeam)
        {
            SetBgHeight(70);
            _teamExpViewGo.SetActive(false);
        }
        else if (inTeam)
        {
            _targetTxt.text = "";
            SetBgHeight(_defaultBgSize.y);
            _teamExpViewGo.SetActive(true);
        }


    }

    /// <summary>
    /// 显示队伍成员仪表
    /// </summary>
    public void UpdateTeamMembersInfo(object obj)
    {
        SetTeamMembersInfo(_model.selfTeamPlayerList);
    }

    /// <summary>
    /// 弹出功能菜单
    /// </summary>
    void ItemClickHandler(TeamMainUIItemView item) {
        // A second click on the open row does nothing. The previous row is deselected and the new
        // one recorded before any of the checks below.
        if (_currentItem == item) return;
        if (_currentItem != null) _currentItem.isSelect = false;
        _currentItem = item;

        if (TeamUtil.IsParnter(item.info))
        {
            return;//不对伙伴进行点击            
        }

        if (RoleControl.MainRole.IsInSpecialActivityStatus)
        {
            return;//跨服PK状态时不可转换队长（）
        }

        if (SceneControl.IsInWhoIsKingMatchScene || SceneControl.IsInWhoIsKingBattleScene)
        {
            QuickTips.ShowMsg(ConfigManager.GetConfig<ConfigErrorcode>(680001).ErrorStr);
            return;//准备和战斗状态时不相应菜单事件
        }

        
        // 菜单
        List<MenuBtnInfo> btnList = GetMenuList(item.info);
        // Rows are 72 units apart starting at 183, e.g. index 0 gives 183 and index 2 gives 39;
        // the menu sits at x -272.
        float posY = -_itemViewList.IndexOf(_currentItem) * 72 + 183;
        UIManager.Instance.GetWndIntance<WndButtonsMenu>().Show(item.info, btnList, -272, posY, false, false, CloseCalback);

    }

    /// <summary>
    /// A captain clicking their own row gets only leave; clicking another gets chat, promote, kick
    /// and possibly add-friend. A member clicking their own row gets leave; clicking another gets
    /// chat, apply-for-captain (only when that player is captain) and possibly add-friend.
    /// Add-friend is left out when the two are already friends or while cross-server.
    /// </summary>
    List<MenuBtnInfo> GetMenuList(TeamPlayer info) {
        List<MenuBtnInfo> btnList = new List<MenuBtnInfo>();
        if (_model.IsCaptain) {
            if (info.playerid == RoleModel.PlayerId) { // 自己
                btnList.Add(TeamUtil.TeamLeaveHandler);
            }
            else { // 其他
                btnList.Add(TeamUtil.SendMessageHandler); // 私聊
                btnList.Add(TeamUtil.TeamPromoteToCaptainHandler); // 移交队长
                btnList.Add(TeamUtil.TeamKickOutFromTeamHandler); // 剔除队伍   
                //在跨服的情况下不显示添加好友按钮
                if (!ModelManager.Get<FriendModel>().friendItemInfoList.IsSelfFriend(info.playerid) && !RoleControl.SelfData.isInCrossServer) {
                    btnList.Add(TeamUtil.AddFriendHandler); // 加好友
                }
            }
        }
        else {
            if (info.playerid == RoleModel.PlayerId) {
                btnList.Add(TeamUtil.TeamLeaveHandler); //  退出队伍
            }
            else {
                btnList.Add(TeamUtil.SendMessageHandler); // 私聊
                if (info.playerid == _model.GetCaptainId()) {
                    btnList.Add(TeamUtil.TeamApplyCaption); // 申请队长
                }
                //在跨服的情况下不显示添加好友按钮
                if (!ModelManager.Get<FriendModel>().friendItemInfoList.IsSelfFriend(info.playerid) && !RoleControl.SelfData.isInCrossServer) {
                    btnList.Add(TeamUtil.AddFriendHandler); // 加好友
                }
            }
        }
        return btnList;
    }

    /// <summary>
    /// Passed to the menu as its close callback, so the row is deselected and a later click on it
    /// opens the menu again.
    /// </summary>
    private void CloseCalback() {
        if (_currentItem != null) _currentItem.isSelect = false;
        _currentItem = null;
    }

    protected void OnShow() {
        UpdatePersonTeamState();
        UpdateTeamMembersInfo(null);
    }

    protected void OnHide()
    {
        ///=====还原初始状态=======
        _backGround.rectTransform.sizeDelta = _defaultBgSize;
    }

    private void SetTeamMembersInfo(List<TeamPlayer> teamPlayers)
    {
        if (teamPlayers == null)
            return;
        
        int i;
        // Info is set for at most five rows, even when the list is longer.
        for (i = 0; i < Mathf.Min(teamPlayers.Count, 5); i++)
        {
            _itemViewList[i].SetInfo(teamPlayers[i]);
        }

        // Rows at or past memberCount are hidden, and so are head icons from that index on.
        int memberCount = teamPlayers.Count;
        UpdateItemNums(memberCount);

        for (int y = 0; y < 5; y++)
        {
            if (y < memberCount)
            {
                _teamHeadGoList[y].SetActive(true);
            }
            else
            {
                _teamHeadGoList[y].SetActive(false);
            }
        }

        // Picks the bonus by member count, e.g. 3 members read index 2, which is "10" in the
        // default list. With 0 members, or more members than entries, the text keeps its old
        // value.
        if (_teamExpList != null && _teamExpList.Count >= memberCount && memberCount >= 1)
        {
            string teamExp = _teamExpList[memberCount - 1];
            _txtExp.text = LanguageManager.GetWord(4106, teamExp);
        }
    }

    private void UpdateItemNums(int count)
    {
        for (int i = 0; i < GlobalDefine.TEAM_MEMBER_TOPLIMIT; i++)
        {
            if (i < count)
            {
                _itemViewList[i].isActive = true;
            }
            else
            {
                _itemViewList[i].isActive = false;
            }
        }
    }

    /// <summary>
    /// Only the height changes; the width stays at the captured default.
    /// </summary>
    private void SetBgHeight(float height)
    {
        _backGround.rectTransform.sizeDelta = new Vector2(_defaultBgSize.x, height);
    }

    /// <summary>
    /// Stop-matching button handler; the request goes through the model.
    /// </summary>
    private void OnExitClickHandler()
    {
        _model.StopMatching();
    }
}
