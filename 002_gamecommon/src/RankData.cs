/*
 * Holds one ranking entry taken from a RankingListInfo and turns it into the display strings in
 * valueList, which BaseRankItem.SetData copies into its columns. Prase stores the raw info, works
 * out isSelf, clears valueList and then picks a parser based on type. Most parsers emit four
 * strings: the rank, the name and two type-specific columns. Types with no parser of their own are
 * handed to a Lua check, and PraseNormal runs when that check does not return 1. type must be set
 * before Prase, because both CheckIsSelf and the choice of parser read it.
 */
using System;
using System.Collections.Generic;
using game_common.net_msg;

public class RankData
{
    public uint playerId; //才20亿人口
    public int position;
    public int titleId;  // 留着榜单奖励用
    public RankingListInfo data;

    /// <summary>
    /// Backing field for type; Prase and CheckIsSelf read it directly.
    /// </summary>
    private int _type;
    private bool _isSelf;
    public int petUid;  // 宠物排行榜使用

    // 除了公会排行榜其他都是玩家的id，公会排行榜是公会的id
    public int type
    {
        get { return _type; }
        set { _type = value; }
    }

    /// <summary>
    /// isSelf is refreshed only by Prase through CheckIsSelf, so changing type later leaves it as
    /// it was.
    /// </summary>
    public bool isSelf
    {
        get { return _isSelf; }
    }

    private void CheckIsSelf()
    {
        // For types 6 and 7, playerId is compared with the player's own guild_id, and the row is
        // not self when the player has no guild. Every other type compares playerId with
        // RoleModel.PlayerId.
        if (_type == 6)
        {
            var guildModel = ModelManager.Get<GuildModel>();

            if (guildModel.IsInGuildByData())
            {
                _isSelf = guildModel.selfGuildData.guild_id == playerId;
            }
            else
            {
                _isSelf = false;
            }
        }
        else if (_type == 7)
        {
            var guildModel = ModelManager.Get<GuildModel>();

            if (guildModel.IsInGuildByData())
            {
                _isSelf = guildModel.selfGuildData.guild_id == playerId;
            }
            else
            {
                _isSelf = false;
            }
        }
        else
        {
            _isSelf = RoleModel.PlayerId == playerId;
        }
    }

    /// <summary>
    /// The caller's self flag goes to the guild, role-fight, pet, mount, soul-rule, love and
    /// achievement parsers. The branches from type 24 onward, and the Lua key, use the computed
    /// isSelf instead.
    /// </summary>
    public void Prase(RankingListInfo rankInfo, bool self,int titleId = 0)
    {
        data = rankInfo;
        // For types 6 and 7, this id is compared with a guild id, not a player id.
        playerId = rankInfo.playerid;
        position = rankInfo.position;
        this.titleId = titleId;
        CheckIsSelf();

        // Clearing first lets a RankData be reused for another row without keeping the old
        // strings.
        valueList.Clear();

        if (_type == 6)
        {
            PraseGuild(rankInfo, self);
        }
        else if (_type == 7)
        {
            PraseGuildManor(rankInfo, self);
        }
        else if (_type == 19)
        {
            ParseRoleFight(rankInfo, self);
        }
        else if (_type == 35)
        {
            PrasePet(rankInfo, self);
        }
        else if (_type == 46)
        {
            PraseMount(rankInfo, self);
        }
        else if (type == 9)
        {
            PraseSoulRule(rankInfo, self);
        }
        else if (type == 11)
        {
            PraseLove(rankInfo, self);
        }
        else if (ACHIEVE_RANK_SET.Contains(_type))
        {
            PraseAchieve(rankInfo, self);
        }
        else if (type == 24)
        {
            PraseSing(rankInfo, isSelf);
        }
        else if (type == 27)
        {
            ParseTowerDemon(rankInfo, isSelf);
        }
        else if (type == 29)
        {
            PraseFastDemon(rankInfo, isSelf);
        }
        else if (type == 28)
        {
            PraseMaxDemon(rankInfo, isSelf);
        }
        // 魅力魔王
        else if (type == 25)
        {
            PraseBeauty(rankInfo, isSelf);
        }
        // 单身地狱
        else if (type == 5)
        {
            PraseAnswer(rankInfo, isSelf);
        }
        //完美情侣排行榜
        else if (type == 38)
        {
            ParsePerfectLove(rankInfo, isSelf);
        }
        else if (type == 41)
        {
            ParseAutoGame(rankInfo,isSelf);
        }
        //竞技场魂塔
        else if (type == 43)
        {
            ParseSoulsTower(rankInfo, isSelf);
        }
        //仙界排行榜
        else if (type == 45)
        {
            ParseLongLifeWorld(rankInfo, isSelf);
        }
        else
        {
            // The key joins type and a self flag, so type 3 for the player's own row gives "3_1".
            // A result of 1 skips PraseNormal.
            int result = Util.CheckLuaFunc("RankData.Prase", string.Format("{0}_{1}", type, isSelf ? 1 : 0), rankInfo);
            if (result != 1)
                PraseNormal(rankInfo);
        }
    }

