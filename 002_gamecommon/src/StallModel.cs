/*
 * Client-side cache and network layer for the stall trading feature. Init hooks selfPlayerCreated
 * and one handler per stall response message, and the public Req methods only build and send
 * requests. Setup fills the shared sellable-item sets from ConfigStallconfig and asks the server
 * for the player's own listings. Other players' listings are cached per subtype in allStallItemMap
 * and read back by GetSelectTargetItem and GetNextNeedItem. The player's own listings live in
 * sellStallItems. Sales made while the sell view is closed surface through StallHasSelled, and the
 * refresh countdown runs in leftRefreshSecs on a single timer.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using game_common.net_msg;

public class StallModel : ModelBase {

    /// <summary>
    /// Every config ID seen by Setup. It is static and never cleared here, so CheckItemCanSell and
    /// CheckItemListCanSell return false until selfPlayerCreated has fired at least once.
    /// </summary>
    public static HashSet<int> StallIDList = new HashSet<int>();

    public static HashSet<int> StallTypeList = new HashSet<int>();

    /// <summary>
    /// Maps each config SubType to the config IDs in it. Setup checks before every add, so running
    /// it again after a role change adds nothing new.
    /// </summary>
    public static Dictionary<int, HashSet<int>> StallTypeItems = new Dictionary<int, HashSet<int>>();

    public static Dictionary<int, int> templateIdPriceMap = new Dictionary<int, int>();

    /// <summary>
    /// Listing cache per subtype, created lazily by OnStallListUpdate. OnStallRefresh and
    /// ClearOnChangeRole remove entries, and until a new list message arrives, lookups for a
    /// removed subtype return an empty key with page -1.
    /// </summary>
    public Dictionary<int, StallSubTypeItemsData> allStallItemMap = new Dictionary<int, StallSubTypeItemsData>();

    /// <summary>
    /// The player's own listings. Update and Delete messages locate entries by grid, so each grid
    /// is expected to appear at most once.
    /// </summary>
    public List<StallSelfItemSyncObj> sellStallItems = new List<StallSelfItemSyncObj>();

    public int leftRefreshSecs;//刷新奇石倒计时

    private bool _hasNewSell;//是否有新寄售的商品

    public bool StallHasSelled {
        get {
            return _hasNewSell;
        }
        // Returns early when the value is unchanged, so OnStallHasSelled fires only on a real
        // transition. Setting true twice raises one event.
        set {
            if (_hasNewSell == value)
            {
                return;
            }
            _hasNewSell = value;
            EventManager.Send(EventEnum.OnStallHasSelled, _hasNewSell);
        }
    }

    /// <summary>
    /// Arms a one-shot scan in OnStallSelfList, so only the first self-list response after Setup
    /// can raise the sold flag.
    /// </summary>
    private bool firstCheckStallHasSell;

    /// <summary>
    /// Setup is deferred to selfPlayerCreated, while the message handlers are live from Init
    /// onward.
    /// </summary>
    public override void Init()
    {
        base.Init();
        EventManager.Regist(EventEnum.selfPlayerCreated, this.Setup);
        MsgRouter.instance.AddMsgListener<MsgResponseStallList>(OnStallListUpdate);
        MsgRouter.instance.AddMsgListener<MsgResponseStallRemainTime>(OnStallRemainTime);
        MsgRouter.instance.AddMsgListener<MsgResponseStallSelfList>(OnStallSelfList);
        MsgRouter.instance.AddMsgListener<MsgResponseStallOnSales>(OnStallOnSales);
        MsgRouter.instance.AddMsgListener<MsgResponseBuyStallItem>(OnBuyStallItem);
        MsgRouter.instance.AddMsgListener<MsgResponseGetStallItemPrice>(OnGetStallItemPrice);
        MsgRouter.instance.AddMsgListener<MsgResponseStallRefresh>(OnStallRefresh);
        MsgRouter.instance.AddMsgListener<MsgResponseStallItemEquip>(OnStallItemEquipInfo);
        MsgRouter.instance.AddMsgListener<MsgResponseStallBeBuy>(OnStallBeBuy);
    }

    /// <summary>
    /// Runs on every selfPlayerCreated event. Duplicate IDs and subtypes are skipped, so the static
    /// collections only grow.
    /// </summary>
    private void Setup(object obj)
    {
        List<ConfigBase> list = ConfigManager.GetConfigs<ConfigStallconfig>();
        for (int i = 0; i < list.Count; i++)
        {
            if (!StallIDList.Contains(list[i].ID))
            {
                StallIDList.Add(list[i].ID);
            }
            // The config is cast to ConfigStallconfig only after ID is read through the ConfigBase
            // reference.
            ConfigStallconfig config = list[i] as ConfigStallconfig;
            if (!StallTypeList.Contains(config.SubType))
            {
                StallTypeList.Add(config.SubType);
            }
            if (!StallTypeItems.ContainsKey(config.SubType))
            {
                StallTypeItems.Add(config.SubType, new HashSet<int>());
            }
            if (!StallTypeItems[config.SubType].Contains(config.ID))
            {
                StallTypeItems[config.SubType].Add(config.ID);
            }
        }
        // The request goes out before the flag is set. The scan still happens because the flag is
        // only read when OnStallSelfList handles the response.
        ReqSelfStallList();
        firstCheckStallHasSell = true;
    }

    /// <summary>
    /// Clears the per-role caches and tells views to redraw from the empty list. The static sets,
    /// leftRefreshSecs, the timer and the sold flag are left as they are.
    /// </summary>
    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
        allStallItemMap.Clear();
        sellStallItems.Clear();
        EventManager.Send(EventEnum.OnStallSelfItemsUpdate, null);
    }

    private void OnStallItemEquipInfo(ProtoBuf.Net.Msg m, BaseConnector connector)
    {
        MsgResponseStallItemEquip msg = m as MsgResponseStallItemEquip;
        EventManager.Send(EventEnum.OnStallEquipInfoUpdate, msg);
    }

    /// <summary>
    /// If the sell view is closed, the sale is only flagged. If it is open, the self list is
    /// requested again so the view shows the new state.
    /// </summary>
    private void OnStallBeBuy(ProtoBuf.Net.Msg m, BaseConnector connector)
    {
        if (!WndTransaction.OpenedStallSellView)
        {
            StallHasSelled = true;
        }
        else {
            ReqSelfStallList();
        }
    }

    /// <summary>
    /// Casts updatetype to StallUpdateType and leaves the merge to the subtype's
    /// StallSubTypeItemsData.
    /// </summary>
    private void OnStallListUpdate(ProtoBuf.Net.Msg m, BaseConnector connector)
    {
        MsgResponseStallList msg = m as MsgResponseStallList;
        if (!allStallItemMap.ContainsKey(msg.subtype))
        {
            allStallItemMap.Add(msg.subtype, new StallSubTypeItemsData(msg.subtype));
        }
        allStallItemMap[msg.subtype].UpdateData((StallUpdateType)msg.updatetype, msg.stalllist);
    }

    /// <summary>
    /// Stores the server's remaining seconds, restarts the countdown, and notifies views.
    /// </summary>
    private void OnStallRemainTime(ProtoBuf.Net.Msg m, BaseConnector connector)
    {
        MsgResponseStallRemainTime msg = m as MsgResponseStallRemainTime;
        leftRefreshSecs = msg.remaintime;
        StartTimer();
        EventManager.Send(EventEnum.OnStallTimeRefresh, null);
    }

    /// <summary>
    /// Replaces any running countdown, so only one timer decrements leftRefreshSecs. Example:
    /// remaintime 3 ticks to 2, then 1, then 0. At 0 the timer unregisters itself and resets the
    /// handle. A non-positive value starts nothing.
    /// </summary>
    private void StartTimer()
    {
        if (leftRefreshSecs <= 0)
        {
            return;
        }
        if (timer != 0)
        {
            TimerManager.UnRegist(timer);
        }
        timer = TimerManager.Regist(1, (i) =>
        {
            leftRefreshSecs--;
            if (leftRefreshSecs <= 0)
            {
                leftRefreshSecs = 0;
                TimerManager.UnRegist(timer);
                timer = 0;
            }
        }, 1000);
    }
    /// <summary>
    /// Handle from TimerManager.Regist. The value 0 means no countdown is registered, and
    /// StartTimer uses it to decide whether to unregister first.
    /// </summary>
    private int timer=0;
    /// <summary>
    /// A successful refresh keeps only the refreshed subtype's cached pages. All other subtypes
    /// must be fetched again.
    /// </summary>
    private void OnStallRefresh(ProtoBuf.Net.Msg m, BaseConnector connector)
    {
        MsgResponseStallRefresh msg = m as MsgResponseStallRefresh;
        if (msg.result == 1)
        {//刷新成功
            // Keys are collected before removal, because removing from a Dictionary while
            // enumerating it makes the enumerator throw.
            List<int> keyList = new List<int>();
            foreach (var kvp in allStallItemMap)
            {
                if (kvp.Key != msg.subtype)
                {
                    keyList.Add(kvp.Key);
                }
            }
            for (int i = 0; i < keyList.Count; i++)
            {
                allStallItemMap.Remove(keyList[i]);
            }
            QuickTips.ShowMsg(LanguageManager.GetWord(1001013));
        }
    }

    /// <summary>
    /// Clears the first-check flag whatever the list holds, and then always applies the update and
    /// notifies views.
    /// </summary>
    private void OnStallSelfList(ProtoBuf.Net.Msg m, BaseConnector connector)
    {
        MsgResponseStallSelfList msg = m as MsgResponseStallSelfList;
        if (firstCheckStallHasSell)
        {
            firstCheckStallHasSell = false;
            for (int i = 0; i < msg.stalllist.Count; i++)
            {
                // The break sits inside the window check. With the sell view open the loop runs on
                // without effect and the flag stays false.
                if (msg.stalllist[i].state == 1 || msg.stalllist[i].state == 3)
                {
                    if (!WndTransaction.OpenedStallSellView)
                    {
                        StallHasSelled = true;
                        break;
                    }
                }
            }
        }
        UpdateSelfStallListByType((StallUpdateType)msg.updatetype, msg.stalllist);
        EventManager.Send(EventEnum.OnStallSelfItemsUpdate, null);
    }

    private void OnStallOnSales(ProtoBuf.Net.Msg m, BaseConnector connector)
    {
        MsgResponseStallOnSales msg = m as MsgResponseStallOnSales;
        if (1 == msg.result)
        {//成功
            QuickTips.ShowMsg(LanguageManager.GetWord(1002192));
        }
        else
        {
            // Reasons 0 to 5 each map to their own tip. Any other reason falls back to the same
            // tip as reason 0.
            switch (msg.reason)
            {
                case 0:
                    QuickTips.ShowMsg(16010);
                    break;
                case 1:
                    QuickTips.ShowMsg(16011);
                    break;
                case 2:
                    QuickTips.ShowMsg(16012);
                    break;
                case 3:
                    QuickTips.ShowMsg(16013);
                    break;
                case 4:
                    QuickTips.ShowMsg(16014);
                    break;
                case 5:
                    QuickTips.ShowMsg(16015);
                    break;
                default:
                    QuickTips.ShowMsg(16010);
                    break;
            }
        }
    }

    private void OnBuyStallItem(ProtoBuf.Net.Msg m, BaseConnector connector)
    {
        MsgResponseBuyStallItem msg = m as MsgResponseBuyStallItem;
        if (msg.result == 1)
        {//成功
            QuickTips.ShowMsg(LanguageManager.GetWord(1001186));
        }
        else
        {
            // Reasons 0, 1, 2 and 6 also hide the listing locally by key. Reasons 3, 4 and 5 only
            // show a tip and leave the cache alone.
            switch (msg.reason)
            {
                case 0:
                    QuickTips.ShowMsg(16016);
                    HideItem(msg.subtype, msg.key);
                    break;
                case 1:
                    QuickTips.ShowMsg(16017);
                    HideItem(msg.subtype, msg.key);
                    break;
                case 2:
                    QuickTips.ShowMsg(16018);
                    HideItem(msg.subtype, msg.key);
                    break;
                case 3:
                    QuickTips.ShowMsg(16014);
                    break;
                case 4:
                    QuickTips.ShowMsg(16013);
                    break;
                case 5:
                    QuickTips.ShowMsg(16020);
                    break;
                case 6:
                    QuickTips.ShowMsg(LanguageManager.GetWord(1002193));
                    HideItem(msg.subtype, msg.key);
                    break;
                default:
                    QuickTips.ShowMsg(16010);
                    break;
            }
        }
    }

    /// <summary>
    /// Does nothing when the subtype has no cached data.
    /// </summary>
    private void HideItem(int subType, string key)
    {
        if (!allStallItemMap.ContainsKey(subType))
        {
            return;
        }
        StallSubTypeItemsData data = allStallItemMap[subType];
        data.HideItem(key);
    }

    /// <summary>
    /// Forwards the message's item list unchanged to price listeners.
    /// </summary>
    private void OnGetStallItemPrice(ProtoBuf.Net.Msg m, BaseConnector connector)
    {
        MsgResponseGetStallItemPrice msg = m as MsgResponseGetStallItemPrice;
        EventManager.Send(EventEnum.OnStallItemPriceUpdate, msg.itemlist);
    }

    /// <summary>
    /// Returns the listing key plus its page in out page. When nothing matches, or the subtype is
    /// not cached, it returns an empty string with page -1. Pages are scanned in the order
    /// pageItems enumerates them.
    /// </summary>
    public string GetSelectTargetItem(int subType, int id, bool needBigType, out int page)
    {
        page = -1;
        if(!allStallItemMap.ContainsKey(subType))
        {
            return string.Empty;
        }
        StallSubTypeItemsData data = allStallItemMap[subType];
        var pageItemsEnumerator = data.pageItems.GetEnumerator();
        if (!needBigType)
        {
            // The exact mode takes the first listing whose itemid equals id, whatever its num.
            while (pageItemsEnumerator.MoveNext())
            {
                KeyValuePair<int, List<StallItemSyncObj>> inPair = pageItemsEnumerator.Current;
                List<StallItemSyncObj> listItem = inPair.Value;
                for (int i = 0; i < listItem.Count; i++)
                {
                    if(listItem[i].itemid == id)
                    {
                        page = pageItemsEnumerator.Current.Key;
                        return listItem[i].key;
                    }
                }
            }
        }
        else
        {
            // The big-type mode keeps the first listing of the matching big type as a fallback. It
            // returns at once if a matching listing is also in the stall need set. Example:
            // matches A (page 1, not needed) then B (page 2, needed) returns B with page 2. With
            // only A, it returns A with page 1.
            int needId = id;
            HashSet<int> needItems = StoreModel.GetNeedItemIdsByType(ProductFromType.Stall);
            string oneNeedItem = string.Empty;
            while (pageItemsEnumerator.MoveNext())
            {
                KeyValuePair<int, List<StallItemSyncObj>> inPair = pageItemsEnumerator.Current;
                List<StallItemSyncObj> listItem = inPair.Value;
                for (int i = 0; i < listItem.Count; i++)
                {
                    if (ConfigItemBase.CheckIsBigType(listItem[i].itemid, needId))
                    {
                        if (string.IsNullOrEmpty(oneNeedItem))
                        {
                            page = pageItemsEnumerator.Current.Key;
                            oneNeedItem = listItem[i].key;
                        }
                        if (needItems.Contains(listItem[i].itemid))
                        {
                            page = pageItemsEnumerator.Current.Key;
                            return listItem[i].key;
                        }
                    }
                }
            }
            return oneNeedItem;
        }
        return string.Empty;
    }

    /// <summary>
    /// Finds the first listing with num above 0 whose itemid is in the stall need set. It returns
    /// its key and page, or an empty key with page -1.
    /// </summary>
    public string GetNextNeedItem(int subtype, out int page)
    {
        page = -1;
        if (!allStallItemMap.ContainsKey(subtype))
        {
            return string.Empty;
        }
        StallSubTypeItemsData data = allStallItemMap[subtype];
        HashSet<int> needItems = StoreModel.GetNeedItemIdsByType(ProductFromType.Stall);
        var pageItemsEnumerator = data.pageItems.GetEnumerator();
        while (pageItemsEnumerator.MoveNext())
        {
            KeyValuePair<int, List<StallItemSyncObj>> inPair = pageItemsEnumerator.Current;
            List<StallItemSyncObj> listItem = inPair.Value;
            for (int i = 0; i < listItem.Count; i++)
            {
                if (listItem[i].num > 0 && needItems.Contains(listItem[i].itemid))
                {
                    page = pageItemsEnumerator.Current.Key;
                    return listItem[i].key;
                }
            }
        }
        return string.Empty;
    }


    #region NetSend

    /// <summary>
    /// None of these senders change local state. The results arrive through the handlers registered
    /// in Init.
    /// </summary>
    public void ReqStallList(int subType)
    {
        var data = new MsgRequestStallList() { subtype = subType };
        NetManager.SendMsg(data);
    }

    public void ReqStallRemainTime()
    {
        var data = new MsgRequestStallRemainTime();
        NetManager.SendMsg(data);
    }

    /// <summary>
    /// The response handled by OnStallRefresh only reports result and subtype. On success the cache
    /// keeps msg.subtype, so the refreshed subtype should be the one passed here.
    /// </summary>
    public void ReqStallRefresh(int refreshType, int subType)
    {
        var data = new MsgRequestStallRefresh() { refreshtype = refreshType, subtype = subType };
        NetManager.SendMsg(data);
    }

    public void ResStallOnSales(List<StallOnSaleItemData> sales)
    {
        var data = new MsgRequestStallOnSales() { salelist = sales };
        NetManager.SendMsg(data);
    }

    public void ReqSelfStallList()
    {
        var data = new MsgRequestStallSelfList();
        NetManager.SendMsg(data);
    }

    public void ReqStallOffStales(int grid)
    {
        var data = new MsgRequestStallOffSales() { grid = grid };
        NetManager.SendMsg(data);
    }

    public void ReqStallOffSalesOneKey()
    {
        var data = new MsgRequestStallOffSalesOneKey();
        NetManager.SendMsg(data);
    }

    public void ReqStallWithdraw()
    {
        var data = new MsgRequestStallWithdraw();
        NetManager.SendMsg(data);
    }

    /// <summary>
    /// buyprice is echoed to the server. A failure reply to this request is handled by
    /// OnBuyStallItem, which may hide the key.
    /// </summary>
    public void ReqBuyStallItem(string key, int page, int subtype, int price)
    {
        var data = new MsgRequestBuyStallItem() { itemkey = key, page = page, subtype = subtype, buyprice = price };
        NetManager.SendMsg(data);
    }

    public void ReqGetStallItemPrice(List<int> items)
    {
        var data = new MsgRequestGetStallItemPrice() { itemlist = items };
        NetManager.SendMsg(data);
    }

    public void ReqGetStallItemEquip(string key, int page, int subtype)
    {
        var data = new MsgRequestGetStallItemEquip() { itemkey = key, page = page, subtype = subtype };
        NetManager.SendMsg(data);
    }

    public void ReqOpenStallGrid()
    {
        var data = new MsgRequestStallOpenGrid();
        NetManager.SendMsg(data);
    }

    #endregion


    /// <summary>
    /// All assigns the incoming list object itself to sellStallItems. Update and Delete edit the
    /// current list. Other enum values are ignored.
    /// </summary>
    private void UpdateSelfStallListByType(StallUpdateType type, List<StallSelfItemSyncObj> itemList)
    {
        switch (type)
        {
            case StallUpdateType.All:
                sellStallItems = itemList;
                break;
            case StallUpdateType.Update:
                UpdateSelStallList(itemList);
                break;
            case StallUpdateType.Delete:
                DeleteSelfStallList(itemList);
                break;
        }
    }

    /// <summary>
    /// Replaces the first entry with the same grid. Incoming items whose grid is not already listed
    /// are dropped, not added.
    /// </summary>
    private void UpdateSelStallList(List<StallSelfItemSyncObj> itemList)
    {
        for (int i = 0; i < itemList.Count; i++)
        {
            for (int j = 0; j < sellStallItems.Count; j++)
            {
                if (sellStallItems[j].grid == itemList[i].grid)
                {
                    sellStallItems[j] = itemList[i];
                    break;
                }
            }
        }
    }

    /// <summary>
    /// For each incoming grid, Find picks the first entry with that grid, and the matches are then
    /// removed by reference. Grids not present are skipped.
    /// </summary>
    private void DeleteSelfStallList(List<StallSelfItemSyncObj> itemList)
    {
        List<StallSelfItemSyncObj> deleteList = new List<StallSelfItemSyncObj>();
        for (int i = 0; i < itemList.Count; i++)
        {
            StallSelfItemSyncObj item = sellStallItems.Find(s => { return s.grid == itemList[i].grid; });
            if (item != null)
            {
                deleteList.Add(item);
            }
        }
        for (int i = 0; i < deleteList.Count; i++)
        {
            sellStallItems.Remove(deleteList[i]);
        }
    }

    public static bool CheckItemCanSell(int itemId)
    {
        return StallIDList.Contains(itemId);
    }

    /// <summary>
    /// Returns true as soon as one ID is sellable. A null or empty list returns false.
    /// </summary>
    public static bool CheckItemListCanSell(List<int> itemIDList)
    {
        if (itemIDList == null || itemIDList.Count == 0)
        {
            return false;
        }
        for (int i = 0; i < itemIDList.Count; i++)
        {
            if (StallIDList.Contains(itemIDList[i]))
            {
                return true;
            }
        }
        return false;
    }

}
