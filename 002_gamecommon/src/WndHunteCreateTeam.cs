/*
 * Window listing hunt war teams to join, with create and apply-all buttons or quit and
 * call-to-camp buttons, depending on whether the player is in a team. Each ReceiveHunteTeamList
 * event makes the window visible and resizes the GridScroller, whose OnScrollChange binds a pooled
 * row to the team at that index in model.teamList. The window keeps the per-team apply cooldown
 * map that rows read, and while it is shown a half-second timer calls each row's Update so
 * cooldown labels expire. Creating or leaving a team, or any update to the player's own team,
 * requests the list from the server again.
 */
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using Pathfinding;
using game_common;

public class WndHunteCreateTeam : WndBase
{
    private Dictionary<int, HunteCreateTeamItem> _showItemDic = new Dictionary<int, HunteCreateTeamItem>();
    private HunteModel model;
    private GameObject go_item;
    private GameObject go_parent;
    private GameObject go_no_team;
    private GameObject go_has_team;
    private RectTransform rt_parent;
    /// <summary>
    /// Maps a team id to the real time of the last apply request sent to it; entries are kept until
    /// the role changes.
    /// </summary>
    private Dictionary<int, float> clickApplyTeamCdMap = new Dictionary<int, float>();
    private GridScroller _gridScroller;
    private uint towerId;
    private int _timerId=-1;
    private float applyAllTime;
    /// <summary>
    /// Real time of the last call message; 0 before the first call.
    /// </summary>
    private float clickCallCd;

    public override void Init()
    {
        model = ModelManager.Get<HunteModel>();
        EventManager.Regist(EventEnum.ReceiveHunteTeamList, ReceiveHunteTeamList);
    }

    private bool CheckClickApplyTeamHasCd(int teamId)
    {
        if (!clickApplyTeamCdMap.ContainsKey(teamId))
        {
            return false;
        }
        float lastTime = clickApplyTeamCdMap[teamId];
        // Example: applied at 50 s, at 65 s the difference is 15, which is within 20, so the team
        // is still on cooldown.
        return Time.realtimeSinceStartup - lastTime <= 20f;
    }

    private void SetClickApplyTeamCd(int teamId)
    {
        if (!clickApplyTeamCdMap.ContainsKey(teamId))
        {
            clickApplyTeamCdMap.Add(teamId, Time.realtimeSinceStartup);
            return;
        }
        clickApplyTeamCdMap[teamId] = Time.realtimeSinceStartup;
    }

    public float GetClickApplyTeamCd(int teamId)
    {
        if (!clickApplyTeamCdMap.ContainsKey(teamId))
        {
            // 0 means no apply yet; HunteCreateTeamItem treats a start time of 0 or less as no
            // cooldown.
            return 0f;
        }
        return clickApplyTeamCdMap[teamId];
    }

    protected override void InitUI()
    {
        UIButton.Get(GetGameObject("BtnClose"))._onClick = ClickClose;
        go_item = GetGameObject("scrollview/item0");
        go_parent = GetGameObject("scrollview/grids");
        rt_parent = go_parent.GetComponent<RectTransform>();
        go_no_team = GetGameObject("noTeam");
        go_has_team = GetGameObject("hasTeam");
        UIButton.Get(GetGameObject("noTeam/create"))._onClick = ClickCreateTeam;
        UIButton.Get(GetGameObject("noTeam/apply"))._onClick = ClickApplyAllEnterTeam;
        UIButton.Get(GetGameObject("hasTeam/quit"))._onClick = ClickQuitTeam;
        UIButton.Get(GetGameObject("hasTeam/call"))._onClick = ClickCall;
        _gridScroller = UGUITools.AddMissingComponent<GridScroller>(GetGameObject("scrollview"));
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._itemPrefab = go_item;
        _gridScroller._grid = GetGameObject("scrollview/grids").GetComponent<RectTransform>();
        _gridScroller.Init(OnScrollChange);
    }

    void ClickCreateTeam(GameObject go)
    {
        ModelManager.Get<TeamModel>().ReqCreateTeam(CreateTeamCallBack);
    }

    void CreateTeamCallBack()
    {
        model.MsgRequestHuntWarTeamList();
    }

    void LeaveTeamCallBack()
    {
        model.MsgRequestHuntWarTeamList();
    }

    void ClickApplyAllEnterTeam(GameObject go)
    {
        // applyAllTime starts at 0, so the batch apply works once the game has run more than 20
        // seconds. After that it works again 20 seconds after each accepted click.
        if (Time.realtimeSinceStartup - applyAllTime > 20f)
        {
            applyAllTime = Time.realtimeSinceStartup;
            model.MsgRequestBatchApplyHuntWarTeam();
            return;
        }
        QuickTips.ShowMsg(LanguageManager.GetWord(1001211));
    }

    void ClickQuitTeam(GameObject go)
    {
        ModelManager.Get<TeamModel>().ReqLeaveTeam(LeaveTeamCallBack);
    }