    private void PraseSing(RankingListInfo rankInfo, bool isSelf)
    {
        RankModel model = ModelManager.Get<RankModel>();

        // An own row with no selfInfo gets four empty strings, so SetData shows four blank columns
        // instead of hiding them.
        if (isSelf && model.selfInfo == null)
        {
            for (int i = 0; i < 4; i++)
                valueList.Add(string.Empty);

            return;
        }

        // Rank text is position + 1, so position 0 shows "1"; position -1 shows a localized word
        // instead.
        if (rankInfo.position == -1)
            valueList.Add(LanguageManager.GetWord(1001653));
        else
            valueList.Add((rankInfo.position + 1).ToString());

        valueList.Add(rankInfo.name);
        valueList.Add(rankInfo.sparam);
        valueList.Add(rankInfo.value.ToString("G0"));
    }

    private void ParseTowerDemon(RankingListInfo rankInfo, bool isSelf)
    {
        if (rankInfo.position == -1)
            valueList.Add(LanguageManager.GetWord(1001653));
        else
            valueList.Add((rankInfo.position + 1).ToString());

        valueList.Add(rankInfo.name);
        valueList.Add(rankInfo.sparam);
        // value is used as the config id. Without a matching config, only three strings are added.
        // For example, ID 23 in Chapter 3 gives star 23 - 20 = 3 and shows ChapterWord + "-03".
        var confidTowerDemon = ConfigManager.GetConfig<ConfigTowerdemon>((int)rankInfo.value);
        if (confidTowerDemon != null)
        {
            var starId = confidTowerDemon.ID - (confidTowerDemon.Chapter - 1) * 10;
            valueList.Add(confidTowerDemon.ChapterWord + "-" + starId.ToString("D2"));
        }
        
    }

    private void PraseMaxDemon(RankingListInfo rankInfo, bool isSelf)
    {
        if (rankInfo.position == -1)
            valueList.Add(LanguageManager.GetWord(1001653));
        else
            valueList.Add((rankInfo.position + 1).ToString());

        valueList.Add(rankInfo.name);
        int time = 0;
        // A non-numeric sparam becomes 0, so the time column still formats.
        if (!int.TryParse(rankInfo.sparam, out time))
            time = 0;
        valueList.Add(Util.FormatTime(time, TimeFormatType.Min_Sec, "{0}:{1}"));
        valueList.Add(rankInfo.value.ToString("G0"));
    }

    private void PraseFastDemon(RankingListInfo rankInfo, bool isSelf)
    {
        if (rankInfo.position == -1)
            valueList.Add(LanguageManager.GetWord(1001653));
        else
            valueList.Add((rankInfo.position + 1).ToString());

        valueList.Add(rankInfo.name);
        valueList.Add(rankInfo.sparam);
        // value is cast to float and formatted with the Min_Sec type as "{0}:{1}".
        valueList.Add(Util.FormatTime((float)rankInfo.value, TimeFormatType.Min_Sec, "{0}:{1}"));
    }

