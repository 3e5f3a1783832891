using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using UnityEngine;

static partial class WindowRecipes
{
    // How the game's callers show these windows (window class name → what to do before/instead of setting visible).
    static partial void AddPastimeAndSystem(Dictionary<string, Action<World>> recipes)
    {
        // CustomerServiceModel, on the server's customer service tiers: the icon and the window show the player's tier.
        recipes["WndVipCustomerService"] = w => { VipTiers(w); Show(w, "WndVipCustomerService"); };
        recipes["WndVipCustomerServiceIcon"] = w => { VipTiers(w); Show(w, "WndVipCustomerServiceIcon"); };
        // AchieveModel, when an achievement task is done: the tip names the task.
        recipes["WndGetAchieve"] = w => { object m = w.Model("AchieveModel"); ((Action<int>)Delegate.CreateDelegate(typeof(Action<int>), m, "ShowAchieveTip"))(1002); };
        // ShipModel, on the own boat's list asked for to open (the escort NPC, the daily activity): the window opens.
        recipes["WndShipMain"] = w => w.Reply(Boat(w, 0, 2));
        // SecretAreaModel, on the roll the server broadcasts for a box's drop: the team's players roll for it.
        recipes["WndSecretAreaRollView"] = w =>
        {
            dynamic self = w.Msg("TeamPlayer");
            self.playerid = World.PlayerId;
            dynamic team = w.Msg("MsgTeamInfoResponse");
            team.team = w.Msg("TeamInfo");
            team.team.teamid = 1;
            team.team.playerlist.Add(self);
            w.Reply(team);
            dynamic drop = w.Msg("SActivityDropItemInfo");
            drop.item_id = 20001;
            dynamic roll = w.Msg("MsgBroadcastRollDice");
            roll.drop_item_list.Add(drop);
            w.Reply(roll);
        };
        // ShipLoadView, a long press on the help button of the own loading boat: the boat's items to ask friends' help for.
        recipes["WndShipHelpForFriendView"] = w =>
        {
            w.Reply(Boat(w, 1, 1));
            dynamic ship = w.Model("ShipModel");
            EngineLoop.RunUntil(() => ship.playerBoatData != null, 10);
            Show(w, "WndShipHelpForFriendView");
        };
        // ViewDailyBackItem, the give-back button of a daily activity's row: the row's missed rounds.
        recipes["WndDailyBackTip"] = w =>
        {
            dynamic row = w.New("DailyBackItemData");
            row.activityid = 3;
            row.backTime = 1;
            object v = w.View("WndDailyBackTip"), data = row;
            v.GetType().GetMethod("Show").Invoke(v, new[] { data });
        };
        // SingModel, on the server's competitor asked for from the contest list or the NPC: the competitor's window opens.
        recipes["WndSingCampaign"] = w => { KeyData(w, 32, 0); w.Reply(SingCompetitor(w, 8, "s")); };
        // BeautyModel, on the server's competitor asked for from the contest list or the NPC: the competitor's window opens.
        recipes["WndBeautyCampaign"] = w => w.Reply(BeautyCompetitor(w, 8, "b"));
        // NewbieGuideModel, on the server's newbie state: the open guide's second step points at the selector's button.
        recipes["WndNewbieGuide"] = w => { dynamic info = w.Msg("MsgCheckNewbieInfoResponse"); info.is_newbie = 1; w.Reply(info); };
        // WndSingNpcTalk, the singing contest NPC's schedule choice.
        recipes["WndSingSchedule"] = w => { object v = w.View("WndSingSchedule"); ((Action)Delegate.CreateDelegate(typeof(Action), v, "ShowSing"))(); };
        // FindFaultDeployHandler, the task's spot-the-difference step: the task (none held here, so the first picture) and the picture.
        recipes["WndFindFault"] = w => Call(w, "WndFindFault", "Show", 0, 1);
        // OperateNoticeManager, on reaching a level that has a pay guide notice: the level.
        recipes["WndOperateNotice"] = w => { Call(w, "WndOperateNotice", "ConfigParams", new object[] { 999 }); Show(w, "WndOperateNotice"); };
        // RestModel, on the server's question of the double rest quiz: the question's event opens the window.
        recipes["WndDoubleRestAnswer"] = w => { dynamic q = w.Msg("MsgResponseRestAnswerInfo"); q.question_id = 1; q.index_id = 1; w.Reply(q); };
        // HotUpdateExtControl, on loading an asset the package lacks (loadLackAsset): the window shows and the download
        // starts; the player's pause holds it, so the window shows its progress until hidden.
        recipes["WndHotUpdateExt"] = w =>
        {
            object c = LackAgain(w);
            ((Action<object>)Delegate.CreateDelegate(typeof(Action<object>), c, "OnLoadLackAsset"))("sfx/prefabs/tytx_quyuzhiyin_loop");
            ((Action<bool>)Delegate.CreateDelegate(typeof(Action<bool>), c, "SetCanLoad"))(false);
        };
        // HotUpdateExtControl, when the own role is made with files left to download: the progress bar shows and the
        // download starts; held as above.
        recipes["WndHotUpdateExtProgress"] = w =>
        {
            object c = LackAgain(w);
            ((Action<object>)Delegate.CreateDelegate(typeof(Action<object>), c, "OnMainRoleCreate"))(null);
            ((Action<bool>)Delegate.CreateDelegate(typeof(Action<bool>), c, "SetCanLoad"))(false);
        };
    }

