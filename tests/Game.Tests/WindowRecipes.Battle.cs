using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

static partial class WindowRecipes
{
    // How the game's callers show the battle windows (window class name → what to do before/instead of setting visible).
    static partial void AddBattle(Dictionary<string, Action<World>> recipes)
    {
        // AnswerHelp, once the help is answered: the chat entry asking for help (its reward type and puzzle id).
        recipes["WndAnswerHelp"] = w =>
        {
            dynamic data = w.Msg("FuncChatData");
            data.paramint.Add(0);
            data.paramint.Add(5);
            dynamic info = w.New("ChatResponseInfo");
            info.funcChatData = data;
            w.View("WndAnswerHelp").Show(info);
        };
        // SyncPvpModel, once the match's end arrives: the result window shows the model's end info, the own player in it.
        recipes["WndSyncPvpResult"] = w =>
        {
            dynamic end = w.Msg("MsgResponsePVPEndInfo");
            dynamic self = w.Msg("PvPTeamerScoreData");
            self.playerid = World.PlayerId;
            self.team = 3;
            end.playerlist.Add(self);
            end.win = 3;
            end.selfaward = w.Msg("PVPPlayerAward");
            w.Reply(end);
            dynamic pvp = w.Model("SyncPvpModel");
            EngineLoop.RunUntil(() => pvp.pvpEndInfo != null, 5);
            Show(w, "WndSyncPvpResult");
        };
        // TeamPveWaitingModel: the copy's result, whose event shows the window.
        recipes["WndTeamPveResultV2"] = w =>
        {
            dynamic result = w.Msg("TeamPveResultResponse");
            result.result = 1;
            w.Reply(result);
        };
        // WorldBossMsg, once the player's death in the boss fight arrives: the handler shows the window.
        recipes["WndWorldBossRelive"] = w => w.Reply(w.Msg("MsgWorldBossPlayerDead"));
        // WhoIsKingMsg, once the battle's start time arrives while it is ahead: the handler shows the waiting window.
        recipes["WndBattleWaiting"] = w =>
        {
            dynamic time = w.Msg("MsgRespKingBattleTime");
            time.time = ServerTime(w) + 600;
            w.Reply(time);
        };
        // AsgardModel, once the player's death at the boss arrives: the handler shows the window with the relive time.
        recipes["WndWorldBossHomeRelive"] = w =>
        {
            dynamic dead = w.Msg("MsgResponseAsgardBossDead");
            dead.relive_time = ServerTime(w) + 600;
            w.Reply(dead);
        };
        // WorldBossMsg, once the roll's start arrives: the handler stores the items and shows the window.
        recipes["WndWorldBossRoll"] = w =>
        {
            dynamic roll = w.Msg("MsgWorldBossRollStart");
            roll.roll_uid = 1u;
            roll.items.Add(20001u);
            w.Reply(roll);
        };
        // DungeonModel, once a new roll's broadcast arrives: the event shows the window with the roll.
        recipes["WndMultiRollView"] = w =>
        {
            dynamic rolls = w.Msg("MsgBrocastStartNewRoll");
            dynamic roll = w.Msg("NewRollInfo");
            roll.roll_uid = "1";
            roll.item_id = 20001;
            rolls.roll_list.Add(roll);
            w.Reply(rolls);
        };
        // WndRoleListMenu: the other player's id, career, level and name; the window opens when the player's MOBA
        // record the request asks for arrives.
        recipes["WndMobaAchievement"] = w =>
        {
            w.View("WndMobaAchievement").Show(8u, 1, 1, "b");
            dynamic info = w.Msg("MsgResponseMobaPlayerInfo");
            info.player_id = 8;
            w.Reply(info);
        };
        // BigDipperSubEquipView's bag button, on the constellation window, which selects its first constellation.
        recipes["WndBigDipperBagView"] = w =>
        {
            object view = w.View("WndBigDipperView");
            World.SetVisible(view, true);
            EngineLoop.RunUntil(() => w.Game.Go(view) != null && w.Game.Go(view).activeInHierarchy, 3);
            UIInput.Click(w.Game.Go(view).transform.FindChild("equipview/btnBag").gameObject);
            World.SetVisible(view, false);
        };
        // ItemUseUtil, the copy's deploy: the copy's daily activity id.
        recipes["WndTeamCopy"] = w => Call(w, "WndTeamCopy", "Show", 3);
        // MasterBudoControl, loading the contest's battle scene once the match notice has named both fighters (their
        // model ids): the loading window shows them.
        recipes["WndMasterBudoLoading"] = w =>
        {
            dynamic fight = w.Msg("MsgNoticeContestFight");
            fight.fight_a = Fighter(w);
            fight.fight_b = Fighter(w);
            w.Reply(fight);
            dynamic budo = w.Model("MasterBudoModel");
            EngineLoop.RunUntil(() => budo.BattleInfoHelper.MatchWhiteVo.ModelId != 0, 5);
            ShowThroughUi(w, "WndMasterBudoLoading");
        };
        // ItemUseUtil's deploy and the enchanting windows' get-way buttons: the tab and sub tab.
        recipes["WndWorldBoss"] = w => Call(w, "WndWorldBoss", "Show", 0, 0);
        // BossGraphPanel, a boss's card clicked: the model's illustration of that boss.
        recipes["WndBossGraphDetail"] = w => w.View("WndBossGraphDetail").Show(w.Model("ShanHaiZhiModel").GetBossGraphInfoById(1));
        // WhoIsKingMsg, once the fight's result arrives: the handler shows the window with it.
        recipes["WndWhoIsKingResult"] = w =>
        {
            dynamic result = w.Msg("MsgKingBattleFightResult");
            result.result = 1;
            w.Reply(result);
        };
    }

    static dynamic Fighter(World w)
    {
        dynamic side = w.Msg("MsgContestFightShow");
        side.base_show = w.Msg("MsgHeadShowBase");
        side.base_show.model_id = 1;
        side.max_hp = 1;
        return side;
    }

    static int ServerTime(World w) => (int)w.Type("Util").GetMethod("GetServerTime").Invoke(null, null);
}
