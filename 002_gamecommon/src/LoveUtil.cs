/*
 * Client-side checks and lookups for the proposal flow, reading the team, role, friend, bag and
 * love models. CheckPropose runs an ordered series of gates, each showing an optional tip and
 * returning false, and uses GetAnotherPlayerTeamIndex to pick the target from the team. FindRing
 * selects one ring from the bag, and HasFinishTwicePurpose inspects the ring ids stored in
 * LoveModel.
 */
using UnityEngine;
using System.Collections.Generic;

public static class LoveUtil
{

    /// <summary>
    /// friend is null on every false return and holds the target's friend entry on success. Gates
    /// run in order: in a team, captain, own level, another non-partner member found with at most
    /// two non-partners, target not a partner, target level, target state zero, target is a friend,
    /// intimacy threshold.
    /// </summary>
    public static bool CheckPropose(out FriendItemInfo friend, bool showTip = true)
    {
        friend = null;
        TeamModel model = ModelManager.Get<TeamModel>();
        if (model.IsNotInTeam())
        {
            if (showTip)
                QuickTips.ShowMsg(70002);
            return false;
        }

        game_common.net_msg.Player player = ModelManager.Get<RoleModel>().SelfScenePlayer.player;
        bool isCaptain = model.GetCaptainId() == player.player_id;
        if (!isCaptain)
        {
            if (showTip)
                QuickTips.ShowMsg(LanguageManager.GetWord(1001324));
            return false;
        }
        if (player.level < LoveModel.LEVEL_MIN)
        {
            if (showTip)
                QuickTips.ShowMsg(70001);
            return false;
        }
        int targetIndex = GetAnotherPlayerTeamIndex();
        if (targetIndex == -1)
        {
            if (showTip)
                QuickTips.ShowMsg(70002);
            return false;
        }
        if (targetIndex == -2)
        {
            if (showTip)
                QuickTips.ShowMsg(70003);
            return false;
        }
        // Any other negative index also fails, without a tip.
        if (targetIndex < 0)
        {
            return false;
        }
        game_common.net_msg.TeamPlayer tp = model.selfTeamPlayerList[targetIndex];
        if (TeamUtil.IsParnter(tp))
        {
            if (showTip)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1001325));
            }
            return false;
        }
        if (tp.level < LoveModel.LEVEL_MIN)
        {
            if (showTip)
            {
                // The tip ends with the target's level against the minimum, e.g. "25/30".
                QuickTips.ShowMsg(LanguageManager.GetWord(1001326) + tp.level + "/" + LoveModel.LEVEL_MIN);
            }
            return false;
        }
        // Any positive state blocks the proposal.
        if (tp.state > 0)
        {
            if (showTip)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1001327));
            }
            return false;
        }
        FriendItemInfoList friendList = ModelManager.Get<FriendModel>().friendItemInfoList;
        FriendItemInfo friendInfo = null;
        if (!friendList.FriendsItemInfoList.TryGetValue(tp.playerid, out friendInfo))
        {
            if (showTip)
                QuickTips.ShowMsg(70004);
            return false;
        }
        // The intimacy threshold is read from a constant config entry rather than from
        // LoveModel.CLOSNESS.
        int closnessNeeded = (int)ConfigManager.GetConfig<ConfigConstconfig>(96012).ConstValue;
        if (friendInfo.friendStruct.qinmidu < closnessNeeded)
        {
            if (showTip)
                QuickTips.ShowMsg(70005);
            return false;
        }

        // Same sex only produces a tip; the check does not fail and the method still returns true.
        if (friendInfo.friendStruct.sex == player.sex)
        {
            if(showTip)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1001328));
            }
        }

        friend = friendInfo;
        return true;
    }

    /// <summary>
    /// Returns null when no bag item has a ring config. The lowest CoinID wins, and for equal
    /// CoinID the higher CoinCount, while full ties keep the earlier slot. Example: rings (CoinID
    /// 2, 100), (1, 50), (1, 80) give the (1, 80) ring.
    /// </summary>
    public static ItemInfo FindRing()
    {
        ConfigLovering curConfig = null;
        ItemInfo curItemInfo = null;
        BagModel model = ModelManager.Get<BagModel>();
        for (int i = 0; i < model.Pack.RoomSize; i++)
        {
            ItemInfo item = model.Pack.GetItem(i);
            if (item != null)
            {
                ConfigLovering config = ConfigManager.GetConfig<ConfigLovering>(item.templateId);
                if (config == null) continue;
                if (curConfig == null || config.CoinID < curConfig.CoinID
                    || (config.CoinID == curConfig.CoinID && config.CoinCount > curConfig.CoinCount))
                {
                    curConfig = config;
                    curItemInfo = item;
                }
            }
        }
        return curItemInfo;
    }

    /// <summary>
    /// Counts team members that are not partners and picks the first such member who is not the
    /// local player. More than two non-partners returns -2, and no candidate returns -1. Example:
    /// [self, partner, B] gives count 2 and index 2; [self, B, C] gives -2.
    /// </summary>
    public static int GetAnotherPlayerTeamIndex()
    {
        List<game_common.net_msg.TeamPlayer> playerList = ModelManager.Get<TeamModel>().selfTeamPlayerList;
        int targetIndex = -1;
        int noPartnerCount = 0;
        for (int i = 0; i < playerList.Count; i++)
        {
            if (!TeamUtil.IsParnter(playerList[i]))
            {
                noPartnerCount++;
                if (targetIndex < 0 && RoleControl.SelfPlayerID != playerList[i].playerid)
                {
                    targetIndex = i;
                }
            }
        }
        if (noPartnerCount > 2)
        {
            return -2;
        }
        return targetIndex;
    }

    /// <summary>
    /// True when any stored ring id equals either of the two ids listed below.
    /// </summary>
    public static bool HasFinishTwicePurpose()
    {
        bool hadfinish = false;
        List<int> tokens = ModelManager.Get<LoveModel>().LoveToken;
        for (int i = 0; i < tokens.Count; i++)
        {
            if (tokens[i] == 470502 ||
                tokens[i] == 470503)
            {
                hadfinish = true;
                break;
            }
        }
        return hadfinish;
    }
}