    /// <summary>The in-game download control as on entering, before its download ran: the one file the package lacks
    /// (the list it saved once downloaded, filelistext) is left to download again, none loaded, the download not started.</summary>
    public static object LackAgain(World w)
    {
        object c = w.Control("HotUpdateExtControl");
        Func<string, FieldInfo> f = name => c.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
        if (!(bool)f("_isAllLoaded").GetValue(c)) return c;
        string saved = File.ReadAllText((string)w.Static("Define", "PERSISTENT_DATA_PATH") + "filelistext");
        f("_needLoadedFileInfoList").SetValue(c, w.Type("StringUtil").GetMethod("Str2FileInfoList", new[] { typeof(string) }).Invoke(null, new object[] { saved }));
        f("_loadingFilelistItemMap").SetValue(c, Activator.CreateInstance(f("_loadingFilelistItemMap").FieldType));
        f("_sbFilielistExt").SetValue(c, new StringBuilder());
        f("_w3Stack").SetValue(c, new Stack<WWW>());
        f("_loadedCount").SetValue(c, 0);
        f("_loadedBytes").SetValue(c, 0);
        f("_isAllLoaded").SetValue(c, false);
        return c;
    }

    /// <summary>The server's list of the own boat: its state (0 start, 1 loading) and the request's operation (2 opens).</summary>
    public static dynamic Boat(World w, int state, int optype)
    {
        dynamic boat = w.Msg("SyncPlayerBoatData");
        boat.playerid = World.PlayerId;
        boat.playerstate = state;
        dynamic list = w.Msg("MsgResponseBoatList");
        list.result = 1;
        list.optype = optype;
        list.boatdata = boat;
        return list;
    }

    /// <summary>The server's singing contest competitor (one song of 5 s), as the competitor's window asks for it.</summary>
    public static dynamic SingCompetitor(World w, uint id, string name)
    {
        dynamic info = w.Msg("CompetitorInfo");
        info.competitor_id = id;
        info.competitor_name = name;
        info.voice_details.Add(5);
        dynamic show = w.Msg("MsgShowCompetitorResponse");
        show.competitor_info = info;
        return show;
    }

    /// <summary>The server's beauty contest competitor, as the competitor's window asks for it.</summary>
    public static dynamic BeautyCompetitor(World w, uint id, string name)
    {
        dynamic info = w.Msg("BeautyCompetitorInfo");
        info.competitor_id = id;
        info.competitor_name = name;
        dynamic show = w.Msg("MsgBeautyShowCompetitorResponse");
        show.competitor_info = info;
        return show;
    }

    /// <summary>One entry of the own player's key data (sync set 8, key data 12), added to those it holds.</summary>
    public static void KeyData(World w, uint key, int value)
        => w.SyncSelf(Server.Field(8, Server.Field(12, Server.MapDelta(((int)key, value == 0 ? new byte[0] : Server.Field(1, value))))));

    /// <summary>The server's list of open activities: these templates, each open.</summary>
    public static void OpenActivities(World w, params int[] ids)
    {
        dynamic activities = w.Msg("MsgReponsetAllActivity");
        foreach (int id in ids)
        {
            dynamic activity = w.Msg("ActivityInfo");
            activity.id = id;
            activity.open_state = 1;
            activities.activity_list.Add(activity);
        }
        w.Reply(activities);
    }

    static void VipTiers(World w)
    {
        dynamic tier = w.Msg("CustomerVipData");
        dynamic tiers = w.Msg("MsgResponseCustomerVipData");
        tiers.vip_data.Add(tier);
        w.Reply(tiers);
        dynamic model = w.Model("CustomerServiceModel");
        EngineLoop.RunUntil(() => model.GetCurTotalPayWeChatQRCodeInfo() != null, 10);
    }
}
