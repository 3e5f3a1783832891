#region 模块信息
/*==========================================
 * 模块：角色模块
 * 功能：通用玩家数据
 *==========================================*/
#endregion

using UnityEngine;
using game_common.net_msg;
using ProtoBuf.Net;

/// <summary>
/// Exposes a ScenePlayer sync object as a player's role data, mapping RoleBaseData properties onto
/// its sub-objects: fight_info, final_fight_attr, moveinfo, player, title, dye and fashion data.
/// Most getters read the sync object when it and the needed sub-object exist, and otherwise fall
/// back to the base value or a fixed default. Setters for level, life, max life and anger write the
/// sync object when present and always the base copy. InitSyncData must run before any
/// ScenePlayer-backed value appears, and it also seeds the temporary dye snapshot. Move speed and
/// head titles add rules on top: a team speed override, hunt-scene job titles and configured title
/// text.
/// </summary>
public class RolePlayerBaseData : RoleBaseData
{
    /// <summary>
    /// 职业类型Id
    /// </summary>
    public int CareerId;
    /// <summary>
    /// 职业类型索引
    /// </summary>
    public int CareerIdIndex
    {
        // Truncates CareerId scaled down by 1000; for example, 3002 gives 3.002 and then 3.
        get { return (int)(CareerId * 0.001f); }
    }

    public int _martial;

    /// <summary>
    /// 人物数据
    /// </summary>
    public ScenePlayer SyncData
    {
        // Null when nothing is bound or the bound object is not a ScenePlayer, which is why most
        // members below check it first.
        get
        {
            return _syncData as ScenePlayer;
        }
    }

    public override int _templateId
    {
        get
        {
            if (SyncData != null)
            {
                return SyncData.model_id;
            }
            return base._templateId;
        }

        set { base._templateId = value; }
    }

    public override int entity_state
    {
        get
        {
            // While fight_info exists its entity_state wins, so a value passed to the setter only
            // shows once fight_info is gone; fight_state and _side behave the same.
            if (SyncData != null && SyncData.fight_info != null)
            {
                return SyncData.fight_info.entity_state;
            }

            return base.entity_state;
        }
        set
        {
            base.entity_state = value;
        }
    }

    public override int fight_state
    {
        get
        {
            if (SyncData != null && SyncData.fight_info != null)
            {
                return SyncData.fight_info.fight_state;
            }

            return base.fight_state;
        }

        set { base.fight_state = value; }
    }

    public override SyncMap GetSameCampMap()
    {
        // Null when either the player data or its fight_info is missing.
        if (SyncData == null || SyncData.fight_info == null)
        {
            return null;
        }
        return SyncData.fight_info.samecamplist;
    }

    public override int _side
    {
        get
        {
            if (SyncData != null && SyncData.fight_info != null)
            {
                return SyncData.fight_info.camp;
            }

            return base._side;
        }

        set { base._side = value; }
    }

    public HuntJobType huntejob
    {
        get
        {
            if (SyncData != null)
            {
                // Casts the raw hunt_war_job number to the enum without a range check; None when
                // unbound.
                return (HuntJobType)SyncData.hunt_war_job;
            }
            return HuntJobType.None;
        }

    }

    public int hunteproactive
    {
        get
        {

            if (SyncData != null)
            {
                return SyncData.hunt_war_hp;
            }
            return 0;
        }
    }

    /// <summary>
    /// 吸血系数，用于伤害吸血
    /// </summary>
    public override uint AbosorbHP
    {
        get { return base.AbosorbHP; }
        set { base.AbosorbHP = value; }
    }

    /// <summary>
    /// 角色血量
    /// </summary>
    public override double Life
    {
        get
        {
            // Current hp comes from final_fight_attr when available, otherwise from the base copy.
            if (SyncData != null && SyncData.final_fight_attr != null)
            {
                return SyncData.final_fight_attr.hp;
            }

            return base.Life;
        }

        set
        {
            // Writes the sync attribute when it exists and always the base copy, so the fallback
            // holds the last value set; MaxLife follows the same rule.
            if (SyncData != null && SyncData.final_fight_attr != null)
            {
                SyncData.final_fight_attr.hp = value;
            }

            base.Life = value;
        }
    }

    /// <summary>
    /// 角色最大血量
    /// </summary>
    public override double MaxLife
    {
        get
        {
            if (SyncData != null && SyncData.final_fight_attr != null)
            {
                return SyncData.final_fight_attr.max_hp;
            }

            return base.MaxLife;
        }

        set
        {
            if (SyncData != null && SyncData.final_fight_attr != null)
            {
                SyncData.final_fight_attr.max_hp = value;
            }

            base.MaxLife = value;
        }
    }

