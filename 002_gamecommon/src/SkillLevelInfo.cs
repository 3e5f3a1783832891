/*
 * Holds one skill's runtime state (id, level, locked, equipped) and caches its config rows.
 * Setting skillId loads the skill and description rows. Setting level then loads the upgrade rows
 * for the current and next level, keyed by the skill's SubType, the player's career and the level.
 * The unlock, cost and stage queries combine these cached rows with the player's synced data, the
 * bag and the world-level ratio. skillId must be set before level, because the level setter reads
 * the skill config.
 */
using System;
using UnityEngine;
using game_common.net_msg;

public class SkillLevelInfo
{
    private int _skillId;
    private int _level;
    private bool _isUsing;
    private bool _isLocked;
    private ConfigSkillconfig _configSkill;
    private ConfigSkilldesc _configSkillDesc;
    private ConfigSkillupgradenew _configSkillUpgradeNew;
    private ConfigSkillupgradenew _nextConfigSkillUpgradeNew;
    /// <summary>
    /// Level is set to 0 while _level is already 0, so the setter returns early and the upgrade
    /// rows stay null until the level changes to another value.
    /// </summary>
    public SkillLevelInfo(int Id)
    {
        skillId = Id;
        isLocked = true;
        isUsing = false;
        level = 0;
    }

    /// <summary>
    /// Falls back to SkillMain when the skill has no config row.
    /// </summary>
    public SkillSubType subType
    {
        get
        {
            if (_configSkill != null)
                return (SkillSubType) _configSkill.SubType;
            return SkillSubType.SkillMain;
        }
    }

    /// <summary>
    /// Leaves skillId at 0 and loads no config rows.
    /// </summary>
    public SkillLevelInfo()
    {
    }

    public int skillId
    {
        get { return _skillId; }
        set
        {
            _skillId = value;
            _configSkill = ConfigManager.GetConfig<ConfigSkillconfig>(_skillId);
            _configSkillDesc = ConfigManager.GetConfig<ConfigSkilldesc>(_skillId);
            // This only logs the missing id. _configSkill stays null.
            if (null == _configSkill)
            {
                Log.LogError("ConfigSkill没有这样的id：" + _skillId);
            }
        }
    }

    //技能等级
    public int level
    {
        get { return _level; }
        set
        {
            // Setting the same level again does not reload the upgrade rows.
            if (_level == value)
                return;
            _level = value;

            _configSkillUpgradeNew = GetSkillUpdate(_configSkill.SubType, _level);
            _nextConfigSkillUpgradeNew = GetNextSkillUpdate(_configSkill.SubType, _level);    
        }
    }

    public ConfigSkillconfig skillTemplate
    {
        get { return _configSkill; }
    }

    //检查是否能解锁
    public bool CheckCanUnlock()
    {
        // A skill that is already unlocked cannot be unlocked again.
        if (!_isLocked)
            return false;

        // OpenCondition needs at least three entries: index 1 is read as an item id and index 2 as
        // the required role level.
        if (_configSkill.OpenCondition.Count < 3)
            return false;
        //物品和等级
        var itemId = _configSkill.OpenCondition[1];
        var level = _configSkill.OpenCondition[2];
        var ownLevel = RoleControl.MainRole.RoleBaseData._level;
        var found = BagModel.NumOwn(itemId) > 0;
        // Both conditions must hold. For example, with an owned item and a requirement of 30, role
        // level 29 returns false and level 30 returns true.
        return found && ownLevel >= level;
    }

    //计算升级总共消耗，index为0是按贡献 1是按银币
    public int GetTotalCost(int index)
    {
        // Sums the cost of each level from the current skill level up to, but not including, the
        // player's level. With level 3 and player level 6, the rows SubType*1000+3, +4 and +5 are
        // added. The total is then scaled by the world-level ratio and rounded up.
        int own_lv = RoleControl.SelfData.SyncData.player.level;
        int totalCost = 0;

        var config = ConfigManager.GetConfig<ConfigCareerconfig>(RoleControl.SelfData.SyncData.player.model_id);

        // Costs of index 1 are free for skills in the career's initial skill list.
        if (index == 1 && config.InitSkillList.Contains(skillId))
            return 0;

        // When the skill level is already at or above the player's level, the loop does not run
        // and the total is 0.
        for (int i = level; i < own_lv; i++)
        {
            // The SubType comes from the current upgrade row if one is loaded, otherwise from the
            // skill config.
            var template = ConfigManager.GetConfig<ConfigSkillupgrade>((SkillUpgradeTempalte != null ? SkillUpgradeTempalte.SubType : _configSkill.SubType) * 1000 + i);
            if (null != template && template.Cost.Count > index)
            {
                totalCost += template.Cost[index][1];
            }
        }
        // Rounds up after scaling. A total of 255 with a ratio of 0.1 gives 280.5, which becomes
        // 281.
        return Mathf.CeilToInt(totalCost*(1+ModelManager.Get<WorldLevelModel>().UpGradeSkillRatio));
    }

