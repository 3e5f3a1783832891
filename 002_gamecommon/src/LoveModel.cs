/*
 * Keeps the local player's engagement and marriage state in step with the server. Init registers
 * the message listeners, and once the self player exists ReqInit asks for the current status. Each
 * Req method sends one request, and its response handler updates the fields through SetLoveStatus
 * and then raises events or opens windows for the UI. Inside this class, SetLoveStatus is the only
 * writer of the partner, proposer, ring list and sayings, and it maps the server's
 * proposer/receiver view onto "self" and "other half". The marriage-team invite handlers keep none
 * of that state and only exchange invite and answer messages.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using game_common.net_msg;

public class LoveModel : ModelBase {

    /// <summary>
    /// Minimum character level for both sides of a proposal; LoveUtil.CheckPropose tests the local
    /// player and the target against it.
    /// </summary>
    public const int LEVEL_MIN = 30;
    public const int CLOSNESS = 600;

    /// <summary>
    /// Written only by the status-check response, from has_married; ClearOnChangeRole does not
    /// reset it.
    /// </summary>
    private bool _isMarried;
    /// <summary>
    /// Compared numerically with LoveStatus.HadPropose in several places, so the order of the
    /// enum's values matters.
    /// </summary>
    private LoveStatus _loveStatus;
    private int _theOtherHalfPlayerID; //另一伴ID
    private int _proposePlayerID;
    private string _loveSaying;
    private string _otherHalfLoveSaying;
    public int CurSelRing = 470501;
    /// <summary>
    /// Ring ids taken from the engagement info; LoveUtil.HasFinishTwicePurpose searches them, and a
    /// return to Single clears the list.
    /// </summary>
    private List<int> _loveToken = new List<int>();

    public bool isMarried
    {
        get { return _isMarried; }
    }

    public LoveStatus Status
    {
        get { return _loveStatus; }
    }

    public int ProposePlayerID
    {
        get { return _proposePlayerID; }
    }

    public List<int> LoveToken
    {
        get { return _loveToken; }
    }

    /// <summary>
    /// Yields 0 for any status ordered before HadPropose, even if a partner id is still stored.
    /// </summary>
    public int LoverID
    {
        get
        {
            if ((int)_loveStatus < (int)LoveStatus.HadPropose) return 0;
            return _theOtherHalfPlayerID;
        }
    }

    public string LoverName
    {
        // Reads the name from the friend-list entry found for LoverID.
        get { return ModelManager.Get<FriendModel>().friendItemInfoList.GetFriendItemInfoById((uint)LoverID).friendStruct.name; }
    }

    public int LoverHeadId
    {
        get { return ModelManager.Get<FriendModel>().friendItemInfoList.GetFriendItemInfoById((uint)LoverID).friendStruct.head_id; }
    }

    public int LoverModelId
    {
        get { return ModelManager.Get<FriendModel>().friendItemInfoList.GetFriendItemInfoById((uint)LoverID).friendStruct.modelid; }
    }

    public int LoverIntimacy
    {
        get
        {
            // Returns 0 instead of reading a field when no friend entry exists for LoverID.
            FriendItemInfo friendInfo = ModelManager.Get<FriendModel>().friendItemInfoList.GetFriendItemInfoById((uint)LoverID);
            if (friendInfo == null) return 0;
            return friendInfo.friendStruct.qinmidu;
        }
    }

    public string LoveSaying
    {
        get { return _loveSaying; }
    }

    public string OtherHalfLoveSaying
    {
        get { return _otherHalfLoveSaying; }
    }

    public override void Init()
    {
        // Status is requested only after the self player exists, because SetLoveStatus reads that
        // player's id to tell proposer from receiver.
        EventManager.Regist(EventEnum.selfPlayerCreated, OnSelfInit);
        MsgRouter.instance.AddMsgListener<MsgCheckMarriageStatusResponse>(OnMsgCheckMarriageStatusResponse);
        MsgRouter.instance.AddMsgListener<MsgBuyRingResponse>(OnMsgBuyRingResponse);
        MsgRouter.instance.AddMsgListener<MsgProposeEngagedResponse>(OnMsgProposeEngagedResponse);
        MsgRouter.instance.AddMsgListener<MsgReceiveEngagedResponse>(OnMsgReceiveEngagedResponse);
        MsgRouter.instance.AddMsgListener<MsgAnswerEngagedResponse>(OnMsgAnswerEngagedResponse);
        MsgRouter.instance.AddMsgListener<MsgChangeContentResponse>(OnMsgChangeContentResponse);
        MsgRouter.instance.AddMsgListener<MsgCancelEngagedResponse>(OnMsgCancelEngagedResponse);
        MsgRouter.instance.AddMsgListener<MsgBeRequestMarrayTeam>(OnBeInviteToMarry);
        MsgRouter.instance.AddMsgListener<MsgBeAnswerMarrayTeam>(OnBeAnswerMarryTeam);
    }

    /// <summary>
    /// Resets to Single so the next role starts with no partner, ring list or sayings.
    /// </summary>
    public override void ClearOnChangeRole()
    {
        SetLoveStatus(LoveStatus.Single);
    }

    void OnSelfInit(object obj)
    {
        ReqInit();
    }

    /// <summary>
    /// With Single, every partner field is cleared and info is ignored. With any other status,
    /// fields change only when info is given, so a non-Single status without info keeps the
    /// previous partner data. With info, the local player's id decides the view: if self 100
    /// proposed to 200, the other half is 200 and propose_content becomes our own saying; otherwise
    /// the roles swap.
    /// </summary>
    void SetLoveStatus(LoveStatus s, EngagedInfo info = null)
    {
        _loveStatus = s;
        if (_loveStatus == LoveStatus.Single)
        {
            _proposePlayerID = 0;
            _theOtherHalfPlayerID = 0;
            _loveToken.Clear();
            _loveSaying = string.Empty;
            _otherHalfLoveSaying = string.Empty;
        }
        else if (info != null)
        {
            _proposePlayerID = info.propose_id;
            _loveToken = info.ring_id;
            uint playerID = ModelManager.Get<RoleModel>().SelfScenePlayer.player.player_id;
            if (playerID == info.propose_id)
            {
                _theOtherHalfPlayerID = info.receive_id;
                _loveSaying = info.propose_content;
                _otherHalfLoveSaying = info.receive_content;
            }
            else
            {
                _theOtherHalfPlayerID = info.propose_id;
                _loveSaying = info.receive_content;
                _otherHalfLoveSaying = info.propose_content;
            }
        }
    }

    /// <summary>
    /// True only when both proposer and partner ids are non-zero. SetLoveStatus sets both together
    /// from engagement info and Single clears both, so this tells whether info has been applied
    /// since the last reset.
    /// </summary>
    public bool GetCurIsMarry()
    {
        if (_proposePlayerID != 0 && _theOtherHalfPlayerID != 0)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    public void ReqInit()
    {
        MsgCheckMarriageStatusRequest req = new MsgCheckMarriageStatusRequest();
        NetManager.SendMsg(req);
    }

    public void OnMsgCheckMarriageStatusResponse(ProtoBuf.Net.Msg m, BaseConnector connector)
    {
        MsgCheckMarriageStatusResponse response = m as MsgCheckMarriageStatusResponse;
        // The married flag and the status are both stored before LoveUpdate is raised, so
        // listeners read the new values.
        _isMarried = response.has_married == 1;
        SetLoveStatus((LoveStatus)response.status, response.engaged_info);
        EventManager.Send(EventEnum.LoveUpdate, null);
    }

    /// <summary>
    /// Checks config and currency locally before sending: an unknown ring id sends nothing, and too
    /// little money shows a not-enough tip for that ring's currency.
    /// </summary>
    public void ReqBuyRing(int itemid)
    {
        ConfigLovering config = ConfigManager.GetConfig<ConfigLovering>(itemid);
        if (config == null) return;
        if (!MoneyUtil.CheckIsEnough(config.CoinID, config.CoinCount))
        {
            MoneyUtil.ShowNotEnoughTip(config.CoinID);
            return;
        }
        MsgBuyRingRequest req = new MsgBuyRingRequest();
        req.ring_id = itemid;
        NetManager.SendMsg(req);
    }

    void OnMsgBuyRingResponse(ProtoBuf.Net.Msg m, BaseConnector connector)
    {
        MsgBuyRingResponse response = m as MsgBuyRingResponse;
        // A positive result is an error code; only a tip is shown and the propose window stays
        // closed. Zero or below opens WndPropose.
        if (response.result > 0)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001321));
            return;
        }
        WndPropose wnd = ViewManager.Get<WndPropose>();
        wnd.IsVisible = true;
    }

    public void ReqPropose(int playerid, int ringid, string saying, bool broadcast)
    {
        MsgProposeEngagedRequest req = new MsgProposeEngagedRequest();
        req.receive_id = playerid;
        req.propose_content = saying;
        req.ring_id = ringid;
        // Broadcast goes out as an int flag, 1 for true and 0 for false.
        req.is_broadcast = broadcast ? 1 : 0;
        NetManager.SendMsg(req);
    }

    public void OnMsgProposeEngagedResponse(ProtoBuf.Net.Msg m, BaseConnector connector)
    {
        MsgProposeEngagedResponse response = m as MsgProposeEngagedResponse;
        // A positive result fires ProposeFail with the code as its argument, before any state
        // change.
        if (response.result > 0)
        {
            EventManager.Send(EventEnum.ProposeFail, response.result);
            return;
        }
        // The all-server gift effect is announced outside battle scenes before the status is
        // applied, so it is sent even when the Single check below still reports failure.
        if (!SceneControl.IsInBattleScene)
        {
            EventManager.Send(EventEnum.OnAllServerPlayGiftEffect);
        }

        SetLoveStatus((LoveStatus)response.status, response.engaged_info);
        // A non-error response whose status is Single is still reported as ProposeFail, this time
        // without a code.
        if (_loveStatus == LoveStatus.Single)
        {
            EventManager.Send(EventEnum.ProposeFail);
            return;
        }
        EventManager.Send(EventEnum.ProposeSuc);
    }

    void OnMsgReceiveEngagedResponse(ProtoBuf.Net.Msg m, BaseConnector connector)
    {
        MsgReceiveEngagedResponse response = m as MsgReceiveEngagedResponse;
        // Only forwards the proposal and leaves model state unchanged; listeners receive an object
        // array ordered proposer id, proposal text, ring id.
        EventManager.Send(EventEnum.BeProposed, new object[] {response.propose_id, response.propose_content, response.ring_id});
    }

    public void ReqReplyPropose(bool accept, int playerID)
    {
        MsgAnswerEngagedRequest req = new MsgAnswerEngagedRequest();
        // Acceptance is encoded as 0 and refusal as 1.
        req.is_accept = accept ? 0 : 1;
        req.propose_id = playerID;
        NetManager.SendMsg(req);
    }

    void OnMsgAnswerEngagedResponse(ProtoBuf.Net.Msg m, BaseConnector connector)
    {
        MsgAnswerEngagedResponse response = m as MsgAnswerEngagedResponse;
        // Failures are silent: no state change and no event.
        if (response.result > 0)
        {
            return;
        }
        SetLoveStatus((LoveStatus)response.status, response.engaged_info);
        // LoveUpdate goes out before AcceptPropose, and both come after the new status is stored.
        EventManager.Send(EventEnum.LoveUpdate, null);
        EventManager.Send(EventEnum.AcceptPropose);
    }

    public void ReqSetLoveSaying(string saying, bool showTip = true)
    {
        // Below HadPropose there is no partner, so nothing is sent; showTip lets callers suppress
        // the tip.
        if (_loveStatus < LoveStatus.HadPropose)
        {
            if (showTip)
                QuickTips.ShowMsg(LanguageManager.GetWord(1001322));
            return;
        }
        MsgChangeContentRequest req = new MsgChangeContentRequest();
        req.content = saying;
        NetManager.SendMsg(req);
    }

    void OnMsgChangeContentResponse(ProtoBuf.Net.Msg m, BaseConnector connector)
    {
        MsgChangeContentResponse response = m as MsgChangeContentResponse;
        // is_self tells whether the change came from the local player; on failure the tip appears
        // only for the local player's own request.
        if (response.result > 0)
        {
            if (response.is_self > 0)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1001323));
            }
            return;
        }
        EventManager.Send(EventEnum.LoveUpdate, null);
        // When the partner changed their saying, the love-saying window is opened for the local
        // player.
        if (response.is_self == 0)
        {
            WndLoveSaying wnd = ViewManager.Get<WndLoveSaying>();
            wnd.IsVisible = true;
        }
    }

    public void ReqCanclePropose()
    {
        // Same guard as ReqSetLoveSaying, but here the tip is always shown.
        if (_loveStatus < LoveStatus.HadPropose)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001322));
            return;
        }
        MsgCancelEngagedRequest req = new MsgCancelEngagedRequest();
        NetManager.SendMsg(req);
    }

    void OnMsgCancelEngagedResponse(ProtoBuf.Net.Msg m, BaseConnector connector)
    {
        MsgCancelEngagedResponse response = m as MsgCancelEngagedResponse;
        if (response.result > 0)
        {
            return;
        }
        // Success clears all partner data locally without reading any status from the response.
        SetLoveStatus(LoveStatus.Single);
        EventManager.Send(EventEnum.LoveUpdate, null);
    }

    public void RequestJoinMarryTeam(uint playerId, int ringId)
    {
        MsgRequestMarrayTeam req = new MsgRequestMarrayTeam();
        req.target_id = playerId;
        req.ring_id = ringId;
        NetManager.SendMsg(req);
    }

    /// <summary>
    /// Values sent for isAgree are 1 to agree, 0 to refuse and 2 from the CheckTeamLeave branch;
    /// OnBeAnswerMarryTeam shows messages for 0 and 2.
    /// </summary>
    public void RequestAnswerMarryTeam(uint playerId, int isAgree)
    {
        MsgAnswerMarrayTeam req = new MsgAnswerMarrayTeam();
        req.from_id = playerId;
        req.is_agree = isAgree;
        NetManager.SendMsg(req);
    }

    void OnBeInviteToMarry(ProtoBuf.Net.Msg m, BaseConnector connector)
    {
        MsgBeRequestMarrayTeam resp = m as MsgBeRequestMarrayTeam;
        // The cast yields null for any other message type, which is ignored.
        if (resp == null)
        {
            return;
        }

        ConfigLovering configLovering = ConfigManager.GetConfig<ConfigLovering>(resp.ring_id);
        if (configLovering == null)
        {
            return;
        }

        // The reward preview is the ring's MarryRewardShow string parsed into a list of integer
        // lists.
        List<List<int>> rewards = StringUtil.FormatStr2Int2D(configLovering.MarryRewardShow);
        WndConfirmWithItem.ShowConfirm("",
                                       string.Format(LanguageManager.GetWord(70206), resp.from_name),
                                       rewards,
                                       () =>
                                       {
                                           TeamModel model = ModelManager.Get<TeamModel>();
                                           // Not in a team: agree at once.
                                           if (!model.IsInTeam())
                                           {
                                               RequestAnswerMarryTeam(resp.from_id, 1);
                                           }
                                           else
                                           {
                                               // When TeamUtil.CheckTeamLeave returns true, an
                                               // error tip is shown and answer 2 is sent instead of
                                               // agreeing.
                                               if (TeamUtil.CheckTeamLeave())
                                               {
                                                   QuickTips.ShowErrorMsg(680001);
                                                   RequestAnswerMarryTeam(resp.from_id, 2);
                                                   return;
                                               }

                                               // Agreement is sent only from the leave-team
                                               // callback, so it follows leaving the current team.
                                               model.ReqLeaveTeam(() =>
                                               {
                                                   RequestAnswerMarryTeam(resp.from_id, 1);
                                               });
                                           }

                                       },
                                       () =>
                                       {
                                           // Cancelling the dialog answers 0, the refusal.
                                           RequestAnswerMarryTeam(resp.from_id, 0);
                                       },
                                       ConfirmTickType.Cancel);
    }

    void OnBeAnswerMarryTeam(ProtoBuf.Net.Msg m, BaseConnector connector)
    {
        MsgBeAnswerMarrayTeam resp = m as MsgBeAnswerMarrayTeam;
        // Answer 0 tells the inviter they were refused and answer 2 that the invitee's scene
        // cannot accept; answer 1 shows nothing here.
        if (resp.is_agree == 0)
        {
            UIManager.Instance.ShowWnd<QuickTips>().ShowMessage(string.Format("{0}拒绝了你的结婚请求！", resp.from_name));
        }
        else if (resp.is_agree == 2)
        {
            UIManager.Instance.ShowWnd<QuickTips>().ShowMessage(string.Format("{0}所在场景无法接受邀请！", resp.from_name));
        }
    }
}
