/*
 * Reads entries of the constant config table by id through ConfigManager and converts their
 * values, falling back to the caller's default when the id has no entry.
 */
using System.Collections.Generic;

public class ConstManager
{
    public static ConfigConstconfig GetConstCfg(int id)
    {
        return ConfigManager.GetConfig<ConfigConstconfig>(id);
    }

    public static int GetConstCfgIntValue(int id, int defaultValue = 0)
    {
        int result = defaultValue;
        ConfigConstconfig constCfg = GetConstCfg(id);
        if (null != constCfg)
        {
            result = (int)constCfg.ConstValue;
        }
        return result;
    }

    public static float GetConstCfgFloatValue(int id, float defaultValue = 0)
    {
        float result = defaultValue;
        ConfigConstconfig constCfg = GetConstCfg(id);
        if (null != constCfg)
        {
            result = (float)constCfg.ConstValue;
        }
        return result;
    }

    /// <summary>
    /// ret is left untouched when the id has no entry, so the list the caller passes in serves as
    /// the default.
    /// </summary>
    public static void GetConstCfgFloatListValue(int id, ref List<float> ret)
    {
        ConfigConstconfig constCfg = GetConstCfg(id);
        if (null != constCfg)
        {
            ret = StringUtil.FormatStr2ListFloat(constCfg.ConstList, ',');
        }
    }
}
