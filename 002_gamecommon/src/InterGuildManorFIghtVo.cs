/*
 * Holds one pairing: the two guild names and the winner. SetData fills it from a network record,
 * while SetLuckyData marks a bye by leaving the name list empty and setting only the winner.
 */
using System.Collections.Generic;
using game_common.net_msg;



public class InterGuildManorFightVo
{
    /// <summary>
    /// 队伍列表，2里面会轮空1~2个
    /// </summary>
    public List<string> GuildNameList;

    /// <summary>
    /// 胜利队伍
    /// </summary>
    public string WinGuildName;

    public InterGuildManorFightVo()
    {
        // The 2 is only the starting capacity, and the list holds no names until SetData runs.
        GuildNameList = new List<string>(2);
    }

    public void SetData(InterManorFight info)
    {
        GuildNameList.Clear();
        GuildNameList.Add(info.guild_a);
        GuildNameList.Add(info.guild_b);
        WinGuildName = info.win_guild;
    }

    public void SetLuckyData(string luckyGuildName)
    {
        GuildNameList.Clear();
        WinGuildName = luckyGuildName;
    }
}
