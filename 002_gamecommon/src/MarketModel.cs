/*
 * Client market model. Three static maps hold the market item data and are shared by every
 * instance and by the static helpers. Setup clears them on player creation. Request methods send
 * info, listen, buy and sell messages. The buy and sell reply handlers show one tip per result or
 * reason code, and the item push handler updates entries that are already in MarketItemMap, never
 * adding new ones, then raises a refresh event.
 */
using System.Collections.Generic;
using ProtoBuf.Net;
using game_common.net_msg;

/// <summary>
/// Pairs a market item with its latest pushed sync data. The state reads Normal until data arrives.
/// The price getter reads realTimeData directly, so it needs a push to have set that data first.
/// </summary>
public class MarketItemInfo
{
    public MarketItemSyncObj realTimeData;
    public MarketItemState state
    {
        get
        {
            if (realTimeData == null)
            {
                return MarketItemState.Normal;
            }
            return (MarketItemState)realTimeData.state;
        }
    }
    public int price
    {
        get
        {
            return realTimeData.price;
        }
    }
    public int type
    {
        get
        {
            // The type is fixed at 0 for every item.
            return 0;
        }
    }
}
public class MarketModel : ModelBase
{
    /// <summary>
    /// These maps are static, so their contents outlive any single model instance until Setup
    /// clears them.
    /// </summary>
    public static Dictionary<int, List<int>> MarketTypeMap = new Dictionary<int, List<int>>();
    public static Dictionary<int, List<MarketItemInfo>> MarketItemIdMap = new Dictionary<int, List<MarketItemInfo>>();
    public static Dictionary<int, MarketItemInfo> MarketItemMap = new Dictionary<int, MarketItemInfo>();

    /// <summary>
    /// Set by ReqMarketBuy before the request is sent, so it holds the last attempted buy, whether
    /// or not that buy succeeded.
    /// </summary>
    public static int lastBuyId;
    /// <summary>
    /// Returns the entry for the first id, in list order, that is present in MarketItemMap. It
    /// returns null for an empty list or when no id matches. Example: for [5, 9] with only 9 in the
    /// map, it returns the entry for 9.
    /// </summary>
    public static MarketItemInfo CheckItemListCanSell(List<int> itemIDList)
    {
        for (int i = 0; i < itemIDList.Count; i++)
        {
            if (MarketItemMap.ContainsKey(itemIDList[i]))
            {
                return MarketItemMap[itemIDList[i]];
            }
        }
        return null;
    }
    public static bool CheckItemIdInMarket(int itemId)
    {
        return MarketItemMap.ContainsKey(itemId);
    }

    public override void Init()
    {
        base.Init();
        EventManager.Regist(EventEnum.selfPlayerCreated, Setup);
        MsgRouter.instance.AddMsgListener<MsgResponseMarketBuy>(OnResMarketBuy);
        MsgRouter.instance.AddMsgListener<MsgResponseMarketSell>(OnResMarketSell);
        MsgRouter.instance.AddMsgListener<MsgResponseMarkItem>(OnResMarkItem);
    }

    /// <summary>
    /// Runs when the player is created and drops entries left over from an earlier player.
    /// </summary>
    private void Setup(object obj)
    {
        {
            MarketTypeMap.Clear();
            MarketItemIdMap.Clear();
            MarketItemMap.Clear();
        }
    }

    public void ReqMarketInfo(int subType)
    {
        MsgRequestMarketInfo req = new MsgRequestMarketInfo();
        req.subtype = subType;
        NetManager.SendMsg(req);
    }

    public void ReqListenMarketType(int subType)
    {
        MsgRequestListenMarktType req = new MsgRequestListenMarktType();
        req.subtype = subType;
        NetManager.SendMsg(req);
    }

    public void ReqMarketBuy(int itemId, int price, int buyNum = 1)
    {
        // Recorded before sending, so a reply handler can tell which item was requested.
        lastBuyId = itemId;
        MsgRequestMarketBuy req = new MsgRequestMarketBuy();
        req.itemid = itemId;
        req.price = price;
        req.buy_count = buyNum;
        NetManager.SendMsg(req);
    }

    public void ReqMarketSell(int itemId, int index)
    {
        MsgRequestMarketSell req = new MsgRequestMarketSell();
        req.itemid = itemId;
        req.index = index;
        NetManager.SendMsg(req);
    }

    private void OnResMarketBuy(Msg m, BaseConnector connector)
    {
        MsgResponseMarketBuy response = m as MsgResponseMarketBuy;
        // Result 1 is success. Any other result is explained by reason codes 0 to 7, and an
        // unlisted reason shows nothing.
        if (1 == response.result)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001186));
        }
        else
        {
            switch (response.reason)
            {
                case 0:
                    QuickTips.ShowMsg(LanguageManager.GetWord(1001543));
                    break;
                case 1:
                    QuickTips.ShowMsg(LanguageManager.GetWord(16027));
                    break;
                case 2:
                    QuickTips.ShowMsg(LanguageManager.GetWord(16028));
                    break;
                case 3:
                    QuickTips.ShowMsg(LanguageManager.GetWord(16029));
                    break;
                case 4:
                    QuickTips.ShowMsg(LanguageManager.GetWord(16024));
                    break;
                case 5:
                    QuickTips.ShowMsg(LanguageManager.GetWord(16023));
                    break;
                case 6:
                    QuickTips.ShowMsg(LanguageManager.GetWord(16030));
                    break;
                case 7:
                    QuickTips.ShowMsg(LanguageManager.GetWord(1002184));
                    break;
                default: break;
            }
        }
    }

    private void OnResMarketSell(Msg m, BaseConnector connector)
    {
        MsgResponseMarketSell response = m as MsgResponseMarketSell;
        // Result 1 is success; otherwise reason codes 0 to 3 each show a tip, and other reasons
        // are silent.
        if (1 == response.result)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1002185));
        }
        else
        {
            switch (response.reason)
            {
                case 0:
                    QuickTips.ShowMsg(LanguageManager.GetWord(1002186));
                    break;
                case 1:
                    QuickTips.ShowMsg(LanguageManager.GetWord(16029));
                    break;
                case 2:
                    QuickTips.ShowMsg(LanguageManager.GetWord(16032));
                    break;
                case 3:
                    QuickTips.ShowMsg(LanguageManager.GetWord(16033));
                    break;
                default: break;
            }
        }
    }

    private void OnResMarkItem(Msg m, BaseConnector connector)
    {
        MsgResponseMarkItem response = m as MsgResponseMarkItem;
        List<MarketItemSyncObj> itemList = response.ItemList;
        for (int i = 0; i < itemList.Count; i++)
        {
            // Pushes for item ids that are not in the map are ignored. The refresh event below is
            // sent once per push, even when no entry matched.
            if (MarketItemMap.ContainsKey(itemList[i].itemid))
            {
                MarketItemMap[itemList[i].itemid].realTimeData = itemList[i];
            }
        }
        EventManager.Send(EventEnum.OnMarketItemRefresh, null);
    }
}