    //计算升级消耗，index为0是按贡献 1是按银币
    public int GetCost(int index)
    {
        // Returns 0 when no next-level row exists, for example when level was never moved off 0 or
        // no higher row is configured.
        if (NextSkillUpgradeTemplate == null)
            return 0;

        var config = ConfigManager.GetConfig<ConfigCareerconfig>(RoleControl.SelfData.SyncData.player.model_id);
        
        if (index == 1 && config.InitSkillList.Contains(skillId))
            return 0;

        // Entry [1] of the chosen cost pair is the amount, scaled by the same ratio as
        // GetTotalCost.
        return Mathf.CeilToInt(NextSkillUpgradeTemplate.Cost[index][1]*(1+ModelManager.Get<WorldLevelModel>().UpGradeSkillRatio));
    }

    //下一级升级消耗是否足够
    public bool UpgradeNextLvEnougthItem()
    {
        bool result = false;
        if (_nextConfigSkillUpgradeNew != null)
        {
            // Checks the whole cost list of the next-level row against the bag.
            result = ItemUtil.ItemsEnougth(_nextConfigSkillUpgradeNew.Cost);
        }
        return result;
    }

    //获取技能阶段
    public int GetStage()
    {
        // Any missing link in the sync chain logs an error and returns 0. A missing entry for this
        // SubType returns -1 instead, so callers can tell the two cases apart.
        if (RoleControl.SelfData == null || RoleControl.SelfData.SyncData == null
            || RoleControl.SelfData.SyncData.syncselfset == null
            || RoleControl.SelfData.SyncData.syncselfset.skill_sync_data == null
            || RoleControl.SelfData.SyncData.syncselfset.skill_sync_data.skilltypemap == null)
        {
            Log.LogError("人物数据出错");
            return 0;
        }
        var skillLevelInfo =
            RoleControl.SelfData.SyncData.syncselfset.skill_sync_data.skilltypemap.GetValue((int) subType) as
                SkillTypeData;
        

        int result = -1;
        if (skillLevelInfo != null)
        {
            result = skillLevelInfo.stage;
        }
        return result;
    }

    public bool NeedUpStage()
    {
        // Always returns false.
        return false;
    }

    public ConfigSkilldesc SkillDesc
    {
        get { return _configSkillDesc; }
    }

    public ConfigSkillupgradenew SkillUpgradeTempalte
    {
        get { return _configSkillUpgradeNew; }
    }

    public ConfigSkillupgradenew NextSkillUpgradeTemplate
    {
        get { return _nextConfigSkillUpgradeNew; }
    }

    //是否装配在技能栏上
    public bool isUsing
    {
        get { return _isUsing; }
        set { _isUsing = value; }
    }

    //是否锁住 未解锁
    public bool isLocked
    {
        get { return _isLocked; }
        set { _isLocked = value; }
    }

    private ConfigSkillupgradenew GetSkillUpdate(int skill, int skillLv)
    {
        int updateId = 0;
        var career = RoleControl.SelfData.SyncData.player.career;
        // The id is SubType*10000 + career + level. For example, SubType 3, career 200 and level 4
        // give 30204.
        updateId = skill * 10000 + career + skillLv;
        return ConfigManager.GetConfig<ConfigSkillupgradenew>(updateId);
    }

    //下一级
    private ConfigSkillupgradenew GetNextSkillUpdate(int skill, int skillLv)
    {
        int updateId = 0;
        var career = RoleControl.SelfData.SyncData.player.career;
        // This is the same id plus one, so the example above gives 30205.
        updateId = skill * 10000 + career + skillLv + 1;
        return ConfigManager.GetConfig<ConfigSkillupgradenew>(updateId);
    }

    public bool IsSecondCol()
    {
        if (null == skillTemplate)
            return false;

        if (null == skillTemplate.OpenCondition)
            return false;

        if (skillTemplate.OpenCondition.Count < 2)
            return false;

        // True only when the slot that CheckCanUnlock reads as the item id is 0.
        if (skillTemplate.OpenCondition[1] == 0)
            return true;

        return false;
    }
}
