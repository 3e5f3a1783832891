/*
 * Sends equipment requests to the server and reacts to the answers: dressing, undressing,
 * refining, stone and tattoo inlay and upgrade, strengthening, enchanting, composing, advancing,
 * smelting, disassembly, sex change and viewing other players' gear. Each request method runs its
 * client-side checks first (scene, suit state, bag materials, currency), builds a message and
 * hands it to NetManager. Each response handler is bound by message type in RegistListener, which
 * Init calls; the handler casts the message, shows a tip and broadcasts an EventManager event for
 * views to pick up. Material prices live in the static EquipMaterialInfo cache: buy-info responses
 * fill it, and quick-buy refresh messages clear it and ask again.
 */
using System.Collections.Generic;
using game_common.net_msg;
using ProtoBuf.Net;
using UnityEngine;
using UnityEngine.UI;

public class EquipControl : ControlBase
{

    /// <summary>
    /// Set in Init and read only by OnResponseOtherEquipDynamicData, so that handler depends on
    /// Init having run.
    /// </summary>
    private EquipModel _equipModel;

    public override void Init()
    {
        base.Init();
        RegistListener();
        _equipModel = ModelManager.Get<EquipModel>();
    }

    public override void Update()
    {

    }

    public override void ClearOnChangeRole()
    {

    }
    /// <summary>
    /// Runs on the selfPlayerCreated event; it ignores the event argument and only asks
    /// IronSmithSoulTowerModel for its data.
    /// </summary>
    private void OnSelfDataInit(object obj)
    {
        ModelManager.Get<IronSmithSoulTowerModel>().RequestSoulTowerInfo();
    }

    public void RegistListener()
    {
        // The handler bound for MsgResponseUnDress is named OnMsgRequestUnDress, and the
        // MsgPlayerViewResponse handler shares the message type's name.
        MsgRouter.instance.AddMsgListener<MsgResponseDress>(OnMsgResponseDress);
        MsgRouter.instance.AddMsgListener<MsgResponseUnDress>(OnMsgRequestUnDress);
        MsgRouter.instance.AddMsgListener<MsgResponseRefresh>(OnMsgResponseRefresh);
        MsgRouter.instance.AddMsgListener<MsgResponseInlayStone>(OnMsgResponseInlayStone);
        MsgRouter.instance.AddMsgListener<MsgResponseUpgradeStone>(OnMsgResponseUpgradeStone);
        MsgRouter.instance.AddMsgListener<MsgResponseTakeDownStone>(OnMsgResponseTakeDownStone);
        MsgRouter.instance.AddMsgListener<MsgResponseEquipBuyInfo>(OnMsgResponseEquipBuyInfo);
        MsgRouter.instance.AddMsgListener<MsgResponseRefreshQuickBuy>(OnMsgResponseRefreshQuickBuy);
        MsgRouter.instance.AddMsgListener<MsgResponseQuickBuyPrice>(OnMsgResponseQuickBuyPrice);
        MsgRouter.instance.AddMsgListener<MsgResponseAddSuit>(OnMsgResponseAddSuit);
        MsgRouter.instance.AddMsgListener<MsgPlayerViewResponse>(MsgPlayerViewResponse);
        MsgRouter.instance.AddMsgListener<MsgResponseEquipCompose>(OnResponseEquipCompose);
        MsgRouter.instance.AddMsgListener<MsgResponseEquipJewelryAdvance>(OnResponseEquipJewelryAdvance);
        MsgRouter.instance.AddMsgListener<MsgResponseStrengthEquipHole>(OnMsgResponseStrengthEquip);
        MsgRouter.instance.AddMsgListener<MsgResponsePlayerEquipViewData>(OnResponseOtherEquipDynamicData);
        MsgRouter.instance.AddMsgListener<MsgResponseEquipStoneRefine>(OnResponseEquipStoneRefine);
        MsgRouter.instance.AddMsgListener<MsgResponseDismantilingGodEquip>(OnResponseDismantilingGodEquip);
        MsgRouter.instance.AddMsgListener<MsgResponseDisassEquip>(OnResponseDisassEquip);
        MsgRouter.instance.AddMsgListener<MsgResponseInlayJadeStone>(OnResponseInlayJadeStone);
        MsgRouter.instance.AddMsgListener<MsgResponseUpgradeJadeStone>(OnResponseUpgradeJadeStone);
        MsgRouter.instance.AddMsgListener<MsgResponseEquipChangeSex>(OnResponseEquipChangeSex);

        EventManager.Regist(EventEnum.selfPlayerCreated, OnSelfDataInit);//在初始化玩家的时候，就去请求spirittower数据
    }

