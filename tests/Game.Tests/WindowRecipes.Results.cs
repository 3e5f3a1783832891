using System;
using System.Collections.Generic;

static partial class WindowRecipes
{
    // How the game's callers show these windows (window class name → what to do before/instead of setting visible).
    static partial void AddResults(Dictionary<string, Action<World>> recipes)
    {
        recipes["WndAlertWithItem"] = w => Call(w, "WndAlertWithItem", "Show", new int[0], new int[0], 0, 0, "", (Action)null);
        recipes["WndGetSkill"] = w => Call(w, "WndGetSkill", "Show", 1);
        recipes["WndGodBookSuc"] = w => Call(w, "WndGodBookSuc", "Show", 1);
        recipes["WndFightFailed"] = w => Call(w, "WndFightFailed", "Show", 1, true);
        // TowerDemonModel, on the server's fight result: won (0), the floor with its items.
        recipes["WndFightSuc"] = w => { dynamic won = w.Msg("MsgTowerDemonFightResult"); won.tower_num = 1; w.Reply(won); };
    }
}
