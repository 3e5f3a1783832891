using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

static partial class WindowRecipes
{
    // How the game's callers show these windows (window class name → what to do before/instead of setting visible).
    static partial void AddItemsMenusAndRole(Dictionary<string, Action<World>> recipes)
    {
        // BagModel, on the server's added items: each item queued; the window opens itself on its next update.
        recipes["WndGetNewItem"] = w =>
        {
            dynamic added = w.Msg("MsgAddItemRep");
            dynamic item = w.Msg("MsgItemInfo");
            item.itemid = 20001;
            item.num = 1.0;
            added.items.Add(item);
            w.Reply(added);
        };
        // The pet's life event (a percentage): under 20 the warning frame opens.
        recipes["WndWarnHp"] = w => SendEvent(w, "OnChangeMyPetLife", 10f);
        // WndMail, FriendChatView and the other menus: the data, the buttons and the place.
        recipes["WndButtonsMenu"] = w =>
        {
            dynamic buttons = Activator.CreateInstance(typeof(List<>).MakeGenericType(w.Type("MenuBtnInfo")));
            buttons.Add(w.New("MenuBtnInfo"));
            w.View("WndButtonsMenu").Show(null, buttons, 0f, 0f, false, false, null);
        };
        // FriendModel, on the server's received gifts: the gift event opens the quick icon.
        recipes["WndQuickIcon"] = w =>
        {
            dynamic gifts = w.Msg("MsgRecevieGiftResponse");
            dynamic gift = w.Msg("RecevieGift");
            gift.itemid = 20001;
            gifts.gifts.Add(gift);
            w.Reply(gifts);
        };
        // WndSetting, WndQuickUseItem and the item tip's menu: the item to use.
        recipes["WndBatchUse"] = w => w.View("WndBatchUse").Show((dynamic)ItemInCell(w, "ItemInfo", 20001), null);
        // EquipView, StoreItemInfoView: the item whose ways to get it show.
        recipes["WndGainWay"] = w => w.View("WndGainWay").Show((dynamic)ItemInCell(w, "ItemInfo", 20001));
        // PopupUseItemDeployHandler: the virtual item's id.
        recipes["WndCommonWithItem"] = w => w.View("WndCommonWithItem").Show(1, (dynamic)Enum.ToObject(w.Type("DisplayItemType"), 0), null);
        // TransferView: the luck round and the place chosen.
        recipes["WndTransferTip"] = w => w.View("WndTransferTip").Show((dynamic)Enum.ToObject(w.Type("TransferTipType"), 0), 1, 1);
        // DailyActivityItem: the daily activity's row and the clear type.
        recipes["WndClear"] = w => w.View("WndClear").Show(Config(w, "ConfigDailyactivites", 3), 0);
        // BagModel, short of silver: the silver exchange.
        recipes["WndMoneyChange"] = w => w.View("WndMoneyChange").Show((dynamic)Enum.ToObject(w.Type("MoneyChangeTabIndex"), 1), (dynamic)Enum.ToObject(w.Type("MoneyChangeType"), 1));
        // The wing stone window: the currency wanted and the ones it may be exchanged from.
        recipes["WndQuickMoneyExchange"] = w => w.View("WndQuickMoneyExchange").Show(19, new List<int> { 1 });
        // The item tip's sell button: the bag's item (the server's bag holding item 20001 in grid 0).
        recipes["WndSell"] = w =>
        {
            dynamic bag = w.Model("BagModel");
            GearAndGrowthJobsTests.BagGrid(w, 0, 20001, 1);
            EngineLoop.RunUntil(() => bag.Pack.NumOf(20001) == 1, 10);
            w.View("WndSell").Show(bag.Pack.GetItem(0));
        };
        // The chat, team and friend lists: the player clicked, with the other player's info the caller has.
        recipes["WndRoleListMenu"] = w =>
        {
            dynamic data = w.New("RoleListMenuInfo");
            data.playerId = 8u;
            dynamic info = w.New("OtherPlayerInfo");
            info.playerId = 8u;
            w.Type("WndRoleListMenu").GetMethod("ShowMenu", new[] { w.Type("DisplayMenuType"), w.Type("RoleListMenuInfo"), w.Type("OtherPlayerInfo") })
                .Invoke(null, new object[] { Enum.ToObject(w.Type("DisplayMenuType"), 1), data, info });
        };
        // The main city's role head: the role's fashions as the server syncs them (player 6, fashion data 85: in use 1,
        // its list 2 holding fashion 1, the first of the career's), then the window set visible.
        recipes["WndRole"] = w =>
        {
            w.SyncSelf(Server.Field(6, Server.Field(85, Server.Cat(Server.Field(1, 1), Server.Field(2, Server.MapDelta((1, Server.Field(1, 1))))))));
            EngineLoop.Run(0.5f);
            Show(w, "WndRole");
        };
        // DeployEventManager: the talk's section ids, once the server has sent the role's life (final fight attributes 7,
        // max hp 2, a double), which the main city's head shows again when the talk closes.
        recipes["WndTaskTalk"] = w =>
        {
            w.SyncSelf(Server.Field(7, Server.Cat(new byte[] { 2 << 3 | 1 }, BitConverter.GetBytes(100.0))));
            EngineLoop.Run(0.5f);
            Call(w, "WndTaskTalk", "ShowDialogById", 0, "1");
        };
        // TaskNpcTalk: the NPC and the talk's buttons (none here).
        recipes["WndNpcTalk"] = w => w.View("WndNpcTalk").ShowNpcTalkByNpcID(1701, (dynamic)Activator.CreateInstance(typeof(List<>).MakeGenericType(w.Type("TalkData"))), false, "", true);
        // RedPackageControl: the server's notice of a full-server red packet (type 2), then its detail, which opens it.
        recipes["WndDetaiWallet"] = w =>
        {
            dynamic show = w.Msg("RedPacketShow");
            show.packet_type = 2;
            show.packet_id = 1;
            show.head_show = w.Msg("ServiceMsgHeadShowBase");
            dynamic notice = w.Msg("MsgNoticeRedPacket");
            notice.red_packet_show = show;
            w.Reply(notice);
            dynamic detail = w.Msg("MsgResponseRedPacketDetail");
            detail.packet_type = 2;
            detail.packet_id = 1;
            w.Reply(detail);
        };
        // RoleSelf, on the server's raised fight value (player 6, combat 9): the first rise opens it, once 10 s of the wall
        // clock have passed since the first scene loaded (the game's frames run on meanwhile).
        recipes["WndFightValue"] = w =>
        {
            FieldInfo forbid = w.Type("WndFightValue").GetField("_forbinTime", BindingFlags.NonPublic | BindingFlags.Instance);
            while (Time.realtimeSinceStartup <= (float)forbid.GetValue(w.View("WndFightValue")))
            {
                EngineLoop.RunFrame();
                System.Threading.Thread.Sleep((int)(EngineLoop.FrameTime * 1000));
            }
            w.SyncSelf(Server.Field(6, Server.Field(9, 1234)));
        };
        // The item tips' arrows: the items to page through and the one to start at.
        recipes["WndItemCommonUse"] = w => w.View("WndItemCommonUse").ShowForTempleteId(new List<int> { 20001 }, 0);
    }

    /// <summary>The game's event of that name, sent with its argument (through EventManager.Send's id form).</summary>
    static void SendEvent(World w, string evt, object arg)
    {
        MethodInfo send = w.Type("EventManager").GetMethod("Send", new[] { typeof(int), typeof(object) });
        ((Action<int, object>)Delegate.CreateDelegate(typeof(Action<int, object>), send))(Convert.ToInt32(Enum.Parse(w.Type("EventEnum"), evt)), arg);
    }
}
