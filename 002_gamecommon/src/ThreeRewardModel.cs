/*
 * Drives the team three-reward task flow: starting it by using an offer token, asking team members
 * to use their tokens, and prompting the captain once the task completes. Init registers two
 * network handlers and a scene-loaded listener. ReqUseItemNum fetches a member list, which is
 * stored in use_token_info_list and announced with RefuseThreeRewardPlayer for WndThreeReward to
 * draw. Picking a member either uses the token locally or sends a select-player request; the
 * target's handler confirms, uses the item and replies with MsgResponseRequireUseOfferToken.
 * isShouldToOpen defers the captain's completion prompt until a non-battle scene loads.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using ProtoBuf.Net;
using UnityEngine;
using game_common.net_msg;

public class ThreeRewardModel : ModelBase
{
    /// <summary>
    /// Set when CompleteTaskForLead runs during a battle scene. onSceneLoadedHander checks it after
    /// each scene load to show the prompt later.
    /// </summary>
    private bool isShouldToOpen = false;
    public List<PlayerUseOfferTokenInfo> use_token_info_list;
    /// <summary>
    /// Id of the player whose request is being answered. The confirm closure reads it when the
    /// alert is accepted, so a newer request that arrives before confirmation replaces it.
    /// </summary>
    private int require_player_id;

    public override void Init()
            {
                base.Init();
                MsgRouter.instance.AddMsgListener<MsgRequestUseOfferToken>(MsgRequestUseOfferTokenHander);
                MsgRouter.instance.AddMsgListener<MsgResponseGetUseOfferToken>(MsgResponseGetUseOfferTokenHander);
                EventManager.Regist(EventEnum.onSceneLoaded, onSceneLoadedHander);
            }

    /// <summary>
    /// Refuses while a three-reward task is already held, creates a team first when the player has
    /// none, and warns before going ahead with fewer than three members. The handler is always
    /// called with its third and fourth arguments set to false and 0.
    /// </summary>
    public void UseThreeRewardItem(Action<ItemInfo, int, bool, int> UseThreeRewardItemhander, ItemInfo item, int count)
    {
        TaskItemInfo curThreeRewardTask = ModelManager.Get<TaskModel>().taskItemInfoList.CurThreeRewardTask;
        if (curThreeRewardTask != null) 
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(32011));
            return;
        }
        UseItemInfo useItem = new UseItemInfo();
        useItem.item = item;
        useItem.count = count;
        // Shared continuation: it uses the item and posts a team recruit chat request for the
        // player's own id. The timer id passed in is unregistered first; direct calls pass 0.
        Action<int> callBack = (timerId) =>
        { 
            TimerManager.UnRegist(timerId);
            UseThreeRewardItemhander(useItem.item, useItem.count, false, 0);
            SendMsgToGuildLeader(RoleModel.PlayerId);
        };
        if (!ModelManager.Get<TeamModel>().IsInTeam())
        {
            UIManager.Instance.GetWndIntance<WndAlert>().Show(LanguageManager.GetWord(32001), LanguageManager.GetWord(1000577),
                                    LanguageManager.GetWord(1000578), null, (object o) => 
                {
                    ModelManager.Get<TeamModel>().ReqCreateTeam(null);
                    // The item is used from a 0.5 s one-shot timer rather than right after the
                    // create-team request.
                    TimerManager.Regist(0.5f, callBack, 1);
                }, true, null, false, 0, false, true, "");
        }
        else
        {
            // An empty string means no member is below the level passed (30). Otherwise the
            // returned name goes into the warning and nothing is used.
            string lowestPlayerLvName = ModelManager.Get<TeamModel>().CheckTeamLevelBelowWithStr(30);
            if (lowestPlayerLvName != "")
            {
                QuickTips.ShowMsg(String.Format(LanguageManager.GetWord(32002), lowestPlayerLvName));
            } else {
                if (ModelManager.Get<TeamModel>().selfTeamPlayerList.Count < 3) 
                {
                    UIManager.Instance.GetWndIntance<WndAlert>().Show(LanguageManager.GetWord(32003), LanguageManager.GetWord(1000577),
                                            LanguageManager.GetWord(1000578), null, (object o) => 
                        {
                            // Confirming with a short team runs the continuation, which posts a
                            // recruit chat request; the full-team path below sends the
                            // guild-member message with id 0 instead.
                            callBack(0);
                        }, true, 0, false, 0, false, true, "");
                    return;
                }
                UseThreeRewardItemhander(item, count, false, 0);
    			SendMsgToGuildMember(0);
            }
        }
    }

    public void ShowThreeRewardTips()
    {
        ViewManager.Get<WndTip>().ShowNormal(LanguageManager.GetWord(32009), 360f, TextAnchor.MiddleLeft);
    }

    public void ReqJoinThreeRewardTask(int teamId) { 
        ModelManager.Get<TeamModel>().ReqApplyTeam(teamId, 1);
    }

    public void ReqUseItemNum()
    {
        MsgRequestGetUseOfferToken MsgRequestUseOfferToken = new MsgRequestGetUseOfferToken();
        NetManager.SendMsg(MsgRequestUseOfferToken);
    }

    public void ReqNoticeMemberUseItem(uint memberId)
    {
        // Choosing oneself skips the network. The request handler is called with a null message,
        // which takes its direct-use branch without a confirm dialog.
        if (memberId == RoleModel.PlayerId) {
            MsgRequestUseOfferTokenHander(null, null);
            return;
        }
        MsgRequestSelectPlayer MsgRequestUseOfferToken = new MsgRequestSelectPlayer();
        MsgRequestUseOfferToken.require_player_id = RoleModel.PlayerId;
        MsgRequestUseOfferToken.be_require_player_id = memberId;
        NetManager.SendMsg(MsgRequestUseOfferToken);
    }

    /// <summary>
    /// True only when a three-reward task exists, has accept info, and its task_owner equals
    /// ownerId.
    /// </summary>
    public bool hasThreeReward(uint ownerId) 
    {
        TaskItemInfo tempTaskInfo = ModelManager.Get<TaskModel>().taskItemInfoList.CurThreeRewardTask;
        if (tempTaskInfo != null && tempTaskInfo.acceptTaskInfo != null)
        {
            if (ownerId == tempTaskInfo.acceptTaskInfo.task_owner)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Returns false with no dialog when the player owns no three-reward task. Otherwise it shows
    /// the leave-team confirm and returns true whether or not the player confirms.
    /// </summary>
    public bool IsReqExitTaskCreateMem() 
    {
        if (!hasThreeReward(RoleModel.PlayerId)) {
            return false;
        }
        UIManager.Instance.GetWndIntance<WndAlert>().Show(LanguageManager.GetWord(32004), LanguageManager.GetWord(1000577),
                                LanguageManager.GetWord(1000578), null, (object o) => 
        {
            ModelManager.Get<TeamModel>().ReqLeaveTeam(null);
        }, true, null, false, 0, false, true, "");
        return true;
    }

    public void CompleteTaskForLead() 
    {
        if (!ModelManager.Get<TeamModel>().IsCaptain) { return; }
        // Non-captains return silently. In a battle scene the prompt is postponed by setting
        // isShouldToOpen; otherwise the alert opens WndThreeReward on confirm and the flag is
        // cleared.
        if (SceneControl.IsInBattleScene) { isShouldToOpen = true;
        } else {  
            UIManager.Instance.GetWndIntance<WndAlert>().Show(LanguageManager.GetWord(32006), LanguageManager.GetWord(1000577),
                                    LanguageManager.GetWord(1000578), null, (object o) => 
            {
                UIManager.Instance.ShowWnd<WndThreeReward>();
            }, true, null, false, 0, false, true, "");
            isShouldToOpen = false;
        }
    }

    /// <summary>
    /// Checks run in this order: captain, a team of at least three, no current three-reward task,
    /// the level threshold of 30, then item 121001 in the bag. The first check that fails shows its
    /// tip and stops.
    /// </summary>
    public void QuickGetThreeRewardTaskForLead() 
    {
        if (!ModelManager.Get<TeamModel>().IsCaptain)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(32012));
            return;
        }
        if (ModelManager.Get<TeamModel>().selfTeamPlayerList.Count < 3) 
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(32013));
            return;
        }
        TaskItemInfo curThreeRewardTask = ModelManager.Get<TaskModel>().taskItemInfoList.CurThreeRewardTask;
        if (curThreeRewardTask != null) 
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(32011));
            return;
        }
        string lowestPlayerLvName = ModelManager.Get<TeamModel>().CheckTeamLevelBelowWithStr(30);
        if (lowestPlayerLvName != "")
        {
            QuickTips.ShowMsg(String.Format(LanguageManager.GetWord(32002), lowestPlayerLvName));
            return;
        }
        ItemRoom pack = ModelManager.Get<BagModel>().Pack;
        UseItemInfo useItem = new UseItemInfo();
        useItem.item = pack.GetItemByItemID(121001);
        useItem.count = 1; 
        if(useItem.item == null) 
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(32014));
            return;
        }
        Action<object> hander = (object param) => 
        {
            UseItemInfo itemParam = param as UseItemInfo;
            ItemUseUtil.UseItemHander(itemParam.item, itemParam.count, false, 1);
            SendMsgToGuildMember(0);
        };
        // The UseItemInfo is passed as the alert's parameter and handed back to the closure, which
        // casts it to get the item and count.
        UIManager.Instance.GetWndIntance<WndAlert>().Show(LanguageManager.GetWord(32015),
                                    LanguageManager.GetWord(1000577), LanguageManager.GetWord(1000578), null, hander, true, useItem, true, 10, false, true, "");
    }


    private void onSceneLoadedHander(object obj)
    {
        // Loads that still end in battle leave the flag set, so the prompt waits for the first
        // non-battle scene.
        if (SceneControl.IsInBattleScene) { return; }
        if (isShouldToOpen) { CompleteTaskForLead(); }
    }
    
    private void MsgResponseGetUseOfferTokenHander(Msg msgR, BaseConnector connector)
    {
        MsgResponseGetUseOfferToken msg = msgR as MsgResponseGetUseOfferToken;
        // Replaces the whole list, then fires RefuseThreeRewardPlayer with no payload; listeners
        // read the list from this model.
        use_token_info_list = msg.use_token_info_list;
        EventManager.Send(EventEnum.RefuseThreeRewardPlayer, null);
    }
    private void MsgRequestUseOfferTokenHander(Msg msgR, BaseConnector connector)
    {
        MsgRequestUseOfferToken msg = msgR as MsgRequestUseOfferToken;
        ItemRoom pack = ModelManager.Get<BagModel>().Pack;
        UseItemInfo useItem = new UseItemInfo();
        // Prefers item 121001 and falls back to 121002. When neither is in the bag, a tip is shown
        // and the method returns before any item use or reply.
        useItem.item = pack.GetItemByItemID(121001);
        useItem.count = 1; 
        if(useItem.item == null){
            useItem.item = pack.GetItemByItemID(121002);
            useItem.count = 1;
        }
        if (useItem.item == null)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1002162));
            return;
        }

        // A null message comes from ReqNoticeMemberUseItem when the player picked themself. The
        // item is used at once, with no confirm and no reply.
        if (msg == null)
        {
            ItemUseUtil.UseItemHander(useItem.item, useItem.count, false, 1);
            return;
        }
        require_player_id = msg.require_player_id;
        Action<object> hander = (object param) => 
        {
            UseItemInfo itemParam = param as UseItemInfo;
            ItemUseUtil.UseItemHander(itemParam.item, itemParam.count, false, 1);
            SendMsgToGuildMember(require_player_id);
        };
        // The prompt is filled with the requester's name and the player's
        // today_get_offer_award_num.
        UIManager.Instance.GetWndIntance<WndAlert>().Show(String.Format(LanguageManager.GetWord(32007), msg.require_player_name, RoleControl.SelfData.SyncData.player.today_get_offer_award_num),
                                    LanguageManager.GetWord(1000577), LanguageManager.GetWord(1000578), null, hander, true, useItem, true, 10, false, true, "");
    }

    private void SendMsgToGuildMember(int playerId){
        MsgResponseRequireUseOfferToken requestMsg = new MsgResponseRequireUseOfferToken();
        requestMsg.require_player_id = playerId;
        NetManager.SendMsg(requestMsg);
    }

    /// <summary>
    /// The only caller passes RoleModel.PlayerId. A zero value sends an empty id list.
    /// </summary>
    private void SendMsgToGuildLeader(uint teamId){
        List<int> teamIdList = new List<int>();
        if(teamId != 0){
            teamIdList.Add((int)teamId);
        }
        ModelManager.Get<TaskHelpModel>().OnMsgFuncChatRequest((int)MapType.TEAM_RECRUIT, teamIdList, 
        new List<string>(), (int)ActivityType3.ACTIVITY_THREE_REWARD, 0, 1);
    }

}
/// <summary>
/// Pairs an item with a count so it can travel through WndAlert's object parameter to the confirm
/// closure.
/// </summary>
class UseItemInfo {
    public ItemInfo item;
    public int count;
}
