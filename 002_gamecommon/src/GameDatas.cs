/*
 * Holds the local player's attribute data for display and a double-rest question session's
 * countdown state. AttriData loads an ordered list of attribute definition configs at
 * construction, lazily caches two static lists of localized tip strings, reads level, experience
 * and life live from the role model, and refills its twenty-slot value list from a scene player's
 * final fight attributes. DoubleRestQuestionInfo stores plain question-session fields and works
 * out the remaining countdown from server time and a configured total duration. InfomationData
 * carries no state.
 */
using System.Collections.Generic;
using UnityEngine;
using game_common.net_msg;

/// <summary>
/// Attribute values in allAttriList are meant to be read alongside allAttriCfg and allAttriIdList
/// by position.
/// </summary>
public class AttriData
{
    /// <summary>
    /// Filled in the same order as allAttriIdList, one entry per id, so index i in both lists
    /// refers to the same attribute.
    /// </summary>
    public List<ConfigAttributedefinenew> allAttriCfg;

    //辅助属性
    public List<int> allAttriIdList = new List<int>();

    //属性列表
    public List<double> allAttriList = new List<double>()
    {
        1, 1, 1, 1, 1,
        1, 1, 1, 1, 1,
        1, 1, 1, 1, 1,
        1, 1, 1, 1, 1
    };

    /// <summary>
    /// When const config 350001 is missing, both allAttriIdList and allAttriCfg stay empty rather
    /// than null.
    /// </summary>
    public AttriData()
    {
        //个属性定义表
        allAttriCfg = new List<ConfigAttributedefinenew>();
        //辅助属性
        ConfigConstconfig constCfg = ConfigManager.GetConfig<ConfigConstconfig>(350001);
        if (constCfg != null)
        {
            // Replaces the initial empty list with the comma-separated ids parsed from ConstList.
            allAttriIdList = StringUtil.FormatStr2ListInt(constCfg.ConstList, ',');
            for (int i = 0; i < allAttriIdList.Count; i++)
            {
                int curAttributeds = allAttriIdList[i];
                ConfigAttributedefinenew curAttributedefinenew =
                    ConfigManager.GetConfig<ConfigAttributedefinenew>(curAttributeds);
                // The lookup result is added as returned, without a check, so the count always
                // matches the id list.
                allAttriCfg.Add(curAttributedefinenew);
            }
        }
    }

    /// <summary>
    /// Built once on first access and shared by all instances; later changes to the language config
    /// are not picked up.
    /// </summary>
    private static List<string> _basicAttriTips;

    public static List<string> basicAttriTips
    {
        get
        {
            if (_basicAttriTips == null)
            {
                // Ten language entries read in a fixed order.
                _basicAttriTips = new List<string>()
                {
                    ConfigManager.GetConfig<ConfigLanguage>(1020).Descript,
                    ConfigManager.GetConfig<ConfigLanguage>(1021).Descript,
                    ConfigManager.GetConfig<ConfigLanguage>(1022).Descript,
                    ConfigManager.GetConfig<ConfigLanguage>(1023).Descript,
                    ConfigManager.GetConfig<ConfigLanguage>(1024).Descript,
                    ConfigManager.GetConfig<ConfigLanguage>(1025).Descript,
                    ConfigManager.GetConfig<ConfigLanguage>(1026).Descript,
                    ConfigManager.GetConfig<ConfigLanguage>(1027).Descript,
                    ConfigManager.GetConfig<ConfigLanguage>(1028).Descript,
                    ConfigManager.GetConfig<ConfigLanguage>(1029).Descript,
                };
            }

            return _basicAttriTips;
        }
    }

    private static List<string> _hightAttriTips;

    public static List<string> hightAttriTips
    {
        get
        {
            if (_hightAttriTips == null)
            {
                // Eight language entries read in a fixed order.
                _hightAttriTips = new List<string>()
                {
                    ConfigManager.GetConfig<ConfigLanguage>(1040).Descript,
                    ConfigManager.GetConfig<ConfigLanguage>(1041).Descript,
                    ConfigManager.GetConfig<ConfigLanguage>(1042).Descript,
                    ConfigManager.GetConfig<ConfigLanguage>(1043).Descript,
                    ConfigManager.GetConfig<ConfigLanguage>(1044).Descript,
                    ConfigManager.GetConfig<ConfigLanguage>(1045).Descript,
                    ConfigManager.GetConfig<ConfigLanguage>(1046).Descript,
                    ConfigManager.GetConfig<ConfigLanguage>(1047).Descript,
                };
            }

            return _hightAttriTips;
        }
    }

    /// <summary>
    /// These four properties query RoleModel on every read and fall back to 0 while no self scene
    /// player exists.
    /// </summary>
    public ulong curExp => ModelManager.Get<RoleModel>().SelfScenePlayer == null
        ? 0
        : ModelManager.Get<RoleModel>().SelfScenePlayer.player.experience;

    public double curLife => ModelManager.Get<RoleModel>().SelfScenePlayer == null
        ? 0
        : ModelManager.Get<RoleModel>().SelfScenePlayer.final_fight_attr.hp;

    public double maxLife => ModelManager.Get<RoleModel>().SelfScenePlayer == null
        ? 0
        : ModelManager.Get<RoleModel>().SelfScenePlayer.final_fight_attr.max_hp;

