/*
 * Turns config ids into resource paths for character models, wings, magic weapons, weapons and
 * skills. The list builders walk the given ids, resolve each through GetResUrl or
 * GetSKillResBySkillId, skip null results, and pass the collected paths through FilterRes so each
 * path appears once. GetResUrl is the shared step: it looks up a ConfigResmodel row and either
 * uses its ResUrl as-is or prefixes the folder. The wing and magic-weapon getters check
 * ResourceManager.HasAssets and switch to a fixed default model when the resolved asset is absent.
 */
using System;
using System.Collections.Generic;

using UnityEngine;


public class ResUtil
{

    /// <summary>
    /// 获取角色模型
    /// </summary>
    /// <param name="models"></param>
    /// <returns></returns>
    public static List<string> GetPlayerModelResList(List<int> models)
    {
        List<string> resList = new List<string>();
        // A null list yields an empty list rather than null, so callers can iterate the result
        // without checking.
        if(models == null)
        {
            return resList;
        }
        foreach (int ResmodelId in models)
        {
            string modelPath = GetPlayerResUrl(ResmodelId);
            if (modelPath != null)
            {
                resList.Add(modelPath);
            }
        }

        return FilterRes(resList);
    }

    /// <summary>
    /// 获取战斗技能资源
    /// </summary>
    /// <param name="skillIds"></param>
    /// <returns></returns>
    public static List<string> GetPlayerSkillResList(List<int> skillIds)
    {
        List<string> resList = new List<string>();

        if (skillIds == null)
        {
            return resList;
        }
        foreach (int skillId in skillIds)
        {
            List<string> reslist = GetSKillResBySkillId(skillId);
            if (reslist != null)
            {
                resList.AddRange(reslist);
            }
        }

        return FilterRes(resList);
    }

    //怪物战斗模型资源
    public static List<string> GetMonsterModelsResList(List<int> monsterIds)
    {
        List<string> resList = new List<string>();
        if (monsterIds == null)
        {
            return resList;
        }
        foreach (int monsterId in monsterIds)
        {
            string model_url = GetMonsterResUrl(monsterId);
            if (model_url != null)
            {
                resList.Add(model_url);
            }
        }
        return FilterRes(resList);
    }
    
    //怪物带的技能资源
    public static List<string> GetMonsterSKillsResList(List<int> monsterIds)
    {
        List<string> resList = new List<string>();
        if (monsterIds == null)
        {
            return resList;
        }
        foreach (int monsterId in monsterIds)
        {
            var configMonster = ConfigManager.GetConfig<ConfigMonster>(monsterId);
            // SkillIds is split on ',' into rows, and only the first field of each row is parsed
            // as a skill id. The monster config is used without a null check, so every id must
            // exist in ConfigMonster.
            List<List<string>> skilllist = StringUtil.FormatStr22DList(configMonster.SkillIds, null, ',');
            for (int i = 0; i < skilllist.Count; i++)
            {
                List<string> skillReslist = GetSKillResBySkillId(StringUtil.Str2Int(skilllist[i][0]));
                if (skillReslist != null)
                {
                    resList.AddRange(skillReslist);
                }
            }
        }
        return FilterRes(resList);
    }

    public static List<string> GetMonsterSKillsAndModelResList(List<int> monsterIds)
    {
        // Each list is already deduplicated, but a path shared by models and skills would appear
        // twice after AddRange, so FilterRes runs again; e.g. [a, b] + [b, c] gives [a, b, c].
        List<string> resList = GetMonsterModelsResList(monsterIds);
        List<string> skillSkillList = GetMonsterSKillsResList(monsterIds);
        resList.AddRange(skillSkillList);
        return FilterRes(resList);
    }

    /// <summary>
    /// Players, monsters and NPCs resolve model ids the same way, all under prefab/char/; null
    /// means the id has no ConfigResmodel row.
    /// </summary>
    public static string GetPlayerResUrl(int ResmodelId)
    {
        string model_url = GetResUrl(ResmodelId, "prefab/char/");
        return model_url;
    }

    public static string GetMonsterResUrl(int ResmodelId)
    {
        string model_url = GetResUrl(ResmodelId, "prefab/char/");
        return model_url;
    }

    public static string GetNpcResUrl(int ResmodelId)
    {
        string model_url = GetResUrl(ResmodelId, "prefab/char/");
        return model_url;
    }

