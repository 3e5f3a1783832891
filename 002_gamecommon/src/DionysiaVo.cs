/*
 * Turns activity config tables into view objects and helpers that compute times, statuses and
 * red-point flags. DionysiaVo converts day/hour/minute offsets from the server open time into
 * timestamps. DionysiaVoHelper rebuilds its activity list, filtered by a common-data flag, on
 * every access. Guild vos pick the reward item set matching the role's career and sex, then derive
 * status from DionysiaModel's server data. The lover, manor and word-collect helpers read their
 * config tables once when built and answer gettable and red-point checks from model, bag and
 * server data.
 */
using System;
using System.Collections.Generic;
using game_common.net_msg;
using BRIBETEC.Linq;

public class DionysiaVo
{
    public readonly ConfigOpenserviceactivty Info;

    public readonly int StartTime;
    public readonly int EndTime;

    public DionysiaVo(ConfigOpenserviceactivty config)
    {
        Info = config;
        // An empty time string leaves StartTime or EndTime at 0.
        if (!string.IsNullOrEmpty(Info.StartTime)) StartTime = ParseTime(Info.StartTime);
        if (!string.IsNullOrEmpty(Info.EndTime)) EndTime = ParseTime(Info.EndTime);
    }

    private int ParseTime(string time)
    {
        var model = ModelManager.Get<DionysiaModel>();
        if (model == null) return 0;

        // The first three parsed values are used as day offset, hour and minute. For example, day
        // 2, hour 10, minute 30 with open time T gives the date of T + 172800 seconds at 10:30 in
        // UTC. The result is 0 when the model is absent.
        var configTime = StringUtil.FormatStr2IntList(time);
        var configTimeDay = configTime[0];
        var hour = configTime[1];
        var min = configTime[2];

        var openServicesTime = Util.ConvertDatetime(model.OpenServicesTime + configTimeDay*86400);
        return Util.GetUtcTimeByDateAndHourAndMin(openServicesTime, hour, min, 0);
    }
}

public class DionysiaVoHelper
{
    public List<DionysiaVo> DionysiaList
    {
        get
        {
            // Unless the common-data value is 2, config rows with ID 5 and 6 are dropped from the
            // list.
            bool isHighOpen = CommonDataManager.GetInt(CommonDataEnum.OpenserviceActivityType)==2;
            
            // The list is rebuilt on every access, so each Get, IsOutOfDate and IsActivityStarted
            // re-reads configs and re-parses times against the current open time and flag. Results
            // are sorted by Order.
            var item = ConfigManager.GetConfigs<ConfigOpenserviceactivty>()
                          .Cast<ConfigOpenserviceactivty>()
                          .Where(v => (isHighOpen) || (v.ID != 5 && v.ID != 6))
                          .Select(v => new DionysiaVo(v))
                          .OrderBy(v => v.Info.Order)
                          .ToList();

            return item;
        }
    }

    public DionysiaVo Get(int id)
    {
        // Returns null when no activity matches, whereas the other helpers' Get methods use First
        // and throw.
        return DionysiaList.FirstOrDefault(v => v.Info.ID == id);
    }
}

public class DionysiaGuildVo
{
    public readonly ConfigOpenserviceguild Info;
    public readonly List<List<int>> RewardList;

    public DionysiaGuildVo(ConfigOpenserviceguild config)
    {
        Info = config;
        // Career and sex are read at construction, which is why the helper holding these vos is
        // dropped on role change.
        var career = RoleControl.SelfPlayerData.career;
        var sex = RoleControl.SelfPlayerData.sex;
        // Takes the first class-item row with matching ClassID whose Career is 0 or the role's
        // career and whose Sex is -1 or the role's sex; First throws if none fits.
        var configClass =
            ConfigManager.GetConfigs<ConfigClassitem>()
                         .Cast<ConfigClassitem>()
                         .First(v => v.ClassID == config.ClassItemID && (v.Career == 0 || v.Career == career) && (v.Sex == -1 || v.Sex == sex));

        // ItemList becomes rows of ints.
        RewardList = StringUtil.FormatStr2Int2D(configClass.ItemList);
    }

    /// <summary>
    /// 从数据分析当前状态
    /// </summary>
    /// <returns>状态</returns>
    public DionysiaStatus GetStatus()
    {
        var model = ModelManager.Get<DionysiaModel>();
        if (model == null) return DionysiaStatus.DS_UNGETABLE;
        var info = model.GetInfoByRewardId(Info.ID);
        if (info == null) return DionysiaStatus.DS_UNGETABLE;

        // Statuses 0, 4 and 5, or no server entry, mean ungettable. Status 1 means gettable, and
        // any other value means taken.
        if (info.status == 0 || info.status == 4 || info.status == 5) return DionysiaStatus.DS_UNGETABLE;
        if (info.status == 1) return DionysiaStatus.DS_GETABLE;

        return DionysiaStatus.DS_TOOK;
    }
}

public class DionysiaGuildVoHelper
{
    public List<DionysiaGuildVo> GuildVoList;

