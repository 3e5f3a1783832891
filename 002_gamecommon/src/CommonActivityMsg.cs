/*
 * Routes common-activity network traffic between the server and the client activity objects. Init
 * registers one handler per response type and then fetches CommonActivityModel, whose
 * ActivityHelper holds the activity list. Req methods only build and send a request. The matching
 * handler later casts the response and finds the target activity, usually by id. It hands that
 * activity the payload and raises an EventManager event so views can refresh. World-boss responses
 * update the model's Type20Helper instead of an activity object.
 */
using System;
using ProtoBuf.Net;
using BRIBETEC;
using BRIBETEC.Linq;

public class CommonActivityMsg : ModelBase
{
    private CommonActivityModel _commonActivityModel;

    public override void Init()
    {
        base.Init();
        RegistEvents();
        _commonActivityModel = ModelManager.Get<CommonActivityModel>();
    }

    private void RegistEvents()
    {
        // The full activity list, single-activity details and pushed detail updates each have
        // their own handler.
        MsgRouter.instance.AddMsgListener<game_common.net_msg.MsgReponseCommonActivitys>(ListenAllCommonActivityInfo);
        MsgRouter.instance.AddMsgListener<game_common.net_msg.MsgResponseActivityInfo>(ListenActivityInfo);
        MsgRouter.instance.AddMsgListener<game_common.net_msg.MsgResponseUpdateActivityInfo>(
            ListenActivityInfoUpdate);

        #region 春联活动

        MsgRouter.instance.AddMsgListener<game_common.net_msg.MsgResponseRewardRecords>(ListenNewYearRecord);
        MsgRouter.instance.AddMsgListener<game_common.net_msg.MsgResponseSFRewards>(ListenNewYearRewardTookNum);
        MsgRouter.instance.AddMsgListener<game_common.net_msg.MsgResponseAcvitityLight>(ListenNewYearLight);

        #endregion

        #region 限购活动

        MsgRouter.instance.AddMsgListener<game_common.net_msg.MsgResponseActivityLimitShopInfo>(ListenLimitShop);
        MsgRouter.instance.AddMsgListener<game_common.net_msg.MsgResponseBuyActivityLimitShopItem>(
            ListenLimitShopItem);

        #endregion

        #region 好友召回活动

        MsgRouter.instance.AddMsgListener<game_common.net_msg.MsgResponseRecallActivityBinderData>(
            ListenFriendCallTaskInfo);

        #endregion


        #region 扭蛋活动
        MsgRouter.instance.AddMsgListener<game_common.net_msg.MsgResponseActivityGashaponDraw>(OnMsgResponseActivityGashaponDraw);
        MsgRouter.instance.AddMsgListener<game_common.net_msg.MsgResponseGashaponRewardRecords>(OnMsgResponseGashaponRewardRecords);

        #endregion

        #region 世界Boss活动

        MsgRouter.instance.AddMsgListener<game_common.net_msg.MsgResponseActivityBossInfo>(
            ListenActivityType20WaveInfo);

        MsgRouter.instance.AddMsgListener<game_common.net_msg.MsgResponseActivityBossMonsterRemain>(
            ListenActivityType20BossLeftInfo);
        
        MsgRouter.instance.AddMsgListener<game_common.net_msg.MsgResponseActivityBossScoreRank>(
            ListenActivityType20RankInfoUpdate);

        MsgRouter.instance.AddMsgListener<game_common.net_msg.MsgResponseActivityBossPlayerDead>(
            ListenActivityType20Dead);
        
        MsgRouter.instance.AddMsgListener<game_common.net_msg.MsgResponseActivityBossEnd>(
            ListenActivityType20End);
        

        #endregion

    }

    #region 活动

    /// <summary>
    /// 获取当前的所有活动信息
    /// </summary>
    public void ReqCommonActivitysInfo()
    {
        NetManager.SendMsg(new game_common.net_msg.MsgRequestCommonActivitys());
    }

    private void ListenAllCommonActivityInfo(Msg msg, BaseConnector connector)
    {
        var message = msg as game_common.net_msg.MsgReponseCommonActivitys;
        // Passes the whole server list to ActivityHelper before raising OnCommonActivityUpdate;
        // the activity objects found by id in the handlers below come from this list.
        _commonActivityModel.ActivityHelper.SetData(message.activitys);
        EventManager.Send(EventEnum.OnCommonActivityUpdate);
    }