    private void PraseBeauty(RankingListInfo rankInfo, bool isSelf)
    {
        RankModel model = ModelManager.Get<RankModel>();

        // An own row without beautyInfo is filled with four empty strings.
        if (isSelf && model.beautyInfo == null)
        {
            for (int i = 0; i < 4; i++)
                valueList.Add(string.Empty);

            return;
        }

        if (rankInfo.position == -1)
            valueList.Add(LanguageManager.GetWord(1001653));
        else
            valueList.Add((rankInfo.position + 1).ToString());

        valueList.Add(rankInfo.name);
        valueList.Add(rankInfo.sparam);
        valueList.Add(rankInfo.value.ToString("G0"));
    }

    private void PraseAnswer(RankingListInfo rankInfo, bool isSelf)
    {
        if (rankInfo.position == -1)
            valueList.Add(LanguageManager.GetWord(1001653));
        else
            valueList.Add((rankInfo.position + 1).ToString());

        var cconfig = ConfigManager.GetConfig<ConfigConstconfig>(14001);
        // value packs two numbers: 300012 splits into rightCount 12 and position 3, and they are
        // shown in that order.
        int rightCount = (int)(rankInfo.value % (100000));
        int position = (int)(rankInfo.value / (100000));
        valueList.Add(rankInfo.name);
        valueList.Add(rightCount.ToString());
        valueList.Add(position.ToString());
    }

    // 成就比较特殊点(三个阶梯，但只有最后一个榜有数据)
    private void PraseAchieve(RankingListInfo rankInfo, bool isSelf)
    {
        if (rankInfo.position == -1)
            valueList.Add(LanguageManager.GetWord(1001653));
        else
            valueList.Add((rankInfo.position + 1).ToString());

        valueList.Add(rankInfo.name);
        valueList.Add(rankInfo.sparam);
        valueList.Add(rankInfo.value.ToString("G0"));
    }

    //伉俪榜特殊处理 未结伉俪向
    private void PraseLove(RankingListInfo rankInfo, bool isSelf)
    {
        LoveModel model = ModelManager.Get<LoveModel>();

        // An own row stays blank unless the love status is Married.
        if (isSelf && model.Status != LoveStatus.Married)
        {
            for (int i = 0; i < 4; i++)
                valueList.Add(string.Empty);

            return;
        }

        if (rankInfo.position == -1)
            valueList.Add(LanguageManager.GetWord(1001653));
        else
            valueList.Add((rankInfo.position + 1).ToString());

        valueList.Add(rankInfo.name);
        // The third column shows mate_name here instead of a career.
        valueList.Add(rankInfo.mate_name);
        valueList.Add(rankInfo.value.ToString("G0"));
    }

    private void PraseSoulRule(RankingListInfo rankInfo, bool isSelf)
    {
        if (rankInfo.position == -1)
            valueList.Add(LanguageManager.GetWord(1001653));
        else
            valueList.Add((rankInfo.position + 1).ToString());

        valueList.Add(rankInfo.name);
        valueList.Add(CareerUtil.GetCareerName(rankInfo.career, rankInfo.transfer_level));
        if (isSelf)
        {
            valueList.Add(rankInfo.value.ToString("G0"));
        }
        else
        {
            // Other players show value / 20 + 50, so 200 becomes "60"; the player's own row shows
            // the raw value.
            valueList.Add((rankInfo.value / 20.0 + 50d).ToString());
        }
        
    }

    // 通用排行榜数据解析
    private void PraseNormal(RankingListInfo rankInfo)
    {
        if (rankInfo.position == -1)
            valueList.Add(LanguageManager.GetWord(1001653));
        else
            valueList.Add((rankInfo.position + 1).ToString());
        
        valueList.Add(rankInfo.name);
        var s = ConfigManager.GetConfig<ConfigRank>(type);
        // The career name is built from career and transfer_level together.
        valueList.Add(CareerUtil.GetCareerName(rankInfo.career,rankInfo.transfer_level));
        valueList.Add(rankInfo.value.ToString("G0"));
    }
    private void ParseRoleFight(RankingListInfo rankInfo, bool isSelf)
    {
        if (rankInfo.position == -1)
            valueList.Add(LanguageManager.GetWord(1001653));
        else
            valueList.Add((rankInfo.position + 1).ToString());

        valueList.Add(rankInfo.name);

        // The third column is the guild name for this type.
        valueList.Add(rankInfo.guild_name);
        valueList.Add(rankInfo.value.ToString("G0"));
    }

