/*
 * Tracks per-action cooldowns, keyed by action type and player id, in a static map of OptionCDInfo
 * entries. CheckOptionIsInCd is the entry point: CheckCd asks TimerManager for the time left on a
 * matching entry, and when nothing is pending AddOptionCd creates or reuses the entry and
 * registers a timer for it. The timer's callback deletes that entry, which ends the cooldown.
 * GetOptionCd supplies each type's duration, either a fixed value or a value read from the const
 * config table.
 */
using UnityEngine;
using System.Collections.Generic;

public class OptionCDManager {

    /// <summary>
    /// Checks the cooldown and starts it in one call. A positive result is the time still left,
    /// rounded up, and no new cooldown starts. A result of 0 means the action is allowed, and its
    /// cooldown has just been started.
    /// </summary>
    public static int CheckOptionIsInCd(OptionCDType type, uint playerId = 0)
    {
        int _result = CheckCd(type, playerId);

        if (_result > 0)
        {
            return _result;
        }
        else
        {
            // The cooldown starts only when the action is allowed, so repeated calls while it runs
            // do not restart the timer.
            AddOptionCd(type, playerId);
            return 0;
        }

    }

    /// <summary>
    /// One list per action type and at most one entry per player within it. An entry exists only
    /// while its timer has not yet fired.
    /// </summary>
    private static Dictionary<OptionCDType, List<OptionCDInfo>> _optionCdMap = new Dictionary<OptionCDType, List<OptionCDInfo>>();

    /// <summary>
    /// Finds or creates the player's entry and registers a timer using the type's cooldown value.
    /// The timer id is stored on the entry so CheckCd and RemoveCD can find it later.
    /// </summary>
    private static void AddOptionCd(OptionCDType type, uint playerId)
    {
        if (!_optionCdMap.ContainsKey(type))
        {
            _optionCdMap.Add(type, new List<OptionCDInfo>());
        }

        // Only adds an entry when this player has none, so the list does not get duplicates.
        if (!_optionCdMap[type].Exists((OptionCDInfo info) => { return info.playerId == playerId; }))
        {
            _optionCdMap[type].Add(new OptionCDInfo() { playerId = playerId });
        }
        var optionInfo = _optionCdMap[type].Find((OptionCDInfo info) => { return info.playerId == playerId; });

        // The callback captures the entry object and removes that exact object, not whichever
        // entry matches the player id when the timer fires.
        int timerRegist = TimerManager.Regist(GetOptionCd(type), delegate (int id)
        {
            if (_optionCdMap.ContainsKey(type) && _optionCdMap[type] != null && _optionCdMap[type].Exists((OptionCDInfo info) => { return info.playerId == playerId; }))
            {
                _optionCdMap[type].Remove(optionInfo);
            }

        }, 1);

        optionInfo.timerId = timerRegist;
    }

    /// <summary>
    /// Cancels a player's running cooldown early by unregistering its timer. With no list for the
    /// type, or no entry for the player, it does nothing.
    /// </summary>
    public static void RemoveCD(OptionCDType type, int playerId = 0)
    {
        if (!_optionCdMap.ContainsKey(type))
        {
            return;
        }

        var optionInfo = _optionCdMap[type].Find((OptionCDInfo info) => { return info.playerId == playerId; });
        if (optionInfo == null)
        {
            return;
        }

        TimerManager.UnRegist(optionInfo.timerId);
        // Drops the whole list for the type, including entries of other players.
        _optionCdMap.Remove(type);
    }

    /// <summary>
    /// Links a player to the TimerManager timer that measures its cooldown.
    /// </summary>
    public class OptionCDInfo
    {
        public int timerId;
        public uint playerId;
    }