    public int CurLv =>
        ModelManager.Get<RoleModel>().SelfScenePlayer == null
            ? 0
            : ModelManager.Get<RoleModel>().SelfScenePlayer.player.level;

    /// <summary>
    /// Leaves the previous values in place when data is null, because the method returns before the
    /// list is cleared.
    /// </summary>
    public void SeparateAttri(ScenePlayer data)
    {
        if (data == null)
        {
            Log.LogError("Cannot get the scene self player data.");
            return;
        }

        // Clears and appends rather than assigning by index, so after a call the list holds
        // exactly the twenty values below, matching the twenty default slots of 1.
        allAttriList.Clear();
        //--攻击（总）
        //total.att
        allAttriList.Add(data.final_fight_attr.attack);
        //--生命（总）
        //生命上限
        allAttriList.Add(data.final_fight_attr.max_hp);
        //--防御
        //穿透
        allAttriList.Add(data.final_fight_attr.penetration);
        //减伤
        allAttriList.Add(data.final_fight_attr.defense);
        //--命中-类型79
        //命中率
        allAttriList.Add(data.final_fight_attr.hit);
        //闪避
        allAttriList.Add(data.final_fight_attr.dodge);
        //暴击
        allAttriList.Add(data.final_fight_attr.crit);
        //坚韧
        allAttriList.Add(data.final_fight_attr.toughness);
        //伤害加成
        allAttriList.Add(data.final_fight_attr.inc_hurt_rate);
        //受伤加成-减免
        allAttriList.Add(data.final_fight_attr.decr_hurt_rate);
        //*恢复效果
        allAttriList.Add(data.final_fight_attr.recover_rate);
        //   受伤反弹-反
        allAttriList.Add(data.final_fight_attr.hurt_rebound_rate);
        //--额外命中
        allAttriList.Add(data.final_fight_attr.extra_hit_rate);
        //额外闪避
        allAttriList.Add(data.final_fight_attr.extra_dodge_rate);
        //额外暴击
        allAttriList.Add(data.final_fight_attr.extra_crit_rate);
        //额外坚韧
        allAttriList.Add(data.final_fight_attr.extra_toughness_rate);
        //*buff效果
        allAttriList.Add(data.final_fight_attr.buff_effect_time_add); //--buff效果加时-类型75
        // Order matters here: callers index into allAttriList by position, so inserting or
        // reordering entries shifts every attribute after it.
        allAttriList.Add(data.final_fight_attr.buff_effect_time_dec); //--buff效果减时-类型76
        //*额外伤害提升
        allAttriList.Add(data.final_fight_attr.extra_damage_rate);
        //*额外伤害减免
        allAttriList.Add(data.final_fight_attr.extra_damage_resist_rate);
    }
}

public class DoubleRestQuestionInfo
{
    private int _state;
    private int _curQuestionStartTime;
    private int _curQuestionIndexId;
    private int _curQuestionId;
    private int _curRightNum;
    private int _startDoubleRestTime;
    private int _leftCountTime;
    private int _totalCountTime;

    /// <summary>
    /// The total countdown comes from const config 60602, and its ConstValue is truncated to int.
    /// </summary>
    public DoubleRestQuestionInfo()
    {
        ConfigConstconfig cfg = ConfigManager.GetConfig<ConfigConstconfig>(60602);
        _totalCountTime = (int)cfg.ConstValue;
    }

    public int state
    {
        get => _state;
        set => _state = value;
    }

    public int curQuestionStartTime
    {
        get => _curQuestionStartTime;
        set => _curQuestionStartTime = value;
    }

    public int curQuestionIndexId
    {
        get => _curQuestionIndexId;
        set => _curQuestionIndexId = value;
    }

    public int curQuestionId
    {
        get => _curQuestionId;
        set => _curQuestionId = value;
    }

    public int curRightNum
    {
        get => _curRightNum;
        set => _curRightNum = value;
    }

    public int startDoubleRestTime
    {
        get => _startDoubleRestTime;
        // Setting the start time also recomputes the remaining time; for example, with a total of
        // 600, a start of 1000 and a server time of 1100, _leftCountTime becomes 600 - 100 = 500.
        set
        {
            _startDoubleRestTime = value;
            int now = Util.GetServerTime();
            _leftCountTime = _totalCountTime - (now - _startDoubleRestTime);
        }
    }

    public int leftCountTime
    {
        get
        {
            int now = Util.GetServerTime();
            // Reads the start time from the main role's synced data instead of
            // _startDoubleRestTime, so what the getter returns ignores the value set through
            // startDoubleRestTime.
            int startTime = RoleControl.MainRole.RoleBaseData.SyncData.double_rest_start_time;
            // Once more than the total time has passed since the start, the result is negative.
            _leftCountTime = _totalCountTime - (now - startTime);

            Log.LogNormal("now: " + now);
            Log.LogNormal("startTime: " + startTime);
            Log.LogNormal("_leftCountTime: " + _leftCountTime);
            return _leftCountTime;
        }
        // A stored value lasts only until the next read, because the getter always overwrites
        // _leftCountTime.
        set => _leftCountTime = value;
    }}

/// <summary>
/// Has only an empty constructor and no fields.
/// </summary>
public class InfomationData
{
    public InfomationData()
    {
    }
}