    private void PrasePet(RankingListInfo rankInfo, bool isSelf)
    {
        if (rankInfo.position == -1)
            valueList.Add(LanguageManager.GetWord(1001653));
        else
            valueList.Add((rankInfo.position + 1).ToString());

        valueList.Add(rankInfo.name);
        valueList.Add(rankInfo.sparam);
        int val = (int)rankInfo.value;
        // value is split at 1000 with a localized word after each part, so 5012 shows 5, word, 12,
        // word.
        valueList.Add((val / 1000) + LanguageManager.GetWord(1001707) + (val % 1000) + LanguageManager.GetWord(1000536));

    }
    private void PraseMount(RankingListInfo rankInfo, bool isSelf)
    {
        if (rankInfo.position == -1)
            valueList.Add(LanguageManager.GetWord(1001653));
        else
            valueList.Add((rankInfo.position + 1).ToString());

        valueList.Add(rankInfo.name);
        valueList.Add(rankInfo.sparam);
        int val = (int)rankInfo.value;
        valueList.Add((val / 1000) + LanguageManager.GetWord(1001707) + (val % 1000) + LanguageManager.GetWord(1000536));

    }

    /** 公会排行榜数据解析 **/
    private void PraseGuild(RankingListInfo rankInfo, bool isSelf)
    {
        // An own row is blank when the player belongs to no guild.
        if (isSelf && !ModelManager.Get<GuildModel>().IsInGuildByData())
        {
            for (int i = 0; i < 4; i++)
                valueList.Add(string.Empty);

            return;
        }

        if (rankInfo.position == -1)
            valueList.Add(LanguageManager.GetWord(1001653));
        else
            valueList.Add((rankInfo.position + 1).ToString());

        valueList.Add(rankInfo.name);

        valueList.Add(rankInfo.master_name);
        valueList.Add(rankInfo.value.ToString("G0"));
    }
    private void PraseGuildManor(RankingListInfo rankInfo, bool isSelf)
    {
        if (isSelf && !ModelManager.Get<GuildModel>().IsInGuildByData())
        {
            for (int i = 0; i < 4; i++)
                valueList.Add(string.Empty);
            return;
        }

        if (rankInfo.position == -1)
        {
            valueList.Add(LanguageManager.GetWord(1001653));
        }
        else
            valueList.Add((rankInfo.position + 1).ToString());

        valueList.Add(rankInfo.name);
        valueList.Add(rankInfo.master_name);
        // A row with position -1 shows a localized word instead of its value.
        valueList.Add(rankInfo.position == -1 ? LanguageManager.GetWord(1001479) : rankInfo.value.ToString("G0"));
    }

    private void ParsePerfectLove(RankingListInfo rankInfo, bool isSelf)
    {
        // Without a career config for model_id, valueList stays empty. Sex 0 puts name before
        // mate_name, and any other value reverses them; only three strings are added.
        var cfg = ConfigManager.GetConfig<ConfigCareerconfig>(rankInfo.model_id);
        if (cfg == null)
            return;
        if (rankInfo.position == -1)
            valueList.Add(LanguageManager.GetWord(1001653));
        else
            valueList.Add((rankInfo.position + 1).ToString());
        if (cfg.Sex == 0)
        {
            valueList.Add(rankInfo.name);
            valueList.Add(rankInfo.mate_name);
        }
        else
        {
            valueList.Add(rankInfo.mate_name);
            valueList.Add(rankInfo.name);
        }

    }

