/*
 * Builds the ordered reward list from constant config 160005 and answers whether any reward can be
 * claimed right now.
 */
using System.Collections.Generic;
using BRIBETEC.Linq;

public class LegendRoadRewardHelper
{
    public readonly int Progress;
    public readonly List<LegendRoadRewardVo> RewardList;

    public float Percent
    {
        get
        {
            return Progress / 100f;
        }
    }

    public LegendRoadRewardHelper()
    {
        // Each config row is read as condition, item id, count, and levels are numbered from 1 in
        // row order; for example, the third row becomes Level 3.
        List<List<int>> rewardCfgList = StringUtil.FormatStr2Int2D(ConfigManager.GetConfig<ConfigConstconfig>(160005).ConstList);
        RewardList = new List<LegendRoadRewardVo>(rewardCfgList.Count);
        for (int i = 0; i < rewardCfgList.Count; i++)
        {
            List<int> rewardCfg = rewardCfgList[i];
            RewardList.Add(new LegendRoadRewardVo(i + 1, rewardCfg[1], rewardCfg[0], rewardCfg[2]));
        }

        Progress = 0;
    }

    public bool AnyRewardGettable
    {
        get
        {
            return RewardList.Any(v => v.IsGettable && !v.IsRewardTook);
        }
    }
}