    /// <summary>
    /// Returns 0 when the type or player has no entry, otherwise the timer's remaining time rounded
    /// up: 2.1 left gives 3.
    /// </summary>
    private static int CheckCd(OptionCDType type, uint playerId)
    {
        if (_optionCdMap.ContainsKey(type) && _optionCdMap[type] != null
            && _optionCdMap[type].Exists((OptionCDInfo info) => { return info.playerId == playerId; }))
        {
            var optionInfo = _optionCdMap[type].Find((OptionCDInfo info) => { return info.playerId == playerId; });
            var timer = TimerManager.GetLeftTime(optionInfo.timerId);

            return Mathf.CeilToInt(Mathf.CeilToInt(timer));
        }

        return 0;
    }

    #region 冷却时间

    //新CD需要在这里添加
    private static float GetConstCfgOptionCd(int id)
    {
        // A missing config entry is logged and gives a cooldown of 0.
        ConfigConstconfig constConfig = ConfigManager.GetConfig<ConfigConstconfig>(id);
        if (constConfig == null)
        {
            Log.LogError("找不到ConfigConstconfig ：" + id);
            return 0;
        }
        return (float)constConfig.ConstValue;
    }
    /// <summary>
    /// Maps each action type to its cooldown length. Some types share a config entry or a fixed
    /// value, and any unlisted type gets 0.
    /// </summary>
    private static float GetOptionCd(OptionCDType type)
    {
        switch (type)
        {
            // Both team actions read the same config entry, so they have the same length.
            case OptionCDType.TeamInvite:
            case OptionCDType.TeamCallback: 
                {
                    return GetConstCfgOptionCd(3004);
                }
            case OptionCDType.GuildSearch:
                {
                    return GetConstCfgOptionCd(1021);
                }
            case OptionCDType.GuildApply:
                {
                    return GetConstCfgOptionCd(1022);
                }
            case OptionCDType.GuildAutoApply:
                {
                    return GetConstCfgOptionCd(1023);
                }
            case OptionCDType.GuildRefreshApplyList:
                {
                    return GetConstCfgOptionCd(1024);
                }
            case OptionCDType.WorldChat:
                {
                    return GetConstCfgOptionCd(2002);
                }
            case OptionCDType.CurrentChat:
                {
                    return GetConstCfgOptionCd(2005);
                }
            case OptionCDType.ClubChat:
                {
                    return GetConstCfgOptionCd(2006);
                }
            case OptionCDType.TeamChat:
                {
                    return GetConstCfgOptionCd(2007);
                }
            // From here on, each value is fixed in code instead of read from config.
            case OptionCDType.Camp:
                {                    
                    return 10f;
                }
            case OptionCDType.SkillUpgrade:
                {
                    return 0.3f;
                }
            case OptionCDType.LifeSkillUpgrade:
                {
                    return 0.3f;
                }
            case OptionCDType.NormalBtnClick:
                {
                    return 0.5f;
                }
            case OptionCDType.SoulSkillBtnClick:
            case OptionCDType.SoulSkillBtnTenClick:
                {
                    return 0.5f;
                }
            case OptionCDType.SingRefresh:
            case OptionCDType.SingGuildIntro:
            case OptionCDType.SingWorldIntro:
                {
                    return 3f;
                }
            case OptionCDType.TeamCall:
                {
                    return GetConstCfgOptionCd(3006);
                }
            case OptionCDType.SendTaskDisplay:
                {
                    return GetConstCfgOptionCd(2003);
                }
            case OptionCDType.SendShowLove:
                {
                    return 30f;
                }
            case OptionCDType.QrCodeCopy:
                {
                    return 1f;
                }
            case OptionCDType.SwitchAccount: //切换账号
                {
                    return 2f;
                }
            case OptionCDType.Location:
                {
                    return 30f;
                }
            case OptionCDType.CommitBug:
                {
                    return 600f;
                }
            case OptionCDType.ApplyLeader:
                {
                    return 60f;
                }
            case OptionCDType.CallLeader:
                {
                    return 60f;
                }
            // Any type without a case, including new ones, gets a zero-length cooldown.
            default:
                return 0f;
        }
    }
    #endregion
}
