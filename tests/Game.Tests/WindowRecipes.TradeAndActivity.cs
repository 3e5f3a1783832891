using System;
using System.Collections.Generic;
using System.Reflection;

static partial class WindowRecipes
{
    // How the game's callers show these windows (window class name → what to do before/instead of setting visible).
    static partial void AddTradeAndActivity(Dictionary<string, Action<World>> recipes)
    {
        // The request-buy list: the request's item, count, total price and key.
        recipes["WndRequestBuyTip"] = w => ShowThroughUi(w, "WndRequestBuyTip", 20005, 2, 30, "w");
        // The own stall's cell: its listing.
        recipes["WndQuickStallView"] = w => { dynamic sale = w.Msg("StallSelfItemSyncObj"); sale.itemid = 20005; sale.num = 1; w.Type("WndQuickStallView").GetMethod("Show").Invoke(null, new object[] { sale }); };
        // The stall's buy view: the listing to buy and its sub type.
        recipes["WndStallBuyConfirm"] = w => { dynamic sale = w.Msg("StallItemSyncObj"); sale.itemid = 20005; sale.num = 1; w.View("WndStallBuyConfirm").Show(sale, 1); };
        // WndGamble, short of keys: the draw and the keys lacking.
        recipes["WndGambleBuyTip"] = w => w.View("WndGambleBuyTip").Show(1, 1);
        // WndGamble, on the draw's result: the key, the keys spent, the items won and the points.
        recipes["WndGambleReward"] = w => w.View("WndGambleReward").Show(20005, 1, (dynamic)Activator.CreateInstance(typeof(List<>).MakeGenericType(w.Type("game_common.net_msg.item"))), 0);
        // QuickUseControl, an expired timed equipment: the item.
        recipes["WndFairlyTimeOut"] = w => ShowThroughUi(w, "WndFairlyTimeOut", ItemInCell(w, "ItemEquipInfo", 30001));
        // ItemUseUtil, a currency box: its template's reward strings (cost currency#old#new first) and the item.
        recipes["WndMoneyOpenBox"] = w => ShowThroughUi(w, "WndMoneyOpenBox", new List<string> { "1#0#0", "20005#1" }, ItemInCell(w, "ItemInfo", 20005));
        // ItemUseUtil, a box to choose from: its template's reward strings and the item.
        recipes["WndSelectOpenBox"] = w => ShowThroughUi(w, "WndSelectOpenBox", new List<string> { "20005_1_0" }, ItemInCell(w, "ItemInfo", 20005));
        // OfflineMsg, once the offline data has come: shown on entering.
        recipes["WndOfflineResult"] = w =>
        {
            w.Reply(w.Msg("MsgResponseOfflineData"));
            dynamic offline = w.Model("OfflineModel");
            UnityEngine.EngineLoop.RunUntil(() => offline.OfflineRewardList != null, 5);
            ShowThroughUi(w, "WndOfflineResult");
        };
        // WndOpenServices and the rank activities: the rank's id.
        recipes["WndOpenServicesRank"] = w => w.View("WndOpenServicesRank").Show(1);
        // The main city's activity button: the running activities, as the server sends them first.
        recipes["WndCommonActivity"] = w =>
        {
            SendCommonActivities(w, 1);
            w.View("WndCommonActivity").Show(false);
        };
        // WndCommonActivity, on the activity's button: its id, not merged-service.
        recipes["WndCommonActivityCollect"] = w => ShowCommonActivity(w, "WndCommonActivityCollect", 5);
        recipes["WndCommonActivityLogin"] = w => ShowCommonActivity(w, "WndCommonActivityLogin", 6);
        recipes["WndCommonActivityRecharge"] = w => ShowCommonActivity(w, "WndCommonActivityRecharge", 4);
        recipes["WndCommonActivityRank"] = w => ShowCommonActivity(w, "WndCommonActivityRank", 14);
        recipes["WndCommonActivityRedPack"] = w => ShowCommonActivity(w, "WndCommonActivityRedPack", 8);
        recipes["WndCommonActivityRedPackRank"] = w => ShowCommonActivity(w, "WndCommonActivityRedPackRank", 9);
        recipes["WndCommonActivityNewYear"] = w => ShowCommonActivity(w, "WndCommonActivityNewYear", 10);
        recipes["WndCommonActivityWordCollect"] = w => ShowCommonActivity(w, "WndCommonActivityWordCollect", 7);
        recipes["WndCommonActivityLimitedTimeOffer"] = w => ShowCommonActivity(w, "WndCommonActivityLimitedTimeOffer", 13);
        recipes["WndCommonActivityHigh"] = w => ShowCommonActivity(w, "WndCommonActivityHigh", 17);
        recipes["WndCommonActivityType20"] = w => ShowCommonActivity(w, "WndCommonActivityType20", 20);
        recipes["WndCommonActivityFriendRecall"] = w => ShowCommonActivity(w, "WndCommonActivityFriendRecall", 19);
        recipes["WndCommonActivityGashapon"] = w => ShowCommonActivity(w, "WndCommonActivityGashapon", 18);
        // WndCommonActivityGashapon's record button, with the gashapon activity running.
        recipes["WndGetItemRecord"] = w => { SendCommonActivities(w, 18); ShowThroughUi(w, "WndGetItemRecord"); };
        // WndCommonActivityType20's rank button: the activity.
        recipes["WndCommonActivityType20Rank"] = w =>
        {
            SendCommonActivities(w, 20);
            dynamic model = w.Model("CommonActivityModel");
            foreach (dynamic vo in model.ActivityHelper.GetActivityList())
                if (vo.Id == 20) w.View("WndCommonActivityType20Rank").Show(vo);
        };
    }