    /// <summary>
    /// 请求某个活动的详细信息
    /// </summary>
    /// <param name="id"></param>
    public void ReqActivityInfo(int id)
    {
        // The reply arrives in ListenActivityInfo, which unpacks message.info into the activity
        // with this id.
        var message = new game_common.net_msg.MsgRequestActivityInfo
        {
            activity_id = id
        };
        NetManager.SendMsg(message);
    }

    private void ListenActivityInfo(Msg msg, BaseConnector connector)
    {
        var message = msg as game_common.net_msg.MsgResponseActivityInfo;
        // Searches activities of every type; an id that is not in the list makes the response a
        // no-op, and no event is sent.
        var commonActivity = _commonActivityModel.ActivityHelper.GetActivityList(CommonActivityTypeEnum.All)
            .FirstOrDefault(v => v.Id == message.activity_id);
        if (commonActivity != null)
        {
            // When the Lua check returns 1 the C# Unpack is skipped, but
            // OnCommonActivityDetailUpdate is still sent.
            if (Util.CheckLuaFunc("CommonActivityMsg:ListenActivityInfo", null, message) != 1)
            {
                commonActivity.Unpack(message.info);
            }

            EventManager.Send(EventEnum.OnCommonActivityDetailUpdate);
        }
    }

    private void ListenActivityInfoUpdate(Msg msg, BaseConnector connector)
    {
        var message = msg as game_common.net_msg.MsgResponseUpdateActivityInfo;
        // Uses the same lookup and Lua check as ListenActivityInfo, under its own Lua function
        // name, for updates pushed by the server.
        var commonActivity = _commonActivityModel.ActivityHelper.GetActivityList(CommonActivityTypeEnum.All)
            .FirstOrDefault(v => v.Id == message.activity_id);
        if (commonActivity != null)
        {
            if (Util.CheckLuaFunc("CommonActivityMsg:ListenActivityInfoUpdate", null, message) != 1)
            {
                commonActivity.Unpack(message.info);
            }

            EventManager.Send(EventEnum.OnCommonActivityDetailUpdate);
        }
    }

    /// <summary>
    /// 玩家尝试领取通用活动的福利
    /// </summary>
    /// <param name="activityId"></param>
    /// <param name="rewardId"></param>
    /// <param name="rewardType"></param>
    public void ReqActivityRewardTook(int activityId, int rewardId, int rewardType = 0)
    {
        // activityId is sent as activity_uid; rewardType is 0 when the caller omits it.
        var message = new game_common.net_msg.MsgRequestActivityReward
        {
            activity_uid = activityId,
            reward_id = rewardId,
            reward_type = rewardType
        };
        NetManager.SendMsg(message);
    }

    #endregion

    #region 春节活动

    public void ReqLightNewYearChar(int activityId, int type)
    {
        var message = new game_common.net_msg.MsgRequestActivityLight
        {
            activity_uid = activityId,
            light_type = type
        };

        NetManager.SendMsg(message);
    }

    private void ListenNewYearLight(Msg msg, BaseConnector connector)
    {
        var message = msg as game_common.net_msg.MsgResponseAcvitityLight;
        // Picks the first activity whose Info.Type is 10 rather than matching by id. If that
        // object is not a CommonActivityNewYearVo, the cast gives null and the response is dropped
        // without an event.
        var newYearVo = _commonActivityModel.ActivityHelper.GetActivityList(CommonActivityTypeEnum.All)
            .FirstOrDefault(v => v.Info.Type == 10) as CommonActivityNewYearVo;
        if (newYearVo != null)
        {
            // new_charater_ids is copied into a new List before being passed on.
            newYearVo.SetLightRespone(message.light_ids, message.new_charater_ids.ToList(), message.rewards);
            EventManager.Send(EventEnum.OnCommonActivityNewYearLightRespone);
        }
    }

    public void ReqRefreshNewYearChar(int activityId)
    {
        var message = new game_common.net_msg.MsgRequestRefleshCharater
        {
            activity_uid = activityId
        };
        NetManager.SendMsg(message);
    }

    public void ReqNewYearRecord(int activityId)
    {
        var message = new game_common.net_msg.MsgRequestRewardRecords
        {
            activity_uid = activityId
        };
        NetManager.SendMsg(message);
    }

    private void ListenNewYearRecord(Msg msg, BaseConnector connector)
    {
        var message = msg as game_common.net_msg.MsgResponseRewardRecords;
        // Matched by activity_uid; an activity with that id that is not a CommonActivityNewYearVo
        // yields null from the cast, so nothing is stored.
        var newYearVo = _commonActivityModel.ActivityHelper.GetActivityList(CommonActivityTypeEnum.All)
            .FirstOrDefault(v => v.Id == message.activity_uid) as CommonActivityNewYearVo;
        if (newYearVo != null)
        {
            newYearVo.SetRecordList(message.reward_records);
            EventManager.Send(EventEnum.OnCommonActivityNewYearRecordUpdate);
        }
    }

