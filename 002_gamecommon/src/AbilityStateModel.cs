/*
 * Reads the player's ability-state id, looks up state-level configs, and decides whether the next
 * state can be reached. State ids are built as section * 1000 + level, and the next state is the
 * current id plus one. An upgrade needs enough role level, tower progress and cost items.
 */
using System.Collections.Generic;
using UnityEngine;

public class AbilityStateModel : ModelBase
{
    private int _abilityStateId;


    public override void Init()
    {
    }

    public override void ClearOnChangeRole()
    {
    }



    /// <summary>
    /// Comes from the synced player data, and falls back to 1000 while the self data or its player
    /// record is missing.
    /// </summary>
    public int AbilityStateId
    {
        get
        {
            if (RoleControl.SelfData != null && RoleControl.SelfData.SyncData.player != null)
                return RoleControl.SelfData.SyncData.player.state_id;
            else
            {
                return 1000;
            }
        }
    }

    /// <summary>
    /// 获得每阶层的能力基础数据
    /// </summary>
    /// <param name="section">阶层</param>
    /// <param name="level">等级</param>
    /// <returns></returns>
    public ConfigStatelevel GetAbilityStateBaseData(int section, int level)
    {
        // For example, section 2 and level 5 give id 2005.
        int abilityStateId = section * 1000 + level;
        ConfigStatelevel abilityStateLevelCfg = ConfigManager.GetConfig<ConfigStatelevel>(abilityStateId);
        return abilityStateLevelCfg;
    }

    public ConfigStatelevel GetAbilityStateBaseData(int id)
    {
        ConfigStatelevel abilityStateLevelCfg = ConfigManager.GetConfig<ConfigStatelevel>(id);
        return abilityStateLevelCfg;
    }

    public List<ConfigStatelevel> GetAbilityStateBaseDatas(int section)
    {
        List<ConfigStatelevel> abilityStateLevelCfgs = new List<ConfigStatelevel>();
        // Scans every ConfigStatelevel entry and keeps those whose State equals section, in the
        // order GetConfigs returns them; an empty list means no entry matched.
        List<ConfigBase> cfgs = ConfigManager.GetConfigs<ConfigStatelevel>();
        for (int i = 0; i < cfgs.Count; i++)
        {
            ConfigStatelevel cfg = cfgs[i] as ConfigStatelevel;
            if (cfg.State == section)
            {
                abilityStateLevelCfgs.Add(cfg);
            }
        }

        return abilityStateLevelCfgs;
    }

    /// <summary>
    /// 条件满足就可以升阶
    /// </summary>
    public bool IsCanUpgradeAbility()
    {
        // Starts true, and each failing check sets it false without returning early, so every
        // check runs before the result is returned.
        bool isCanUp = true;
        //1.等级低于一定级数不可以升阶
        int roleLevel = 0;
        if (RoleControl.SelfData != null)
        {
            roleLevel = RoleControl.SelfData._level;
        }
        // Constant config entry 320001 holds the minimum role level, and a missing self data
        // counts as level 0.
        ConfigConstconfig constCfg = ConfigManager.GetConfig<ConfigConstconfig>(320001);
        int conditionLevel = (int)constCfg.ConstValue;
        if (roleLevel < conditionLevel)
        {
            isCanUp = false;
        }

        //2.条件满足就可以升阶
        AbilityStateModel abilityStateMdl = ModelManager.Get<AbilityStateModel>();
        // Looks up current id + 1; for example, 1000 gives 1001.
        ConfigStatelevel abilityStateCfg = abilityStateMdl.GetAbilityStateBaseData(abilityStateMdl.AbilityStateId + 1);
        if (abilityStateCfg != null)
        {
            int towerNum = StringUtil.Str2Int(abilityStateCfg.TowerDemonId);
            int maxTowerNum = ModelManager.Get<TowerDemonModel>().historyMaxTowerNum;
            if (maxTowerNum < towerNum)
            {
                isCanUp = false;
            }

            //条件道具
            if (!string.IsNullOrEmpty(abilityStateCfg.Cost))
            {
                // Cost is read as "itemId,count": element 0 is the item template counted in the
                // bag and element 1 is the required amount.
                List<int> itemTemplateIdWithNum = StringUtil.FormatStr2IntList(abilityStateCfg.Cost, ',');
                int haveCount = BagModel.NumOwn(itemTemplateIdWithNum[0], true);
                int needCount = itemTemplateIdWithNum[1];
                if (haveCount < needCount)
                {
                    isCanUp = false;
                }
            }
        }
        else
        {
            //表里没有说明已经是最高阶
            isCanUp = false;
        }
        return isCanUp;
    }
}