    /// <summary>
    /// 角色当前能量值
    /// </summary>
    public override uint Energy
    {
        get { return base.Energy; }

        set { base.Energy = value; }
    }

    /// <summary>
    /// 角色最大能量值
    /// </summary>
    public override uint MaxEnergy
    {
        get { return base.MaxEnergy; }

        set { base.MaxEnergy = value; }
    }

    /// <summary>
    /// 角色当前怒气值
    /// </summary>
    public override float anger
    {
        get
        {
            if (SyncData != null && SyncData.final_fight_attr != null)
            {
                return SyncData.final_fight_attr.anger_value;
            }

            return base.anger;
        }

        set
        {
            if (SyncData != null && SyncData.final_fight_attr != null)
            {
                // The sync field is a uint, so the fraction is dropped: setting 12.7 stores 12
                // there while the base keeps 12.7, and the getter then returns 12.
                SyncData.final_fight_attr.anger_value = (uint)value;
            }

            base.anger = value;
        }
    }

    public override float angerMax
    {
        get
        {
            if (SyncData != null && SyncData.final_fight_attr != null)
            {
                return SyncData.final_fight_attr.anger_value_max;
            }

            return base.angerMax;
        }

        set
        {
            if (SyncData != null && SyncData.final_fight_attr != null)
            {
                // The same truncation as anger applies to the maximum.
                SyncData.final_fight_attr.anger_value_max = (uint)value;
            }

            base.angerMax = value;
        }
    }

    private float _team_move_speed;

    /// <summary>
    /// Zero means no team speed; move_speed only uses this value when it is non-zero.
    /// </summary>
    public float team_move_speed
    {
        get { return _team_move_speed; }
        set
        {
            if (value == _team_move_speed)
            {
                return;
            }

            _team_move_speed = value;
        }
    }
    /// <summary>
    /// 角色当前移动速度
    /// </summary>
    public override float move_speed
    {
        get
        {
            // A non-zero team speed overrides everything, so 5.5 is returned even when moveinfo
            // says 3. At zero, the player's own moveinfo speed is used, then the base value.
            if (team_move_speed == 0)
            {
                if (SyncData != null && SyncData.moveinfo != null)
                {
                    return SyncData.moveinfo.move_speed;
                }

                return base.move_speed;
            }
            return team_move_speed;
        }

        set { base.move_speed = value; }
    }

    public HuntePlayerState hunteState
    {
        get
        {
            if (SyncData != null)
            {
                return (HuntePlayerState)SyncData.hunt_war_state;
            }
            return HuntePlayerState.Normal;
        }
    }

    public PlayerLockState playerLockState
    {
        get
        {
            if (SyncData != null)
            {
                // Reads lock_state from the nested player object; Unlock when unbound.
                return (PlayerLockState)SyncData.player.lock_state;
            }
            return PlayerLockState.Unlock;
        }
    }

