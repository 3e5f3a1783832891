#region 模块信息
/*==========================================
 * 模块：角色模块
 * 功能：玩家自己的数据体
 *==========================================*/
#endregion
 using System.Collections.Generic;
 using game_common.net_msg;
 using UnityEngine;
 using ProtoBuf.Net;

/// <summary>
/// Extends the shared player data with values only the local player carries. These come mostly from
/// the syncselfset and player sub-objects, with 0 or false when those are missing. It also marks
/// the player as a checkpoint and caches the career's configured skill ids on first use.
/// </summary>
public class RoleSelfData : RolePlayerBaseData {
    private PlayerState _playerState;

    public PlayerState playerState
    {
        get
        {
            return _playerState;
        }
        set
        {
            _playerState = value;
        }
    }

    public bool isInCrossServer
    {
        get
        {
            // True only when both the data and syncselfset are present and is_in_cross_server is
            // exactly 1.
            return SyncData != null && SyncData.syncselfset != null && SyncData.syncselfset.is_in_cross_server == 1;
        }
    }

    /// <summary>
    /// 玩家职业配置的所有技能
    /// </summary>
    private List<int> _selfCfgSkills;

    /// <summary>
    /// 玩家职业配置的所有技能
    /// </summary>
    public List<int> selfCfgSkills
    {
        get
        {
            // The skill list is parsed once and cached. A missing career config returns null
            // without caching, so later reads retry. The cache keeps the skills of the template id
            // current at the first successful read.
            if (_selfCfgSkills != null)
            {
                return _selfCfgSkills;
            }
            ConfigCareerconfig cfg = ConfigManager.GetConfig<ConfigCareerconfig>(_templateId);
            if (cfg == null)
            {
                return null;
            }
            _selfCfgSkills = StringUtil.FormatStr2IntList(cfg.AllSkillList, ',');
            return _selfCfgSkills;
        }
    }

    public override bool IsCheckPoint
    {
        get
        {
            return true;
        }
    }

    public override SKILL_SELECT_PRIORITY SkillSelPrioRity
    {
        get { return SKILL_SELECT_PRIORITY.PLAYER; }
    }
    /// <summary>
    /// 当前副本ID
    /// </summary>
    public int dungonId
    {
        get
        {
            // Current dungeon id; last_dungeonid below is read the same way.
            if (SyncData != null && SyncData.syncselfset != null)
            {
                return SyncData.syncselfset.dungeonid;
            }

            return 0;
        }
    }

    public int lastDungonId
    {
        get
        {
            if (SyncData != null && SyncData.syncselfset != null)
            {
                return SyncData.syncselfset.last_dungeonid;
            }

            return 0;
        }
    }

    public int mate_id
    {
        get
        {
            if (SyncData != null && SyncData.player != null)
            {
                return SyncData.player.mate_id;
            }
            return 0;
        }
    }

    public override int stateId
    {
        get
        {
            // Read from the nested player object rather than from SyncData.state_id as the base
            // does; still 1000 when missing.
            if (SyncData != null && SyncData.player != null)
            {
                return SyncData.player.state_id;
            }

            return 1000;
        }
    }
}
