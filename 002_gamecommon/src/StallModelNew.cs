/*
 * Model for the newer stall market. Setup builds lookup tables from ConfigStallnewconfig on
 * selfPlayerCreated and requests the player's own listings. Most server responses are not cached
 * here: the raw message is forwarded as an event for views to cast and read. The exceptions are
 * the self-list and be-bought handlers, which maintain isShowRedPoint and raise or remove the
 * WndTransaction main UI red point. The request methods translate view-side filters and listing
 * objects into request messages.
 */
using System;
using System.Collections.Generic;
using game_common.net_msg;
using UnityEngine;

public class StallNewModel : ModelBase
{
    /// <summary>
    /// Filled by Setup and never cleared. GetStallItemIsCanSell(ItemInfo) returns false for every
    /// item until Setup has run.
    /// </summary>
    public HashSet<int> stallIDList = new HashSet<int>();

    //bigType----subType1
    public Dictionary<int, List<int>> marketTypeMap = new Dictionary<int, List<int>>();

    /// <summary>
    /// Maps SubType1 to the Name of the first config seen with it. Later configs sharing that
    /// SubType1 do not change it.
    /// </summary>
    public Dictionary<int, string> stallSubTypeNameDict = new Dictionary<int, string>();

    public Dictionary<int, int> templateIdPriceMap = new Dictionary<int, int>();

    /// <summary>
    /// Maps SubType2 to the first config seen with it. Unlike marketTypeMap and
    /// stallSubTypeNameDict it is not cleared in Setup, so entries from earlier runs persist. The
    /// filtered list request depends on it.
    /// </summary>
    public Dictionary<int, ConfigStallnewconfig> subType2ConfigMap = new Dictionary<int, ConfigStallnewconfig>();

    /// <summary>
    /// Set by the self-list scan and by a be-bought notice. Only the next self-list response can
    /// reset it to false.
    /// </summary>
    public bool isShowRedPoint = false;

    public override void Init()
    {
        base.Init();
        EventManager.Regist(EventEnum.selfPlayerCreated, this.Setup);
        MsgRouter.instance.AddMsgListener<MsgResponseNewStallTypeList>(MsgResponseNewStallTypeList);
        MsgRouter.instance.AddMsgListener<MsgResponseNewStallList>(MsgResponseNewStallList);
        MsgRouter.instance.AddMsgListener<MsgResponseNewStallSelfList>(MsgResponseNewStallSelfList);
        MsgRouter.instance.AddMsgListener<MsgResponseNewStallOnSales>(MsgResponseNewStallOnSales);
        MsgRouter.instance.AddMsgListener<MsgResponseNewBuyStallItem>(MsgResponseNewBuyStallItem);
        MsgRouter.instance.AddMsgListener<MsgResponseStallItemPet>(MsgResponseStallItemPet);
        MsgRouter.instance.AddMsgListener<MsgResponseStallItemEquip>(MsgResponseStallItemEquip);
        MsgRouter.instance.AddMsgListener<MsgResponseNewStallBeBuy>(MsgResponseNewStallBeBuy);
    }

    /// <summary>
    /// Returns the config of the first ID that has one, or null when none does. It gives the same
    /// result as GetConfigByItemIdList.
    /// </summary>
    public ConfigStallnewconfig GetStallItemIsCanSell(List<int> itemIDList)
    {
        for (int i = 0; i < itemIDList.Count; i++)
        {
            int itemID = itemIDList[i];
            ConfigStallnewconfig config = ConfigManager.GetConfig<ConfigStallnewconfig>(itemID);
            if (config != null)
            {
                return config;
            }
        }
        return null;
    }

    /// <summary>
    /// An item is sellable only when it is unbound and its template ID was loaded by Setup.
    /// </summary>
    public bool GetStallItemIsCanSell(ItemInfo st)
    {
        if (!st.isBind && stallIDList.Contains(st.templateId))
        {
            return true;
        }
        return false;
    }

    public ConfigStallnewconfig GetConfigByItemIdList(List<int> idList)
    {
        for (int i = 0; i < idList.Count; i++)
        {
            ConfigStallnewconfig config = ConfigManager.GetConfig<ConfigStallnewconfig>(idList[i]);
            if (config != null)
            {
                return config;
            }
        }
        return null;
    }

    /// <summary>
    /// Returns false only when template Type is 2, quality is below 4 and SubType is not 2.
    /// Example: Type 2, quality 3, SubType 1 gives false. Type 2 with quality 4 or more gives true,
    /// and any other Type gives true.
    /// </summary>
    public bool GetSellItemIsSpecial(ItemInfo st)
    {
        if (st.template.Type == 2)
        {
            if (st.template.Type != 2 || st.quality < 4)
            {
                return st.template.Type == 2 && st.template.SubType == 2;
            }
        }
        return true;
    }

    /// <summary>
    /// Always returns false for pets.
    /// </summary>
    public bool GetSellItemIsSpecial(PetSyncRecord st)
    {
        return false;
    }

