/*
 * Sends table-driven item exchange requests and handles their results. Init registers the response
 * listener. ReqExchangeItem loads the exchange config and checks the bag for the first required
 * material. It then sends MsgRequestExchangeItem directly or from a confirm dialog. If the
 * material is short, it instead shows a tip and points the trading window at that material.
 * RecExchangeItemResult shows a success tip and raises ExchangeItemSuccess only when the server
 * reports a positive result.
 */
using game_common.net_msg;
using ProtoBuf.Net;
using System.Collections.Generic;
/// <summary>
/// 配表 兑换功能的协议
/// </summary>
public class ExchangeMsg : ModelBase
{
    public override void Init()
    {
        base.Init();
        // Init must run before any request is sent, or the response will have no listener.
        MsgRouter.instance.AddMsgListener<MsgResponseExchangeItem>(RecExchangeItemResult);
    }

    /// <summary>
    /// 配表兑换物品时发送协议
    /// </summary>
    /// <param name="changeConfigId">配表id</param>
    /// <param name="needConfirm">是否需要confirm窗口来弹出确认信息</param>
    /// <param name="exchangeCount">兑换数量</param>
    /// <param name="confirmFormatLangID">0表示用配表的Descript字段，非0表示用LanguageManager.GetWord(confirmFormatLangID, exchangeCount, 材料id名字, 数量)</param>
    public void ReqExchangeItem(int changeConfigId, bool needConfirm = true, int exchangeCount = 1, int confirmFormatLangID = 0)
    {
        ConfigExchangeitemconfig singleConfig = ConfigManager.GetConfig<ConfigExchangeitemconfig>(changeConfigId);
        string needStr = singleConfig.NeedItemList;
        // Only the first entry of the parsed need list is used: [0][0] is the material item id and
        // [0][1] the amount per exchange. An empty list would fail on needList[0].
        List<List<int>> needList = StringUtil.FormatStr2Int2D(needStr);
        ConfigItemBase configItemBase = ConfigManager.GetConfig<ConfigItemBase>(needList[0][0]);
        string needName = configItemBase.ItemName;
        ItemRoom bagRoom = ModelManager.Get<BagModel>().GetRoom(ModelConst.Room_Type_Bag);
        // Only the bag room is counted, so the same material held in other rooms does not count
        // toward the cost.
        int hasCount = bagRoom.NumOf(needList[0][0]);
        // The total cost scales with exchangeCount; for example, an amount of 5 with exchangeCount
        // 3 needs 15 in the bag.
        int singleUseDiamondNum = needList[0][1] * exchangeCount;
        if (hasCount < singleUseDiamondNum)
        {
            // When the bag is short, no request is sent on any path: a tip names the material and
            // the trading window is set to that item's market id.
            QuickTips.ShowMsg(needName + LanguageManager.GetWord(1000604));
            ViewManager.Get<WndTransaction>().SetSelectMarketId(configItemBase.ID);
            if (configItemBase.ID == 9622)
            {
                return;
            }
        }
        else
        {
            if (needConfirm)
            {
                string confirmMsg = string.Empty;
                if (confirmFormatLangID <= 0)
                {
                    // The default text is filled with the total cost, the material name and the
                    // config's Descript text.
                    confirmMsg = string.Format(LanguageManager.GetWord(1000747), singleUseDiamondNum, needName, singleConfig.Descript);
                }
                else
                {
                    // With a custom format, Descript is parsed as an integer gain per exchange and
                    // multiplied by the count; Descript "10" with exchangeCount 3 passes 30.
                    int singleAddNum = exchangeCount * StringUtil.Str2Int(singleConfig.Descript);
                    confirmMsg = LanguageManager.GetWord(confirmFormatLangID, exchangeCount, needName, singleAddNum);
                }
                // The request is sent only from the confirm callback, so closing the dialog
                // without confirming sends nothing.
                ViewManager.Get<WndCommonConfirm>().SetInfo(LanguageManager.GetWord(1000042), confirmMsg, delegate
                {
                    NetManager.SendMsg(new MsgRequestExchangeItem
                    {
                        exchangeid = changeConfigId,
                        count = exchangeCount
                    });
                });
            }
            else
            {
                NetManager.SendMsg(new MsgRequestExchangeItem
                {
                    exchangeid = changeConfigId,
                    count = exchangeCount
                });
            }
        }
    }

    private void RecExchangeItemResult(Msg msg, BaseConnector connector)
    {
        MsgResponseExchangeItem msgResponseExchangeItem = msg as MsgResponseExchangeItem;
        // Results of zero or below are dropped without any tip; callers waiting on
        // ExchangeItemSuccess get no event for them.
        if (msgResponseExchangeItem.result <= 0)
        {
            return;
        }
        QuickTips.ShowMsg(LanguageManager.GetWord(1000748));
        // The itemid from the response is passed as the event payload so listeners can tell which
        // exchange finished.
        EventManager.Send(EventEnum.ExchangeItemSuccess, msgResponseExchangeItem.itemid);
    }
}
