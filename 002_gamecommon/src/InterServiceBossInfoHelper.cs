/*
 * Holds the client's table of cross-server bosses, built once from config and sorted by Id, and
 * applies updates to it: base info, kill history and drop history. Lookups by id use First, so an
 * id missing from config throws. An update with state 1 adds the boss to DirtyBossInfoList, and
 * NoticeBoss removes it and announces it, so each such update gives at most one notice. The helper
 * also tracks reward times and prices extra purchases from a cost list read from config.
 */
using System.Collections.Generic;
using System.Linq;
using game_common.net_msg;
using BRIBETEC.Base.Utils;

public class InterServiceBossInfoHelper
{
    public readonly List<InterServiceBossInfoVo> BossInfoList;
    public readonly List<InterServiceBossInfoVo> DirtyBossInfoList;
    public readonly List<InterServiceBossDropVo> DropHistoryList;
    public readonly int MaxFloor;
    public readonly int MaxRewardTimes;
    /// <summary>
    /// Purchases already made. GetRewardBuyCost starts its cost index here, and LeftRewardTimes
    /// adds it to the allowance.
    /// </summary>
    public int RewardBuyTimes;
    /// <summary>
    /// Holds the used count written through the LeftRewardTimes setter; the getter subtracts it.
    /// </summary>
    private int _leftRewardTimes;
    public readonly int RewardBuyCostType;
    private readonly List<int> _rewardBuyCostList;

    public InterServiceBossInfoHelper()
    {
        List<ConfigBase> configs = ConfigManager.GetConfigs<ConfigInterserviceboss>();
        BossInfoList = configs.Cast<ConfigInterserviceboss>().Select(v => new InterServiceBossInfoVo(v)).OrderBy(v => v.Id)
            .ToList();
        DirtyBossInfoList = new List<InterServiceBossInfoVo>();
        DropHistoryList = new List<InterServiceBossDropVo>();

        MaxRewardTimes = (int) ConfigManager.GetConfig<ConfigConstconfig>(260007).ConstValue;
        _rewardBuyCostList = StringUtil.FormatStr2IntList(ConfigManager.GetConfig<ConfigConstconfig>(260001).ConstList, ',');
        // The first entry of the comma list is the cost type. Removing it leaves one cost per
        // purchase, indexed from zero.
        RewardBuyCostType = _rewardBuyCostList[0];
        _rewardBuyCostList.RemoveAt(0);
        MaxFloor = configs.Cast<ConfigInterserviceboss>().Max(v => v.Floor);
    }

    public List<InterServiceBossInfoVo> GetAllBossList()
    {
        // Keeps only bosses whose group equals the group now mapped for their floor, so bosses of
        // other groups on the same floor are left out.
        return BossInfoList.Where(v => v.BossConfig.group == InterServiceBossModel.GetFloorGroup(v.BossConfig.Floor)).ToList();
    }

    public InterServiceBossInfoVo GetBossInfoVo(int id)
    {
        return BossInfoList.First(v => v.Id == id);
    }

    public List<InterServiceBossInfoVo> GetBossList(int floor = 1)
    {
        int group = InterServiceBossModel.GetFloorGroup(floor);
        return
            BossInfoList.Where(v => v.BossConfig.Floor == floor && v.BossConfig.group == group).OrderBy(v => v.Id).ToList();
    }

    /// <summary>
    /// Picks the highest-level boss below the role's level whose playerlvllimit the role meets.
    /// Ties go to the higher Id because the list is sorted by Id and &gt;= is used. Example: at
    /// role level 120 with bosses at 100, 110 and 130 and all limits met, the 110 boss wins; a
    /// level-120 boss would fail the strict &lt;.
    /// </summary>
    public int GetReasonableInterServiceBoss(int floor = 1)
    {
        int id = 0;
        int level = 0;
        int roleLevel = RoleControl.SelfData._level;
        int group = InterServiceBossModel.GetFloorGroup(floor);
        List<InterServiceBossInfoVo> listTemp =
            BossInfoList.Where(v => v.BossConfig.Floor == floor && v.BossConfig.group == group).OrderBy(v => v.Id).ToList();
        listTemp.Foreach(v =>
        {
            if (v.Level >= level && v.Level < roleLevel && roleLevel >= v.BossConfig.playerlvllimit)
            {
                level = v.Level;
                id = v.Id;
            }
        });

        if (id == 0)
        {
            // Falls back to the floor's lowest Id; an empty floor makes First throw.
            id = listTemp.First().Id;
        }

        return id;
    }