    /// <summary>
    /// Returns empty when the wing id has no config; otherwise resolves the wing's ResModelId and,
    /// if that asset is not present, uses model 61001 instead.
    /// </summary>
    public static string GetPlayerWingesUrl(int wingId)
    {
        var configWing = ConfigManager.GetConfig<ConfigWingconfig>(wingId);
        if (configWing == null)
        {
            return string.Empty;
        }
        int model_id = configWing.ResModelId;
        string model_url = GetResUrl(model_id, "prefab/char/");
        if (!ResourceManager.HasAssets(model_url))
        {
            model_url = GetResUrl(61001, "prefab/char/");
        }
        return model_url;
    }

    public static string GetPlayerMagicWeaponUrl(int magicWeaponId, bool inUI = true)
    {
        var configTrump = ConfigManager.GetConfig<ConfigTrump>(magicWeaponId);
        if (configTrump == null)
        {
            return string.Empty;
        }
        int model_id = configTrump.ResModelId;
        // UI display uses ResModelId2, other display uses ResModelId.
        if (inUI)
        {
            model_id = configTrump.ResModelId2;
        }
        string model_url = string.Empty;
        var configModel = ConfigManager.GetConfig<ConfigResmodel>(model_id);
        // Same resolution as GetResUrl, done inline; if the model row is missing, model_url stays
        // empty going into the asset check.
        if (configModel != null)
        {
            if (configModel.IsFullPath)
            {
                model_url = configModel.ResUrl;
            }
            else
            {
                model_url = GetResUrl(model_id, "prefab/char/");
            }
        }

        // When the chosen asset is absent, model 101501 is resolved the same way; if that row is
        // missing too, the earlier value is returned unchanged.
        if (!ResourceManager.HasAssets(model_url))
        {
            configModel = ConfigManager.GetConfig<ConfigResmodel>(101501);
            if (configModel != null)
            {
                if (configModel.IsFullPath)
                {
                    model_url = configModel.ResUrl;
                }
                else
                {
                    model_url = GetResUrl(101501, "prefab/char/");
                }
            }
         
        }
        return model_url;
    }

    /// <summary>
    /// 获取玩家模型的武器url
    /// </summary>
    /// <param name="weoponId"></param>
    /// <returns></returns>
    public static string GetPlayerWeaponUrl(int weoponId)
    {
        var configEquip = ConfigManager.GetConfig<ConfigEquipmodelconfig>(weoponId);
        if (configEquip == null)
        {
            return string.Empty;
        }
        // Unlike the wing and magic-weapon getters, there is no asset-existence fallback; a
        // missing model row gives null.
        int model_id = configEquip.ModelId;
        string model_url = GetResUrl(model_id, "prefab/char/");
        return model_url;
    }

    /// <summary>
    /// 过滤资源
    /// </summary>
    /// <param name="ress"></param>
    /// <returns></returns>
    public static List<string> FilterRes(List<string> ress)
    {
        // Keeps the first occurrence of each path in input order; the Contains check makes this
        // quadratic in list length. A null input throws.
        List<string> Reslist = new List<string>();
        foreach(string url in ress)
        {
            if (!Reslist.Contains(url))
            {
                Reslist.Add(url);
            }
        }
        return Reslist; 
    }

    //通过skillID得到资源url
    public static List<string> GetSKillResBySkillId(int skillId)
    {
        return null;
    }

    private static List<string> GetBuffResUrl(int subSkillId)
    {
        return null;
    }

    private static string GetResUrl(int ResID, string foldPath)
    {
        var configRes = ConfigManager.GetConfig<ConfigResmodel>(ResID);
        if (configRes != null)
        {
            // Relative ResUrl values get foldPath prepended, e.g. ResUrl "abc" with "prefab/char/"
            // gives "prefab/char/abc"; full paths are returned unchanged.
            if (!configRes.IsFullPath)
            {
                return foldPath + configRes.ResUrl;
            }
            else
            {
                return configRes.ResUrl;
            }
        }
        return null;
    }
    
    public static ConfigResmodel GetPetRes(int id, int rate = 0)
    {
        // The pet config is dereferenced without a check, so an unknown id throws; the returned
        // resmodel row is null if ModelId has none.
        ConfigPetconfig petConfig = ConfigManager.GetConfig<ConfigPetconfig>(id);
        int modelId = petConfig.ModelId;
        ConfigResmodel resmodelconfig = ConfigManager.GetConfig<ConfigResmodel>(modelId);
        return resmodelconfig;
    }

    public static void SetMonsterUIDisplay(int monsterID, UIComModel _uiModel, int wid, int hig, Vector3 pos)
    {
    }

    public static void SetPartnerUIDyeDisplay(int monsterID, DyeRoleDisplay _uiModel, int wid, int hig, Vector3 pos, bool useMonsterScale = false)
    {
    }
}