    /// <summary>
    /// 绑定角色数据
    /// </summary>
    public override void InitSyncData(ProtoBuf.Net.SyncObject syncData)
    {
        // Runs the base binding before reading SyncData, then copies tmp_dye through the
        // tmpDyeData setter, which lowers each part by one, or resets all parts to -1 for null.
        base.InitSyncData(syncData);
        tmpDyeData = SyncData.tmp_dye;
    }
    /// <summary>
    /// 名字
    /// </summary>
    public override string _name
    {
        get
        {
            if (SyncData != null)
            {
                // The display name is the instructor prefix from GlobalDefine plus the raw name;
                // the setter only replaces the raw name.
                return GlobalDefine.GetInstructorName(SyncData.instructor) + SyncData.name;
            }

            return "";
        }
        set
        {
            if (SyncData != null)
            {
                SyncData.name = value;
            }
        }
    }
    /// <summary>
    /// 角色头顶称号
    /// </summary>
    public override string TopName
    {
        get
        {
            // In a hunt scene the title is the job text for this side and job, whatever title is
            // configured.
            if (SceneControl.IsInHunteScene)
            {
                string jobInfo = HunteUtil.GetTitleInHunteScene(_side, huntejob);
                if (RoleControl.SelfData != null)
                {
                    // Colour depends on camp relative to the main role: cyan for the same camp,
                    // orange otherwise. With no self data the text stays uncoloured.
                    bool isInSameCamp = RoleControl.MainRole.IsSameCamp(this);
                    // A team leader with a non-zero team count gets the count out of five
                    // appended; job text "X" with teamnum 3 becomes "X(3/5)".
                    if (SyncData != null && SyncData.teamdata != null && SyncData.teamdata.teamnum > 0 && SyncData.teamdata.isleader != 0)
                    {
                        return isInSameCamp
                            ? string.Format("<color=#13dfdd>{0}({1}/5)</color>", jobInfo, SyncData.teamdata.teamnum)
                            : string.Format("<color=#dd8a13>{0}({1}/5)</color>", jobInfo, SyncData.teamdata.teamnum);
                    }
                    return isInSameCamp
                        ? string.Format("<color=#13dfdd>{0}</color>", jobInfo)
                        : string.Format("<color=#dd8a13>{0}</color>", jobInfo);
                }
                return jobInfo;
            }

            // Outside hunt scenes, missing title data, title id 0 or a missing config each give an
            // empty string.
            if (SyncData == null || SyncData.title_data == null)
            {
                return string.Empty;
            }

            if (SyncData.title_data.title_id == 0)
            {
                return string.Empty;
            }
            ConfigTitleconfig cfg = ConfigManager.GetConfig<ConfigTitleconfig>(SyncData.title_data.title_id);

            if (cfg == null)
            {
                return string.Empty;
            }
            // The colour tag comes from the title config, or from
            // GlobalDefine.Comm_title_color_hex when that is empty; every branch below wraps its
            // text in it.
            string color = string.Format("<color=#{0}>", string.Format(string.IsNullOrEmpty(cfg.TitleColor) ? GlobalDefine.Comm_title_color_hex : cfg.TitleColor));
            //公会称号
            if (SyncData.title_data.title_id == 2)
            {
                // Guild title (id 2) is the guild name plus the post name of guild_place; a
                // missing post config is logged with its id and yields an empty string.
                ConfigGuildpermissionconfig cfgPer = ConfigManager.GetConfig<ConfigGuildpermissionconfig>(SyncData.title_data.guild_place);
                if (cfgPer == null)
                {
                    Log.LogError("找不到职位id   id = " + SyncData.title_data.guild_place);
                    return string.Empty;
                }
                else
                {
                    return color + SyncData.title_data.guild_name + cfgPer.PostName + "</color>";
                }
            }
            else if (SyncData.title_data.title_id == 17)//情侣称谓结婚钻戒等级称谓
            {
                ConfigLovering cfgLove = ConfigManager.GetConfig<ConfigLovering>(SyncData.ring_id);
                // Word 70026 is formatted with the ring's TitleFlag (word 1000069 when ring_id has
                // no config), the mate's name, and word 1000070 for sex 0 or 1000071 otherwise.
                string strLoveName = color + LanguageManager.GetWord(70026, (cfgLove == null) ? LanguageManager.GetWord(1000069) : cfgLove.TitleFlag,
                    SyncData.mate_name, SyncData.sex == 0 ? LanguageManager.GetWord(1000070) : LanguageManager.GetWord(1000071)) + "</color>";
                return strLoveName;
            }
            else if (SyncData.title_data.title_id == 38)//情侣称谓
            {
                string sheShow = "";
                // Mate name followed by word 1000072 for sex 0, otherwise word 1000073.
                if (SyncData.sex == 0)
                    sheShow += color + SyncData.mate_name + LanguageManager.GetWord(1000072) + "</color>";
                else
                    sheShow += color + SyncData.mate_name + LanguageManager.GetWord(1000073) +  "</color>";
                return sheShow;
            }
            else if(SyncData.title_data.sparam != null && SyncData.title_data.sparam.Count > 0 && !string.IsNullOrEmpty(cfg.SpecialName))
            {
                // Titles with parameters use SpecialName as a format string over sparam, so
                // "{0}-{1}" with [a, b] gives "a-b". This needs both a non-empty list and a
                // SpecialName.
                string strLoveName = color + string.Format(cfg.SpecialName, SyncData.title_data.sparam.ToArray()) + "</color>";
                return strLoveName;
            }
            // All remaining titles show the configured name.
            return color + cfg.Name + "</color>";
        }

        set { base.TopName = value; }
    }

    public virtual string _rearName
    {
        // Raw name without the instructor prefix that _name adds; SyncData must be bound.
        get { return SyncData.name; }
    }

