/*
 * Indexes the attribute-item config tables once, in Init. Level rows are grouped into lists by
 * ItemID in the order the configs return them, and item configs are keyed by ID. The two lookups
 * read only these dictionaries: one finds the level row whose TimeLimit range holds a use count,
 * and the other caps a range end at an item's TimeLimit. ClearOnChangeRole does nothing, since
 * both dictionaries hold only config data.
 */
using System.Collections.Generic;

public class AttributeItemModel : ModelBase
{
    private Dictionary<int, List<ConfigAttributeitemlevel>> _attributeLevelDic = new Dictionary<int, List<ConfigAttributeitemlevel>>();
    private Dictionary<int, ConfigAttributeitem> _attributeDic = new Dictionary<int, ConfigAttributeitem>();

    public override void Init()
    {
        base.Init();

        InitData();
    }

    public override void ClearOnChangeRole()
    {

    }

    private void InitData()
    {
        List<ConfigBase> levelList = ConfigManager.GetConfigs<ConfigAttributeitemlevel>();
        for (int i = 0;i < levelList.Count;i ++)
        {
            ConfigAttributeitemlevel config = levelList[i] as ConfigAttributeitemlevel;
            // Rows that share an ItemID are appended to the same list, in their load order.
            if (!_attributeLevelDic.ContainsKey(config.ItemID))
            {
                _attributeLevelDic.Add(config.ItemID, new List<ConfigAttributeitemlevel>(){config});
            }
            else
            {
                _attributeLevelDic[config.ItemID].Add(config);
            }
        }

        List<ConfigBase> itemList = ConfigManager.GetConfigs<ConfigAttributeitem>();
        for (int i = 0; i < itemList.Count; i++)
        {
            ConfigAttributeitem config = itemList[i] as ConfigAttributeitem;
            // If two item configs share an ID, the first one is kept and later ones are ignored.
            if (!_attributeDic.ContainsKey(config.ID))
            {
                _attributeDic.Add(config.ID,config);
            }
        }
    }

    public ConfigAttributeitemlevel GetAttributeItemLevelDataById(int id ,int useCount)
    {
        ConfigAttributeitemlevel configLevel = null;
        if (_attributeLevelDic.ContainsKey(id))
        {
            List<ConfigAttributeitemlevel> configs = _attributeLevelDic[id];
            for (int i = 0;i < configs.Count;i ++)
            {
                ConfigAttributeitemlevel config = configs[i];
                // The range is half-open, [TimeLimit[0], TimeLimit[1]). With rows [0,5) and
                // [5,10), a useCount of 5 matches the second row.
                if (useCount >= config.TimeLimit[0] && useCount < config.TimeLimit[1])
                {
                    configLevel = config;
                    break;
                }
            }

            // If no row matches, the last row in the list is returned; with the ranges above, a
            // useCount of 12 gets [5,10). An id with no rows returns null.
            if (configLevel == null)
            {
                configLevel = configs[configs.Count - 1];
            }
        }

        return configLevel;
    }

    public int GetLengthBetween(int itemId,int min,int max)
    {
        if (_attributeDic.ContainsKey(itemId))
        {
            ConfigAttributeitem config = _attributeDic[itemId];
            // Caps max at the item's TimeLimit. For example, TimeLimit 10, min 3 and max 15 gives
            // 7. For an unknown itemId, the result is just max - min, which is negative when min
            // is greater than max.
            if (max > config.TimeLimit)
            {
                max = config.TimeLimit;
            }
        }
        return max - min;
    }

}
