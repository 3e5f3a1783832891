/*
 * Holds the client's auction state: it sends guild, world and self list requests, bid and buy
 * requests, and turns the server replies into UI events. Init registers the reply listeners and a
 * handler for player creation. That handler builds a subtype map from the stall auction config,
 * then waits for a timer before sending a status probe. List replies are tagged with the tab index
 * saved by the last list request, so a reply that arrives after a newer request carries the newer
 * index. Notice pushes set a new-item flag for guild or world. The two flags together decide
 * whether the main UI red point for "WndTransactionAuction" is added or removed.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Net;
using game_common.net_msg;

public class AuctionModel : ModelBase
{
    /// <summary>
    /// Tab of the last list request: 0 is guild, 1 is world, and any other value is the self list.
    /// Each list reply copies it into AuctionReceiveInfo.selectIndex.
    /// </summary>
    private int _selectIndex = 0;

    /// <summary>
    /// New-item flag for type 0; the red point shows while this flag or the world flag is true.
    /// </summary>
    private bool _isNewAuction = false;
    private bool _isNewWorldAuction = false;

    public bool IsNewAuction()
    {
        return _isNewAuction;
    }

    public bool IsNewWorldAuction()
    {
        return _isNewWorldAuction;
    }

    public override void Init()
    {
        base.Init();
        EventManager.Regist(EventEnum.selfPlayerCreated, Setup);
        MsgRouter.instance.AddMsgListener<MsgResponseGuildAuctionList>(MsgResponseGuildAuctionList);
        MsgRouter.instance.AddMsgListener<MsgResponseWorldAuctionList>(MsgResponseWorldAuctionList);
        MsgRouter.instance.AddMsgListener<MsgResponseSelfAuctionList>(MsgResponseSelfAuctionList);
        MsgRouter.instance.AddMsgListener<MsgResponseBidAuctionItem>(MsgResponseBidAuctionItem);
        MsgRouter.instance.AddMsgListener<MsgResponseBuyAuctionItem>(MsgResponseBuyAuctionItem);
        MsgRouter.instance.AddMsgListener<MsgResponseAuctionNoticeUpdate>(MsgResponseAuctionNoticeUpdate);
    }

    /// <summary>
    /// Replays the flag of the type that was updated last, so the red point events are sent again.
    /// Nothing is sent while _redPointType is still -1 or holds any value other than 0 or 1.
    /// </summary>
    public void UpdateAuctionRedPointStatus()
    {
        switch (_redPointType)
        {
            case 0:
                UpdateAuctionRedPointStatus(_isNewAuction, 0);
                break;
            case 1:
                UpdateAuctionRedPointStatus(_isNewWorldAuction, 1);
                break;
            default: break;
        }
    }

    /// <summary>
    /// Type 0 sets the guild flag and type 1 the world flag; any other type changes neither flag
    /// but is still recorded and still re-sends events. Example: with the guild flag true, a call
    /// with (false, 1) leaves newStatus true, so the red point stays.
    /// </summary>
    public void UpdateAuctionRedPointStatus(bool status, int type = 0)
    {
        switch (type)
        {
            case 0:
                _isNewAuction = status;
                break;
            case 1:
                _isNewWorldAuction = status;
                break;
            default: break;
        }
        // Recorded so the parameterless overload can replay this type later.
        _redPointType = type;

        bool newStatus = _isNewAuction || _isNewWorldAuction;
        if (newStatus)
        {
            EventManager.Send(EventEnum.OnUpdateMainUIRedPoint, "WndTransactionAuction");
        }
        else
        {
            EventManager.Send(EventEnum.OnRemoveMainUIRedPoint, "WndTransactionAuction");
        }

        // Sent on every call with the combined flag, whether or not it changed.
        EventManager.Send(EventEnum.OnStallHasSelled, newStatus);
    }


    /// <summary>
    /// Maps nonzero bid result codes to tip text. A code missing from this map shows no tip. The
    /// texts are looked up once, when the model is constructed.
    /// </summary>
    Dictionary<int, string> bidAuctionDecs = new Dictionary<int, string>
    {
        { 0, LanguageManager.GetWord(1002172) },
		{ 1, LanguageManager.GetWord(1000364) },
		{ 2, LanguageManager.GetWord(1002173) },
		{ 3, LanguageManager.GetWord(1002174) },
		{ 4, LanguageManager.GetWord(1002175) },
		{ 5, LanguageManager.GetWord(1002176) },
		{ 6, LanguageManager.GetWord(1002177) },
		{ 7, LanguageManager.GetWord(1002178) },
	};
    /// <summary>
    /// Only the key and the price go to the server; the price is cast to uint.
    /// </summary>
    public void MsgRequestBidAuctionItem(AuctionItem item)
    {
        MsgRequestBidAuctionItem request = new MsgRequestBidAuctionItem();
        request.key = item.key;
        request.price = (uint)item.price;

        NetManager.SendMsg(request);
    }

    /// <summary>
    /// Maps nonzero buy result codes to tip text; the handler ignores codes that are not listed
    /// here.
    /// </summary>
    Dictionary<int, string> buyAuctionDecs = new Dictionary<int, string>
    {
        { 0, LanguageManager.GetWord(1000170) },
		{ 1, LanguageManager.GetWord(1002179) },
		{ 2, LanguageManager.GetWord(1002180) },
		{ 3, LanguageManager.GetWord(1002174) },
		{ 4, LanguageManager.GetWord(1002181) },
		{ 5, LanguageManager.GetWord(1002182) },
		{ 6, LanguageManager.GetWord(1002183) },
	};
    public void MsgRequestBuyAuctionItem(string key)
    {
        MsgRequestBuyAuctionItem request = new MsgRequestBuyAuctionItem();
        request.key = key;

        NetManager.SendMsg(request);
    }

    /// <summary>
    /// Built by Setup. Each key is a config SubType, and its value holds the distinct SubType1
    /// values in config order, plus 0 under key 0.
    /// </summary>
    public Dictionary<int, List<int>> auctionTypeMap = new Dictionary<int, List<int>>();

    /// <summary>
    /// 2:根据index向网络次提交获取列表的请求
    /// </summary>
    public void MsgRequestAuctionListFormIndex(int index, int subType, int page)
    {
        // Saved before sending, so the reply handler can label the list with this tab.
        _selectIndex = index;
        if (index == 0)
        {
            MsgRequestGuildAuctionList request = new MsgRequestGuildAuctionList();
            request.subtype = subType;
            request.page = page;
            NetManager.SendMsg(request);
        }
        else if (index == 1)
        {
            MsgRequestWorldAuctionList request = new MsgRequestWorldAuctionList();
            request.subtype = subType;
            request.page = page;
            NetManager.SendMsg(request);
        }
        else
        {
            // The self list request takes neither subType nor page.
            MsgRequestSelfAuctionList request = new MsgRequestSelfAuctionList();
            NetManager.SendMsg(request);
        }
    }

    #region receive msg
    private void Setup(object obj)
    {
        // Cleared first so that a second player creation does not add to the old entries.
        auctionTypeMap.Clear();
        List<ConfigBase> configs = ConfigManager.GetConfigs<ConfigStallauctionconfig>();
        for (int i = 0; i < configs.Count; i++)
        {
            ConfigStallauctionconfig config = configs[i] as ConfigStallauctionconfig;
            if (!auctionTypeMap.ContainsKey(config.SubType))
            {
                auctionTypeMap.Add(config.SubType, new List<int>());
            }

            if (!auctionTypeMap[config.SubType].Contains(config.SubType1))
            {
                auctionTypeMap[config.SubType].Add(config.SubType1);
            }
        }
        // Requires at least one config row with SubType 0, because indexing a missing key throws
        // KeyNotFoundException.
        if (!auctionTypeMap[0].Contains(0))
        {
            auctionTypeMap[0].Add(0);
        }

        // The lambda captures the timerId variable, not its current value, so a callback that
        // fires after Regist returns sees the real id and can unregister itself.
        int timerId = 0;
        timerId = TimerManager.Regist(2, (idx) =>
            {
                ReqAuctionStatus();
                TimerManager.UnRegist(timerId);
            }, 1);
    }

    /// <summary>
    /// Probes auction status by asking for page 1 of guild subtype 0 with get_type 1. The reply
    /// goes through MsgResponseGuildAuctionList like any other list and carries the current
    /// _selectIndex.
    /// </summary>
    public void ReqAuctionStatus()
    {
        MsgRequestGuildAuctionList request = new MsgRequestGuildAuctionList();
        request.subtype = 0;
        request.page = 1;
        request.get_type = 1;
        NetManager.SendMsg(request);
    }

    private void MsgResponseGuildAuctionList(Msg m, BaseConnector connector)
    {
        // The as-cast relies on the router passing only this reply type to this handler.
        var response = m as MsgResponseGuildAuctionList;
        AuctionReceiveInfo info = new AuctionReceiveInfo();
        info.list = response.item_list;
        info.subType = response.subtype;
        info.page = response.page;
        info.allPage = response.all_page;
        info.selectIndex = _selectIndex;
        EventManager.Send(EventEnum.OnReceiveAuctionInfoList, info);
    }

    private void MsgResponseWorldAuctionList(Msg m, BaseConnector connector)
    {
        var response = m as MsgResponseWorldAuctionList;
        AuctionReceiveInfo info = new AuctionReceiveInfo();
        info.list = response.item_list;
        info.subType = response.subtype;
        info.page = response.page;
        info.allPage = response.all_page;
        info.selectIndex = _selectIndex;
        EventManager.Send(EventEnum.OnReceiveAuctionInfoList, info);
    }

    /// <summary>
    /// The self reply carries no subtype or paging, so those fields of info stay at their defaults.
    /// </summary>
    private void MsgResponseSelfAuctionList(Msg m, BaseConnector connector)
    {
        var response = m as MsgResponseSelfAuctionList;
        AuctionReceiveInfo info = new AuctionReceiveInfo();
        info.list = response.item_list;
        info.selectIndex = _selectIndex;
        EventManager.Send(EventEnum.OnReceiveAuctionInfoList, info);
    }

    private void MsgResponseBidAuctionItem(Msg m, BaseConnector connector)
    {
        var response = m as MsgResponseBidAuctionItem;
        // Result 0 means success, and the bid item is forwarded to listeners.
        if (response.result == 0)
        {
            EventManager.Send(EventEnum.OnAuctionItemBidSuccess, response.item);
        }
        else
        {
            if (bidAuctionDecs.ContainsKey(response.result))
            {
                var status = response.result;
                QuickTips.ShowMsg(bidAuctionDecs[response.result]);
                // Bid codes 7 and 1 also ask the UI to reload the current list.
                if (status == 7 || status == 1)
                {
                    EventManager.Send(EventEnum.OnAuctionRefreshCurrentList, null);
                }
            }
        }
    }

    private void MsgResponseBuyAuctionItem(Msg m, BaseConnector connector)
    {
        var response = m as MsgResponseBuyAuctionItem;
        if (response.result == 0)
        {
            EventManager.Send(EventEnum.OnAuctionItemBuySuccess, response.item);
        }
        else
        {
            if (buyAuctionDecs.ContainsKey(response.result))
            {
                var status = response.result;
                QuickTips.ShowMsg(buyAuctionDecs[status]);
                // Buy codes 1 and 2 also ask the UI to reload the current list.
                if (status == 1 || status == 2)
                {
                    EventManager.Send(EventEnum.OnAuctionRefreshCurrentList, null);
                }
            }
        }
    }

    private void MsgResponseAuctionNoticeUpdate(Msg m, BaseConnector connector)
    {
        var response = m as MsgResponseAuctionNoticeUpdate;
        // update_type picks the flag: 0 sets the guild flag and 1 the world flag.
        UpdateAuctionRedPointStatus(true, response.update_type);
    }

    #endregion

    /// <summary>
    /// -1 means no update has happened yet, so the parameterless overload does nothing until then.
    /// </summary>
    private int _redPointType = -1;
}
