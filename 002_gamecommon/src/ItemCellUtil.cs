/*
 * Shared click handling for item cells: a filled cell opens WndItemTip at a position chosen by
 * room type, and an empty cell hides the tip and may offer to buy more bag or storage slots. The
 * purchase flow looks up a price config, asks for confirmation, checks the player's balance on
 * confirm and only then requests the expansion from BagModel.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;

public static class ItemCellUtil {

    public static void OnClickCell(CellBase c, ItemMenuType option = ItemMenuType.None
        , TipCloseOptions closeOption = TipCloseOptions.Out, System.Action<ItemMenu> postClickMenu = null
        , float x = 0f, float y = 0f) {
        ItemCell cell = c as ItemCell;
        if (null == cell) {
            return;
        }
        if (cell.Info == null) {
            ViewManager.Get<WndItemTip>().IsVisible = false;
            CheckCellOpen(cell);
            return;
        }

        // Zero means default: y becomes 215, and for the listed room types x becomes -458; other
        // rooms keep x at 0. An explicit 0 cannot be told apart from the default.
        float x2 = x;
        float y2 = y == 0f ? 215f : y;
        if (ModelConst.Room_Type_Bag == cell.RoomType || ModelConst.Room_Type_HolyBag== cell.RoomType || ItemRoom.TYPE_SACRED_EQUIP == cell.RoomType
            || ItemRoom.TYPE_GOD_ORI == cell.RoomType || ItemRoom.TYPE_IMMORTAL_ORI == cell.RoomType) {
            x2 = x == 0f ? -458f : x;
        }
        var itemTip = ViewManager.Get<WndItemTip>();
        itemTip.Show(cell.Info, postClickMenu, x2, y2, closeOption, option);
    }

    public static void CheckCellOpen(ItemCell cell) {
        if (cell.IsOpened) {
            return;
        }
        if (ItemRoom.TYPE_PVP == cell.RoomType) {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000219));
            return;
        }

        // Locked cells in any other room, PVP aside, do nothing.
        if (ModelConst.Room_Type_Bag != cell.RoomType && ModelConst.Room_Type_Storage != cell.RoomType) {
            return;
        }
        var bag = ModelManager.Get<BagModel>();

        int moduleid = 0;
        int curOpenPos = 0;
        if (ModelConst.Room_Type_Bag == cell.RoomType) {
            moduleid = 1;
            curOpenPos = bag.Pack.ExpandSize;
        } else {
            moduleid = 2;
            curOpenPos = bag.GetRoom(cell.RoomType).ExpandSize;
        }

        // Config id from module and expanded size, integer-divided by 5: a bag with ExpandSize 12
        // looks up 1*10000 + 2 + 1 = 10003.
        ConfigCountprice cfg = ConfigManager.GetConfig<ConfigCountprice>(moduleid * 10000 + curOpenPos / 5 + 1);
        if (null == cfg) {
            UIManager.Instance.ShowWnd<QuickTips>().ShowMessage(LanguageManager.GetWord(1000220));
            return;
        }

        ConfigItemBase cfgItem = ConfigManager.GetConfig<ConfigItemBase>(cfg.Money);
        string content = LanguageManager.GetWord(1000221) + cfgItem.ItemName + "X" + cfg.Price + LanguageManager.GetWord(1000222);

        UIManager.Instance.ShowWnd<WndCommonConfirm>().SetInfo(LanguageManager.GetWord(1000042), content,
               () => {

                   int v = 0;
                   ScenePlayer me = ModelManager.Get<RoleModel>().SelfScenePlayer;
                   Player mePlayer = me.player;
                   // Ids below 1000 are read as currency through OwnMoneyEx; higher ids are
                   // counted as items in the pack. The balance is checked when the player
                   // confirms, not when the dialog opens.
                   if (cfg.Money < 1000) {
                       v = bag.OwnMoneyEx(cfg.Money);
                   } else {
                       v = bag.Pack.NumOf(cfg.Money);
                   }
                   if (v < cfg.Price) {
                       UIManager.Instance.ShowWnd<QuickTips>().ShowMessage(cfgItem.ItemName + LanguageManager.GetWord(1000004));
                       return;
                   }

                   if (ModelConst.Room_Type_Bag == cell.RoomType) {
                       bag.ReqExtendBag();
                   } else if (ModelConst.Room_Type_Storage == cell.RoomType) {
                       bag.ReqExtendWarehouse();
                   }

               });
    }

}
