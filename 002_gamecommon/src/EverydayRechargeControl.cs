/*
 * Keeps the client's daily and weekly cumulative-recharge reward data in step with the server.
 * After Init registers the listeners, the creation of the player's own character triggers requests
 * for both lists. Each detail response replaces the lists and reset timestamps on the shared
 * EverydayRechargeModel, then raises an update event. A claim request sends a reward id; its
 * response marks that entry taken in the model and raises the same event, so views redraw from the
 * model rather than from the message.
 */
using game_common.net_msg;
using ProtoBuf.Net;
/// <summary>
/// 日充值界面
/// </summary>
public class EverydayRechargeControl : ControlBase
{
    private EverydayRechargeModel _everydayModel = ModelManager.Get<EverydayRechargeModel>();

    public override void Init()
    {
        base.Init();
        RegistListener();
    }

    public override void Update()
    {
    }

    public override void ClearOnChangeRole()
    {
    }

    /// <summary>
    /// 角色数据从服务器初始化时，请求服务器端数据
    /// </summary>
    private void OnSelfDataInit(object obj)
    {
        // Both lists are requested together, but the answers arrive separately through the two
        // detail handlers below.
        RequestDailyTotalPay();
        RequestWeekDayTotalPay();
    }

    public void RegistListener()
    {
        EventManager.Regist(EventEnum.selfPlayerCreated, OnSelfDataInit);
        MsgRouter.instance.AddMsgListener<MsgResponseWeekDayTotalPay>(OnMsgResponseWeekDayTotalPay);
        MsgRouter.instance.AddMsgListener<MsgResponseTakeWeekDayTotalPay>(OnMsgResponseTakeWeekDayTotalPay);
        MsgRouter.instance.AddMsgListener<MsgResponseDailyTotalPay>(OnMsgResponseDailyTotalPay);
        MsgRouter.instance.AddMsgListener<MsgResponseTakeDailyTotalPay>(OnMsgResponseTakeDailyTotalPay);
    }

    #region 日充值

    /// <summary>
    /// 请求日充值数据
    /// </summary>
    public void RequestDailyTotalPay()
    {
        MsgRequestDailyTotalPay request = new MsgRequestDailyTotalPay();
        NetManager.SendMsg(request);
    }

    /// <summary>
    /// 响应日充值详情
    /// </summary>
    private void OnMsgResponseDailyTotalPay(ProtoBuf.Net.Msg m, BaseConnector connector)
    {
        MsgResponseDailyTotalPay response = m as MsgResponseDailyTotalPay;
        // The model's list object is replaced outright, so earlier local taken marks give way to
        // the server's; the first-recharge take time stored here is what the model's
        // IsCanShowEntrance reads.
        _everydayModel.DailyRechargeInfos = response.reward_list;
        _everydayModel.DailyRechargeRefreshTimeStamp = response.last_reset_time;
        _everydayModel.FirstRechargeTakeTimeStamp = response.take_first_pay_time;
        EventManager.Send(EventEnum.OnDailyRechargeInfoUpdate);
    }

    /// <summary>
    /// 请求奖励领取
    /// </summary>
    public void RequestTakeDailyTotalPay(int rewardId)
    {
        // Callers pass a config row's Stage, which the model matches against the server's
        // reward_id.
        MsgRequestTakeDailyTotalPay msg = new MsgRequestTakeDailyTotalPay() { reward_id = rewardId };
        NetManager.SendMsg(msg);
    }

    /// <summary>
    /// 响应奖励领取
    /// </summary> 
    private void OnMsgResponseTakeDailyTotalPay(ProtoBuf.Net.Msg m, BaseConnector connector)
    {
        MsgResponseTakeDailyTotalPay response = m as MsgResponseTakeDailyTotalPay;
        // Only the local entry with the matching reward_id is flagged; no fresh detail is
        // requested, so progress counts stay as last received.
        _everydayModel.UpdateDailyRechargeGetState(response.reward_id);
        EventManager.Send(EventEnum.OnDailyRechargeInfoUpdate);
    }

    #endregion

    #region 周充值

    /// <summary>
    /// 请求周充值数据
    /// </summary>
    public void RequestWeekDayTotalPay()
    {
        MsgRequestWeekDayTotalPay request = new MsgRequestWeekDayTotalPay();
        NetManager.SendMsg(request);
    }

    /// <summary>
    /// 响应周充值详情
    /// </summary>
    private void OnMsgResponseWeekDayTotalPay(ProtoBuf.Net.Msg m, BaseConnector connector)
    {
        MsgResponseWeekDayTotalPay response = m as MsgResponseWeekDayTotalPay;
        // The weekly detail carries only the list and its reset time, with no first-recharge time.
        _everydayModel.WeekDayRechargeInfos = response.reward_list;
        _everydayModel.WeekDayRechargeRefreshTimeStamp = response.last_reset_time;
        EventManager.Send(EventEnum.OnWeekDayRechargeInfoUpdate);
    }

    /// <summary>
    /// 请求奖励领取
    /// </summary>
    public void RequestTakeWeekDayTotalPay(int rewardId)
    {
        MsgRequestTakeWeekDayTotalPay msg = new MsgRequestTakeWeekDayTotalPay() { reward_id = rewardId };
        NetManager.SendMsg(msg);
    }

    /// <summary>
    /// 响应奖励领取
    /// </summary> 
    private void OnMsgResponseTakeWeekDayTotalPay(ProtoBuf.Net.Msg m, BaseConnector connector)
    {
        MsgResponseTakeWeekDayTotalPay response = m as MsgResponseTakeWeekDayTotalPay;
        _everydayModel.UpdateWeekRechargeGetState(response.reward_id);
        EventManager.Send(EventEnum.OnWeekDayRechargeInfoUpdate);
    }

    #endregion
}
