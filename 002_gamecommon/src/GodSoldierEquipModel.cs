/*
 * Maps a career ID to an equipment-model config ID. It finds the career's ModelId and returns the
 * ID of the first equipment-model config with a matching CareerModelId.
 */
using UnityEngine;
using System.Collections.Generic;
using BRIBETEC.Base.Utils;

public class GodSoldierEquipModel : ModelBase
{
    public static int GetResIdBycareerId(int careerId)
    {
        ConfigCareerconfig careerConfig = ConfigManager.GetConfig<ConfigCareerconfig>(careerId);
        if (careerConfig == null)
        {
            Log.LogWarning("ConfigCareerconfig未找数据 id=" + careerId);
            // Both lookup failures return 0 after logging a warning.
            return 0;
        }
        List<ConfigBase> configs = ConfigManager.GetConfigs<ConfigEquipmodelconfig>();
        foreach (ConfigEquipmodelconfig config in configs)
        {
            if (config.CareerModelId == careerConfig.ModelId)
            {
                return config.ID;
            }
        }
        Log.LogWarning("GodSoldierEquipModel未找到神兵数据 CareerModelId=" + careerConfig.CareerId);

        return 0;
    }
}