    /// <summary>
    /// Returns false regardless of the stored click flag.
    /// </summary>
    public bool IsShowHolyEquipOpenTip()
    {
        return false;
    }
    public void SetClickHolyEquipItem()
    {
        // The key is per player, so each role on the same device keeps its own click flag.
        string key = string.Format("{0}_clickStallHolyItem", RoleControl.SelfPlayerID);
        PlayerPrefs.SetInt(key, 1);
        EventManager.Send(EventEnum.OnStallHolyItemEntranceUpdate, null);
    }
    #region NetSend

    public void MsgRequestNewStallTypeList(int subType1, bool isRate)
    {
        // is_rate travels as an int, so isRate true is sent as 1 and false as 0.
        MsgRequestNewStallTypeList data = new MsgRequestNewStallTypeList() { type = subType1, is_rate = isRate ? 1 : 0 };
        NetManager.SendMsg(data);
    }

    public void MsgRequestNewStallList(int subType, int page, bool isRate)
    {
        MsgRequestNewStallList data = new MsgRequestNewStallList() { subtype = subType, page = page, is_rate = isRate ? 1 : 0 };
        NetManager.SendMsg(data);
    }

    /// <summary>
    /// Throws KeyNotFoundException when subType2 is not in subType2ConfigMap, so Setup must already
    /// have loaded a config with that SubType2. subtype1 is sent only when the config's All is
    /// above 0.
    /// </summary>
    public void MsgRequestNewStallList(int subType2, int page, bool isRate, StallNewItemData data)
    {
        MsgRequestNewStallList orderData = new MsgRequestNewStallList();
        ConfigStallnewconfig listConfig = subType2ConfigMap[subType2];
        if (listConfig.All > 0)
        {
            orderData.subtype1 = listConfig.SubType1;
        }
        orderData.subtype = subType2;
        orderData.page = page;
        orderData.is_rate = isRate ? 1 : 0;
        orderData.rank = data.rank;
        // quality is always sent as -1, and the filter's quality value goes into the star field.
        // Rank and the hasCode flag (as 1 or 0) are copied from the filter.
        orderData.quality = -1;
        orderData.star = data.quality;
        orderData.has_code = data.hasCode ? 1 : 0;
        NetManager.SendMsg(orderData);
    }

    public void MsgRequestNewBuyStallItem(StallItemSyncObj sync, int subType, int num, uint code)
    {
        // Price and is_rate come from the listing itself, so the purchase is requested at the
        // listed price.
        var data = new MsgRequestNewBuyStallItem() { subtype = subType, itemkey = sync.key, buyprice = sync.price, num = num, is_rate = sync.is_rate, code = code };
        NetManager.SendMsg(data);
    }

    public void MsgRequestGetNewStallItemPet(StallItemSyncObj data)
    {
        MsgRequestGetNewStallItemPet getNewStallItemPet = new MsgRequestGetNewStallItemPet();
        getNewStallItemPet.itemkey = data.key;
        // The subtype is looked up from the item's config. An itemid with no ConfigStallnewconfig
        // entry leaves the config null and the access throws.
        ConfigStallnewconfig configStallnewconfig = ConfigManager.GetConfig<ConfigStallnewconfig>(data.itemid);
        getNewStallItemPet.subtype = configStallnewconfig.SubType2;
        NetManager.SendMsg(getNewStallItemPet);
    }
    public void MsgRequestGetNewStallItemEquip(StallItemSyncObj data)
    {
        MsgRequestGetNewStallItemEquip getNewStallItemPet = new MsgRequestGetNewStallItemEquip();
        getNewStallItemPet.itemkey = data.key;
        ConfigStallnewconfig configStallnewconfig = ConfigManager.GetConfig<ConfigStallnewconfig>(data.itemid);
        getNewStallItemPet.subtype = configStallnewconfig.SubType2;
        NetManager.SendMsg(getNewStallItemPet);
    }

    public void MsgRequestNewStallSelfList()
    {
        var data = new MsgRequestNewStallSelfList();
        NetManager.SendMsg(data);
    }

    public void MsgRequestNewStallWithdraw()
    {
        var data = new MsgRequestNewStallWithdraw();
        NetManager.SendMsg(data);
    }

    public void MsgRequestNewStallOffSales(int grid)
    {
        var data = new MsgRequestNewStallOffSales() { grid = grid };
        NetManager.SendMsg(data);
    }

    public void ResStallOnSales(List<NewStallOnSaleItemData> sales)
    {
        var data = new MsgRequestNewStallOnSales() { salelist = sales };
        NetManager.SendMsg(data);
    }

    #endregion


