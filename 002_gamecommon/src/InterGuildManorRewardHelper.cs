/*
 * Reads both reward config tables once. GetReawrdList keeps the rank rows of one type whose
 * world-level range holds the current world level, sorts them by rank and pairs each with a fight
 * config row.
 */
using System.Linq;
using System.Collections.Generic;

public class InterGuildManorRewardHelper
{
    private readonly List<ConfigInterserviceguildfightrankreward> _rewardConfigList;
    private readonly List<ConfigInterserviceguildfight> _fightPointConfigList;

    public InterGuildManorRewardHelper()
    {
         _rewardConfigList = (from ConfigInterserviceguildfightrankreward v in ConfigManager.GetConfigs<ConfigInterserviceguildfightrankreward>() select v).ToList();
        _fightPointConfigList = (from ConfigInterserviceguildfight v in ConfigManager.GetConfigs<ConfigInterserviceguildfight>() select v).ToList();
    }

    public List<InterGuildManorRewardVo> GetReawrdList(int type)
    {
        int worldLevel = ModelManager.Get<WorldLevelModel>().WorldLevel;
        // Both level bounds are inclusive, so level 60 matches 50 to 60. Rank 3 pairs with
        // _fightPointConfigList[2], so that table must be ordered by rank from 1.
        return (from v in _rewardConfigList where v.type == type && worldLevel >= v.lvstart && worldLevel <= v.lvend orderby v.rank select new InterGuildManorRewardVo(v, _fightPointConfigList[v.rank - 1])).ToList();
    }
}
