/*
 * Checks an item config's use requirements against the local player's state and returns pass or
 * fail, optionally showing a localized tip for the failure. Each requirement is a list whose first
 * element picks the kind (1 player level, 2 guild total contribution, 3 the rank model's soul rule
 * total experience) and whose second element is the minimum. Requirements are checked in order,
 * and the first one that fails ends the check.
 */
using UnityEngine;
using game_common.net_msg;

/// <summary>
/// 道具使用的特别限制
/// </summary>
public class ItemUseSpecialChecker 
{
    /// <summary>
    /// 检测道具使用，完全满足返回true。否则显示tip信息，也可以不显示tip信息返回false
    /// </summary>
    /// <param name="cfgitem"></param>
    /// <param name="showtip"></param>
    /// <returns></returns>
    public static bool Check(ConfigItemBase cfgitem, bool showtip = true)
    {
        // A null config fails outright, with a tip only if showtip is set.
        if (cfgitem == null)
        {
            if (showtip)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000139));
            }
            return false;
        }

        var requirements = cfgitem.Requirements;
        // A null or empty requirement list means the item is usable without any checks.
        if (requirements == null || requirements.Count <= 0)
        {
            return true;
        }

        for (var i = 0; i < requirements.Count; i++)
        {
            var item = requirements[i];

            // Kinds other than 1, 2 and 3 match no case and are passed over, so an unrecognized
            // kind never blocks use; each entry is read at indexes 0 and 1.
            switch (item[0])
            {
                case 1:
                    // Example: requirement [1, 30] fails for a level 29 player and passes at level
                    // 30, since only a strictly lower level fails.
                    if (RoleControl.SelfData.SyncData.player.level < item[1])
                    {
                        if (showtip)
                        {
                            QuickTips.ShowMsg(LanguageManager.GetWord(1000140));
                        }

                        return false;
                    }
                    break;
                case 2:
                    // Not being found among the guild's members fails the check before any
                    // contribution is compared.
                    GuildMemberData guildMemberData = ModelManager.Get<GuildModel>().GetMemberDataById(RoleControl.SelfPlayerID);
                    if (guildMemberData == null)
                    {
                        if (showtip)
                        {
                            QuickTips.ShowMsg(LanguageManager.GetWord(1000141));
                        }
                        return false;
                    }

                    // Total contribution, not current contribution, is compared: [2, 500] fails at
                    // 499.
                    if (guildMemberData.total_contribution < item[1])
                    {
                        if (showtip)
                        {
                            QuickTips.ShowMsg(LanguageManager.GetWord(1000142));
                        }
                        return false;
                    }
                    break;
                case 3:
                    var rankModel = ModelManager.Get<RankModel>();
                    // The rank model's soul rule total experience must reach item[1].
                    if (rankModel.GetSoulRuleTotalExp() < item[1])
                    {
                        if (showtip)
                        {
                            QuickTips.ShowMsg(LanguageManager.GetWord(1000143));
                        }
                        return false;
                    }
                    break;
            }
        }

        return true;
    }
}
