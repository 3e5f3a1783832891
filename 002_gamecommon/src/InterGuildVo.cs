/*
 * One row of a guild ranking. SetData with a server record copies its fields, strips the
 * "server_{id}_" prefix from the three guild names and works out the minimum bet. SetData with
 * only a rank fills a placeholder row of "-" text and zeros with 900 points.
 */
using System;
using System.Linq;
using game_common.net_msg;


public class InterGuildVo
{
    /// <summary>
    /// 服务器ID
    /// </summary>
    public int ServerId;

    /// <summary>
    /// 带服务器id的名字
    /// </summary>
    public string GuildNameWithServerId;

    /// <summary>
    /// 无服务器的名字
    /// </summary>
    public string GuildName;

    /// <summary>
    /// 会长id
    /// </summary>
    public uint MasterPlayerId;

    /// <summary>
    /// 会长名字
    /// </summary>
    public string MasterName;

    /// <summary>
    /// 战力
    /// </summary>
    public uint Power;

    /// <summary>
    /// 行会等级
    /// </summary>
    public int GuildLevel;

    /// <summary>
    /// 积分
    /// </summary>
    public int Point;

    /// <summary>
    /// 押注方行会
    /// </summary>
    public string OrderGuildNameWithServerId;

    public string OrderGuildName;

    /// <summary>
    /// 押注分数
    /// </summary>
    public int OrderGuildScore;

    /// <summary>
    /// 被押注方行会
    /// </summary>
    public string OrderByGuildNameWithServerId;

    public string OrderByGuildName;

    /// <summary>
    /// 被押注分数
    /// </summary>
    public int OrderByScore;

    /// <summary>
    /// 排名
    /// </summary>
    public int Rank;

    /// <summary>
    /// 有没有攻防的权利
    /// </summary>
    public bool HasFightRight;

    /// <summary>
    /// 最小押注积分
    /// </summary>
    public int MinOrderPoint;

    public void SetData(GameInterManorGuild vo, int rank)
    {
        ServerId = vo.server_id;
        GuildNameWithServerId = vo.guild_name;
        // Index 2 is the third '_' segment, so a name with fewer than two underscores throws
        // ArgumentOutOfRangeException.
        GuildName = InterGuildManorModel.GetParsedGuildName(vo.guild_name)[2];
        MasterPlayerId = vo.master_id;
        MasterName = vo.master_name;
        Power = vo.combat;
        GuildLevel = vo.guild_level;
        Point = vo.score;
        OrderGuildNameWithServerId = vo.order_guild_name;
        // Null or empty names are copied as they are, skipping the split that would fail on them.
        OrderGuildName = !string.IsNullOrEmpty(vo.order_guild_name) ? InterGuildManorModel.GetParsedGuildName(vo.order_guild_name)[2] : vo.order_guild_name;
        OrderGuildScore = vo.order_score;
        OrderByGuildNameWithServerId = vo.be_order_guild_name;
        OrderByGuildName =  !string.IsNullOrEmpty(vo.be_order_guild_name) ? InterGuildManorModel.GetParsedGuildName(vo.be_order_guild_name)[2] : vo.be_order_guild_name;
        OrderByScore = vo.be_order_score;
        Rank = rank;
        HasFightRight = vo.is_have_right == 1;
        // The minimum bet is the larger of the rank's datecost and the current bet on this guild
        // plus constant 203006. For example, datecost 100, bet 150 and step 10 give 160, and with
        // no bet it gives max(100, 10) = 100. The rank must have a fight config row with that ID.
        MinOrderPoint = System.Math.Max(ConfigManager.GetConfig<ConfigInterserviceguildfight>(rank).datecost, OrderByScore + (int)ConfigManager.GetConfig<ConfigConstconfig>(203006).ConstValue);
    }

    public void SetData(int rank)
    {
        ServerId = 0;
        GuildNameWithServerId = "-";
        GuildName = "-";
        MasterPlayerId = 0;
        MasterName = "-";
        Power = 0;
        GuildLevel = 0;
        // The placeholder point value here is 900, unlike the zeros in the other numeric fields.
        Point = 900;
        OrderGuildNameWithServerId = "-";
        OrderGuildName = "-";
        OrderGuildScore = 0;
        OrderByGuildNameWithServerId = "-";
        OrderByGuildName = "-";
        OrderByScore = 0;
        Rank = rank;
        HasFightRight = false;
        MinOrderPoint = 0;
    }
}
