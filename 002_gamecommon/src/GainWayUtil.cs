/*
 * Decides whether a jump to an item gain-way entry is allowed for the local player, optionally
 * showing a quick tip when it refuses.
 */
using System;
using UnityEngine;


/// <summary>
/// 获得物品的跳转公共接口
/// </summary>
public class GainWayUtil
{
    /// <summary>
    /// 检查跳转条件
    /// </summary>
    /// <param name="cfg"></param>
    /// <param name="showTip"></param>
    /// <returns></returns>
    public static bool CheckGainWay(ConfigGainitemway cfg, bool showTip=true)
    {
        RoleModel roleModel = ModelManager.Get<RoleModel>();
        // Without a local scene player every entry is refused, even one with no conditions.
        if (roleModel.SelfScenePlayer == null || roleModel.SelfScenePlayer.player == null)
        {
            return false;
        }
        // Entries without conditions pass here, before the cross-server check, so that check
        // applies only to entries with a condition list.
        if (cfg == null || cfg.Condition == null || cfg.Condition.Count <= 0)
        {
            return true;
        }
        if (cfg == null)
        {
            return true;
        }

        if (RoleControl.SelfData != null && RoleControl.SelfData.isInCrossServer &&
            cfg.CrossSForbiden)//在跨服内不支持跳转
        {
            if (showTip)
            {
                QuickTips.ShowMsg(109001);
            }
            return false;
        }

        if (cfg.Condition == null || cfg.Condition.Count <= 0)
        {
            return true;
        }

        bool ok;

        // Condition[0] picks the rule. A level rule uses entries 1 and 2 as an inclusive level
        // range: for example, [level type, 30, 80] refuses level 25, and the tip shows 30 followed
        // by word 1000046. Shorter lists and any other rule type return false.
        int type = cfg.Condition[0];
        switch (type)
        {
            case (int)GainWayConditionType.Level:
                if (cfg.Condition.Count < 3)
                {
                    return false;
                }
                else
                {
                    ok = roleModel.SelfScenePlayer.player.level >= cfg.Condition[1] && roleModel.SelfScenePlayer.player.level <= cfg.Condition[2];
                    if (!ok)
                    {
                        if (showTip)
                        {
                            QuickTips.ShowMsg(cfg.Condition[1] + LanguageManager.GetWord(1000046));
                        }
                    }
                    return ok;
                }

        }
        return false;

    }
}
