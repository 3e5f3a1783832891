/*
 * Keeps two ranked lists of InterGuildVo built from server guild records. The month list holds
 * every guild, and GuildList holds only guilds with is_have_right equal to 1. Both are ordered by
 * score and then combat, both descending, with rank being position plus one. After each rebuild,
 * the player's own guild is looked up by its server-prefixed name to set MyRank and MyPoint.
 * GuildTemplateList lazily supplies 16 placeholder rows.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using BRIBETEC.Base.Utils;



public class InterGuildManorInfoHelper
{
    /// <summary>
    /// 会榜列表
    /// </summary>
    public List<InterGuildVo> GuildList;
    /// <summary>
    /// 月榜列表
    /// </summary>
    public List<InterGuildVo> GuildMonthList;

    /// <summary>
    /// 临时排名数据
    /// </summary>
    private List<InterGuildVo> _rankTemplateList;
    public List<InterGuildVo> GuildTemplateList
    {
        get
        {
            if (_rankTemplateList == null)
            {
                _rankTemplateList = new List<InterGuildVo>();
                // Builds 16 entries with the factory, and SetData(index + 1) then gives them ranks
                // 1 to 16 with "-" text, zeros and 900 points.
                _rankTemplateList.EnsureCapacity(16, (index) => new InterGuildVo());
                _rankTemplateList.Foreach((v, index) => v.SetData(index + 1));
            }
            return _rankTemplateList;
        }
    }

    /// <summary>
    /// 我的排名
    /// </summary>
    public int MyRank;

    /// <summary>
    /// 我的积分
    /// </summary>
    public int MyPoint;

    public InterGuildManorInfoHelper()
    {
        GuildList = new List<InterGuildVo>();
        GuildMonthList = new List<InterGuildVo>();
    }

    public void UpdateGuildList(List<game_common.net_msg.GameInterManorGuild> list)
    {
        Extensions.EnsureCapacity(GuildMonthList, list.Count);
        // Ties on score are broken by combat, so with equal scores of 50, combat 9000 ranks above
        // combat 8000.
        List<game_common.net_msg.GameInterManorGuild> newGuildRankList = list.OrderByDescending(v => v.score).ThenByDescending(v => v.combat).ToList();
        GuildMonthList.Foreach((v, index) => v.SetData(newGuildRankList[index], index + 1));

        // Ranks are counted within the qualifying guilds alone, so a guild can hold different
        // ranks in the two lists.
        List<game_common.net_msg.GameInterManorGuild> newRankList = list.Where(v => v.is_have_right == 1).OrderByDescending(v => v.score).ThenByDescending(v => v.combat).ToList();
        Extensions.EnsureCapacity(GuildList, newRankList.Count);
        GuildList.Foreach((v, index) => v.SetData(newRankList[index], index + 1));
        // Resetting first keeps an old rank from surviving when the own guild is no longer listed.
        MyRank = 0;
        MyPoint = 0;
        GuildModel guildModel = ModelManager.Get<GuildModel>();
        string myGuildNameWithServerId = ModelManager.Get<InterGuildManorModel>().GetInterGuildName();
        if (guildModel.IsInGuildByGuildId())
        {
            // Only GuildList is searched, so a guild that appears just in the month list leaves
            // MyRank and MyPoint at 0.
            InterGuildVo vo = GuildList.FirstOrDefault(v => v.GuildNameWithServerId == myGuildNameWithServerId);
            if (vo != null)
            {
                MyRank = vo.Rank;
                MyPoint = vo.Point;
            }
        }
    }
}