    private void ParseSoulsTower(RankingListInfo rankInfo,bool isSelf)
    {
        if (rankInfo.position == -1)
            valueList.Add(LanguageManager.GetWord(1001653));
        else
            valueList.Add((rankInfo.position + 1).ToString());
        valueList.Add(rankInfo.name);
        var s = ConfigManager.GetConfig<ConfigRank>(type);
        valueList.Add(CareerUtil.GetCareerName(rankInfo.career, rankInfo.transfer_level));
        // value is split into layer and floor, so 3009 gives layer 3 and floor 9. If 3 is below
        // GetMaxFloor, it becomes layer 4 and floor 0 before formatting with word 5018.
        var layer = (int)rankInfo.value / 1000;
        var floor = (int)rankInfo.value - (1000 * layer);
        IronSmithSoulTowerModel tmpModel = ModelManager.Get<IronSmithSoulTowerModel>();
        if (floor == 9 && layer < tmpModel.TowerHelper.GetMaxFloor())
        {
            layer++;
            floor = 0;
        }
        valueList.Add(string.Format(LanguageManager.GetWord(5018),layer.ToString(),floor.ToString()));
    }

    private void ParseLongLifeWorld(RankingListInfo rankInfo, bool isSelf)
    {
        if (rankInfo.position == -1)
            valueList.Add(LanguageManager.GetWord(1001653));
        else
            valueList.Add((rankInfo.position + 1).ToString());
        valueList.Add(rankInfo.name);
        var s = ConfigManager.GetConfig<ConfigRank>(type);
        valueList.Add(CareerUtil.GetCareerName(rankInfo.career, rankInfo.transfer_level));
        if (isSelf)
        {
            // The player's own row reads the star count from the main role's synced data, not from
            // the server's rank value.
            valueList.Add(RoleControl.MainRole.RoleBaseData.SyncData.player.immortal.star.ToString());
        }
        else
        {
            valueList.Add(rankInfo.value.ToString("G0"));
        }
    }

    //魔兽争霸
    private void ParseAutoGame(RankingListInfo rankInfo, bool isSlef)
    {
        if (rankInfo.position == -1)
            valueList.Add(LanguageManager.GetWord(1001653));
        else
            valueList.Add((rankInfo.position + 1).ToString());
        valueList.Add(rankInfo.name);
        var s = ConfigManager.GetConfig<ConfigRank>(type);
        valueList.Add(CareerUtil.GetCareerName(rankInfo.career, rankInfo.transfer_level));
        // The count is shortened by ConvertCountToStringDesc, then "/" and a localized word are
        // appended.
        var str = ConvertCountToStringDesc((long) rankInfo.value) + "/"+LanguageManager.GetWord(1001053);
        valueList.Add(str);
    }
    public string ConvertCountToStringDesc(long count)
    {
        //这里打算以万为单位，以纯数字的方式显示
        string strResult = string.Empty;

        // Counts below 10000, including negative ones, are shown as plain digits.
        if (count < 10000)
        {
            strResult = count.ToString();
        }
        else if (count >= 10000 && count < 100000)
        {
            // 10000 to 99999 passes a fractional number of tens of thousands to the format word,
            // so 25000 passes 2.5.
            strResult = string.Format(LanguageManager.GetWord(1000154), UnityEngine.Mathf.Round(count) / 10000f);
        }
        else if (count >= 100000 && count < 100000000)
        {
            // 100000 to 99999999 uses integer division with a suffix word, so 1234567 gives "123"
            // plus the word.
            strResult = count / 10000 + LanguageManager.GetWord(1000155);
        }
        else if (count >= 100000000 && count < 1000000000)
        {
            // 100000000 to 999999999 passes a fraction of 100000000, so 250000000 passes 2.5.
            strResult = string.Format(LanguageManager.GetWord(1000156), UnityEngine.Mathf.Round(count) / 100000000f);
        }
        else if (count >= 1000000000 && count < 100000000000000)
        {
            // From 1000000000 up to, but not including, 100000000000000, integer division by
            // 100000000 is used, so 5000000000 gives "50" plus the word.
            strResult = count / 100000000 + LanguageManager.GetWord(1000157);
        }
        else
        {
            strResult = count / 100000000000000 + LanguageManager.GetWord(1000158);
        }

        return strResult;
    }
    /// <summary>
    /// Filled by Prase and read by BaseRankItem.SetData, which rejects more than five entries.
    /// </summary>
    public List<string> valueList = new List<string>();
    /// <summary>
    /// Types routed to PraseAchieve; Prase checks this set after its explicit type branches.
    /// </summary>
    public static HashSet<int> ACHIEVE_RANK_SET = new HashSet<int>() { 15, 13, 17, 18, 12 };
}