    public void ReqNewYearRewardTookNum(int activityId)
    {
        var message = new game_common.net_msg.MsgRequestSFRewards
        {
            activity_uid = activityId
        };
        NetManager.SendMsg(message);
    }

    private void ListenNewYearRewardTookNum(Msg msg, BaseConnector connector)
    {
        var message = msg as game_common.net_msg.MsgResponseSFRewards;
        var newYearVo = _commonActivityModel.ActivityHelper.GetActivityList(CommonActivityTypeEnum.All)
            .FirstOrDefault(v => v.Id == message.activity_uid) as CommonActivityNewYearVo;
        if (newYearVo != null)
        {
            newYearVo.SetRewardNumInfo(message.rewards);
            // Reward counts raise the general detail event rather than a new-year-specific one.
            EventManager.Send(EventEnum.OnCommonActivityDetailUpdate);
        }
    }

    #endregion

    #region FriendCall

    public void ReqFriendCallTaskInfo(int id)
    {
        var message = new game_common.net_msg.MsgRequestRecallActivityBinderData
        {
            activity_uid = id
        };

        NetManager.SendMsg(message);
    }

    private void ListenFriendCallTaskInfo(Msg msg, BaseConnector connector)
    {
        var message = msg as game_common.net_msg.MsgResponseRecallActivityBinderData;
        var friendCallVo = _commonActivityModel.ActivityHelper.GetActivityList(CommonActivityTypeEnum.All)
            .FirstOrDefault(v => v.Id == message.activity_uid) as CommonActivityFriendRecallVo;
        if (friendCallVo != null)
        {
            // The whole response message is handed to the recall activity.
            friendCallVo.UpdateFriendInfo(message);
            EventManager.Send(EventEnum.OnCommonActivityDetailUpdate);
        }
    }

    public void ReqFriendRecallBind(int id, string code)
    {
        var message = new game_common.net_msg.MsgRequestRecallActivityBind
        {
            activity_uid = id,
            recall_code = code
        };

        NetManager.SendMsg(message);
    }

    public void ReqFriendRecallBindCancel(int id)
    {
        var message = new game_common.net_msg.MsgRequestRecallActivityCancelBind
        {
            activity_uid = id
        };

        NetManager.SendMsg(message);
    }

    #endregion

    #region LimitShop

    private void ListenLimitShop(Msg msg, BaseConnector connector)
    {
        var resp = msg as game_common.net_msg.MsgResponseActivityLimitShopInfo;
        var limitedVo = _commonActivityModel.ActivityHelper.GetActivityList(CommonActivityTypeEnum.All)
            .FirstOrDefault(v => v.Id == resp.activity_id) as CommonActivityLimitedTimeOfferVo;
        if (limitedVo != null)
        {
            // termorder arrives unsigned and is cast to int before the shop list is stored.
            limitedVo.SetShopInfoList((int)resp.termorder, resp.shop_list);
            EventManager.Send(EventEnum.OnGetLimitShopList);
        }
    }

    private void ListenLimitShopItem(Msg msg, BaseConnector connector)
    {
        var resp = msg as game_common.net_msg.MsgResponseBuyActivityLimitShopItem;
        // No activity object is touched; the shop id and result code travel only in the
        // BuyLimitShopResult event payload.
        EventManager.Send(EventEnum.OnBuyLimitShopItemResult,
            new BuyLimitShopResult { ShopId = resp.limitshop_id, Result = resp.result });
    }

    public void RequestActivityLimitShopInfo(int activityId, int term)
    {
        // The message fields are unsigned, so the int id and term are cast.
        var request = new game_common.net_msg.MsgRequestActivityLimitShopInfo
        {
            activity_id = (uint)activityId,
            termorder = (uint)term
        };
        NetManager.SendMsg(request);
    }

    public void RequestBuyActivityLimitShopItem(uint shopId, int num = 1)
    {
        var message = new game_common.net_msg.MsgRequestBuyActivityLimitShopItem
        {
            limitshop_id = shopId,
            buy_num = (uint)num
        };
        NetManager.SendMsg(message);
    }

    #endregion

    #region 扭蛋活动
    /// <summary>
    /// The response is handled by OnMsgResponseActivityGashaponDraw.
    /// </summary>
    public void MsgRequestActivityGashaponDraw(int activityID, int drawType)
    {
        var request = new game_common.net_msg.MsgRequestActivityGashaponDraw
        {
            activity_id = activityID,
            draw_type = drawType,
        };
        NetManager.SendMsg(request);
    }

