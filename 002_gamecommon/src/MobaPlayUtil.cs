/*
 * Lazily builds and caches the pet skill tab pool from the comma-separated list in constant config
 * 6010.
 */
using game_common.net_msg;
using System.Collections.Generic;

public static class MobaPlayUtil
{
    static List<int> _petskillpool;
    public static List<int> PetSkillTabPool
    {
        get
        {
            if(null != _petskillpool)
            {
                return _petskillpool;
            }

            var cfgconst = ConfigManager.GetConfig<ConfigConstconfig>(6010);
            if (null != cfgconst)
            {
                _petskillpool = StringUtil.FormatStr2IntList(cfgconst.ConstList, ',');
            }
            else
            {
                // A missing config caches an empty list, so the lookup is not retried on later
                // reads.
                _petskillpool = new List<int>();
            }
            return _petskillpool;
        }
    }
}