    public void ReqDress(ItemEquipInfo equip)
    {
        // With no current scene or inside the guide scene, the request goes out at once and skips
        // the suit check below.
        if (SceneControl.CurScene == null || SceneControl.IsInGuideScene)
        {
            SendDress(equip);
            return;
        }
        BagModel bm = ModelManager.Get<BagModel>();
        ConfigItemequip et = equip.template as ConfigItemequip;
        // A template that is not ConfigItemequip has no PartType, so the tip appends the
        // template's runtime type name and nothing is sent.
        if (et == null)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000721) + equip.template.GetType());
            return;
        }

        // PartType counts from 1 while the equip bag index counts from 0, so part 1 looks in slot
        // 0.
        var equipbag= bm.Equip.GetItem(et.PartType - 1);
        ItemEquipInfo old = equipbag as ItemEquipInfo;
        if (old != null && old.IsSuit)
        {
            var oldSuit = ConfigManager.GetConfig<ConfigEquipsuit>((int)old.equipInfo.suit_id);
            // Replacing a worn suit piece needs confirmation when the new piece misses any of the
            // suit's star or quality minimum, is not of the same suit, or differs in rank. For
            // example, a suit requiring 3 stars and a 2-star replacement opens the alert, and
            // SendDress runs only from the callback given to it.
            if (equip.starNum < oldSuit.StarRequest || equip.quality < oldSuit.QualityRequest || !EquipUtil.IsSameEquipSuit(equip.template as ConfigItemequip, old.template as ConfigItemequip) || equip.rankNum != old.rankNum)
            {
                string content = LanguageManager.GetWord(1000722);
                ViewManager.Get<WndAlert>().Show(content, LanguageManager.GetWord(1000040), LanguageManager.GetWord(1000041), null,
                (_) =>
                {
                    SendDress(equip);
                });
                return;
            }
        }

        SendDress(equip);
    }


    private void SendDress(ItemEquipInfo equip)
    {
        // Only items with a positive expiryDate are time-limited; 0 or less skips the expiry
        // check.
        if (equip.expiryDate > 0)
        {
            float time = Util.GetLeftTime(equip.expiryDate);
            if (time <= 0)
            {
                //当前装备已经超时，不允许继续穿戴
                QuickTips.ShowMsg(LanguageManager.GetWord(1000723));
                return;
            }
        }
        MsgRequestDress msg = new MsgRequestDress();
        // Only the source position (room type and slot) is sent; the target slot is left to the
        // server.
        msg.src_item_pos = new ItemPos();
        msg.src_item_pos.bag_type = equip.roomType;
        msg.src_item_pos.bag_index = equip.slot;
        NetManager.SendMsg(msg);
    }

    void OnMsgResponseDress(Msg m, BaseConnector connector)
    {
        if (SceneControl.IsInGuideScene) return;
        // The tip is suppressed in the guide scene and for a new role that has never entered a
        // scene. A positive result picks one suffix word, and zero or below picks the other.
        if (LoginModel.isnewRole && !BagModel.hasEverEnterScene) return;//新手引导阶段，需要屏蔽这条提示信息
        MsgResponseDress msg = m as MsgResponseDress;
        UIManager.Instance.ShowWnd<QuickTips>().ShowMessage(LanguageManager.GetWord(1000724) + (msg.result > 0 ? LanguageManager.GetWord(1000170) : LanguageManager.GetWord(1000122)));
    }

    //--------------------------------------卸载--------------------------------
    //请求卸载装备
    public void ReqUndress(int index)
    {

        // The checks run in a fixed order (suit, strengthened, inlaid, refined), and the first
        // match shows its tip and stops. index is an equip-bag slot, which is why the request uses
        // Room_Type_EquipBag.
        BagModel bm = ModelManager.Get<BagModel>();
        ItemEquipInfo old = bm.Equip.GetItem(index) as ItemEquipInfo;
        if (old != null && old.IsSuit)//套装不允许卸装
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000725));
            return;
        }

        if (EquipUtil.IsEquipPartHasStrong(index))//已经强化了不允许卸载
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000726));
            return;
        }

        if (EquipUtil.IsEquipPartHasInlay(index))//已经镶嵌了不允许卸载
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000727));
            return;
        }

        if (EquipUtil.IsEquipPartHasRefined(index))//已经洗炼了不允许卸载
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000728));
            return;
        }

        MsgRequestUnDress msg = new MsgRequestUnDress();
        msg.src_item_pos = new ItemPos();
        msg.src_item_pos.bag_type = ModelConst.Room_Type_EquipBag;
        msg.src_item_pos.bag_index = index;
        NetManager.SendMsg(msg);
    }

    /// <summary>
    /// The handler is registered for MsgResponseUnDress and casts the message to that type.
    /// The cast yields null for any other message type.
    /// </summary>
    void OnMsgRequestUnDress(Msg m, BaseConnector connector)
    {
        // Unlike the dress response, this tip is suppressed only in the guide scene, with no
        // new-role check.
        if (SceneControl.IsInGuideScene) return;
        MsgResponseUnDress msg = m as MsgResponseUnDress;
        UIManager.Instance.ShowWnd<QuickTips>().ShowMessage(LanguageManager.GetWord(1000729) + (msg.result > 0 ? LanguageManager.GetWord(1000170) : LanguageManager.GetWord(1000122)));
    }

    //--------------------------------------------------购买信息--------------------------------------------
    //请求装备所需材料购买信息
    public void ReqBuyInfo(List<int> itemids)
    {
        // The request carries EquipMaterialInfo.StartTime, which Start and Refresh set. The answer
        // is stored by OnMsgResponseEquipBuyInfo.
        NetManager.SendMsg(new MsgRequestEquipBuyInfo()
        {
            request_time = EquipMaterialInfo.StartTime,
            buy_item_id = itemids,
        });
    }

    private void OnMsgResponseQuickBuyPrice(Msg m, BaseConnector connector)
    {
        MsgResponseQuickBuyPrice msg = m as MsgResponseQuickBuyPrice;
        string des = LanguageManager.GetWord(1000730);
        // Each reduce entry whose item id has a ConfigItemBase shows its own tip formatted with
        // name and price, so n entries can show up to n tips. Unknown ids are skipped.
        for (int i = 0; i < msg.reduce_list.Count; i++)
        {
            QuickBuyPriceReduceData data = msg.reduce_list[i];
            ConfigItemBase itembase = ConfigManager.GetConfig<ConfigItemBase>(data.item_id);
            if (itembase != null)
            {
                QuickTips.ShowMsg(string.Format(des, itembase.ItemName, data.price));
            }
        }
    }

    private void OnMsgResponseEquipBuyInfo(Msg m, BaseConnector connector)
    {
        MsgResponseEquipBuyInfo msg = m as MsgResponseEquipBuyInfo;

        // Entries are stored by item id, so a later entry with the same id overwrites an earlier
        // one. A null list stores nothing, but the price-update event is still sent.
        if (msg.buy_item_list != null)
        {
            for (int i = 0; i < msg.buy_item_list.Count; i++)
            {
                EquipMaterialInfo.Update(msg.buy_item_list[i]);
            }
        }
        EventManager.Send(EventEnum.EquipMaterialPriceUpdate);
    }

    //--------------------------装备洗练-------------------------------------
    //请求装备洗练
    public void ReqRefine(ItemEquipInfo equipInfo, int lockType = 0)
    {

        // The lock list is fetched once for the check and again for the message. With 4 locked
        // lines the request is sent; with 5 or more it is blocked.
        if (EquipUtil.GetCurRefineLockIndexList().Count >= 5)
        {
            //"洗练锁定数量不能大于5"
            QuickTips.ShowMsg(LanguageManager.GetWord(1000731));
            return;
        }

        NetManager.SendMsg(new MsgRequestRefresh()
        {
            equip_grid = (uint)equipInfo.slot,
            lock_index_list = EquipUtil.GetCurRefineLockIndexList(),
            lock_reduce_type = lockType,
        });
    }

    //洗练返回
    void OnMsgResponseRefresh(Msg m, BaseConnector connector)
    {
        MsgResponseRefresh msg = m as MsgResponseRefresh;
        // The event forwards equip_grid without checking any result field.
        EventManager.Send(EventEnum.OnEquipRefreshed, msg.equip_grid);
    }

    public void ReqClearRefreshResults()
    {
    }

    //----------------------------------------------------------  装备宝石 ---------------

    #region 装备宝石

    //请求镶嵌宝石
    public void ReqInlayStone(int equipPart, int holdIndex, int itemId)
    {
        int needNum = 1;//需要镶嵌宝石的个数
        List<ItemPos> itemPosList = new List<ItemPos>();//材料位置
        List<QuickBuyItem> quickBuyItemList = new List<QuickBuyItem>();
        // The return value is used as the number still to buy. Any bag positions found go into
        // itemPosList, which the request sends along with the buy list.
        int _needBuyNum = BagModel.GetCostItemPos(itemId, needNum, itemPosList, ModelConst.Room_Type_Bag, 0);

        if (_needBuyNum > 0)
        {
            //需要购买这么多宝石
            int shopId = ModelManager.Get<StoreModel>().GetShopId(itemId);

            // A shop id of 0, or a shop id with no ConfigShopconfig, means the stone can't be
            // quick-bought, so a shortage tip is shown and nothing is sent.
            if (shopId != 0)
            {
                ConfigShopconfig shopInfo = ConfigManager.GetConfig<ConfigShopconfig>(shopId);
                if (shopInfo == null)
                {
                    ConfigItemBase cstone = ConfigManager.GetConfig<ConfigItemBase>(itemId);
                    UIManager.Instance.ShowWnd<QuickTips>().ShowMessage(cstone.ItemName + LanguageManager.GetWord(1000004));
                    return;
                }
                // The cost is the shortfall times the unit price; for example, 1 stone at price 20
                // checks 20. The last CheckBuy flag is false here and true in ReqUpgradeStone.
                if (!BuyUtil.CheckBuy(shopInfo.MoneyType, _needBuyNum * shopInfo.Price, true, true, false))
                {
                    // When the money check fails, the missing amount is computed, and the exchange
                    // window opens only if that amount is positive and the currency allows
                    // exchange. No request is sent either way.
                    int _ownBuyNum = MoneyUtil.CheckLackMoneyNum(shopInfo.MoneyType, _needBuyNum * shopInfo.Price);
                    if (_ownBuyNum > 0 && MoneyUtil.IsCanExchange(shopInfo.MoneyType))
                    {
                        UIManager.Instance.ShowWnd<WndChangeMoney>(shopInfo.MoneyType, _ownBuyNum);
                    }
                    return;
                }

                QuickBuyItem quickItem = new QuickBuyItem();
                quickItem.item_id = itemId;
                quickItem.item_num = _needBuyNum;
                quickBuyItemList.Add(quickItem);
            }
            else
            {
                ConfigItemBase cstone = ConfigManager.GetConfig<ConfigItemBase>(itemId);
                UIManager.Instance.ShowWnd<QuickTips>().ShowMessage(cstone.ItemName + LanguageManager.GetWord(1000004));
                return;
            }
        }

        // Bag positions and quick-buy entries travel in one message, so buying the shortfall and
        // inlaying happen in a single request.
        NetManager.SendMsg(new MsgRequestInlayStone()
        {
            hole_index = holdIndex,
            equip_grid = equipPart,
            cost_item_pos = itemPosList,
            buy_item_list = quickBuyItemList
        });
    }

    //请求镶嵌宝石返回
    void OnMsgResponseInlayStone(Msg m, BaseConnector connector)
    {
        MsgResponseInlayStone msg = m as MsgResponseInlayStone;
        // Only result 1 counts as success; every other value shows the shared failure tip and
        // sends no event.
        if (msg.result != 1)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000732));
            return;
        }

        QuickTips.ShowMsg(LanguageManager.GetWord(1000733));
        EventManager.Send(EventEnum.StoneInlayOrUpgrade);
    }

    //请求升级宝石
    public void ReqUpgradeStone(int equipPart, int holdIndex)
    {
        // Upgrading needs a stone already in the hole, because its item id drives the material
        // lookup.
        if (!StoneUtil.HasInlayTheHold(equipPart, holdIndex))
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000734));
            return;
        }

        StoneInfo curStoneInfo = StoneUtil.GetStonInfoByHold(equipPart, holdIndex);

        List<ItemPos> itemPosList = new List<ItemPos>();//材料位置
        List<QuickBuyItem> quickBuyItemList = new List<QuickBuyItem>();
        int upGradeMatNum = StoneUtil.GetStoneUpgradeMatNum(StoneUtil.Stone);
        // One fewer than the configured material count is gathered; for example, a configured
        // count of 3 gathers 2.
        int needMatNum = upGradeMatNum - 1;
        int matItemId = 0;
        // matItemId comes out of this lookup, and the shop lookup, tips and quick-buy entry use it
        // rather than the inlaid stone's id. StoneUtil.Stone selects the gem kind, while the
        // tattoo path passes StoneUtil.Tattoo.
        int _needBuyNum = EquipUtil.GetStoneItemPos(curStoneInfo.item_id, needMatNum, itemPosList, out matItemId, StoneUtil.Stone);

        if (_needBuyNum > 0)
        {

            //需要购买这么多宝石
            int shopId = ModelManager.Get<StoreModel>().GetShopId(matItemId);

            if (shopId != 0)
            {
                ConfigShopconfig shopInfo = ConfigManager.GetConfig<ConfigShopconfig>(shopId);

                if (shopInfo == null)
                {
                    ConfigItemBase cstone = ConfigManager.GetConfig<ConfigItemBase>(matItemId);
                    UIManager.Instance.ShowWnd<QuickTips>().ShowMessage(cstone.ItemName + LanguageManager.GetWord(1000004));
                    return;
                }
                if (!BuyUtil.CheckBuy(shopInfo.MoneyType, _needBuyNum * shopInfo.Price, true, true, true))
                {
                    int _ownBuyNum = MoneyUtil.CheckLackMoneyNum(shopInfo.MoneyType, _needBuyNum * shopInfo.Price);
                    if (_ownBuyNum > 0 && MoneyUtil.IsCanExchange(shopInfo.MoneyType))
                    {
                        UIManager.Instance.ShowWnd<WndChangeMoney>(shopInfo.MoneyType, _ownBuyNum);
                    }
                    return;
                }

                QuickBuyItem quickItem = new QuickBuyItem();
                quickItem.item_id = matItemId;
                quickItem.item_num = _needBuyNum;
                quickBuyItemList.Add(quickItem);
            }
            else
            {
                ConfigItemBase cstone = ConfigManager.GetConfig<ConfigItemBase>(matItemId);
                UIManager.Instance.ShowWnd<QuickTips>().ShowMessage(cstone.ItemName + LanguageManager.GetWord(1000004));
                return;
            }
        }

        NetManager.SendMsg(new MsgRequestUpgradeStone()
        {
            hole_index = holdIndex,
            equip_grid = equipPart,
            cost_item_list = itemPosList,
            buy_item_list = quickBuyItemList

        });
    }

    //请求升级宝石返回
    void OnMsgResponseUpgradeStone(Msg m, BaseConnector connector)
    {
        MsgResponseUpgradeStone msg = m as MsgResponseUpgradeStone;
        // Same rule as the inlay response: anything but 1 shows the failure tip used there.
        if (1 != msg.result)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000732));
            return;
        }

        QuickTips.ShowMsg(LanguageManager.GetWord(1000735));
        EventManager.Send(EventEnum.StoneInlayOrUpgrade);
    }

    //请求摘除宝石
    public void ReqRemoveStone(int equipPart, int stoneType)
    {
        // 获取该装备该属性的宝石在第几个孔中
        int holdIndex = StoneUtil.GetHoleIndexByStoneType(equipPart, stoneType);
        // A negative index means no stone of that type sits on this part, so nothing is sent.
        if (holdIndex < 0)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000736));
            return;
        }
        NetManager.SendMsg(new MsgRequestTakeDownStone()
        {
            equip_grid = equipPart,
            hole_index = holdIndex
        });
    }

    //请求摘除宝石返回
    void OnMsgResponseTakeDownStone(Msg m, BaseConnector connector)
    {
        MsgResponseTakeDownStone msg = m as MsgResponseTakeDownStone;
        // On failure the raw result code is appended to the tip.
        if (1 == msg.result)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000737));

        }
        else
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000738) + msg.result);
        }
    }

    void OnMsgResponseRefreshQuickBuy(Msg m, BaseConnector connector)
    {
        // Clears the price cache and asks again for the items it held, through
        // EquipMaterialInfo.Refresh.
        EquipMaterialInfo.Refresh();
    }
    #endregion

    /// <summary>
    /// 强化装备
    /// </summary>
    /// <param name="slot"></param>
    public void ReqStrengthEquipHole(uint slot)
    {
        // Only the slot is sent; no client-side check is made here.
        NetManager.SendMsg(new MsgRequestStrengthEquipHole()
        {
            equip_grid = slot
        });
    }

    public void ReqOneKeyStrengthEquipHole()
    {
        // The one-key variant sends an empty request and leaves the choice of slots to the server.
        var msg = new MsgRequestOneKeyStrengthEquipHole();
        NetManager.SendMsg(msg);
    }

    void OnMsgResponseStrengthEquip(Msg m, BaseConnector connector)
    {
        MsgResponseStrengthEquipHole msg = m as MsgResponseStrengthEquipHole;
        // Forwards equip_grid without checking a result field.
        EventManager.Send(EventEnum.OnEquipStrengthSuccess, msg.equip_grid);
    }
    //请求装备附魔
    public void ReqAddSuit(ItemEquipInfo equipInfo, int suitId)
    {
        // The item's own room type and slot identify it, so this works for the equip bag and the
        // normal bag alike.
        MsgRequestAddSuit msg = new MsgRequestAddSuit();
        msg.src_item_pos = new ItemPos();
        msg.src_item_pos.bag_type = equipInfo.roomType;
        msg.src_item_pos.bag_index = equipInfo.slot;
        msg.suit_id = suitId;
        NetManager.SendMsg(msg);
    }

    //请求装备附魔返回
    void OnMsgResponseAddSuit(Msg m, BaseConnector connector)
    {
        MsgResponseAddSuit msg = m as MsgResponseAddSuit;
        // The whole response message is the event payload.
        EventManager.Send(EventEnum.EquipSuitUpdate, msg);
    }


    public void MsgPlayerViewRequest(uint playerId)
    {
        // The answer reaches MsgPlayerViewResponse, which forwards the raw Msg unchanged as the
        // event argument.
        MsgPlayerViewRequest msgRequest = new MsgPlayerViewRequest();
        msgRequest.player_id = playerId;
        NetManager.SendMsg(msgRequest);
    }

    public void MsgPlayerViewResponse(Msg m, BaseConnector connector)
    {
        EventManager.Send(EventEnum.OnMsgPlayerViewResponse, m);
    }
    /// <summary>
    /// 装备合成 请求
    /// </summary>
    /// <param name="composeId"></param>
    /// <param name="slotList"></param>
    public void RequestEquipCompose(int composeId, List<int> slotList)
    {
        MsgRequestEquipCompose msg = new MsgRequestEquipCompose();
        msg.compose_id = composeId;
        // Every slot becomes a normal-bag position with count 1. Duplicate slots give duplicate
        // entries, and an empty list sends an empty cost list.
        List<ItemPos> list = new List<ItemPos>();
        for (int i = 0; i < slotList.Count; i++)
        {
            ItemPos item = new ItemPos();
            item.bag_type = ModelConst.Room_Type_Bag;
            item.bag_index = slotList[i];
            item.item_num = 1;
            list.Add(item);
        }
        msg.cost_equip_list = list;
        NetManager.SendMsg(msg);
    }
    /// <summary>
    /// 装备合成 返回
    /// </summary>
    /// <param name="m"></param>
    /// <param name="connector"></param>
    void OnResponseEquipCompose(Msg m, BaseConnector connector)
    {
        // Results 1 and 2 are wrapped in an EquipComposeInfo for the event, 0 shows the failure
        // tip, and any other value is ignored.
        MsgResponseEquipCompose msg = m as MsgResponseEquipCompose;
        //1:成功,2:部分成功
        if (msg.result == 1 || msg.result == 2)
        {
            EquipComposeInfo info = new EquipComposeInfo();
            info.compose_id = msg.compose_id;
            info.result = msg.result;
            EventManager.Send(EventEnum.EquipComposeUpdate, info);
        }
        else if (msg.result == 0)
        {
            //"合成失败";
            QuickTips.ShowMsg(LanguageManager.GetWord(1000739));
        }
    }

    /// <summary>
    /// 装备进阶 请求
    /// </summary>
    /// <param name="composeId"></param>
    /// <param name="slotList"></param>
    public void RequestEquipJewelryAdvance(int composeId, int curSlot, List<int> slotList, List<int> extraEquipSlot)
    {
        MsgRequestEquipJewelryAdvance msg = new MsgRequestEquipJewelryAdvance();
        msg.compose_id = composeId;
        // The item being advanced and the cost equipment come from the equip bag, while the extra
        // cost items come from the normal bag, each with count 1.
        ItemPos card = new ItemPos();
        card.bag_type = ModelConst.Room_Type_EquipBag;
        card.bag_index = curSlot;
        card.item_num = 1;
        msg.src_equip = card;

        List<ItemPos> list = new List<ItemPos>();
        for (int i = 0; i < slotList.Count; i++)
        {
            ItemPos item = new ItemPos();
            item.bag_type = ModelConst.Room_Type_EquipBag;
            item.bag_index = slotList[i];
            item.item_num = 1;
            list.Add(item);
        }
        msg.cost_equip_list = list;
        List<ItemPos> extraList = new List<ItemPos>();
        for (int i = 0; i < extraEquipSlot.Count; i++)
        {
            ItemPos item = new ItemPos();
            item.bag_type = ModelConst.Room_Type_Bag;
            item.bag_index = extraEquipSlot[i];
            item.item_num = 1;
            extraList.Add(item);
        }
        msg.ex_cost_equip_list = extraList;
        NetManager.SendMsg(msg);
    }
    /// <summary>
    /// 装备进阶 返回
    /// </summary>
    /// <param name="m"></param>
    /// <param name="connector"></param>
    void OnResponseEquipJewelryAdvance(Msg m, BaseConnector connector)
    {
        // Handled like compose, except the whole message is forwarded, and values other than 0, 1
        // and 2 are ignored.
        MsgResponseEquipJewelryAdvance msg = m as MsgResponseEquipJewelryAdvance;
        //1:成功,2:部分成功
        if (msg.result == 1 || msg.result == 2)
        {
            EventManager.Send(EventEnum.EquipAdvanceUpdate, msg);
        }
        else if (msg.result == 0)
        {
            //"进阶失败";
            QuickTips.ShowMsg(LanguageManager.GetWord(1000740));
        }
    }

    public void RequestOtherEquipDynamicData(string key)
    {
        // The key is passed through unchanged, and the response carries it back to match the data.
        NetManager.SendMsg(new MsgRequestPlayerEquipViewData()
        {
            key = key
        });
    }

    void OnResponseOtherEquipDynamicData(Msg m, BaseConnector connector)
    {
        MsgResponsePlayerEquipViewData msg = m as MsgResponsePlayerEquipViewData;
        // Data is stored only on result 1, but the event fires for every result with the key, so
        // listeners learn that the key was answered either way.
        if (msg.result == 1)
        {
            _equipModel.UpdateOtherEquipDynamicData(msg.key, msg.equip_data);
        }
        EventManager.Send(EventEnum.EquipOtherPlayerDynamicDataUpdate, msg.key);
    }

    /// <summary>
    /// 熔炼
    /// </summary>
    /// <param name="itemId"></param>
    /// <param name="num"></param>
    /// <param name="equipPart"></param>
    public void RequestEquipStoneRefine(int itemId, int num, int equipPart)
    {
        // The int arguments are cast to uint, so a negative value wraps; -1 becomes 4294967295.
        NetManager.SendMsg(new MsgRequestEquipStoneRefine()
        {
            item_id = (uint)itemId,
            num = (uint)num,
            equip_grid = (uint)equipPart,

        });
    }
    void OnResponseEquipStoneRefine(Msg m, BaseConnector connector)
    {
        MsgResponseEquipStoneRefine msg = m as MsgResponseEquipStoneRefine;
        // Only success shows a tip; failures are silent.
        if (msg.result == 1)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000741));
        }
    }
    /// <summary>
    /// 熔炼--解除
    /// </summary>
    /// <param name="slot"></param>
    public void RequestDismantilingGodEquip(uint slot)
    {
        NetManager.SendMsg(new MsgRequestDismantilingGodEquip()
        {
            equip_grid = slot
        });
    }

    void OnResponseDismantilingGodEquip(Msg m, BaseConnector connector)
    {
        MsgResponseDismantilingGodEquip msg = m as MsgResponseDismantilingGodEquip;
        if (msg.result == 1)
        {
            // Uses the same tip word as the disassembly response.
            QuickTips.ShowMsg(LanguageManager.GetWord(1000742));
        }
    }

    /// <summary>
    /// 铸灵的编号为阶位编号，最小是1
    /// </summary>
    /// <param name="slot"></param>
    public void RequestZhuLingUpgradeLvl(uint slot)
    {
        // No listener for this request's response is registered in RegistListener, and the same
        // holds for RequestDuanHunUpgradeLvl.
        NetManager.SendMsg(new MsgRequestZhuLingUpgradeLvl()
        {
            equip_grid = slot
        });
    }

    public void RequestDuanHunUpgradeLvl(uint slot)
    {
        NetManager.SendMsg(new MsgRequestDuanHunUpgradeLvl()
        {
            equip_grid = slot
        });
    }
    /// <summary>
    /// 分解装备
    /// </summary>
    /// <param name="equipId"></param>
    /// <param name="slot"></param>
    public void RequestDisassEquip(uint equipId, uint slot)
    {
        // Only the item id and bag slot are sent, with no room type.
        NetManager.SendMsg(new MsgRequestDisassEquip()
        {
            item_id = equipId,
            bag_grid = slot
        });
    }

    void OnResponseDisassEquip(Msg m, BaseConnector connector)
    {
        MsgResponseDisassEquip msg = m as MsgResponseDisassEquip;
        if (msg.result == 1)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000742));
        }
    }

    /// <summary>
    /// 刺青镶嵌 
    /// </summary>
    /// <param name="equipPart"></param>
    /// <param name="holdIndex"></param>
    /// <param name="itemId"></param>
    public void RequestJadeStoneInlay(int equipPart, int holdIndex, int itemId)
    {
        int needNum = 1;//需要镶嵌宝石的个数
        List<ItemPos> itemPosList = new List<ItemPos>();//材料位置
        List<QuickBuyItem> quickBuyItemList = new List<QuickBuyItem>();
        // Tattoo inlay has no quick-buy path, so any shortfall shows a tip and stops.
        int _needBuyNum = BagModel.GetCostItemPos(itemId, needNum, itemPosList, ModelConst.Room_Type_Bag, 0);

        if (_needBuyNum > 0)
        {
            ConfigItemBase cstone = ConfigManager.GetConfig<ConfigItemBase>(itemId);
            UIManager.Instance.ShowWnd<QuickTips>().ShowMessage(cstone.ItemName + LanguageManager.GetWord(1000004));
            return;
        }

        // Only the first position is sent, so this relies on GetCostItemPos having added at least
        // one entry when the shortfall is 0.
        NetManager.SendMsg(new MsgRequestJadeStoneInlay()
        {
            hole_index = holdIndex,
            equip_grid = equipPart,
            cost_item_pos = itemPosList[0],
        });
    }

    void OnResponseInlayJadeStone(Msg m, BaseConnector connector)
    {
        MsgResponseInlayJadeStone msg = m as MsgResponseInlayJadeStone;
        if (msg.result == 1)
        {
            // This tip is a literal string rather than a LanguageManager word; the other tattoo
            // and sex-change handlers below do the same.
            QuickTips.ShowMsg("镶嵌成功");
            EventManager.Send(EventEnum.TattooStoneInlayOrUpgrade);
        }
    }
    /// <summary>
    /// 刺青升级
    /// </summary>
    /// <param name="equipPart"></param>
    /// <param name="holdIndex"></param>
    public void RequestUpgradeJadeStone(int equipPart, int holdIndex)
    {
        // Tattoo variant of ReqUpgradeStone, using the tattoo hole lookups.
        if (!StoneUtil.HasInlayTheHold_Tattoo(equipPart, holdIndex))
        {
            QuickTips.ShowMsg("没有镶嵌，不能升级");
            return;
        }
        StoneInfo curStoneInfo = StoneUtil.GetStonInfoByHold_Tattoo(equipPart, holdIndex);

        List<ItemPos> itemPosList = new List<ItemPos>();//材料位置
        int upGradeMatNum = StoneUtil.GetStoneUpgradeMatNum(StoneUtil.Tattoo);
        int needMatNum = upGradeMatNum - 1;
        int matItemId = 0;
        // Same gathering rule as the stone upgrade (configured count minus 1), but any shortfall
        // aborts with a tip naming matItemId, with no buy attempt.
        int _needBuyNum = EquipUtil.GetStoneItemPos(curStoneInfo.item_id, needMatNum, itemPosList, out matItemId, StoneUtil.Tattoo);

        if (_needBuyNum > 0)
        {
            ConfigItemBase cstone = ConfigManager.GetConfig<ConfigItemBase>(matItemId);
            UIManager.Instance.ShowWnd<QuickTips>().ShowMessage(cstone.ItemName + LanguageManager.GetWord(1000004));
            return;
        }
        NetManager.SendMsg(new MsgRequestUpgradeJadeStone()
        {
            hole_index = holdIndex,
            equip_grid = equipPart,
            cost_item_list = itemPosList,

        });
    }

    void OnResponseUpgradeJadeStone(Msg m, BaseConnector connector)
    {
        MsgResponseUpgradeJadeStone msg = m as MsgResponseUpgradeJadeStone;
        if (msg.result == 1)
        {
            QuickTips.ShowMsg("升级成功");
            EventManager.Send(EventEnum.TattooStoneInlayOrUpgrade);
        }
    }

    /// <summary>
    /// 转换装备性别 就装备背包中的装备
    /// </summary>
    public void RequestEquipChangeSex(uint itemId, int slot)
    {
        // The source is always the normal bag with count 1, and the item id is sent alongside the
        // position.
        MsgRequestEquipChangeSex msg = new MsgRequestEquipChangeSex();
        msg.item_id = itemId;
        msg.src_item_pos = new ItemPos();
        msg.src_item_pos.bag_type = ModelConst.Room_Type_Bag;
        msg.src_item_pos.bag_index = slot;
        msg.src_item_pos.item_num = 1;
        NetManager.SendMsg(msg);
    }

    void OnResponseEquipChangeSex(Msg m, BaseConnector connector)
    {
        MsgResponseEquipChangeSex msg = m as MsgResponseEquipChangeSex;
        // Only result 1 shows a tip; other results are silent.
        if (msg.result == 1)
        {
            QuickTips.ShowMsg("转换成功");
        }
    }
}