    public DionysiaGuildVoHelper()
    {
        GuildVoList =
            ConfigManager.GetConfigs<ConfigOpenserviceguild>()
                         .Cast<ConfigOpenserviceguild>()
                         .Select(v => new DionysiaGuildVo(v))
                         .OrderBy(v => v.Info.OrderID)
                         .ToList();
    }

    /// <summary>
    /// 通过id获取对应Vo
    /// </summary>
    /// <param name="id">配置中唯一id</param>
    public DionysiaGuildVo Get(int id)
    {
        // Throws when no vo has the id.
        return GuildVoList.First(v => v.Info.ID == id);
    }

    public bool ShouldShowRedPoint()
    {
        foreach (var guild in GuildVoList)
        {
            if (guild.GetStatus() == DionysiaStatus.DS_GETABLE) return true;
        }

        return false;
    }
}

public class DionysiaLoverVo
{
    public readonly ConfigOpenservicemarry Info;

    public DionysiaLoverVo(ConfigOpenservicemarry config)
    {
        Info = config;
    }
}

public class DionysiaLoverVoHelper
{
    public List<DionysiaLoverVo> LoverVoList;

    public DionysiaLoverVoHelper()
    {
        LoverVoList =
            ConfigManager.GetConfigs<ConfigOpenservicemarry>()
                         .Cast<ConfigOpenservicemarry>()
                         .Select(v => new DionysiaLoverVo(v))
                         .OrderBy(v => v.Info.ID)
                         .ToList();
    }

    public DionysiaLoverVo Get(int id)
    {
        return LoverVoList.First(v => v.Info.ID == id);
    }

    public bool ShouldShowRedPoint()
    {
        // Red point shows while the role holds fewer than 3 love tokens and the lover view has not
        // been shown since the last role change.
        return ModelManager.Get<LoveModel>().LoveToken.Count < 3
               && !ModelManager.Get<DionysiaModel>().IsLoverViewHasShown;
    }
}

public class DionysiaGuildManorHelper
{
    public readonly List<ConfigOpenserviceland> RewardList;
    public List<PlayerCarnivalReward> RewardInfo;

    public DionysiaGuildManorHelper()
    {
        RewardList =
            ConfigManager.GetConfigs<ConfigOpenserviceland>()
                         .Cast<ConfigOpenserviceland>()
                         .OrderBy(v => v.ID)
                         .ToList();
        RewardInfo = new List<PlayerCarnivalReward>();
    }

    /// <summary>
    /// An id with no server entry is neither gettable nor taken. Only is_take 0 counts as gettable
    /// and 1 as taken.
    /// </summary>
    public bool IsGettable(int id)
    {
        return RewardInfo.Any(v => v.reward_id == id && v.is_take == 0);
    }

    public bool IsTook(int id)
    {
        return RewardInfo.Any(v => v.reward_id == id && v.is_take == 1);
    }

    public bool AnyRewardGettable()
    {
        return RewardInfo.Any(v => v.is_take == 0);
    }
}

public class DionysiaWordCollectHelper
{
    public List<ConfigOpenserviceexchange> ConfigList;
    private readonly Dictionary<int, List<List<int>>> _needItemMap;

    public DionysiaWordCollectHelper()
    {
        _needItemMap = new Dictionary<int, List<List<int>>>();
        ConfigList =
            ConfigManager.GetConfigs<ConfigOpenserviceexchange>()
                         .Cast<ConfigOpenserviceexchange>()
                         .OrderBy(v => v.ID)
                         .ToList();
    }

    public bool IsGettable(int index)
    {
        var config = ConfigList.First(v => v.ID == index);
        List<List<int>> list;
        // NeedItemList is parsed once per id on first call and cached in _needItemMap for later
        // calls.
        if (!_needItemMap.TryGetValue(index, out list)) _needItemMap.Add(index, StringUtil.FormatStr2Int2D(config.NeedItemList));

        var limitLeftNum = GetLimitLeftNum(index);

        // Gettable when uses remain or are unlimited (-1) and the bag holds at least v[1] of each
        // item id v[0]. For example, a need of [[101,3]] with 5 owned, limit 5 and 2 used gives
        // true.
        return (limitLeftNum > 0 || limitLeftNum == -1) && _needItemMap[index].All(v => BagModel.NumOwn(v[0]) >= v[1]);
    }

    public int GetLimitLeftNum(int index)
    {
        var ss = ConfigList.First(v => v.ID == index);
        var limitNum = ss.NumLimit;
        // A NumLimit of 0 means unlimited and is reported as -1. Otherwise the result is the limit
        // minus the server count under limit type 1, for example 5 − 2 = 3.
        if (limitNum == 0) return -1;
        return ss.NumLimit - ModelManager.Get<DionysiaModel>().GetLimitDataNum(1, ss.ID);
    }


    public bool AnyRewardGettable()
    {
        // Checks each config row in turn, parsing and caching its needs on the way.
        return ConfigList.Any(info => IsGettable(info.ID));
    }

    public bool ShouldShowRedPoint()
    {
        return AnyRewardGettable();
    }
}
