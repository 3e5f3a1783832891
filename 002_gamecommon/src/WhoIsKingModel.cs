/*
 * Holds client state for the king battle: lazily created helpers for the rank table, the win-count
 * reward boxes and battle info, plus cached lookups into the ConfigKingreward table. Rank messages
 * go into WhoIsKingRankHelper.Update, which reuses WhoIsKingRankVo rows. Each row finds its career
 * title and its rank reward through GetKingRewardByRank on the model fetched from ModelManager.
 * WhoIsKingRewardHelper builds one row per Type 1 reward config when it is created, then applies
 * box updates and claimed flags by id. The filtered config lists are built on first use and are
 * never rebuilt, not even by ClearOnChangeRole.
 */
using System;
using System.Collections.Generic;
using BRIBETEC;
using BRIBETEC.Linq;

public class WhoIsKingModel : ModelBase
{
    private WhoIsKingRankHelper _whoIsKingRankHelper;
    /// <summary>
    /// Created on first access; later reads return the same instance, so rank data persists across
    /// calls.
    /// </summary>
    public WhoIsKingRankHelper RankHelper { get { return _whoIsKingRankHelper ?? (_whoIsKingRankHelper = new WhoIsKingRankHelper()); } }

    private WhoIsKingRewardHelper _whoIsKingRewardHelper;
    public WhoIsKingRewardHelper RewardHelper { get { return _whoIsKingRewardHelper ?? (_whoIsKingRewardHelper = new WhoIsKingRewardHelper()); } }

    private WhoIsKingBattleInfoVo _whoIsKingBattleInfoVo;
    public WhoIsKingBattleInfoVo BattleInfoVo { get { return _whoIsKingBattleInfoVo ?? (_whoIsKingBattleInfoVo = new WhoIsKingBattleInfoVo()); } }

    public WhoIsKingModel() { }

    public override void Init()
    {
        base.Init();
        RegistEvents();
    }

    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
    }

    private List<ConfigKingreward> _kingRewardListType1;

    /// <summary>
    /// 根据胜利场数获取相对应的称号称谓
    /// </summary>
    public ConfigKingreward GetKingrewardByWinTime(int winTimes)
    {
        // Only configs with Type 2 are cached here. The list keeps config order and is not sorted
        // by Condition.
        if (_kingRewardListType1 == null)
            _kingRewardListType1 =
                ConfigManager.GetConfigs<ConfigKingreward>().Cast<ConfigKingreward>().Where(v => v.Type == 2).ToList();
        // A win count at or above the list size is clamped to Count - 1, then matched against Condition;
        // with no match null is returned.
        if (winTimes >= _kingRewardListType1.Count)
            winTimes = _kingRewardListType1.Count - 1;
        // Example: with 5 cached entries and winTimes 7, winTimes becomes 4 and the entry whose
        // Condition parses to 4 is returned. An empty list returns null for any call.
        return _kingRewardListType1.FirstOrDefault(v => Convert.ToInt32(v.Condition) == winTimes);
    }

    private List<ConfigKingreward> _kingRewardListType3;

    public ConfigKingreward GetKingRewardByRank(int rank)
    {
        // Cached once: Type 3 configs sorted ascending by their numeric Condition, so the lookup
        // below can take the first match.
        if (_kingRewardListType3 == null)
            _kingRewardListType3 =
                ConfigManager.GetConfigs<ConfigKingreward>()
                    .Cast<ConfigKingreward>()
                    .Where(v => v.Type == 3)
                    .OrderBy(v => Convert.ToInt32(v.Condition))
                    .ToList();
        // Each Condition acts as the upper rank bound of a band. With Conditions 1, 3 and 10, rank
        // 2 returns the 3 entry, rank 10 the 10 entry, and rank 11 null.
        return _kingRewardListType3.FirstOrDefault(vo => rank <= Convert.ToInt32(vo.Condition));
    }

    #region 事件

    private void RegistEvents()
    {
        EventManager.Regist(EventEnum.selfPlayerCreated, ListenSelfPalyerCreated);
    }

    private void ListenSelfPalyerCreated(object obj)
    {

    }

    #endregion
}

// 王者之战排行
public class WhoIsKingRankHelper
{
    /// <summary>
    /// Kept the same length as the last server list. Rows are updated in place rather than
    /// recreated.
    /// </summary>
    public List<WhoIsKingRankVo> RankList;
    /// <summary>
    /// Separate from RankList. It is refreshed only when the incoming list contains the local
    /// player's id.
    /// </summary>
    public WhoIsKingRankVo SelfRankVo;

    public WhoIsKingRankHelper()
    {
        RankList = new List<WhoIsKingRankVo>();
        SelfRankVo = new WhoIsKingRankVo(true);
    }

