/*
 * Keeps the client-side shop catalogue and per-item purchase limits, sends buy, exchange and
 * mystery-shop requests to the server, and decides which shop tabs show a red dot. On the
 * selfPlayerCreated event, Setup builds the fixed catalogue from ConfigShopconfig into three
 * lookups. It then requests the limit list and the mystery-shop list; their responses update
 * limitNum and add or drop random-shop entries. The static NeedItemDic tracks items wanted
 * elsewhere as per-key counts in NeedItemInfo, and GetNextSelectItem and the query helpers read
 * it. Red-dot state combines asset counts from a const config list with a once-per-UTC-day marker
 * kept in PlayerPrefs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ProtoBuf.Net;
using game_common.net_msg;
using BRIBETEC.Linq;

public class StoreModel : ModelBase
{
    /// <summary>
    /// Maps shop id to template. It holds the fixed items from Setup plus the random-shop items
    /// added by the latest limit list.
    /// </summary>
    private Dictionary<int, ShopItemTemplate> _allSellItems = new Dictionary<int, ShopItemTemplate>();
    /// <summary>
    /// Holds the same templates grouped by SubTabIndex; each template is listed under its own
    /// sub-tab key.
    /// </summary>
    public Dictionary<int ,List<ShopItemTemplate>> productListMap = new Dictionary<int, List<ShopItemTemplate>>(); // 记录二级菜单下的道具map
    /// <summary>
    /// Keyed by StoreId; each Store receives every template of that store through AddShopTempalte.
    /// </summary>
    public Dictionary<int, Store> tabMap = new Dictionary<int, Store>();

    /// <summary>
    /// Static, so all instances and the NeedItemInfo helpers share one table keyed by item template
    /// id; entries are created on demand by GetNeedItemInfo, and this class only adds to it.
    /// </summary>
    public static Dictionary<int, NeedItemInfo> NeedItemDic = new Dictionary<int, NeedItemInfo>();
    public static int NeedItemType_Ship = -1;

    public Dictionary<int, ShopItemTemplate> AllSellItems { get { return _allSellItems; } }

    /// <summary>
    /// Shop ids that OnResShopList added from the random shop, kept so the next list response can
    /// remove exactly those before re-adding.
    /// </summary>
    private List<int> _ranDItemList = new List<int>();

    BuyWay _buyWay;
    public BuyWay buyWay { get { return _buyWay; } }

    int _buyItemId;
    public int buyItemId { get { return _buyItemId; } }

    int _buyNum;
    public int buyNum { get { return _buyNum; } }

    /// <summary>
    /// Stores the context of a pending purchase for readers of buyWay, buyItemId and buyNum;
    /// ClearBuyInfo resets it to BuyWay.None with zero id and count.
    /// </summary>
    public void SetBuyInfo(BuyWay buyWay, int buyItemId, int buyNum)
    {
        _buyWay = buyWay;
        _buyItemId = buyItemId;
        _buyNum = buyNum;
    }

    public void ClearBuyInfo()
    {
        _buyWay = BuyWay.None;
        _buyItemId = 0;
        _buyNum = 0;
    }

    /// <summary>
    /// Setup runs on selfPlayerCreated rather than here; the listeners registered here handle the
    /// replies to the requests Setup sends.
    /// </summary>
    public override void Init()
    {
        base.Init();
        EventManager.Regist(EventEnum.selfPlayerCreated, Setup);
        EventManager.Regist(EventEnum.OnNeedItemUpdateNeedState, RefreshNeedItems);
        MsgRouter.instance.AddMsgListener<MsgShopListResponse>(OnResShopList);
        MsgRouter.instance.AddMsgListener<MsgShopBuyResponse>(OnResShopBuy);
        MsgRouter.instance.AddMsgListener<MsgResponseExchangeMoney>(ResopnExChangeMoney);
        MsgRouter.instance.AddMsgListener<MsgResponseMysteryShopList>(ResponseMysteryShopList);
        MsgRouter.instance.AddMsgListener<MsgResponseUpdateMysteryShopItem>(ResponseUpdateMysteryShopItem);
    }

    void Setup(object obj)
    {
        // Clearing all three lookups lets Setup run again on a later selfPlayerCreated without
        // hitting existing keys in _allSellItems.
        _allSellItems.Clear();
        productListMap.Clear();
        tabMap.Clear();
        List<ConfigBase> list = ConfigManager.GetConfigs<ConfigShopconfig>();
        for (int i = 0; i < list.Count; ++i)
        {
            // Only configs with RandShop zero or below are fixed stock; random-shop items are
            // added later from the server's limit list.
            if ((list[i] as ConfigShopconfig).RandShop <= 0)
            {
                ShopItemTemplate eachShopItemCfg = new ShopItemTemplate(list[i] as ConfigShopconfig);
                _allSellItems.Add(eachShopItemCfg.shopCfg.ID, eachShopItemCfg);
                if (!productListMap.ContainsKey(eachShopItemCfg.shopCfg.SubTabIndex))
                {
                    productListMap.Add(eachShopItemCfg.shopCfg.SubTabIndex, new List<ShopItemTemplate>());
                }
                productListMap[eachShopItemCfg.shopCfg.SubTabIndex].Add(eachShopItemCfg);
                if (!tabMap.ContainsKey(eachShopItemCfg.shopCfg.StoreId))
                {
                    tabMap.Add(eachShopItemCfg.shopCfg.StoreId, new Store());
                }
                tabMap[eachShopItemCfg.shopCfg.StoreId].AddShopTempalte(eachShopItemCfg);
            }
        }
        // The requests go out after the tables are built, because OnResShopList looks up
        // _allSellItems to tell fixed items from random ones.
        ReqShopList();
        RequestMysteryShopList();
    }

    /// <summary>
    /// Picks a store config to preselect for a needed item. Needed items from the Store are mapped
    /// to shop configs, dropping personal-shop ones, or all of them when the player is in a cross
    /// server. The list is sorted by ItemID descending; the first entry on tabIndex wins, else the
    /// overall first. Example: ItemIDs 5, 9, 7 on tabs 1, 2, 1 with tabIndex 1 sort to 9, 7, 5 and
    /// return the 7 entry; with tabIndex 3 the 9 entry is returned. Returns null when nothing
    /// qualifies.
    /// </summary>
    public ConfigShopconfig GetNextSelectItem(int tabIndex)
    {
        List<NeedItemInfo> needList = GetNeedItemsByType(ProductFromType.Store);
        if (needList.Count == 0)
            return null;
        List<ConfigShopconfig> tempList = new List<ConfigShopconfig>();
        for (int i = 0; i < needList.Count; ++i)
        {
            ConfigShopconfig shopConfig = GetShopConfigByItemId(needList[i].templateId);
            if (shopConfig != null && !RoleControl.SelfData.isInCrossServer 
                && shopConfig.StoreId != (int)StoreId.PERSONAL_SHOP)
            {
                tempList.Add(shopConfig);
            }
        }
        if (tempList.Count == 0)
            return null;
        //按道具id从大到小排序
        tempList.Sort((ConfigShopconfig a, ConfigShopconfig b) =>
        {
            return b.ItemID.CompareTo(a.ItemID);
        });

        for (int i = 0; i < tempList.Count; ++i)
        {
            if (tempList[i].TabIndex == tabIndex)
                return tempList[i];
        }
        return tempList[0];
    }

    /// <summary>
    /// Handles OnNeedItemUpdateNeedState. Re-sums each entry with checkNeedChange true, which syncs
    /// isNeed with needNum and sends OnNeedItemChange for each entry whose need state flips. This
    /// includes counts changed earlier without a check, such as by ClearByKey.
    /// </summary>
    void RefreshNeedItems(object obj)
    {
        var enumerator = NeedItemDic.GetEnumerator();
        while (enumerator.MoveNext())
        {
            enumerator.Current.Value.CheckItemIsNeed(true);
        }
    }

    /// <summary>
    /// Scans every shop config on each call and returns the first whose ItemID matches, or null
    /// when none does.
    /// </summary>
    public static ConfigShopconfig GetShopConfigByItemId(int id)
    {
        List<ConfigBase> configs = ConfigManager.GetConfigs<ConfigShopconfig>();
        return configs.Find((ConfigBase i) => (i as ConfigShopconfig).ItemID == id) as ConfigShopconfig;
    }

    /// <summary>
    /// base on siliver,only calc first level 
    /// </summary>
    /// <param name="idList"></param>
    /// <returns></returns>
    public static ConfigShopconfig GetShopConfigByItemIdList(List<int> idList)
    {
        // Returns the config of the first id, in list order, whose shop config has StoreId 2. Each
        // id costs a full scan via GetShopConfigByItemId; null means no id matched.
        for (int i = 0; i < idList.Count; ++i)
        {
            ConfigShopconfig config = StoreModel.GetShopConfigByItemId(idList[i]);
            if (config != null && config.StoreId == 2)
            {
                return config;
            }
        }
        return null;
    }

    /// <summary>
    /// 清除随机的shop数据
    /// </summary>
    void ClearRandData()
    {
        // Removes the last response's random items from _allSellItems and from their sub-tab
        // lists. Ids no longer in _allSellItems are skipped, and the id list is emptied at the
        // end.
        ShopItemTemplate curShopItem = null;
        for (int i = 0; i < _ranDItemList.Count; ++i)
        {
            var shopId = _ranDItemList[i];
            if (_allSellItems.ContainsKey(shopId))
            {
                curShopItem = _allSellItems[shopId];
                _allSellItems.Remove(shopId);
                int tabIndex = curShopItem.shopCfg.SubTabIndex;
                if (productListMap.ContainsKey(tabIndex)
                    && productListMap[tabIndex].Contains(curShopItem))
                {
                    productListMap[tabIndex].Remove(curShopItem);
                }
            }
        }
        _ranDItemList.Clear();
    }

    void OnResShopList(Msg m, BaseConnector connector)
    {
        // Random entries from the previous response are dropped first so items the server no
        // longer lists disappear; this response re-adds the current ones.
        ClearRandData();
        MsgShopListResponse Res = m as MsgShopListResponse;

        List<ShopLimitItemInfo> limitItemList = Res.limitlist;
        for (int i = 0; i < limitItemList.Count; ++i)
        {
            // Shop ids missing from the client config are logged and skipped rather than added.
            var itemCfg = ConfigManager.GetConfig<ConfigShopconfig>(limitItemList[i].shopid);
            if (itemCfg == null)
            {
                Log.LogError("未找到shopId = " + limitItemList[i].shopid + "检查前后端数据是否一致");
                continue;
            }
            // Known ids, whether fixed or already re-added, only get their remaining limit
            // updated.
            if (_allSellItems.ContainsKey(limitItemList[i].shopid))
            {
                _allSellItems[limitItemList[i].shopid].limitNum = limitItemList[i].number;
            }
            else
            {
                // A fixed-stock id should already be in _allSellItems from Setup, so reaching here
                // with RandShop zero means client and server data differ; it is logged and
                // skipped.
                if (itemCfg.RandShop == 0)
                {
                    Log.LogError("未找到shopId = " + limitItemList[i].shopid + "检查前后端数据是否一致");
                    continue;
                }
                ShopItemTemplate newTemplate = new ShopItemTemplate(itemCfg);
                // Recording the id lets the next ClearRandData remove this template again.
                _ranDItemList.Add(itemCfg.ID);
                if (!productListMap.ContainsKey(itemCfg.SubTabIndex))
                {
                    productListMap.Add(itemCfg.SubTabIndex, new List<ShopItemTemplate>());
                    if (!tabMap.ContainsKey(newTemplate.shopCfg.StoreId))
                    {
                        tabMap.Add(newTemplate.shopCfg.StoreId, new Store());
                    }
                }
                tabMap[newTemplate.shopCfg.StoreId].AddShopTempalte(newTemplate);
                productListMap[itemCfg.SubTabIndex].Add(newTemplate);
                // The key is absent at this point, so the indexer assignment inserts it.
                _allSellItems[limitItemList[i].shopid] = newTemplate;
                _allSellItems[limitItemList[i].shopid].limitNum = limitItemList[i].number;
            }
        }

        // The guild model gets the full limit list after local templates are updated.
        // OnStoreLimitNumChange is sent once per response, even when the list is empty.
        ModelManager.Get<GuildModel>().ShopHelper.UpdateShopLimitNum(limitItemList);

        EventManager.Send(EventEnum.OnStoreLimitNumChange);
    }

    /// <summary>
    /// Returns null for unknown ids, including random-shop items that are not in the latest limit
    /// list.
    /// </summary>
    public ShopItemTemplate GetShopItemTemplateByShopId(int shopId)
    {
        ShopItemTemplate temp = null;
        if (!_allSellItems.TryGetValue(shopId, out temp))
        {
            return null;
        }
        return temp;
    }

    void OnResShopBuy(Msg m, BaseConnector connector)
    {
        MsgShopBuyResponse Res = m as MsgShopBuyResponse;
        // A result of 1 means success. OnStoreBuySuccess is sent before the limit update, so
        // listeners still see the previous limitNum on the template.
        if (Res.result == 1)
        {
            EventManager.Send(EventEnum.OnStoreBuySuccess, Res);
            // Without iteminfo there is no limit to update, so only the success event goes out.
            if (Res.iteminfo == null)
                return;
            // The guild helper and the limit-change event fire only when the server's remaining
            // count differs from the stored one.
            bool shouldRefresh = _allSellItems[Res.iteminfo.shopid].limitNum != Res.iteminfo.number;
            _allSellItems[Res.iteminfo.shopid].limitNum = Res.iteminfo.number;

            //如果商帮，门派的物品
            if (shouldRefresh)
            {
                ModelManager.Get<GuildModel>().ShopHelper.UpdateShopLimitNum(Res.iteminfo);
                EventManager.Send(EventEnum.OnStoreLimitNumChange);
            }
        }
        else
        {
            // Maps the reason to a tip. overlimit shows nothing, and unknown codes fall back to
            // the same text as error_param.
            switch ((BuyShopItemError)Res.reason)
            {
                case BuyShopItemError.error_param:
                    QuickTips.ShowMsg(LanguageManager.GetWord(1001543));
                    break;
                case BuyShopItemError.no_money:
                    QuickTips.ShowMsg(LanguageManager.GetWord(1002047));
                    break;
                case BuyShopItemError.item_full:
                    QuickTips.ShowMsg(LanguageManager.GetWord(1002048));
                    break;
                case BuyShopItemError.overlimit:
                    break;
                default:
                    QuickTips.ShowMsg(LanguageManager.GetWord(1001543));
                    break;
            }
        }
    }

    /// <summary>
    /// The reply arrives in OnResShopList.
    /// </summary>
    public void ReqShopList()
    {
        MsgShopListRequest req = new MsgShopListRequest();
        NetManager.SendMsg(req);
    }

    /// <summary>
    /// Sends shop id and count; OnResShopBuy handles the reply and updates limitNum.
    /// </summary>
    public void ReqShopBuy(int shopId, int num)
    {
        MsgShopBuyRequest req = new MsgShopBuyRequest();
        req.shopid = shopId;
        req.num = num;
        NetManager.SendMsg(req);

    }

    /// <summary>
    /// The reply is handled in ResopnExChangeMoney.
    /// </summary>
    public void RequestExchangeMoney(int srcMoneyType, uint srcNum, int destType)
    {
        MsgRequestExchangeMoney req = new MsgRequestExchangeMoney();
        req.src_money_type = srcMoneyType;
        req.src_num = srcNum;
        req.target_money_type = destType;
        NetManager.SendMsg(req);
    }

    /// <summary>
    /// On success, shows the gained amount and applies it to local player data. VIP coins go into
    /// resource_list; gold and silver go into player fields. Other target types only get the tip
    /// and events. A failed result does nothing.
    /// </summary>
    public void ResopnExChangeMoney(Msg msg, BaseConnector connector)
    {
        MsgResponseExchangeMoney resp = msg as MsgResponseExchangeMoney;
        if (resp.result == 1)
        {
            ConfigItemBase itemCfg = ConfigManager.GetConfig<ConfigItemBase>(resp.target_money_type);
            QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1002049), resp.target_num, itemCfg.ItemName));

            Player player = ModelManager.Get<RoleModel>().SelfScenePlayer.player;
            if (resp.target_money_type == (int)AssetItemEnum.VIP_COINS) // 增加会费
            {
                // Adds to an existing VIP coin entry, or creates one holding target_num when the
                // list has none.
                Resource vipMemberFee = RoleControl.SelfPlayerData.resource_list.FirstOrDefault((Resource v) => v.resource_id == (int)AssetItemEnum.VIP_COINS);
                if (vipMemberFee != null)
                {
                    vipMemberFee.num += resp.target_num;
                }
                else
                {
                    Resource newResource = new Resource();
                    newResource.resource_id = (int)AssetItemEnum.VIP_COINS;
                    newResource.num = resp.target_num;
                    RoleControl.SelfPlayerData.resource_list.Add(newResource);
                }
            }
            else if (resp.target_money_type == MoneyType.GOLD)
            {
                player.gold += resp.target_num;
            }
            else if (resp.target_money_type == MoneyType.SILVER)
            {
                player.silver += resp.target_num;
            }
            // MoneyUpdate is sent for every successful exchange, whichever currency was credited.
            EventManager.Send(EventEnum.MoneyUpdate);
            EventManager.Send(EventEnum.OnExchangeMoneySuccess);
        }
    }

    /// <summary>
    /// Filters on isNeed, which only changes when CheckItemIsNeed runs with checkNeedChange true.
    /// Items raised by an unchecked update are left out until RefreshNeedItems runs.
    /// </summary>
    static public List<NeedItemInfo> GetNeedItemsByType(ProductFromType type)
    {
        List<NeedItemInfo> result = new List<NeedItemInfo>();
        var enumerator = NeedItemDic.GetEnumerator();
        while (enumerator.MoveNext())
        {
            if (enumerator.Current.Value.isNeed)
            {
                if (enumerator.Current.Value.CheckType(type))
                {
                    result.Add(enumerator.Current.Value);
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Filters on needNum instead of isNeed, so unlike GetNeedItemsByType it reflects the latest
    /// sum before the need state has been re-checked.
    /// </summary>
    static public HashSet<int> GetNeedItemIdsByType(ProductFromType type)
    {
        HashSet<int> ids = new HashSet<int>();
        var enumerator = NeedItemDic.GetEnumerator();
        while (enumerator.MoveNext())
        {
            if (enumerator.Current.Value.needNum > 0)
            {
                if (enumerator.Current.Value.CheckType(type))
                {
                    ids.Add(enumerator.Current.Value.templateId);
                }
            }
        }
        return ids;
    }

    /// <summary>
    /// Returns false for unknown ids rather than creating an entry.
    /// </summary>
    public static bool CheckItemIsNeeded(int templateId)
    {
        return NeedItemDic.ContainsKey(templateId) && NeedItemDic[templateId].isNeed;
    }

    /// <summary>
    /// Get-or-create. A new entry gets its templateId through the property, which loads the item
    /// config and fills the product-type set. Id 0 equals the default, so the setter returns early
    /// and the type set stays empty.
    /// </summary>
    public static NeedItemInfo GetNeedItemInfo(int templateId)
    {
        if (!NeedItemDic.ContainsKey(templateId))
        {
            NeedItemInfo info = new NeedItemInfo();
            info.templateId = templateId;
            NeedItemDic.Add(templateId, info);
            return info;
        }
        return NeedItemDic[templateId];
    }

    /// <summary>
    /// Sets the count under key to zero in every entry holding it, with checkNeedChange false.
    /// needNum drops, but isNeed and events wait for RefreshNeedItems. Only the inner dictionaries
    /// change, so enumerating NeedItemDic stays valid.
    /// </summary>
    public static void ClearByKey(int key)
    {
        var enumerator = NeedItemDic.GetEnumerator();
        while (enumerator.MoveNext())
        {
            if (enumerator.Current.Value.typeNumDic.ContainsKey(key))
            {
                enumerator.Current.Value.UpdateNum(key, 0, false);
            }
        }
    }


    /// <summary>
    /// Returns true whenever a fast-buy config exists for the item id.
    /// </summary>
    public bool IsCanFastBuy(int itemId)
    {
        ConfigFastbuyitem config = ConfigManager.GetConfig<ConfigFastbuyitem>(itemId);
        return config != null;
    }

    /// <summary>
    /// 0 means the item has no fast-buy config.
    /// </summary>
    public int GetShopId(int itemId)
    {
        int shopId = 0;
        ConfigFastbuyitem config = ConfigManager.GetConfig<ConfigFastbuyitem>(itemId);
        if (config != null)
        {
            shopId = config.ShopId;
        }
        return shopId;
    }

    #region Mystery Shop
    /// <summary>
    /// The server's list of mystery items. ResponseMysteryShopList replaces it wholesale;
    /// ResponseUpdateMysteryShopItem upserts single items.
    /// </summary>
    List<MysteryShopItem> _mysteryShopList = new List<MysteryShopItem>();
    /// <summary>
    /// Reused buffer returned by GetMysteryShopList. Each call clears and refills it, so a caller's
    /// earlier reference changes on the next call.
    /// </summary>
    List<MysteryShopItem> _tempMysteryShopList = new List<MysteryShopItem>();
    /// <summary>
    /// Shop ids already acknowledged by ClearMysteryNotice, held in memory only, so a new model
    /// instance starts empty.
    /// </summary>
    List<int> _hasNoticeLimitIds = new List<int>();
    public void RequestMysteryShopList()
    {
        MsgRequestMysteryShopList req = new MsgRequestMysteryShopList();
        NetManager.SendMsg(req);
    }

    /// <summary>
    /// Hides items whose LimitLevel range excludes the role level, with inclusive bounds: with
    /// LimitLevel [10, 30], levels 10 and 30 show and 31 does not. No main role means hidden;
    /// missing base data counts as level 0; a config without LimitLevel shows.
    /// </summary>
    public bool IsCanShow(int shopId)
    {
        if (RoleControl.MainRole == null) return false;
        int rolelevel = RoleControl.MainRole.RoleBaseData == null ? 0 : RoleControl.MainRole.RoleBaseData._level;
        ConfigShopconfig config = ConfigManager.GetConfig<ConfigShopconfig>(shopId);
        if (config.LimitLevel != null)
        {
            if (rolelevel < config.LimitLevel[0] || rolelevel > config.LimitLevel[1])
            {
                return false;
            }
        }
        return true;
    }

    public void ResponseMysteryShopList(Msg msg, BaseConnector connector)
    {
        MsgResponseMysteryShopList response = msg as MsgResponseMysteryShopList;
        // The model keeps the message's list object as its own list.
        _mysteryShopList = response.shop_list;
        EventManager.Send(EventEnum.OnMysteryShopListUpdate);
    }

    public void ResponseUpdateMysteryShopItem(Msg msg, BaseConnector connector)
    {
        MsgResponseUpdateMysteryShopItem response = msg as MsgResponseUpdateMysteryShopItem;
        bool hasExist = false;
        // Replaces the first entry with the same shop_id in place, or appends the item when
        // absent, so an update for a listed id does not add a second entry.
        for (int i = 0; i < _mysteryShopList.Count; i++)
        {
            if (_mysteryShopList[i].shop_id == response.shop_item.shop_id)
            {
                hasExist = true;
                _mysteryShopList[i] = response.shop_item;
                break;
            }
        }

        if (!hasExist)
        {
            _mysteryShopList.Add(response.shop_item);
        }

        EventManager.Send(EventEnum.OnMysteryShopListUpdate);
    }

    public List<MysteryShopItem> GetMysteryShopList()
    {
        // Sorts the stored list in place by end_time ascending, so later reads of _mysteryShopList
        // also see this order.
        _mysteryShopList.Sort((MysteryShopItem a, MysteryShopItem b) =>
        {
            return a.end_time.CompareTo(b.end_time);
        });
        _tempMysteryShopList.Clear();
        for (int i = 0; i < _mysteryShopList.Count; i++)
        {
            if (IsCanShow(_mysteryShopList[i].shop_id))
            {
                _tempMysteryShopList.Add(_mysteryShopList[i]);
            }
        }
        return _tempMysteryShopList;
    }

    /// <summary>
    /// Returns the time until the latest end_time, measured against Util.GetServerTime. For
    /// example, end times 1000 and 1600 with server time 1200 give 400. Returns 0 when the list is
    /// empty or every end_time is 0. It scans the full list, including items IsCanShow would hide.
    /// </summary>
    public int GetMysteryMaxLeftTime()
    {
        int maxTime = 0;
        uint maxEndTime = 0;
        for (int i = 0; i < _mysteryShopList.Count; i++)
        {
            if (_mysteryShopList[i].end_time > maxEndTime)
            {
                maxEndTime = _mysteryShopList[i].end_time;
            }
        }
        if (maxEndTime != 0)
        {
            maxTime = (int)(maxEndTime - Util.GetServerTime());
        }
        return maxTime;
    }

    /// <summary>
    /// Returns true when any visible item's id has not yet been acknowledged by ClearMysteryNotice.
    /// </summary>
    public bool IsMysteryCanNotice()
    {
        List<MysteryShopItem> curShopList = GetMysteryShopList(); 
        bool canTip = false;
        for (int i = 0; i < curShopList.Count; i++)
        {
            if (!_hasNoticeLimitIds.Contains(curShopList[i].shop_id))
            {
                canTip = true;
                break;
            }
        }
        return canTip;
    }

    /// <summary>
    /// Marks every currently visible item as acknowledged. OnMysteryShopRedDotUpdate is sent once,
    /// and only if some id was new.
    /// </summary>
    public void ClearMysteryNotice()
    {
        bool change = false;
        List<MysteryShopItem> curShopList = GetMysteryShopList();
        for (int i = 0; i < curShopList.Count; i++)
        {
            if (!_hasNoticeLimitIds.Contains(curShopList[i].shop_id))
            {
                _hasNoticeLimitIds.Add(curShopList[i].shop_id);
                change = true;
            }
        }
        if (change)
        {
            EventManager.Send(EventEnum.OnMysteryShopRedDotUpdate);
        }
    }
    #endregion

    #region Notice

    /// <summary>
    /// Parsed lazily from a const config by each method that reads it; each row starts with a
    /// sub-tab id followed by asset and count fields.
    /// </summary>
    List<List<int>> _noticeDatas = new List<List<int>>();
    /// <summary>
    /// Decides the red dot for one sub-tab from the matching row of _noticeDatas, by whether the
    /// player owns enough. A three-value row [subTab, assetId, need] checks one asset. A four-value
    /// row [subTab, assetA, assetB, need] checks assetA for Career.man and assetB otherwise. The
    /// loop has no early exit, so the last matching row decides; rows of other lengths leave
    /// hasAsset unchanged. Example: row [4, 100, 50] with 60 owned and no marker today shows the
    /// dot.
    /// </summary>
    public bool IsShowRedDotOnSmallTab(int smallTab, bool controlBigTab = false)
    {
        if (_noticeDatas.Count == 0)
        {
            ConfigConstconfig constConfig = ConfigManager.GetConfig<ConfigConstconfig>(310006);
            _noticeDatas = StringUtil.FormatStr2Int2D(constConfig.ConstList);
        }
        bool hasAsset = false;
        for (int i = 0; i < _noticeDatas.Count; i++)
        {
            if (_noticeDatas[i][0] == smallTab)
            {
                if (_noticeDatas[i].Count == 3)//assetId, needNum
                {
                    int haveNum = BagModel.NumOwn(_noticeDatas[i][1]);
                    int needNum = _noticeDatas[i][2];
                    hasAsset = haveNum >= needNum;
                }
                else if (_noticeDatas[i].Count == 4) //assetId1,assetId2, Num
                {
                    int career = RoleControl.SelfData.SyncData.career;
                    int haveNum = 0;
                    if (career == (int)Career.man)
                    {
                        haveNum = BagModel.NumOwn(_noticeDatas[i][1]);
                    }
                    else
                    {
                        haveNum = BagModel.NumOwn(_noticeDatas[i][2]);
                    }
                    int needNum = _noticeDatas[i][3];
                    hasAsset = haveNum >= needNum;
                }
            }
        }

        // The dot hides once the sub-tab was marked today. With controlBigTab, it also hides when
        // any sub-tab in _noticeDatas was marked today, so one acknowledgement clears the whole
        // big tab.
        bool show = hasAsset && (!HasNotice(smallTab));
        if (controlBigTab) // 当子dot为false时，使大dot也强制为false
        {
            show = show && (!HasAnyNotice());
        }

        return show;
    }

    /// <summary>
    /// Looks in the SYS store for the tab whose tabId equals bigType and returns true at the first
    /// sub-tab whose dot shows under big-tab control. An unknown tab or a missing SYS store gives
    /// false.
    /// </summary>
    public bool IsShowRedDot(int bigType)
    {
        if (_noticeDatas.Count == 0)
        {
            ConfigConstconfig constConfig = ConfigManager.GetConfig<ConfigConstconfig>(310006);
            _noticeDatas = StringUtil.FormatStr2Int2D(constConfig.ConstList);
        }
        bool isShow = false;
        Store curStore = null;
        tabMap.TryGetValue((int)StoreType.SYS, out curStore);
        if (curStore != null)
        {
            for (int i = 0; i < curStore.storeTabList.Count; ++i)
            {
                if (curStore.storeTabList[i].tabId == bigType)
                {
                    List<StoreSubTab> subTabs = curStore.storeTabList[i].subTabList;
                    for (int j = 0; j < subTabs.Count; j++)
                    {
                        if (IsShowRedDotOnSmallTab(subTabs[j].subTabId, true)) // 在显示大tab的过程中会调用该接口一次，此时使用强制关闭
                        {
                            isShow = true;
                            break;
                        }
                    }
                }
            }
        }
        return isShow;
    }

    /// <summary>
    /// Returns true when any tab of the SYS store has a dot by IsShowRedDot(int), which also loads
    /// _noticeDatas.
    /// </summary>
    public bool IsShowRedDot()
    {
        bool isShow = false;
        Store curStore = null;
        tabMap.TryGetValue((int)StoreType.SYS, out curStore);
        if (curStore != null)
        {
            for (int i = 0; i < curStore.storeTabList.Count; ++i)
            {
                if (IsShowRedDot(curStore.storeTabList[i].tabId))
                {
                    isShow = true;
                    break;
                }
            }
        }
        return isShow;
    }

    /// <summary>
    /// The marker is stored per player and sub-tab as year*1000 + day-of-year in UTC. DayOfYear is
    /// at most 366, so values rise day by day across years. A sub-tab counts as noticed when the
    /// stored value is at least today's, so a stored Y*1000+45 fails on day 46. A missing key reads
    /// as 0, which never counts as noticed.
    /// </summary>
    public bool HasNotice(int subId)
    {
        string localKey = string.Format("{0}_{1}_storeNotice", RoleControl.SelfPlayerID, subId);
        var localValue = PlayerPrefs.GetInt(localKey, 0);
        int val;
        val = DateTime.UtcNow.Year * 1000 + DateTime.UtcNow.DayOfYear;

        return localValue >= val;
    }

    /// <summary>
    /// Checks every row's sub-tab without stopping early and returns true if any was marked today.
    /// </summary>
    public bool HasAnyNotice()
    {
        if (_noticeDatas.Count == 0)
        {
            ConfigConstconfig constConfig = ConfigManager.GetConfig<ConfigConstconfig>(310006);
            _noticeDatas = StringUtil.FormatStr2Int2D(constConfig.ConstList);
        }

        bool hasNotice = false;
        for (int i = 0; i < _noticeDatas.Count; i++)
        {
            if (HasNotice(_noticeDatas[i][0]))
            {
                hasNotice = true;
            }
        }

        return hasNotice;
    }

    /// <summary>
    /// Writes today's marker only when the stored one is older, so the value only moves forward.
    /// </summary>
    public void SetNoticed(int subId)
    {
        string localKey = string.Format("{0}_{1}_storeNotice", RoleControl.SelfPlayerID, subId);
        var localValue = PlayerPrefs.GetInt(localKey, 0);
        int val;
        val = DateTime.UtcNow.Year * 1000 + DateTime.UtcNow.DayOfYear;

        if (localValue < val)
        {
            PlayerPrefs.SetInt(localKey, val);
        }
    }

    /// <summary>
    /// Marks for today every SYS sub-tab whose dot currently shows (without big-tab control) and
    /// was not yet marked. MoneyUpdate is sent after each mark so red-dot listeners re-check.
    /// </summary>
    public void ClearNotice()
    {
        if (_noticeDatas.Count == 0)
        {
            ConfigConstconfig constConfig = ConfigManager.GetConfig<ConfigConstconfig>(310006);
            _noticeDatas = StringUtil.FormatStr2Int2D(constConfig.ConstList);
        }
        Store curStore = null;
        tabMap.TryGetValue((int)StoreType.SYS, out curStore);
        if (curStore != null)
        {
            for (int i = 0; i < curStore.storeTabList.Count; ++i)
            {
                List<StoreSubTab> subTabs = curStore.storeTabList[i].subTabList;
                for (int j = 0; j < subTabs.Count; j++)
                {
                    if (IsShowRedDotOnSmallTab(subTabs[j].subTabId))//会去掉大tab的vip红点
                    {
                        if (!HasNotice(subTabs[j].subTabId))
                        {
                            SetNoticed(subTabs[j].subTabId);
                            EventManager.Send(EventEnum.MoneyUpdate); // 触发小tab的red检测
                        }
                    }
                }
            }
        }
    }

    #endregion
}

/// <summary>
/// Tracks how many of one item template are needed, summed over keyed sources, and which product
/// sources (Store, Market, Stall) can supply it. StoreModel keeps one per template id in
/// NeedItemDic.
/// </summary>
public class NeedItemInfo
{
    ConfigItemBase templateCfg;

    private int _templateId;
    /// <summary>
    /// Setting a new id reloads the item config and adds the item's source types; setting the same
    /// id does nothing.
    /// </summary>
    public int templateId { get { return _templateId; } set
        {
            if (value == _templateId) return;
            _templateId = value;
            templateCfg = ConfigManager.GetConfig<ConfigItemBase>(_templateId); 
            SetProductType();
        } }

    private bool _isNeed;
    public bool isNeed { get { return _isNeed; } }
    /// <summary>
    /// Sum of the typeNumDic values, refreshed on every CheckItemIsNeed; isNeed only follows it
    /// when the check runs with checkNeedChange true.
    /// </summary>
    public int needNum = 0;

    HashSet<ProductFromType> _typeSet = new HashSet<ProductFromType>();

    /// <summary>
    /// Other matches only items with no known source; any other type matches when SetProductType
    /// added it.
    /// </summary>
    public bool CheckType(ProductFromType type)
    {
        if (type == ProductFromType.Other)
        {
            return _typeSet.Count == 0;
        }

        return _typeSet.Contains(type);
    }

    //默认更新时去除的key是无效key，即查询无货的（所以添加时有特殊处理），只更新有效值
    public Dictionary<int, int> typeNumDic = new Dictionary<int, int>();
    /// <summary>
    /// 返回不为0则需要刷新
    /// </summary>
    /// <param name="type"></param>
    /// <param name="num"></param>
    public int UpdateNum(int type, int num, bool checkNeedChange = true)
    {
        // typeNumDic holds one count per caller key. A new key is stored even with 0; an unchanged
        // count returns 0 at once. Otherwise the total is re-summed, and the result is templateId
        // only when checkNeedChange is set and isNeed flipped, else 0. Example: for item 1001 with
        // no counts, UpdateNum(3, 2) makes needNum 2, flips isNeed to true and returns 1001;
        // repeating it returns 0.
        if (!typeNumDic.ContainsKey(type))
        {
            typeNumDic.Add(type, num);
        }
        else
        {
            if (typeNumDic[type] == num)
                return 0;
            typeNumDic[type] = num;
        }
        bool isNeedChange = CheckItemIsNeed(checkNeedChange);
        if (checkNeedChange)
        {
            if (!isNeedChange)
            {
                return templateId;
            }
        }
        return 0;
    }

    /// <summary>
    /// Store is added independently; Stall is only considered when the item is not in the market,
    /// so each call adds Market or Stall, not both.
    /// </summary>
    void SetProductType()
    {
        if (IsInStore())
        {
            AddType(ProductFromType.Store);
        }
        if (IsInMarket())
        {
            AddType(ProductFromType.Market);
        }
        else if (IsInStall())
        {
            AddType(ProductFromType.Stall);
        }
    }

    void AddType(ProductFromType type)
    {
        if (!_typeSet.Contains(type))
            _typeSet.Add(type);
    }

    bool IsInStore()
    {
        return StoreModel.GetShopConfigByItemId(templateId) != null;
    }

    bool IsInMarket()
    {
        return MarketModel.CheckItemIdInMarket(templateId);
    }

    bool IsInStall()
    {
        return StallModel.CheckItemCanSell(templateId);
    }

    /// <summary>
    /// Recomputes needNum as the sum of all keyed counts. If the new need state differs from isNeed
    /// and checkNeedChange is true, isNeed is updated, OnNeedItemChange is sent with the template
    /// id, and false is returned. Every other case returns true, and with checkNeedChange false a
    /// difference stays pending.
    /// </summary>
    public bool CheckItemIsNeed(bool checkNeedChange)
    {
        int total = 0;
        var enumerator = typeNumDic.GetEnumerator();
        while (enumerator.MoveNext())
        {
            total += enumerator.Current.Value;
        }
        needNum = total;
        bool newIsNeed = needNum > 0;
        if (newIsNeed != _isNeed)
        {
            if (checkNeedChange)
            {
                _isNeed = newIsNeed;
                EventManager.Send(EventEnum.OnNeedItemChange, templateId);
                return false;
            }
        }
        return true;
    }
}