    public int LeftRewardTimes
    {
        get
        {
            var vipModel = ModelManager.Get<VIPModel>();
            var cfg = ConfigManager.GetConfig<ConfigVipbuytimes>(6);
            var vipRewardTimes = vipModel.GetVipPrivilegesTimesByType(cfg.ID);
            // Allowance minus usage. Example: max 3, VIP 2, bought 1 and a stored value of 4 gives
            // 2. The setter's value is the used count, not the remaining count.
            return MaxRewardTimes + vipRewardTimes + RewardBuyTimes - _leftRewardTimes;
        }
        set { _leftRewardTimes = value; }
    }

    public int GetRewardBuyCost(int buyCount)
    {
        int costDiamonds = 0;
        int count = _rewardBuyCostList.Count;
        // Needs at least one cost left after the type entry was removed, or this index throws.
        int maxCost = _rewardBuyCostList[count - 1];
        int maxTimes = RewardBuyTimes + buyCount;
        // Costs are indexed from purchases already made; past the list end the last cost repeats.
        // Example: costs 10,20,50, bought 2, buyCount 3 gives 50+50+50=150.
        for (int i = RewardBuyTimes; i < maxTimes; i++)
        {
            if (i >= count)
            {
                costDiamonds += maxCost;
            }
            else
            {
                costDiamonds += _rewardBuyCostList[i];
            }
        }
        return costDiamonds;
    }

    public void NoticeBoss(InterServiceBossInfoVo vo)
    {
        if (DirtyBossInfoList.Contains(vo))
        {
            DirtyBossInfoList.Remove(vo);
            vo.NoticeSelf();
        }
    }

    public void UpdateInterServiceBossBaseInfo(List<InterServiceBossBaseInfo> list)
    {
        list.Foreach(info =>
        {
            var vo = BossInfoList.First(v => v.Id == info.id);
            vo.UpdateBossBaseInfo(info);
            // Marks the boss for a notice without adding it twice; the notice timer later picks it
            // up.
            if (info.state == 1 && !DirtyBossInfoList.Contains(vo))
            {
                DirtyBossInfoList.Add(vo);
            }
        });
    }

    public void UpdateInterServiceBossBaseInfo(InterServiceBossBaseInfo info)
    {
        // Single-boss form of the list update above, with the same dirty rule.
        var vo = BossInfoList.First(v => v.Id == info.id);
        vo.UpdateBossBaseInfo(info);
        if (info.state == 1 && !DirtyBossInfoList.Contains(vo))
        {
            DirtyBossInfoList.Add(vo);
        }
    }


    public void UpdateInterServiceBossHitKillHistory(int id, List<InterServiceBossKillInfo> list)
    {
        var vo = BossInfoList.First(v => v.Id == id);
        vo.UpdateHitKillInfo(list);
    }

    public void UpdateInterServiceBossDropHistory(List<InterServiceBossDropInfo> list)
    {
        // Sorts newest drops first, so DropHistoryList index 0 is the latest.
        list = list.OrderByDescending(v => v.time).ToList();
        int count = list.Count;
        Extensions.EnsureCapacity(DropHistoryList, count);
        for (int i = 0; i < count; i++)
        {
            var vo = BossInfoList.First(v => v.Id == list[i].boss_id);
            // Entries are updated in place by index, so DropHistoryList must hold at least count
            // entries. The boss name comes from the config-built list.
            DropHistoryList[i].Update(list[i], vo.Name, list[i].boss_id);
        }
    }
}
