/*
 * Network side of the feature, sending three requests and handling their replies. The info reply
 * feeds UpdateGuildList and then raises OnInterGuildManorInfoUpdate. The fight reply feeds
 * UpdateFightList and then raises OnInterGuildManorFightInfoUpdate. The bet reply only re-requests
 * info, so the rankings with updated bets arrive through the info handler. Listeners read the
 * cached model, which Init stores right after registering them.
 */
using game_common.net_msg;
using ProtoBuf.Net;


public class InterGuildManorMsg : ModelBase
{
    private InterGuildManorModel _interGuildManorModel;

    public override void Init()
    {
        base.Init();
        RegistEvents();
        // Handlers read this field, so it must be set before any reply is routed.
        _interGuildManorModel = ModelManager.Get<InterGuildManorModel>();
    }

    /// <summary>
    /// 注册事件
    /// </summary>
    private void RegistEvents()
    {
        MsgRouter.instance.AddMsgListener<MsgResponseInterGuildManorShow>(ListenInterGuildManorInfo);
        MsgRouter.instance.AddMsgListener<MsgResponseFightShow>(ListenInterGuildManorFightInfo);
        MsgRouter.instance.AddMsgListener<MsgResponseInterManorOrder>(ListenInterGuildManorOrder);
    }

    /// <summary>
    /// 请求信息
    /// </summary>
    public void ReqInterGuildManorInfo()
    {
        MsgRequestInterGuildManorShow msg = new MsgRequestInterGuildManorShow();
        
        NetManager.SendMsg(msg);
    }

    private void ListenInterGuildManorInfo(Msg msg, BaseConnector connector)
    {
        MsgResponseInterGuildManorShow sms = msg as MsgResponseInterGuildManorShow;
        // The helper rebuilds both ranking lists before the event fires, so listeners always read
        // the updated lists.
        _interGuildManorModel.GuildInfoHelper.UpdateGuildList(sms.guild_list);
        EventManager.Send(EventEnum.OnInterGuildManorInfoUpdate);
    }

    /// <summary>
    /// 请求押注
    /// </summary>
    public void ReqInterGuildManorOrder(int serverId, string name, int score)
    {
        // The server id and plain guild name are sent separately, rather than the combined
        // server_{id}_{name} key.
        MsgRequestInterManorOrder msg = new MsgRequestInterManorOrder()
                                        {
                                            server_id = serverId,
                                            guild_name = name,
                                            score = score
                                        };
        NetManager.SendMsg(msg);
    }

    private void ListenInterGuildManorOrder(Msg msg, BaseConnector connector)
    {
        // The reply's contents are ignored, and fresh ranking data comes back through
        // ListenInterGuildManorInfo.
        ReqInterGuildManorInfo();
    }

    /// <summary>
    /// 请求对战信息
    /// </summary>
    public void ReqInterGuildManorFightInfo()
    {
        MsgRequestFightShow msg = new MsgRequestFightShow();

        NetManager.SendMsg(msg);
    }

    private void ListenInterGuildManorFightInfo(Msg msg, BaseConnector connector)
    {
        MsgResponseFightShow sms = msg as MsgResponseFightShow;
        // bye_guild becomes the bye list, and only a list of exactly two gives bye slots.
        _interGuildManorModel.FightInfoHelper.UpdateFightList(sms.first_round, sms.second_round, sms.bye_guild);
        EventManager.Send(EventEnum.OnInterGuildManorFightInfoUpdate);
    }
}
