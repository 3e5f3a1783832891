/*
 * Dispatches an item-tip menu choice to the action for its ItemMenuType. Most cases read the
 * chosen item from m.Info (or m.template) and then either send a request through a model or
 * control, or open a window through ViewManager or UIManager. Many actions are first gated: a
 * check such as level, cross-server or strengthening can show a QuickTips message and stop, and
 * one or more confirm windows can hold the request until their callbacks run. Menu types without a
 * case go to the caller's defaultAction, or to a Lua hook when none is given. DisposeGodMark
 * refills the static _tempList on each call.
 */
using System;
using System.Collections.Generic;
public static class ItemTipMenuHandler
{
    public static void OnItemTipMenu(ItemMenu m, Action<ItemMenu> defaultAction = null)
    {
        // Only BagToWarehouse and PutMoneyToFairy use this model; other cases fetch their own
        // models.
        var bagModel = ModelManager.Get<BagModel>();
        switch (m.MenuType)
        {
            case ItemMenuType.BagToWarehouse:
                // When both are open, the ordinary warehouse wins; when neither is open, the
                // choice does nothing.
                if (bagModel.Warehouse.IsOpen)
                    bagModel.ReqMoveToWarehouse(m.Info.slot);
                else if (bagModel.HomeWarehouse.IsOpen)
                    bagModel.ReqMoveToHomeBag(m.Info.slot);
                break;
            case ItemMenuType.WarehouseToBag:
                // The request depends on the room the item is in: roomType 2, 4 and 5 each map to
                // their own move, and any other value does nothing.
                if (m.Info.roomType == 2)
                    bagModel.ReqMoveToBag(m.Info.slot);
                else if (m.Info.roomType == 4)
                    bagModel.ReqMoveFromHomeBag(m.Info.slot);
                else if (m.Info.roomType == 5)
                    bagModel.ReqMoveFromTemp(m.Info.slot);
                break;
            case ItemMenuType.Use:
                // Items with petItemType 2 take two clicks: the first only opens WndShape, and
                // once it is visible the item is used with its param1.
                if (m.Info.template.petItemType == 2)
                {
                    WndShape ws = ViewManager.Get<WndShape>();
                    if (!ws.IsVisible)
                        UIManager.Instance.ShowWnd<WndShape>();
                    else
                        ItemUseUtil.UseItem(m.Info, param1: m.Info.param1);
                }
                else if (11001 <= m.Info.template.ID && 11011 >= m.Info.template.ID)
                {
                    int cur_formation = RoleControl.SelfData.SyncData.player.formation_data.using_formation_id;
                    // IDs 11001 to 11010 open formation ID minus 11000, so 11003 opens 3; 11011
                    // opens whichever formation the player is using now, read on the line above.
                    int index = 11011 == m.Info.template.ID ? cur_formation : m.Info.template.ID - 11000;
                    ViewManager.Get<WndFormation>().ShowWndByInfo(index);

                    UIManager.Instance.HideWnd<WndItemTip>();
                }
                else
                {
                    ItemUseUtil.UseItem(m.Info);

                    UIManager.Instance.HideWnd<WndItemTip>();
                }
                break;
            case ItemMenuType.Break:
                var roleModelTemp = ModelManager.Get<RoleModel>();
                // Without a scene player there is no level to check, so Break quietly does
                // nothing.
                if (roleModelTemp.SelfScenePlayer == null ||
                    roleModelTemp.SelfScenePlayer.player == null)
                {
                    break;
                }

                ConfigDailyactivites config = ConfigManager.GetConfig<ConfigDailyactivites>(10);
                // Players below the MinLevel of config entry 10 get the level tip instead of the
                // confirm.
                if (roleModelTemp.SelfScenePlayer.player.level < config.MinLevel)
                {
                    QuickTips.ShowMsg(config.MinLevel + LanguageManager.GetWord(1000249));
                    break;
                }

                // The message shows name, count and total nimbus as nimbus × count; for example,
                // nimbus 5 with count 3 shows 15.
                string tipsMsg = LanguageManager.GetWord(1000250) + m.template.ItemName +
                    "X" + m.Info.count
                    + LanguageManager.GetWord(1000251) + m.template.nimbus * m.Info.count +
                    LanguageManager.GetWord(1000252);

                // The nested confirm callbacks capture this local rather than m.
                ItemInfo info = m.Info;

                UIManager.Instance.ShowWnd<WndCommonConfirm>(tipsMsg).SetInfo(LanguageManager.GetWord(1000253), tipsMsg, () =>
                {
                    // This runs only after the first confirm. High-quality equipment gets a second
                    // warning, and sellable items one more confirm, so up to three confirms can
                    // come before ReqBreak, which in every path breaks info.count.
                    bool isHighQuality = info is ItemEquipInfo && (info as ItemEquipInfo).IsHighQuality;
                    if (isHighQuality)
                    {
                        UIManager.Instance.ShowWnd<WndCommonConfirm>(tipsMsg).SetInfo(LanguageManager.GetWord(1000253), LanguageManager.GetWord(1000254), () => { if (info.canSell) WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000042), LanguageManager.GetWord(31101), () => ModelManager.Get<RefineModel>().ReqBreak(info, info.count)); else ModelManager.Get<RefineModel>().ReqBreak(info, info.count); });
                    }
                    else
                    {
                        if (info.canSell)
                            WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000042), LanguageManager.GetWord(31101), () => { ModelManager.Get<RefineModel>().ReqBreak(info, info.count); });
                        else
                            ModelManager.Get<RefineModel>().ReqBreak(info, info.count);
                    }
                });
                break;

            case ItemMenuType.GainWay:
                var wg = ViewManager.Get<WndGainWay>();
                // With no item instance, the gain-way window is built from the template alone.
                if (m.Info != null)
                    wg.Show(m.Info);
                else
                    wg.Show(m.template);
                break;
            case ItemMenuType.BatchUse:
                // CheckUseItem must pass before the batch window opens; if it fails, nothing else
                // happens.
                if (BagModel.CheckUseItem(m.Info, true))
                    ViewManager.Get<WndBatchUse>().Show(m.Info);
                break;
            case ItemMenuType.Dress:
                // Dress routes by template Type: stars, holy, god-mark, pet and mount equipment
                // each go to their own model or control, and any other type goes to EquipControl
                // cast as ItemEquipInfo.
                if (m.Info.template.Type == (int)ItemClass.ItemStarsEquip)
                {
                    ItemEquipInfo equipItem = m.Info as ItemEquipInfo;
                    ConfigItemstarsequip equipCfg = equipItem.template as ConfigItemstarsequip;
                    if (equipItem != null && equipCfg != null)
                    {
                        ModelManager.Get<BigDipperModel>().RequestDressEquip(equipItem.uid, equipCfg.PartType);
                    }
                }
                else if (m.Info.template.Type == (int)ItemClass.ItemHolyEquip)
                {
                    ItemEquipInfo equip = m.Info as ItemEquipInfo;
                    ConfigItemholyequip equipCfg = equip.template as ConfigItemholyequip;
                    if (equip != null && equipCfg != null)
                    {
                        ControlManager.Get<HolyEquipControl>().RequestHolyDress(equip.slot);
                    }
                }
                else if (m.Info.template.Type == (int)ItemClass.ItemGodMarkEquip)
                {
                    if (!ItemUtil.IsLevelOK(m.Info.template))
                    {
                        QuickTips.ShowMsg("等级不足" + m.Info.template.UseLevel + "级");
                        // return ends the whole handler, which matches break here because nothing
                        // follows the switch.
                        return;
                    }
                    ModelManager.Get<GodMarkModel>().RequestShenyinDress(m.Info.slot);
                }
                else if (m.Info.template.Type == (int)ItemClass.ItemPetEquip)
                {
                    // Pet equipment needs the level check and then the section-star check; the
                    // first one that fails shows its tip and stops the dress.
                    if (!ItemUtil.IsLevelOK(m.Info.template))
                    {
                        QuickTips.ShowMsg("等级不足" + m.Info.template.UseLevel + "级");
                        return;
                    }
                    if (!ItemUtil.IsSectionStarOk(m.Info.template as ConfigItempetequip))
                    {
                        QuickTips.ShowMsg("宠物不满足穿戴条件");
                        return;
                    }
                    ModelManager.Get<PetEquipModel>().OnMsgRequestPetEquipDress(m.Info.slot);
                }
                else if (m.Info.template.Type == (int)ItemClass.ItemMountEquip)
                {
                    // Mount equipment goes through the same two checks, in the same order, as pet
                    // equipment.
                    if (!ItemUtil.IsLevelOK(m.Info.template))
                    {
                        QuickTips.ShowMsg("等级不足" + m.Info.template.UseLevel + "级");
                        return;
                    }
                    if (!ItemUtil.IsSectionStarOk(m.Info.template as ConfigItemmountequip))
                    {
                        QuickTips.ShowMsg("坐骑不满足穿戴条件");
                        return;
                    }
                    ModelManager.Get<MountEquipModel>().OnMsgRequestMountEquipDress(m.Info.slot);
                }
                else
                {
                    ControlManager.Get<EquipControl>().ReqDress(m.Info as ItemEquipInfo);
                }
                break;
            case ItemMenuType.UnDress:
                // UnDress mirrors the Dress routing by template Type.
                if (m.Info.template.Type == (int)ItemClass.ItemStarsEquip)
                {
                    ItemEquipInfo equipItem = m.Info as ItemEquipInfo;
                    ConfigItemstarsequip equipCfg = equipItem.template as ConfigItemstarsequip;
                    if (equipItem != null && equipCfg != null)
                    {
                        // Taking equipment off the selected BigDipper while it is InBattle asks
                        // for confirmation first; otherwise the request goes out at once.
                        if (ModelManager.Get<BigDipperModel>().CurSelectBigDipper.InBattle)
                        {
                            WndCommonConfirm.ShowConfirm("", LanguageManager.GetWord(1000256), () => ModelManager.Get<BigDipperModel>().RequstUnDressEquip(equipCfg.PartType));
                        }
                        else
                            ModelManager.Get<BigDipperModel>().RequstUnDressEquip(equipCfg.PartType);
                    }
                }
                else if (m.Info.template.Type == (int)ItemClass.ItemHolyEquip)
                {
                    ItemEquipInfo equip = m.Info as ItemEquipInfo;
                    ConfigItemholyequip equipCfg = equip.template as ConfigItemholyequip;
                    if (equip != null && equipCfg != null)
                    {
                        // A non-zero holy_id on the main role shows an alert first, and the
                        // undress request runs only from its confirm callback.
                        if (RoleControl.MainRole.RoleBaseData.SyncData.holy_id != 0)
                        {
                            var holyTips = LanguageManager.GetWord(43004);
                            ViewManager.Get<WndAlert>().Show(holyTips, LanguageManager.GetWord(1000040), LanguageManager.GetWord(1000041), null, (obj) => ControlManager.Get<HolyEquipControl>().RequestHolyUnDress(equip.slot));
                        }
                        else
                        {
                            ControlManager.Get<HolyEquipControl>().RequestHolyUnDress(equip.slot);
                        }
                    }
                }
                else if (m.Info.template.Type == (int)ItemClass.ItemGodMarkEquip)
                {
                    if (!ItemUtil.IsLevelOK(m.Info.template))
                    {
                        QuickTips.ShowMsg("等级不足" + m.Info.template.UseLevel + "级");
                        return;
                    }
                    ModelManager.Get<GodMarkModel>().RequestShenyinUnDress(m.Info.slot);
                }
                else if (m.Info.template.Type == (int)ItemClass.ItemPetEquip)
                {
                    PetEquipModel petModel = ModelManager.Get<PetEquipModel>();
                    if (!ItemUtil.IsLevelOK(m.Info.template))
                    {
                        QuickTips.ShowMsg("等级不足" + m.Info.template.UseLevel + "级");
                        return;
                    }
                    // Pet equipment that has been strengthened or enchanted can't be taken off.
                    // These checks run after the level check, and each stops with its own tip.
                    if (petModel.IsPetEquipHadStreng(m.Info.slot))
                    {
                        QuickTips.ShowMsg("强化过的宠物装备不可卸下");
                        return;
                    }
                    if (petModel.IsPetEquipHadEnchanting(m.Info.slot))
                    {
                        QuickTips.ShowMsg("淬灵过的宠物装备不可卸下");
                        return;
                    }
                    ModelManager.Get<PetEquipModel>().OnMsgRequestPetEquipUnDress(m.Info.slot);
                }
                else if (m.Info.template.Type == (int)ItemClass.ItemMountEquip)
                {
                    MountEquipModel mountModel = ModelManager.Get<MountEquipModel>();
                    if (!ItemUtil.IsLevelOK(m.Info.template))
                    {
                        QuickTips.ShowMsg("等级不足" + m.Info.template.UseLevel + "级");
                        return;
                    }
                    // Mount equipment follows the same three checks in the same order as pet
                    // equipment.
                    if (mountModel.IsMountEquipHadStreng(m.Info.slot))
                    {
                        QuickTips.ShowMsg("强化过的坐骑装备不可卸下");
                        return;
                    }
                    if (mountModel.IsMountEquipHadEnchanting(m.Info.slot))
                    {
                        QuickTips.ShowMsg("淬灵过的坐骑装备不可卸下");
                        return;
                    }
                    ModelManager.Get<MountEquipModel>().OnMsgRequestMountEquipUnDress(m.Info.slot);
                }
                else
                {
                    ControlManager.Get<EquipControl>().ReqUndress(m.Info.slot);
                }
                break;
            case ItemMenuType.Present:
                // Shows the gift window with target 0 and this item, then SwitchWnd swaps it in
                // for the open popup window of type NeedBg.
                var wnd = UIManager.Instance.GetWndIntance<WndSendGift>();
                wnd.Show(0, m.Info);
                WndBase.SwitchWnd(WndBase.GetOpenWnd(UIConfig.UILayer.popup, WndType.NeedBg), wnd);
                break;
            case ItemMenuType.Sell:
                // Selling is refused while on a cross server.
                if (RoleControl.InCrossServer)
                {
                    QuickTips.ShowMsg(109001);
                }
                else
                {
                    var itemInfo = m.Info;
                    // The template is captured now so the callback picks the sell path for this
                    // item: ItemStarsEquip and ItemGodequip sell by uid through BigDipperModel,
                    // and all other types sell the full count through the bag.
                    var curTemplate = itemInfo.template;
                    ViewManager.Get<WndAlert>().Show(LanguageManager.GetWord(10016),
                    LanguageManager.GetWord(1000040),
                    LanguageManager.GetWord(1000041)
                    , null, (obj) =>
                    {
                        if (curTemplate.Type == (int)ItemClass.ItemStarsEquip || curTemplate.Type == (int)ItemClass.ItemGodequip)
                        {
                            ModelManager.Get<BigDipperModel>().RequestStarEquipSell(itemInfo.uid);
                        }
                        else
                        {
                            ModelManager.Get<BagModel>().ReqSell(itemInfo, itemInfo.count);
                        }
                    });
                }
                break;

            case ItemMenuType.FragmentCompose:
                ViewManager.Get<WndBag>().Open(2, m.Info.slot);
                break;
            case ItemMenuType.Baitan:
                var wnd1 = ViewManager.Get<WndTransaction>();
                // item is declared in the switch's shared scope, so the Convert case below reuses
                // this variable and must assign it before reading it.
                var item = m.Info;
                wnd1.ShowStallItemByID(m.template.ID);
                break;
            case ItemMenuType.Convert:
                item = m.Info;
                // Templates 8901 to 8903 open a batch window, and the chosen count converts
                // through drop 14 + (templateId - 8901), so 8901 gives 14 and 8903 gives 16. Other
                // items confirm a single exchange of 13.
                if (item.templateId >= 8901 && item.templateId <= 8903)
                {
                    WndBatchUse wnd2 = ViewManager.Get<WndBatchUse>();
                    ItemInfo _item = item;
                    string tips2 = LanguageManager.GetWord(1000257);
                    wnd2.Show(_item, tips2, (i, count) =>
                    {
                        int dropId = 14 + item.templateId - 8901;
                        ModelManager.Get<ExchangeMsg>().ReqExchangeItem(dropId, false, count, 27060);
                    });
                }
                else
                    WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000042), LanguageManager.GetWord(1000258), () => { ModelManager.Get<ExchangeMsg>().ReqExchangeItem(13); });
                break;

            case ItemMenuType.Inlay:
                ViewManager.Get<WndEquip>().Open(1, 0, m.Info);
                break;
            case ItemMenuType.Donate:
                ModelManager.Get<GuildModel>().ReqGuildStorageContribute(m.Info.slot);
                break;
            case ItemMenuType.Destory:
                {
                    List<int> slots = new List<int>() { m.Info.slot };
                    // Confirmation is needed for quality Orangle or higher, or for
                    // Purple-or-higher equipment with at least 3 stars; a Purple 2-star equip is
                    // destroyed at once.
                    if (m.Info.quality >= Quality.Orangle || (m.Info.quality >= Quality.Purple && m.Info is ItemEquipInfo && (m.Info as ItemEquipInfo).starNum >= 3))
                    {
                        ViewManager.Get<WndAlert>().Show(LanguageManager.GetWord(6258), LanguageManager.GetWord(1000040), LanguageManager.GetWord(1000041), null, (o) => ModelManager.Get<GuildModel>().ReqDestroyGuildStorageItem(slots));
                    }
                    else
                        ModelManager.Get<GuildModel>().ReqDestroyGuildStorageItem(slots);
                }
                break;
            case ItemMenuType.Exchange:
                // For slot 0, the item's count is overwritten with storage points divided by const
                // 1213's value, using integer division. For example, 250 points at 100 each give
                // 2, and anything under 100 gives 0, which shows the error tip.
                if (m.Info.slot == 0)
                {
                    m.Info.count = ModelManager.Get<GuildModel>().StorageHelper.GuildStoragePoint / (int)ConfigManager.GetConfig<ConfigConstconfig>(1213).ConstValue;
                    if (m.Info.count <= 0)
                    {
                        QuickTips.ShowMsg(LanguageManager.GetError(8041));
                    }
                    else
                        ViewManager.Get<WndBatchUse>().Show(m.Info, LanguageManager.GetWord(1000259), (storageItem, count) => ModelManager.Get<GuildModel>().ReqGuildStorageExchage(storageItem.slot, count), LanguageManager.GetWord(1000243));
                }
                else
                    ModelManager.Get<GuildModel>().ReqGuildStorageExchage(m.Info.slot, 1);
                break;
            case ItemMenuType.GambleStorageToBag:
                // Takes the slot stored on GambleModel rather than m.Info, then hides the template
                // tip.
                ModelManager.Get<GambleMsg>().ReqGetItemFromStorage(ModelManager.Get<GambleModel>().ItemSlotReadyTakeFromStorage);
                UIManager.Instance.HideWnd<WndTemplateItemTip>();
                break;
            case ItemMenuType.BreakArtifactEquip:
                UIManager.Instance.ShowWnd<WndDestoryEquip>(new object[] { m.Info.templateId, m.Info.slot });
                break;
            case ItemMenuType.PutMoneyToFairy:
                bagModel.RequestBuyExpireTimeItem(m.Info);
                break;
            case ItemMenuType.PutToComposeGrid:
                ViewManager.Get<WndBag>().GetBagComposeView().AutoSelectAssignSlot(m.Info.slot);
                break;
            case ItemMenuType.Strength:
                if (ViewManager.Get<WndBigDipperBagView>().IsVisible)
                {
                    ViewManager.Get<WndBigDipperBagView>().IsVisible = false;
                }
                ViewManager.Get<WndBigDipperView>().Open(1, m.Info.uid);
                break;
            case ItemMenuType.DisassemEquip:
                UIManager.Instance.ShowWnd<WndDisassemEquip>(new object[] { m.Info.templateId, m.Info.slot });
                break;
            case ItemMenuType.Resolved:
                ModelManager.Get<BagModel>().ReqItemResolved(m.Info.slot, m.Info.count);
                break;
            case ItemMenuType.ComposeEquip:
                int tabType = 0;
                int slot = 0;
                int deposStyle = 0;
                // Each equip kind matched by CheckIsEquip parses Jump[1], [2] and [3] into tab,
                // slot and style, and a later match overwrites an earlier one. A failed parse sets
                // 0, and with no template or no match the bag still opens with 0, 0, 0.
                if (m.Info.template != null)
                {
                    if (ItemUtil.CheckIsEquip(m.Info.templateId, ItemEnum.HolyEquip))
                    {
                        var cfg = m.Info.template as ConfigItemholyequip;
                        int.TryParse(cfg.Jump[1], out tabType);
                        int.TryParse(cfg.Jump[2], out slot);
                        int.TryParse(cfg.Jump[3], out deposStyle);
                    }
                    if (ItemUtil.CheckIsEquip(m.Info.templateId, ItemEnum.GodMarkEquip))
                    {
                        var cfg = m.Info.template as ConfigItemgodmark;
                        int.TryParse(cfg.Jump[1], out tabType);
                        int.TryParse(cfg.Jump[2], out slot);
                        int.TryParse(cfg.Jump[3], out deposStyle);
                    }
                    if (ItemUtil.CheckIsEquip(m.Info.templateId, ItemEnum.PetEquip))
                    {
                        var cfg = m.Info.template as ConfigItempetequip;
                        int.TryParse(cfg.Jump[1], out tabType);
                        int.TryParse(cfg.Jump[2], out slot);
                        int.TryParse(cfg.Jump[3], out deposStyle);
                    }
                    if (ItemUtil.CheckIsEquip(m.Info.templateId, ItemEnum.MountEquip))
                    {
                        var cfg = m.Info.template as ConfigItemmountequip;
                        int.TryParse(cfg.Jump[1], out tabType);
                        int.TryParse(cfg.Jump[2], out slot);
                        int.TryParse(cfg.Jump[3], out deposStyle);
                    }
                }
                ViewManager.Get<WndBag>().Open(tabType, slot, deposStyle);
                break;
            case ItemMenuType.DisposeGodMark:
                // The shared static list is cleared and refilled with just this slot; quality
                // above 4 asks for confirmation before decomposing.
                _tempList.Clear();
                _tempList.Add(m.Info.slot);
                if (m.Info.template.Quality > 4)
                {
                    WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000042), LanguageManager.GetWord(28006),
                () => ModelManager.Get<GodMarkModel>().RequestDecomposeShenYin(_tempList));
                }
                else
                    ModelManager.Get<GodMarkModel>().RequestDecomposeShenYin(_tempList);
                break;
            case ItemMenuType.EquipChangeSex:
                int roleLevel = 0;
                // IsChangeSexLevelOk fills roleLevel through ref, and the tip formats that value
                // when the level check fails.
                if (!ItemUtil.IsChangeSexLevelOk(ref roleLevel))
                {

                    string levelTips = string.Format(LanguageManager.GetWord(433), roleLevel);
                    QuickTips.ShowMsg(levelTips);
                    break;
                }
                // The id and slot are copied now so the confirm callback sends these values.
                int changeId = m.Info.templateId;
                int changeSlot = m.Info.slot;
                var itemChangeCfg = ConfigManager.GetConfig<ConfigChangeitemsex>(changeId);
                // The cost comes from the first CostList entry: its [0] and [1] go to CheckBuy,
                // and [1] also appears in the tip. If CheckBuy fails, no confirm is shown.
                string tips = string.Format(LanguageManager.GetWord(432), itemChangeCfg.CostList[0][1]);
                var canBuy = BuyUtil.CheckBuy(itemChangeCfg.CostList[0][0], itemChangeCfg.CostList[0][1], false, true, false);
                if (!canBuy)
                    break;
                WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000042), tips,
                    () =>
                    {
                        ControlManager.Get<EquipControl>().RequestEquipChangeSex((uint)changeId, changeSlot);
                    }
                    );
                break;
            case ItemMenuType.PresentEx:
                int loverId = ModelManager.Get<MarryModel>().GetLoverId();
                // The gift window targets the lover's id, with no item and a third argument of 2.
                UIManager.Instance.GetWndIntance<WndSendGift>().Show(loverId, null, 2);
                break;
            default:
                // Unhandled menu types go to the caller's defaultAction; without one, the Lua hook
                // receives the menu type number as a string together with the item.
                if (defaultAction != null)
                    defaultAction.Invoke(m);
                else
                    Util.CheckLuaFunc("ItemTipMenuHandler.OnItemTipMenued", ((int)m.MenuType).ToString(), m.Info);
                break;
        }
    }
    /// <summary>
    /// Reused by DisposeGodMark instead of allocating a new list each time; its contents are
    /// replaced whenever that case runs.
    /// </summary>
    static List<int> _tempList = new List<int>();
}
