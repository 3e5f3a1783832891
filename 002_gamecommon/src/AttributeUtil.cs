/*
 * Returns the second AttrLimit value of the attribute random config for an id as an int, or 0 when
 * the config is missing or has fewer than two entries.
 */
using System;
using Object = UnityEngine.Object;

public class AttributeUtil
{
    public static int GetUpLimit(int randid)
    {
        var config = ConfigManager.GetConfig<ConfigAttributerandconfig>(randid);
        var result = 0;
        if (config != null && config.AttrLimit.Count > 1)
        {
            result = (int)config.AttrLimit[1];
        }

	    return result;
    }
}
