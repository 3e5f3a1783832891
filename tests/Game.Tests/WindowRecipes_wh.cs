using System;
using System.Collections.Generic;
using UnityEngine;

static partial class WindowRecipes
{
    // How the game's callers show the battle windows (window class name → what to do before/instead of setting visible).
    static partial void Add_wh(Dictionary<string, Action<World>> r)
    {
        // AnswerHelp, once the help is answered: the chat entry asking for help (its reward type and puzzle id).
        r["WndAnswerHelp"] = w =>
        {
            dynamic data = w.Msg("FuncChatData");
            data.paramint.Add(0);
            data.paramint.Add(5);
            dynamic info = w.New("ChatResponseInfo");
            info.funcChatData = data;
            w.View("WndAnswerHelp").Show(info);
        };
        // SyncPvpModel, once the match's end arrives: the result window shows the model's end info, the own player in it.
        r["WndSyncPvpResult"] = w =>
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
        r["WndTeamPveResultV2"] = w =>
        {
            dynamic result = w.Msg("TeamPveResultResponse");
            result.result = 1;
            w.Reply(result);
        };
        // WorldBossMsg, once the player's death in the boss fight arrives: the handler shows the window.
        r["WndWorldBossRelive"] = w => w.Reply(w.Msg("MsgWorldBossPlayerDead"));
        // ItemUseUtil, the copy's deploy: the copy's daily activity id.
        r["WndTeamCopy"] = w => Call(w, "WndTeamCopy", "Show", 3);
        // WhoIsKingMsg, once the fight's result arrives: the handler shows the window with it.
        r["WndWhoIsKingResult"] = w =>
        {
            dynamic result = w.Msg("MsgKingBattleFightResult");
            result.result = 1;
            w.Reply(result);
        };
    }
}