    /// <summary>
    /// Rebuilds marketTypeMap and stallSubTypeNameDict from scratch. Then it requests the self
    /// list, whose response sets the red point.
    /// </summary>
    private void Setup(object obj)
    {
        marketTypeMap.Clear();
        stallSubTypeNameDict.Clear();
        List<ConfigBase> list = ConfigManager.GetConfigs<ConfigStallnewconfig>();
        for (int i = 0; i < list.Count; i++)
        {
            if (!stallIDList.Contains(list[i].ID))
            {
                stallIDList.Add(list[i].ID);
            }
            ConfigStallnewconfig config = list[i] as ConfigStallnewconfig;
            // Each SubType collects its distinct SubType1 values in first-seen order.
            if (!marketTypeMap.ContainsKey(config.SubType))
            {
                marketTypeMap.Add(config.SubType, new List<int>());
            }
            if (!marketTypeMap[config.SubType].Contains(config.SubType1))
            {
                marketTypeMap[config.SubType].Add(config.SubType1);
            }

            if (!stallSubTypeNameDict.ContainsKey(config.SubType1))
            {
                stallSubTypeNameDict.Add(config.SubType1, config.Name);
            }
            if (!subType2ConfigMap.ContainsKey(config.SubType2))
            {
                subType2ConfigMap.Add(config.SubType2, config);
            }
        }
        MsgRequestNewStallSelfList();
    }

    /// <summary>
    /// Recomputes the flag from scratch: true if any own listing has state 1 or 3. It then adds or
    /// removes the WndTransaction red point to match. An empty list clears it.
    /// </summary>
    private void SetUpRedPointInfo(ProtoBuf.Net.Msg m)
    {
        isShowRedPoint = false;
        MsgResponseNewStallSelfList msg = m as MsgResponseNewStallSelfList;
        List<StallSelfItemSyncObj> selfStallItemList = msg.stalllist;
        for (int i = 0; i < selfStallItemList.Count; i++)
        {
            StallSelfItemSyncObj item = selfStallItemList[i];
            if (item.state == 1 || item.state == 3)
            {
                isShowRedPoint = true;
            }
        }

        if (isShowRedPoint)
        {
            EventManager.Send(EventEnum.OnUpdateMainUIRedPoint, "WndTransaction");
        }
        else
        {
            EventManager.Send(EventEnum.OnRemoveMainUIRedPoint, "WndTransaction");
        }
    }
    private void MsgResponseNewStallOnSales(ProtoBuf.Net.Msg m, BaseConnector connector)
    {
        MsgResponseNewStallOnSales msg = m as MsgResponseNewStallOnSales;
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

    /// <summary>
    /// On success it also forwards the whole response to OnStallNewBuyItemSuccess listeners. On
    /// failure it only shows a tip and leaves no local data to hide.
    /// </summary>
    private void MsgResponseNewBuyStallItem(ProtoBuf.Net.Msg m, BaseConnector connector)
    {
        MsgResponseNewBuyStallItem msg = m as MsgResponseNewBuyStallItem;
        if (msg.result == 1)
        {//成功
            QuickTips.ShowMsg(LanguageManager.GetWord(1001186));
            EventManager.Send(EventEnum.OnStallNewBuyItemSuccess, msg);
        }
        else
        {
            switch (msg.reason)
            {
                case 0:
                    QuickTips.ShowMsg(16016);
                    break;
                case 1:
                    QuickTips.ShowMsg(16017);
                    break;
                case 2:
                    QuickTips.ShowMsg(16018);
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
                    break;
                case 7:
                    QuickTips.ShowMsg(LanguageManager.GetWord(1002194));
                    break;
                default:
                    QuickTips.ShowMsg(16010);
                    break;
            }
        }
    }
    /// <summary>
    /// These handlers keep no state. They pass the raw message on, and listeners cast it to the
    /// response type themselves.
    /// </summary>
    private void MsgResponseStallItemPet(ProtoBuf.Net.Msg m, BaseConnector connector)
    {
        EventManager.Send(EventEnum.OnStallNewResponseStallItemPet, m);
    }
    private void MsgResponseStallItemEquip(ProtoBuf.Net.Msg m, BaseConnector connector)
    {
        EventManager.Send(EventEnum.OnStallNewResponseStallItemEquip, m);
    }
    private void MsgResponseNewStallTypeList(ProtoBuf.Net.Msg m, BaseConnector connector)
    {
        EventManager.Send(EventEnum.OnStallNewTypeInfoChange, m);
    }

    private void MsgResponseNewStallList(ProtoBuf.Net.Msg m, BaseConnector connector)
    {
        EventManager.Send(EventEnum.OnStallNewItemInfoChange, m);
    }

    /// <summary>
    /// The red point is updated before views receive the list.
    /// </summary>
    private void MsgResponseNewStallSelfList(ProtoBuf.Net.Msg m, BaseConnector connector)
    {
        SetUpRedPointInfo(m);
        EventManager.Send(EventEnum.OnResponseNewStallSelfList, m);
    }

    /// <summary>
    /// Sets the red point without a fresh list, and it stays on until a later self-list response
    /// recomputes it.
    /// </summary>
    private void MsgResponseNewStallBeBuy(ProtoBuf.Net.Msg m, BaseConnector connector)
    {
        isShowRedPoint = true;
        EventManager.Send(EventEnum.OnUpdateMainUIRedPoint, "WndTransaction");
    }
}

/// <summary>
/// Filter values read by the filtered MsgRequestNewStallList overload. The defaults of -1, -1 and
/// false are sent as they stand when a view does not change them.
/// </summary>
public class StallNewItemData
{
    public int rank;
    public int quality;
    public bool hasCode;

    public StallNewItemData()
    {
        rank = -1;
        quality = -1;
        hasCode = false;
    }
}
