using System;
using System.Collections.Generic;
using UnityEngine;

static partial class WindowRecipes
{
    // How the game's callers show these windows (window class name → what to do before/instead of setting visible).
    static partial void Add_wi(Dictionary<string, Action<World>> r)
    {
        // CustomerServiceModel, on the server's customer service tiers: the icon and the window show the player's tier.
        r["WndVipCustomerService"] = w => { VipTiers(w); Show(w, "WndVipCustomerService"); };
        r["WndVipCustomerServiceIcon"] = w => { VipTiers(w); Show(w, "WndVipCustomerServiceIcon"); };
        // RestModel, on the server's question of the double rest quiz: the question's event opens the window.
        r["WndDoubleRestAnswer"] = w => { dynamic q = w.Msg("MsgResponseRestAnswerInfo"); q.question_id = 1; q.index_id = 1; w.Reply(q); };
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