    /// <summary>The server's list of common activities, each shown and running for all time, with the merged-service
    /// activity 3 beside them; the model holds them once it has come.</summary>
    static void SendCommonActivities(World w, int id)
    {
        w.Reply(CommonActivityList(w, id, 3));
        dynamic model = w.Model("CommonActivityModel");
        UnityEngine.EngineLoop.RunUntil(() => { foreach (dynamic vo in model.ActivityHelper.GetActivityList()) if (vo.Id == id) return true; return false; }, 5);
    }

    /// <summary>The activity's window as WndCommonActivity shows it for the activity the server sent.</summary>
    static void ShowCommonActivity(World w, string wnd, int id)
    {
        SendCommonActivities(w, id);
        Call(w, wnd, "ConfigParams", new object[] { id, false });
    }

    /// <summary>The server's list of common activities: each shown and running for all time.</summary>
    internal static dynamic CommonActivityList(World w, params int[] ids)
    {
        dynamic all = w.Msg("MsgReponseCommonActivitys");
        all.activitys = w.Msg("CommonActivitys");
        foreach (int id in ids)
        {
            dynamic data = w.Msg("CommonActivityData");
            data.uid = id;
            data.world_lv = 1;
            data.switch_ctrl = 1;
            data.end_time = int.MaxValue;
            data.tag_end_time = int.MaxValue;
            all.activitys.activity_list.Add(data);
        }
        return all;
    }

    /// <summary>An item as the bag holds it: one of that id in a bag cell.</summary>
    static object ItemInCell(World w, string type, int itemid)
    {
        dynamic grid = w.Msg("BagGrid");
        grid.itemid = itemid;
        grid.num = 1;
        return Activator.CreateInstance(w.Type(type), (object)grid);
    }

    /// <summary>UIManager.Instance.ShowWnd of that window with the caller's arguments, through a delegate.</summary>
    internal static void ShowThroughUi(World w, string wnd, params object[] args)
    {
        object ui = w.Static("UIManager", "Instance");
        MethodInfo show = ui.GetType().GetMethod("ShowWnd").MakeGenericMethod(w.Type(wnd));
        ((Func<object[], object>)Delegate.CreateDelegate(typeof(Func<object[], object>), ui, show))(args);
    }

    /// <summary>UIManager.Instance.OpenWndByID of that module, as a function icon or activity opens it, through a delegate.</summary>
    internal static void OpenThroughUi(World w, string module)
    {
        object ui = w.Static("UIManager", "Instance");
        ((Action<string>)Delegate.CreateDelegate(typeof(Action<string>), ui, ui.GetType().GetMethod("OpenWndByID")))(module);
    }

    /// <summary>GotoDoSomethingUtil.ToDo of that command, as an activity's go-to link runs it, through a delegate.</summary>
    internal static void ToDo(World w, string command)
        => ((Func<string, string>)Delegate.CreateDelegate(typeof(Func<string, string>), w.Type("GotoDoSomethingUtil").GetMethod("ToDo")))(command);
}