    /// <summary>
    /// 角色等级
    /// </summary>
    public override int _level
    {
        get
        {
            if (SyncData != null && SyncData.player != null)
            {
                return SyncData.player.level;
            }

            return base._level;
        }
        set
        {
            if (SyncData != null && SyncData.player != null)
            {
                SyncData.player.level = value;
            }
            base._level = value;
        }
    }

    public override bool IsCheckPoint
    {
        get
        {
            // Other players are never checkpoints; RoleSelfData returns true.
            return false;
        }
    }
    /// <summary>
    /// 是否为观察者
    /// </summary>
    public override bool IsObserver
    {
        get
        {
            // A non-zero observer_id marks an observer.
            if (SyncData != null && SyncData.observer_id != 0)
            {
                return true;
            }

            return false;

        }

    }

    public override SKILL_SELECT_PRIORITY SkillSelPrioRity
    {
        get { return SKILL_SELECT_PRIORITY.PLAYER; }
    }


    /// <summary>
    /// A value of -1 in every part means no temporary dye. The instance is created once, and the
    /// tmpDyeData setter changes its fields instead of replacing it, so the getter always returns
    /// the same reference.
    /// </summary>
    private DyeData _tmpDyeData = new DyeData { hair = -1, clothes = -1, peishi = -1 };

      public string WingUrl = string.Empty;
      public string TrumpUrl = string.Empty;

    public int WingId
    {
        get
        {
            if (SyncData != null)
            {
                return SyncData.wing_id;
            }
            return 0;
        }
    }

    public int TrumpId
    {
        get
        {
            if (SyncData != null)
            {
                return SyncData.trump_id;
            }
            return 0;
        }
    }

    /// <summary>
    /// 染色度数据
    /// </summary>
    public virtual DyeData CurShowDye
    {
        get
        {
            // Priority: an unbound player shows no dye; a temporary dye with any part at 0 or
            // above wins; otherwise the synced cur_dye is used, or null.
            if (SyncData == null)
            {
                return null;
            }

            if(tmpDyeData != null)
            {
                var dyeTmp = tmpDyeData;
                // A tmp_dye of hair 3, clothes 0, peishi 0 is stored as 2, -1, -1 and shown; all
                // zeros become all -1 and fall through to cur_dye.
                if(dyeTmp.hair >= 0 || dyeTmp.clothes >= 0 || dyeTmp.peishi >= 0)
                {
                    return dyeTmp;
                }
            }

            if (SyncData.cur_dye != null)
            {
                return SyncData.cur_dye;
            }
            return null;
        }
    }

    public DyeData tmpDyeData
    {
        set
        {
            if (value == null)
            {
                _tmpDyeData.hair = -1;
                _tmpDyeData.clothes = -1;
                _tmpDyeData.peishi = -1;
                return;
            }
            // Each incoming part is lowered by one, so 0 from the sync data means unset and 1
            // becomes 0.
            _tmpDyeData.hair = value.hair - 1;
            _tmpDyeData.clothes = value.clothes - 1;
            _tmpDyeData.peishi = value.peishi - 1;           
        }
        get
        {
            return _tmpDyeData;
        }
    }

    public FashionData CurFashionData
    {
        get
        {
            // Looks up the fashion id in use in fashionlist; the as cast gives null when the entry
            // is not a FashionData. SyncData, player and fashion_data are used without null
            // checks.
            int fashionId = SyncData.player.fashion_data.using_fashion_id;
           FashionData fashionData = SyncData.player.fashion_data.fashionlist.GetValue(fashionId) as FashionData;
           return fashionData;
        }
    }

    /// <summary>
    /// 包含时装装备时装翅膀
    /// </summary>
    public UsingFashionData CurUsingFashionData
    {
        get
        {
            if (SyncData != null)
            {
                return SyncData.using_fashion_data;
            }
            return null;
        }
    }

    public string guildName
    {
        get
        {
            if (SyncData != null && SyncData.player != null)
            {
                return SyncData.player.guild_name;
            }
            return string.Empty;
        }
    }

    public override int weaponId
    {
        get
        {
            if (SyncData != null)
            {
                // Weapon model id, 0 when unbound.
                return SyncData.weapon_model_id;
            }

            return 0;
        }
    }

    public override int stateId
    {
        get
        {
            if (SyncData != null)
            {
                return SyncData.state_id;
            }

            // Defaults to 1000 when unbound, while RolePlayBodyData gives 0.
            return 1000;
        }
    }
}
