/*
 * Builds the win and lose item lists for one rank. The win list comes from reward rows of item id
 * and count, and the lose list starts empty. Each list then gets the point item, PointId, added
 * last, with the winreward or listreward amount. For example, two reward rows give a win list of
 * three entries and a lose list of one.
 */
using System.Linq;
using System.Collections.Generic;
using game_common.net_msg;

public class InterGuildManorRewardVo
{
    /// <summary>
    /// 胜利奖励
    /// </summary>
    public List<InterGuildManorRewardItemVo> WinRewardList;

    /// <summary>
    /// 失败奖励
    /// </summary>
    public List<InterGuildManorRewardItemVo> LoseRewardList;

    public ConfigInterserviceguildfightrankreward RewardConfig;

    public ConfigInterserviceguildfight FightConfig;

    public InterGuildManorRewardVo(ConfigInterserviceguildfightrankreward rewardConfig, ConfigInterserviceguildfight fightConfig)
    {
        RewardConfig = rewardConfig;
        FightConfig = fightConfig;
        // Each parsed row needs at least two values: item id first, then count.
        List<List<int>> rewardList = StringUtil.FormatStr2Int2D(rewardConfig.reward);
        if (rewardList.Count > 0)
        {
            WinRewardList = (from v in rewardList select new InterGuildManorRewardItemVo() { ItemId = v[0], Num = v[1] }).ToList();
            // In both branches the lose list gets no config items, so it ends up holding only the
            // point entry.
            LoseRewardList = new List<InterGuildManorRewardItemVo>();
        }
        else
        {
            WinRewardList = new List<InterGuildManorRewardItemVo>();
            LoseRewardList = new List<InterGuildManorRewardItemVo>();
        }
        InterGuildManorRewardItemVo fightPointWinVo = new InterGuildManorRewardItemVo()
                                                          {
                                                              ItemId = InterGuildManorModel.PointId,
                                                              Num = fightConfig.winreward
                                                          };
        InterGuildManorRewardItemVo fightPointLoseVo = new InterGuildManorRewardItemVo()
                                                           {
                                                               ItemId = InterGuildManorModel.PointId,
                                                               Num = fightConfig.listreward
                                                           };
        // Both point entries are added even when their amount is 0.
        WinRewardList.Add(fightPointWinVo);
        LoseRewardList.Add(fightPointLoseVo);
    }
}
