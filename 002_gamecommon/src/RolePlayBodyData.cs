#region 模块信息
/*==========================================
 * 模块：角色模块
 * 功能：通用玩家数据
 *==========================================*/
#endregion
using game_common.net_msg;
using UnityEngine;

/// <summary>
/// Presents a PlayerBody sync object through the player-data members of RolePlayerBaseData.
/// SyncData is redefined, so this class's own members read PlayerBody fields. Inherited members
/// still see the ScenePlayer view, which is null unless the bound object is also a ScenePlayer.
/// After InitSyncData binds the body, name, camp, level, model, speed, state and title come from
/// it. Life and energy values always read as zero and are only passed on through SetData. Several
/// getters use SyncData without a null check, so they expect a PlayerBody to be bound first.
/// </summary>
public class RolePlayBodyData : RolePlayerBaseData {

    /// <summary>
    /// 角色数据
    /// </summary>
    public PlayerBody SyncData
    {
        get
        {
            return _syncData as PlayerBody;
        }
    }

    private float _team_move_speed;

    public override void InitSyncData(ProtoBuf.Net.SyncObject syncData)
    {
        // Stores the object directly instead of calling the base override, so RolePlayerBaseData
        // never copies a tmp_dye snapshot here and the temporary dye keeps its -1 defaults.
        _syncData = syncData;
    }

    public override int _templateId
    {
        get
        {
            // Uses the body's model id once bound; before that it falls back to the inherited
            // template id.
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
        // Reads the stored field only, skipping the fight_info lookup that RolePlayerBaseData
        // performs; fight_state below does the same.
        get { return _entity_state; }
        set { _entity_state = value; }
    }

    public override int fight_state
    {
        get { return _fight_state; }
        set { _fight_state = value; }
    }


    public override int _side
    {
        get
        {
            // Camp comes straight from the body data; the setter's value is kept by the base, not
            // by this getter.
            return SyncData.camp;
        }

        set { base._side = value; }
    }

    public override string _name
    {
        get
        {
            return SyncData.name;
        }
        set
        {
            SyncData.name = value;
        }
    }

    /// <summary>
    /// 吸血系数，用于伤害吸血
    /// </summary>
    public override uint AbosorbHP
    {
        // Reads as zero, and a write is passed to SetData keyed by the property name. Life,
        // MaxLife, Energy and MaxEnergy below follow the same pattern, with MaxEnergy passing its
        // value as a float.
        get { return 0; }
        set { SetData("AbosorbHP", value); }
    }

    /// <summary>
    /// 角色血量
    /// </summary>
    public override double Life
    {
        get { return 0; }
        set { SetData("Life", value); }
    }

    /// <summary>
    /// 角色最大血量
    /// </summary>
    public override double MaxLife
    {
        get { return 0; }
        set { SetData("MaxLife", value); }
    }

    /// <summary>
    /// 角色当前能量值
    /// </summary>
    public override uint Energy
    {
        get { return 0; }
        set { SetData("Energy", value); }
    }

    /// <summary>
    /// 角色最大能量值
    /// </summary>
    public override uint MaxEnergy
    {
        get { return 0; }
        set { SetData("MaxEnergy", (float)value); }
    }

    /// <summary>
    /// 角色当前移动速度
    /// </summary>
    public override float move_speed
    {
        get
        {
            // Unlike the base, this ignores team_move_speed and reads moveinfo directly, so
            // moveinfo must be present.
            return SyncData.moveinfo.move_speed;
        }

        set { base.move_speed = value; }
    }

    public override string _rearName
    {
        get { return SyncData.name; }
    }

    public override string TopName
    {
        get
        {
            // Missing title data, title id 0 or a missing title config each give an empty string.
            if (SyncData.title_data == null)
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
            //公会称号
            if (SyncData.title_data.title_id == 2)
            {
                // Guild title (id 2) joins the guild name and the post name of guild_place in a
                // fixed cyan tag; a missing post config is logged and yields an empty string.
                ConfigGuildpermissionconfig cfgPer = ConfigManager.GetConfig<ConfigGuildpermissionconfig>(SyncData.title_data.guild_place);
                if (cfgPer == null)
                {
                    Log.LogError("找不到职位id  ");
                    return string.Empty;
                }
                return "<color=#13dfdd>" + SyncData.title_data.guild_name + cfgPer.PostName + "</color>\n";
            }
            // Title colour comes from the config and defaults to 13dfdd when empty; only the two
            // couple titles below use it, while guild and plain titles keep the fixed cyan.
            string color = string.Format("<color=#{0}>", string.Format(string.IsNullOrEmpty(cfg.TitleColor) ? "13dfdd" : cfg.TitleColor));
            if (SyncData.title_data.title_id == 17)//情侣称号
            {
                ConfigLovering cfgLove = ConfigManager.GetConfig<ConfigLovering>(SyncData.ring_id);
                // Formats word 70026 with the ring's TitleFlag (word 1000069 when ring_id has no
                // config), the mate's name, and word 1000070 for sex 0 or 1000071 otherwise.
                string strLoveName = color + LanguageManager.GetWord(70026, (cfgLove == null) ? LanguageManager.GetWord(1000069) : cfgLove.TitleFlag,
                    SyncData.mate_name, SyncData.sex == 0 ? LanguageManager.GetWord(1000070) : LanguageManager.GetWord(1000071)) + "</color>\n";
                return strLoveName;
            }
            else if (SyncData.title_data.title_id == 38)//情侣称谓
            {
                string sheShow = "";
                // Mate name followed by word 1000072 for sex 0, otherwise word 1000073.
                if (SyncData.sex == 0)
                    sheShow += color + SyncData.mate_name + LanguageManager.GetWord(1000072) + "</color>\n";
                else
                    sheShow += color + SyncData.mate_name + LanguageManager.GetWord(1000073) + "</color>\n";
                return sheShow;
            }
            // Any other title shows its configured name; like the branches above, it ends in a
            // line break after the closing tag, which the base TopName does not add.
            return "<color=#13dfdd>" + cfg.Name + "</color>\n";
        }

        set { base.TopName = value; }
    }

    /// <summary>
    /// 角色等级
    /// </summary>
    public override int _level
    {
        get
        {
            // Level is read and written on the body data only; unbound reads give 0 and writes are
            // dropped.
            if (SyncData != null)
            {
                return SyncData.level;
            }

            return 0;
        }

        set
        {
            if (SyncData != null)
            {
                SyncData.level = value;
            }
        }
    }

    /// <summary>
    /// 是否为观察者
    /// </summary>
    public override bool IsObserver
    {
        get
        {
            return false;
        }
    }

    public override DyeData CurShowDye
    {
        get
        {
            // Returns null whether or not data is bound, so this class never supplies dye data.
            if (SyncData == null)
            {
                return null;
            }


            return null;
        }
    }

    public override int stateId
    {
        get
        {
            if (SyncData != null)
            {
                // State id comes from the body's improve field, and is 0 when unbound.
                return SyncData.improve;
            }

            return 0;
        }
    }
}