    public void Update(List<game_common.net_msg.KingBattleBaseRank> ranks)
    {
        // Example: 5 existing rows and 3 incoming ranks give removeCount 2, so rows 3 and 4 are
        // dropped. If there are fewer existing rows, nothing is removed and the loop appends the
        // extra ones.
        var removeCount = RankList.Count - ranks.Count;
        if (removeCount > 0)
        {
            RankList.RemoveRange(ranks.Count, removeCount);   
        }
        // Taken after trimming. Indices below it reuse an existing row, and indices from it upward
        // get a new row.
        var currCount = RankList.Count;
        for (var i = 0; i < ranks.Count; ++i)
        {
            var info = ranks[i];
            // The local player's entry updates both SelfRankVo and its own row in RankList.
            if (info.id == RoleControl.SelfPlayerID)
            {
                SelfRankVo.Update(info);
            }
            if (i >= currCount)
            {
                var vo = new WhoIsKingRankVo();
                vo.Update(info);
                RankList.Add(vo);
            }
            else
            {
                RankList[i].Update(info);
            }
        }
    }

    public void UpdateSelfRank(int rank)
    {

    }
}

/// <summary>
/// One row of the rank table. The IsSelf flag, fixed at construction, decides whether the
/// parameterless-data Update(rank, point) overload may change it.
/// </summary>
public class WhoIsKingRankVo
{
    public readonly bool IsSelf;
    public uint Id;
    public int Rank;
    public int Point;
    public string Name;
    public string Career;
    public string RewardIcon;
    public ConfigItemBase Reward;

    public WhoIsKingRankVo(bool isSelf = false)
    {
        Id = 0;
        // Rank starts at 1, not 0, before any server data arrives.
        Rank = 1;
        Point = 0;
        Name = "";
        Career = "";
        RewardIcon = "";
        IsSelf = isSelf;
    }

    public void Update(game_common.net_msg.KingBattleBaseRank rank)
    {
        Id = rank.id;
        Rank = rank.rank;
        Point = rank.value;
        Name = rank.name;
        // First requires a career config whose CareerId equals rank.career. Without one the lookup
        // throws instead of returning null.
        Career =
            ConfigManager.GetConfigs<ConfigCareerconfig>()
                .Cast<ConfigCareerconfig>()
                .First(v => v.CareerId == rank.career)
                .Title;
        var config = ModelManager.Get<WhoIsKingModel>().GetKingRewardByRank(rank.rank);
        // The item id depends on RoleControl.InCrossServer at update time. With no reward band for
        // the rank, Reward is null and RewardIcon is empty.
        Reward = config != null ? ConfigManager.GetConfig<ConfigItemBase>(RoleControl.InCrossServer ? config.ItemidInterService : config.Itemid) : null;
        RewardIcon = config != null ? ConfigManager.GetConfig<ConfigItemBase>(RoleControl.InCrossServer ? config.ItemidInterService : config.Itemid).Icon : "";
    }

    public void Update(int rank, int point)
    {
        // Only the self row accepts this overload; calls on other rows leave them unchanged.
        if (!IsSelf)
            return;
        Id = RoleControl.SelfPlayerID;
        Rank = rank;
        Point = point;
        Name = RoleControl.SelfPlayerData.player_name;
        // Unlike the network overload, the career title comes from the local role's template id,
        // not from a career field in a message.
        Career = ConfigManager.GetConfig<ConfigCareerconfig>(RoleControl.SelfData._templateId).Title;
        var config = ModelManager.Get<WhoIsKingModel>().GetKingRewardByRank(rank);
        Reward = config != null ? ConfigManager.GetConfig<ConfigItemBase>(RoleControl.InCrossServer ? config.ItemidInterService : config.Itemid) : null;
        RewardIcon = config != null ? ConfigManager.GetConfig<ConfigItemBase>(RoleControl.InCrossServer ? config.ItemidInterService : config.Itemid).Icon : "";
    }
}

// 王者之战胜利场奖励
public class WhoIsKingRewardHelper
{
    /// <summary>
    /// Rows are built once in the constructor. Later updates only change rows whose Id already
    /// exists.
    /// </summary>
    public readonly List<WhoIsKingRewardVo> RewardList;

    public WhoIsKingRewardHelper()
    {
        RewardList = new List<WhoIsKingRewardVo>();
        var list = ConfigManager.GetConfigs<ConfigKingreward>().Cast<ConfigKingreward>().Where(v => v.Type == 1).ToList();
        for (int i = 0; i < list.Count; ++i)
        {
            // The index i is passed with each config, so a row's position follows the config order
            // of Type 1 entries.
            RewardList.Add(new WhoIsKingRewardVo(i, list[i]));
        }
    }

    public void Update(List<game_common.net_msg.KingBox> list)
    {
        for (var i = 0; i < list.Count; ++i)
        {
            var info = list[i];
            // A box_id with no matching row is ignored, so unknown boxes never add rows.
            var vo = RewardList.FirstOrDefault(v => v.Id == info.box_id);
            if (vo != null)
            {
                vo.Update(info);
            }
        }
    }

    public bool IsRewardTook(int id)
    {
        var vo = RewardList.FirstOrDefault(v => v.Id == id);
        // An unknown id counts as not taken.
        return vo != null && vo.IsRewardTook;
    }

    public void RewardTook(int id)
    {
        // This only sets the local flag. A later Update for the same box may overwrite it through
        // the row's Update.
        var vo = RewardList.FirstOrDefault(v => v.Id == id);
        if (vo != null)
        {
            vo.IsRewardTook = true;
        }
    }
}
