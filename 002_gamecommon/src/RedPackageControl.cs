/*
 * Client controller for two kinds of red packets: server-wide and guild. Init registers six
 * network handlers and waits for the selfPlayerCreated event, whose Setup requests both lists.
 * Responses store data in RedPackageModel and raise events so windows refresh. Opening a packet
 * takes two steps: RequestRedPackageState asks whether it can be taken, and the reply either shows
 * the open-wallet window or requests details. Taking a packet records its id in _curTakeId, which
 * the detail handler compares against. SendRedPackage works by asking BagModel to use one matching
 * bag item.
 */
using game_common;
using ProtoBuf.Net;
using game_common.net_msg;

public class RedPackageControl : ControlBase
{
    /// <summary>
    /// _redPackageModel is assigned after the listeners are registered, and every handler reads it,
    /// so responses are expected only once Init has returned.
    /// </summary>
    public override void Init()
    {
        base.Init();
        RegistListener();
        _redPackageModel = ModelManager.Get<RedPackageModel>();
    }

    public override void Update()
    {
    }

    public override void ClearOnChangeRole()
    {
    }

    /// <summary>
    /// Callback for selfPlayerCreated; obj is ignored. It requests the server-wide list first, then
    /// the guild list.
    /// </summary>
    public void Setup(object obj)
    {
        this.RequestRedPacketList(GlobalDefine.FullServer_RedPackage);
        this.RequestRedPacketList(GlobalDefine.Guild_RedPackage);
    }

    public void RegistListener()
    {
        MsgRouter.instance.AddMsgListener<MsgResponseSendRedPacket>(this.OnResponseSendRedPacket);
        MsgRouter.instance.AddMsgListener<MsgResponseRedPacketList>(this.OnResponseRedPacketList);
        MsgRouter.instance.AddMsgListener<MsgNoticeRedPacket>(this.OnNoticeRedPacket);
        MsgRouter.instance.AddMsgListener<MsgResponseTakeRedPacket>(this.OnResponseTakeRedPacket);
        MsgRouter.instance.AddMsgListener<MsgResponseRedPacketDetail>(this.OnResponseRedPacketDetail);
        MsgRouter.instance.AddMsgListener<MsgResponseOpenRedPacket>(this.OnResponseOpenRedPacket);

        EventManager.Regist(EventEnum.selfPlayerCreated, this.Setup);
    }
    /// <summary>
    ///请求发送红包协议
    /// </summary>
    /// <param name="packageType"></param>
    /// <param name="moneyType"></param>
    /// <param name="moneyNum"></param>
    /// <param name="packageNum"></param>
    /// <param name="message"></param>
    public void RequestSendRedPacket(int packageType, int moneyType, int moneyNum, int packageNum, string message)
    {
        NetManager.SendMsg(new MsgRequestSendRedPacket()
        {
            packet_type = packageType,
            money_type = moneyType,
            money_num = moneyNum,
            num = packageNum,
            message = message,
        });
    }
    /// <summary>
    /// 回复发送红包协议
    /// </summary>
    public void OnResponseSendRedPacket(Msg msg, BaseConnector connector)
    {
        EventManager.Send(EventEnum.OnSendRedPackageUpdate);
    }