    void ClickCall(GameObject go)
    {
        if (RoleControl.SelfData == null)
        {
            return;
        }
        ConfigConstconfig config = ConfigManager.GetConfig<ConfigConstconfig>(3006);
        // ConstValue of config 3006 is the call cooldown in seconds. For example, with 30 and the
        // last call at 100 s, a click at 120 s only shows a tip.
        if (Time.realtimeSinceStartup - clickCallCd < config.ConstValue)
        {
            QuickTips.ShowMsg(14087);
            return;
        }
        clickCallCd = Time.realtimeSinceStartup;
        ConfigSystemmessage temp = ConfigManager.GetConfig<ConfigSystemmessage>(19126);
        string str = temp.Context;
        RoleSelfData self = RoleControl.SelfData;
        // The message template of config 19126 gets name, level, job name and team id as arguments
        // 0 to 3, and the result is sent to camp chat.
        str = string.Format(str, self._name, self._level, HunteUtil.GetJobName(self.huntejob), ModelManager.Get<TeamModel>().teamId);
        ChatLinkRequestInfo info = new ChatLinkRequestInfo();
        info.channel = (int)ChatChannelType.CampChat;
        info.content = str;

        ModelManager.Get<ChatModel>().OnMsgCampChatRequest(info);
    }

    void OnScrollChange(Transform trans, int index)
    {
        // The transform's hash identifies a pooled row object, so each row gets one item wrapper
        // that is reused as it scrolls to other indexes.
        int key = trans.GetHashCode();
        HunteCreateTeamItem view;
        if (!_showItemDic.ContainsKey(key))
        {
            view = new HunteCreateTeamItem(trans.gameObject);
            _showItemDic.Add(key, view);
        }
        else
        {
            view = _showItemDic[key];
        }
        game_common.net_msg.HuntWarTeamInfo info = model.teamList.team_list[index];
        bool isInTeam= ModelManager.Get<TeamModel>().IsInTeam();
        view.UpdateView(info, isInTeam);
        // Set on every bind; ClickApply runs the cooldown check for the team id the row reports.
        view.onClick = ClickApply;
    }

    public void LoopCheck(int timerId)
    {
        // Ticks every wrapper created so far, not only the rows in view.
        var enumerator = _showItemDic.GetEnumerator();
        while (enumerator.MoveNext())
        {
            enumerator.Current.Value.Update();
        }
    }

    protected override void OnShow()
    {
        UpdateView();
        UpdateButton();
        EventManager.Regist(EventEnum.onSceneLoaded, ChangeScene);
        EventManager.Regist(EventEnum.OnPersonTeamStateChange, OnPersonTeamStateChange);
        EventManager.Regist(EventEnum.OnSelfTeamInfoUpdate, OnSelfTeamInfoUpdate);
        // Deleting before registering keeps a single timer even if OnShow runs twice without
        // OnHide.
        DelTimer();
        InitTimer();
    }

    protected override void OnHide()
    {
        DelTimer();
        EventManager.UnRegist(EventEnum.onSceneLoaded, ChangeScene);
        EventManager.UnRegist(EventEnum.OnPersonTeamStateChange, OnPersonTeamStateChange);
        EventManager.UnRegist(EventEnum.OnSelfTeamInfoUpdate, OnSelfTeamInfoUpdate);
    }

    void InitTimer()
    {
        _timerId= TimerManager.Regist(0.5f,LoopCheck,int.MaxValue);
    }

    void DelTimer()
    {
        if (_timerId!=-1)
        {
            TimerManager.UnRegist(_timerId);
            _timerId = -1;
        }
    }

    void OnPersonTeamStateChange(object obj)
    {
        UpdateButton();
    }

    void OnSelfTeamInfoUpdate(object obj)
    {
        model.MsgRequestHuntWarTeamList();
    }

    void UpdateButton()
    {
        bool hasTeam= ModelManager.Get<TeamModel>().IsInTeam();
        if (go_has_team.activeSelf != hasTeam)
        {
            go_has_team.SetActive(hasTeam);
        }
        if (go_no_team.activeSelf == hasTeam)
        {
            go_no_team.SetActive(!hasTeam);
        }
    }

    void ChangeScene(object obj)
    {
        IsVisible = false;
    }

    void ReceiveHunteTeamList(object obj)
    {
        // Receiving the list is what opens the window, so requesting the list is enough to show
        // it.
        if (!IsVisible)
        {
            IsVisible = true;
        }
        // Until the window's object exists there is no scroller to fill, so the refresh is skipped
        // here.
        if (CachedGo == null)
        {
            return;
        }
        UpdateView();
    }

    void UpdateView()
    {
        if (model.teamList == null||model.teamList.team_list == null)
        {
            _gridScroller.UpdateItemCount(0);
            return;
        }
        _gridScroller.UpdateItemCount(model.teamList.team_list.Count);
    }

    void ClickClose(GameObject go)
    {
        IsVisible = false;
    }

    void ClickApply(int teamId)
    {
        // Only a request that passes the 20 second check is sent and stamped; a refused click
        // leaves the old time in place.
        if (!CheckClickApplyTeamHasCd(teamId))
        {
            ModelManager.Get<TeamModel>().ReqApplyTeam(teamId);
            SetClickApplyTeamCd(teamId);
            return;
        }
        QuickTips.ShowMsg(LanguageManager.GetWord(1001211));
    }

    public override void ClearOnChangeRole()
    {
        // Clears the cooldowns so another role starts without them.
        clickApplyTeamCdMap.Clear();
        IsVisible = false;
    }
}