    void OnMsgResponseActivityGashaponDraw(Msg kmsg, BaseConnector connector)
    {
        var msg = kmsg as game_common.net_msg.MsgResponseActivityGashaponDraw;
        // Listeners of OnGashaponDrawResponse receive the whole response message; nothing is
        // stored on the gashapon activity here.
        EventManager.Send(EventEnum.OnGashaponDrawResponse, msg);
    }

    void OnMsgResponseGashaponRewardRecords(Msg kmsg, BaseConnector connector)
    {
        var msg = kmsg as game_common.net_msg.MsgResponseGashaponRewardRecords;

        // Looked up by activity_uid and cast to CommonActivityGashaponVo; SetRecordList then
        // reverses the record list in place before the event is sent.
        var newYearVo = _commonActivityModel.ActivityHelper.GetActivityList(CommonActivityTypeEnum.All)
            .FirstOrDefault(v => v.Id == msg.activity_uid) as CommonActivityGashaponVo;
        if (newYearVo != null)
        {
            newYearVo.SetRecordList(msg.reward_records);
            EventManager.Send(EventEnum.OnCommonActivityGashaponDrawRecordUpdate);
        }
    }
    #endregion

    #region 世界Boss活动

    /// <summary>
    /// Only this enter request carries an activity id; the boss-info and rank requests below are
    /// sent with no fields set.
    /// </summary>
    public void ReqEnterActivityType20(int id)
    {
        var message = new game_common.net_msg.MsgRequestEnterActivityBoss
        {
            activity_id = id
        };

        NetManager.SendMsg(message);
    }

    public void ReqActivityType20BossInfo()
    {
        var message = new game_common.net_msg.MsgRequestActivityBossInfo();
        NetManager.SendMsg(message);
    }

    private void ListenActivityType20WaveInfo(Msg msg, BaseConnector connector)
    {
        var message = msg as game_common.net_msg.MsgResponseActivityBossInfo;
        // Wave number, room creation tick, next refresh tick and world level are stored together,
        // replacing the previous wave's values.
        _commonActivityModel.Type20Helper.UpdateWaveInfo(message.activity_uid, message.wave_num, message.create_tick,
            message.reflesh_tick, message.world_level);
        EventManager.Send(EventEnum.OnCommonActivityType20WaveInfoUpdate);
    }

    private void ListenActivityType20BossLeftInfo(Msg msg, BaseConnector connector)
    {
        var message = msg as game_common.net_msg.MsgResponseActivityBossMonsterRemain;
        _commonActivityModel.Type20Helper.UpdateMonsterLeftNum(message.remain_num);
        EventManager.Send(EventEnum.OnCommonActivityType20BossLeftUpdate);
    }

    public void ReqActivityType20RankInfo()
    {
        var message = new game_common.net_msg.MsgRequestActivityBossScoreRank();

        NetManager.SendMsg(message);
    }

    private void ListenActivityType20RankInfoUpdate(Msg msg, BaseConnector connector)
    {
        var message = msg as game_common.net_msg.MsgResponseActivityBossScoreRank;
        // Type20Helper re-sorts the ranking by score, highest first, before views are told.
        _commonActivityModel.Type20Helper.UpdateRankList(message.rank_data);
        EventManager.Send(EventEnum.OnCommonActivityType20RankInfoUpdate);
    }

    private void ListenActivityType20Dead(Msg msg, BaseConnector connector)
    {
        var message = msg as game_common.net_msg.MsgResponseActivityBossPlayerDead;
        // The relive window opens only while server time is before relive_tick; a tick already
        // passed shows nothing. Example: server time 1000 and relive_tick 1010 open the window
        // with 1010.
        if (Util.GetServerTime() < message.relive_tick)
        {
            ViewManager.Get<WndWorldBossHomeRelive>().Show(message.relive_tick);
        }
    }

    private void ListenActivityType20End(Msg msg, BaseConnector connector)
    {
        var message = msg as game_common.net_msg.MsgResponseActivityBossEnd;
        // kick_out_tick is passed as the event payload; no state is kept here.
        EventManager.Send(EventEnum.OnCommonActivityType20End, message.kick_out_tick);
    }
    #endregion
}

/// <summary>
/// Payload of OnBuyLimitShopItemResult, copied field by field from the buy response.
/// </summary>
public class BuyLimitShopResult
{
    public uint ShopId;
    public uint Result;
}