    /// <summary>
    ///请求红包列表协议
    /// </summary>
    /// <param name="redPackageType"></param>
    public void RequestRedPacketList(int redPackageType)
    { 
        NetManager.SendMsg(new MsgRequestRedPacketList()
        {
             packet_type = redPackageType,
        });
    }
    /// <summary>
    /// 回复红包列表
    /// </summary>
    public void OnResponseRedPacketList(Msg msg, BaseConnector connector)
    {
        var data = msg as MsgResponseRedPacketList;

        // packet_type routes the list to one model field. Any other type is dropped without an
        // event. Server-wide updates also raise OnCommonActivityDetailUpdate.
        if (data.packet_type == GlobalDefine.Guild_RedPackage)
        {
            _redPackageModel.GuildRedPackageDynamicList = data.red_packet_show_list;
            EventManager.Send(EventEnum.OnGuildRedPakcageUpdate);
        }
        else if (data.packet_type == GlobalDefine.FullServer_RedPackage)
        {
            _redPackageModel.FullServerRedPackageDynamicList = data.red_packet_show_list;
            EventManager.Send(EventEnum.OnFullServerRedPackageUpdate);
            EventManager.Send(EventEnum.OnCommonActivityDetailUpdate);
        }
    }
    /// <summary>
    /// 回复服务器推送红包协议
    /// </summary>
    public void OnNoticeRedPacket(Msg msg, BaseConnector connector)
    {
        // The pushed packet is merged into the matching model list by packet_id.
        // OnNoticeNewRedPckage is sent with the whole message even when the type matches neither
        // kind.
        var data = msg as MsgNoticeRedPacket;

        if (data.red_packet_show.packet_type == GlobalDefine.Guild_RedPackage)
        {
            _redPackageModel.UpdateGuildRedPackageDynamic(data.red_packet_show.packet_id, data.red_packet_show);
        }
        else if (data.red_packet_show.packet_type == GlobalDefine.FullServer_RedPackage)
        {
            _redPackageModel.UpdateFullServerRedPackageDynamic(data.red_packet_show.packet_id, data.red_packet_show);
        }

        EventManager.Send(EventEnum.OnNoticeNewRedPckage, data);
    }
    /// <summary>
    /// 请求开红包
    /// </summary>
    /// <param name="packageId"></param>
    public void RequestRedPackageState(int packageId)
    {
        NetManager.SendMsg(new MsgRequestOpenRedPacket()
        {
            packet_id = packageId
        });
    }
    /// <summary>
    /// 回复服务开红包
    /// </summary>
    public void OnResponseOpenRedPacket(Msg msg, BaseConnector connector)
    {
        var data = msg as MsgResponseOpenRedPacket;

        // is_can_take 1 opens the wallet window with whatever the model holds for that id and
        // type. 0 turns into a detail request. Any other value does nothing.
        if (data.is_can_take == 1)//可以领取
        {
            if (data.packet_type == GlobalDefine.Guild_RedPackage)
            {
                var msgShow = _redPackageModel.GetGuildRedPackageDynamicDataById(data.packet_id);
                UIManager.Instance.GetWndIntance<WndOpenWallet>().Show(msgShow);
            }
            else if (data.packet_type == GlobalDefine.FullServer_RedPackage)
            {
                var msgShow = _redPackageModel.GetFullServerRedPackageDynamicDataById(data.packet_id);
                UIManager.Instance.GetWndIntance<WndOpenWallet>().Show(msgShow);
            }
        }
        else if (data.is_can_take == 0)//不可以领取
        {
            RequestRedPacketDetail(data.packet_id);
        }       
    }
    /// <summary>
    ///  请求领取红包
    /// </summary>
    private int _curTakeId;
    public void RequestTakeRedPacket(int packageId)
    {
        var msg = new MsgRequestTakeRedPacket();
        msg.packet_id = packageId;
        // Remembers the id being taken, so OnResponseRedPacketDetail can tell whether a detail
        // reply concerns this take; 0 means no take is pending.
        _curTakeId = packageId;
        NetManager.SendMsg(msg);   
    }
    /// <summary>
    /// 响应领取红包
    /// </summary>
    public void OnResponseTakeRedPacket(Msg msg, BaseConnector connector)
    {
        // A take reply clears the pending id first, so a later detail reply for the same packet is
        // not matched against it.
        _curTakeId = 0;

        var data = msg as MsgResponseTakeRedPacket;
        if (data.packet_type == GlobalDefine.Guild_RedPackage)
        {
            // The get-wallet window is shown with the cached entry, take_money and money_type
            // before the model's take state is updated and the refresh event goes out.
            var msgShow = _redPackageModel.GetGuildRedPackageDynamicDataById(data.packet_id);
            UIManager.Instance.GetWndIntance<WndGetWallet>().Show(msgShow, data.take_money, data.money_type);
            _redPackageModel.UpdateGuildRedPackageTakeState(data.packet_id);
            EventManager.Send(EventEnum.OnTakeGuildRedPackageUpdate);
        }
        else if (data.packet_type == GlobalDefine.FullServer_RedPackage)
        {
            var msgShow = _redPackageModel.GetFullServerRedPackageDynamicDataById(data.packet_id);
            UIManager.Instance.GetWndIntance<WndGetWallet>().Show(msgShow, data.take_money, data.money_type);
            _redPackageModel.UpdateFullServerRedPackageTakeState(data.packet_id);
            EventManager.Send(EventEnum.OnTakeFullServerRedPackageUpdate);
            EventManager.Send(EventEnum.OnCommonActivityDetailUpdate);
        }
    }
    /// <summary>
    /// 请求查看红包详情
    /// </summary>
    /// <param name="packageId"></param>
    public void RequestRedPacketDetail(int packageId)
    {
        NetManager.SendMsg(new MsgRequestRedPacketDetail()
        {
            packet_id = packageId
        });
    }
    /// <summary>
    /// 响应查看红包详情
    /// </summary>
    public void OnResponseRedPacketDetail(Msg msg, BaseConnector connector)
    {
        var data = msg as MsgResponseRedPacketDetail;

      
        // The detail window is shown for every reply. Only the guild branch always raises
        // OnRedPackageDetailUpdate.
        UIManager.Instance.GetWndIntance<WndDetaiWallet>().Show(data.packet_type, data, data.money_type);
        if (data.packet_type == GlobalDefine.Guild_RedPackage)
        {          
            EventManager.Send(EventEnum.OnRedPackageDetailUpdate);
            // When the reply's id equals the pending take and the packet is still cached, tip
            // 1000377 is shown and the entry is updated with finish_time. Otherwise the detail is
            // only displayed.
            if (_curTakeId == data.packet_id)
            {
                var redPackageShow = _redPackageModel.GetGuildRedPackageDynamicDataById(_curTakeId);
                if (redPackageShow != null)
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(1000377));
                    _redPackageModel.UpdateGuildRedPackageTaskStateEx(data.packet_id, data.finish_time);
                    EventManager.Send(EventEnum.OnTakeGuildRedPackageUpdate);
                }
            }
        }
        else if (data.packet_type == GlobalDefine.FullServer_RedPackage)
        {
            if (_curTakeId == data.packet_id)
            {
                var redPackageShow = _redPackageModel.GetFullServerRedPackageDynamicDataById(_curTakeId);
                if (redPackageShow != null)
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(1000377));
                    _redPackageModel.UpdateFullServerRedPackageTaskStateEx(data.packet_id, data.finish_time);
                    EventManager.Send(EventEnum.OnTakeFullServerRedPackageUpdate);
                }
            }
        }

        // The pending id is cleared after every detail reply, whether it matched or not.
        _curTakeId = 0;

    }

    public void SendRedPackage(int redPackageType)
    {
        // Guild packets require guild membership. Without it, a fixed tip is shown and no item is
        // used.
        if (redPackageType == GlobalDefine.Guild_RedPackage)
        {
            var isInGuild = ModelManager.Get<GuildModel>().IsInGuildByGuildId();
            if (!isInGuild)
            {
                QuickTips.ShowMsg("无帮派");
                return;
            }
            var packs = _redPackageModel.GetPackAllGuildRedPackageItem();
            if (packs.Count > 0)
            {
                // Only the first matching bag item is used, one unit at a time. An empty list
                // shows config error 470009.
                var pack = packs[0];
                ModelManager.Get<BagModel>().ReqUseItem(pack.slot, pack.templateId, 1);
            }
            else
            {
                QuickTips.ShowMsg(ConfigManager.GetConfig<ConfigErrorcode>(470009).ErrorStr);
            }
        }
        else if (redPackageType == GlobalDefine.FullServer_RedPackage)
        {
            var packs = _redPackageModel.GetPackAllFullServerRedPackageItem();
            if (packs.Count > 0)
            {
                var pack = packs[0];
                ModelManager.Get<BagModel>().ReqUseItem(pack.slot, pack.templateId, 1);
            }
            else
            {
                QuickTips.ShowMsg(ConfigManager.GetConfig<ConfigErrorcode>(470009).ErrorStr);
            }
        }
        else if(redPackageType == GlobalDefine.All_RedPackage)
        {
            // All_RedPackage prefers server-wide packets. For example, fullNum 0 and guildNum 2
            // recurses with the guild type, which still checks guild membership. Both at 0 shows
            // config error 910007.
            int fullNum = _redPackageModel.GetRedPackageNum(GlobalDefine.FullServer_RedPackage);
            int guildNum = _redPackageModel.GetRedPackageNum(GlobalDefine.Guild_RedPackage);

            if (fullNum > 0)
            {
                this.SendRedPackage(GlobalDefine.FullServer_RedPackage);
            }
            else
            {
                if(guildNum > 0)
                {
                    this.SendRedPackage(GlobalDefine.Guild_RedPackage);
                }
                else
                {
                    QuickTips.ShowMsg(ConfigManager.GetConfig<ConfigErrorcode>(910007).ErrorStr);
                }
            }
        }
    }

    /// <summary>
    /// Fetched in Init, so it is null before that.
    /// </summary>
    private RedPackageModel _redPackageModel;
}
