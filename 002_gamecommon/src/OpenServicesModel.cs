/*
 * Tracks the server-opening activity for the local player: its start time, days elapsed, when the
 * entrance expires and which stage rewards can be claimed. OpenServicesModel lazily builds an
 * OpenServicesStageHelper, which turns each rank config into an OpenServicesStageVo with absolute
 * open, end and reward timestamps counted from the opening day's 0:00. Each stage holds
 * OpenServicesRewardVo rows filtered by the player's career and sex, and reward status is read
 * from the player's openserveractivity record keyed by rank id. ChangedRedPointStatus combines
 * this state with three other activity models and sends an open or close red-dot event per window.
 */
using game_common.net_msg;
using System.Collections.Generic;
using BRIBETEC.Linq;

public class OpenServicesModel : ModelBase
{
    public int OpenServicesTime //开服/合服开始时间
    {
        get
        {
            // Before the self player exists this yields 0, so every time derived from it is
            // counted from 0.
            if (RoleControl.SelfPlayerData == null)
                return 0;
            return RoleControl.SelfPlayerData.open_server_time;
        }
    }

    public int OpenServicesTimeByZero => Util.GetUtcTimeByDateAndHourAndMin(Util.ConvertDatetime(this.OpenServicesTime), 0, 0, 0);

    public int OpenDays
    {
        get
        {
            // Both operands are 0:00 times, so the difference is whole days: opening-day start T
            // and today's start T + 3 * DayToSecond give 3; the opening day itself gives 0.
            var interval = Util.GetUtcTimeByHourAndMin(0, 0, 0) - OpenServicesTimeByZero;
            if (interval <= 0)
                return 0;
            return interval / DateUtil.DayToSecond;
        }
    }

    private int _endDay;

    /// <summary>
    /// 结束时间 单位（天）
    /// </summary>
    private int EndDay
    {
        get
        {
            // Zero means not yet read, so constant 340001 is fetched once and cached; a configured
            // value of 0 is re-read on every access.
            if (_endDay == 0)
                _endDay = (int)ConfigManager.GetConfig<ConfigConstconfig>(340001).ConstValue;
            return _endDay;
        }
    }

    /// <summary>
    /// With EndDay 7 the entrance expires at the opening day's 0:00 plus 7 days, i.e. from the
    /// start of the eighth day.
    /// </summary>
    public bool IsOutOfDate => Util.GetServerTime() >= OpenServicesTimeByZero + EndDay * DateUtil.DayToSecond;

    public bool HasActivityOpenByLevel() => RoleControl.SelfData._level >= (int)ConfigManager.GetConfig<ConfigConstconfig>(340002).ConstValue;

    public bool ShouldShowEntrance() => HasActivityOpenByLevel() && !IsOutOfDate;





    public bool AnyRewardGettable => StageHelper.StageVoList.Any(v => v.AnyRewardGettable());

    public bool AnyStageVoShouldNotice => StageHelper.StageVoList.Any(v => v.ShouldNoticePlayer);

    /// <summary>
    /// Runs on level changes and, through OpenServicesMsg, on every openserveractivity update; each
    /// window's dot is recomputed and toggled independently.
    /// </summary>
    public void ChangedRedPointStatus()
    {
        LegendRoadModel legendRoadModel = ModelManager.Get<LegendRoadModel>();
        bool legendRoadRedDot = legendRoadModel.StageHelper.AnyStageTaskGettable || legendRoadModel.RewardHelper.AnyRewardGettable;

        DionysiaModel dionysiaModel = ModelManager.Get<DionysiaModel>();

        // A stage that is inside its open window and still flagged to announce its start lights
        // the dot even with nothing to claim; the flag starts true in the stage constructor.
        var startedStage =
            StageHelper.StageVoList.FirstOrDefault(v => v.ShouldNoticePlayerStageStart && v.IsOpened() && !v.IsEnd());

        bool openServicesRedDot = AnyRewardGettable || AnyStageVoShouldNotice || startedStage != null;

        // Unlike the menu button's checker, this also requires the entrance to be visible and
        // includes the two HighHelper checks.
        bool dionysiaRedDot = dionysiaModel.ShouldShowEntrance()
                        && (dionysiaModel.GuildHelper.ShouldShowRedPoint()
                        || dionysiaModel.LoverHelper.ShouldShowRedPoint()
                        || dionysiaModel.WordCollectHelper.ShouldShowRedPoint()
                        || dionysiaModel.HighHelper.ShouldShowRedPoint(DionysiaType.DronGod)
                        || dionysiaModel.HighHelper.ShouldShowRedPoint(DionysiaType.BreadGod));
        var comModel = ModelManager.Get<CommonActivityModel>();
        bool combineServiceRedDot = comModel.AnyActivityShouldShowRedDot(CommonActivityTypeEnum.CombineActivity);
        // The window name is the event argument that tells listeners which dot to switch.
        EventManager.Send(openServicesRedDot ? EventEnum.OpenCommonRedDot : EventEnum.CloseCommonRedDot, nameof(WndOpenServices));
        EventManager.Send(legendRoadRedDot ? EventEnum.OpenCommonRedDot : EventEnum.CloseCommonRedDot, nameof(WndLegendRoad));
        EventManager.Send(dionysiaRedDot ? EventEnum.OpenCommonRedDot : EventEnum.CloseCommonRedDot, nameof(WndDionysia));
        EventManager.Send(combineServiceRedDot ? EventEnum.OpenCommonRedDot : EventEnum.CloseCommonRedDot, nameof(WndCommonActivity));
    }

    /// <summary>
    /// Built anew on each read; the redPointChecker lambdas read the models when called, not when
    /// the list is built.
    /// </summary>
    public List<MenuBtnInfo> MenuBtnList
    {
        get
        {
            var list = new List<MenuBtnInfo>();

            // Logs the inputs of the expiry check next to the computed deadline.
            Log.LogNormal(HasActivityOpenByLevel(), IsOutOfDate, Util.GetServerTime(), OpenServicesTimeByZero, OpenServicesTimeByZero + EndDay * DateUtil.DayToSecond);
            if (ShouldShowEntrance())
                list.Add(new MenuBtnInfo
                {
                    text = LanguageManager.GetWord(1001654),
                    GoName = "Button_1",
                    clickCallBack = _ => { ViewManager.Get<WndOpenServices>().IsVisible = true; },
                    redPointChecker = () => AnyRewardGettable || AnyStageVoShouldNotice
                });
            if (ModelManager.Get<DionysiaModel>().ShouldShowEntrance())
                list.Add(new MenuBtnInfo
                {
                    text = LanguageManager.GetWord(1001655),
                    GoName = "Button_3",
                    clickCallBack = _ => { ModelManager.Get<DionysiaModel>().RequestOpenServerDinoysiaGuild(); ViewManager.Get<WndDionysia>().IsVisible = true; },
                    redPointChecker = () =>
                        ModelManager.Get<DionysiaModel>().GuildHelper.ShouldShowRedPoint()
                        || ModelManager.Get<DionysiaModel>().LoverHelper.ShouldShowRedPoint()
                        || ModelManager.Get<DionysiaModel>().WordCollectHelper.ShouldShowRedPoint() // 只看红点 不看区间
                });
            if (ModelManager.Get<LegendRoadModel>().ShouldShowEntrance())
                list.Add(new MenuBtnInfo
                {
                    text = LanguageManager.GetWord(1001656),
                    GoName = "Button_2",
                    clickCallBack = _ => { ViewManager.Get<WndLegendRoad>().IsVisible = true; },
                    redPointChecker = () => ModelManager.Get<LegendRoadModel>().StageHelper.AnyStageTaskGettable || ModelManager.Get<LegendRoadModel>().RewardHelper.AnyRewardGettable
                });
            if (ModelManager.Get<CommonActivityModel>().ShouldShowCombineServiceActivity())
                list.Add(new MenuBtnInfo
                {
                    text = "合服活动",
                    GoName = "Button_4",
                    clickCallBack = _ => { ViewManager.Get<WndCommonActivity>().Show(true); },
                    redPointChecker = () => ModelManager.Get<CommonActivityModel>().AnyActivityShouldShowRedDot(CommonActivityTypeEnum.CombineActivity)
                });
            return list;
        }
    }

    private OpenServicesStageHelper _opendServicesStageHelper;

    /// <summary>
    /// Created on first access; stage and reward constructors read OpenServicesTime, career and
    /// sex, so the first access must come after the self player data exists.
    /// </summary>
    public OpenServicesStageHelper StageHelper => _opendServicesStageHelper ?? (_opendServicesStageHelper = new OpenServicesStageHelper());

    public override void Init()
    {
        base.Init();
        RegistEvents();
    }

    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
        // Dropping the helper makes the next access rebuild every stage from the new role's
        // opening time, career and sex.
        _opendServicesStageHelper = null;
    }

    private void RegistEvents()
    {
        EventManager.Regist(EventEnum.selfPlayerCreated, ListenSelfPalyerCreated);
        EventManager.Regist(EventEnum.OnChangeMyLevel, ListenMyLvChanged);
    }

    private void ListenSelfPalyerCreated(object obj)
    {
    }

    private void ListenMyLvChanged(object obj)
    {
        ChangedRedPointStatus();
    }


}


/// <summary>
/// Holds one OpenServicesStageVo per rank config, sorted by ascending Order.
/// </summary>
public class OpenServicesStageHelper
{
    public readonly List<OpenServicesStageVo> StageVoList;

    public OpenServicesStageHelper()
    {
        this.StageVoList =
            (ConfigManager.GetConfigs<ConfigOpenservicerank>().Cast<ConfigOpenservicerank>()
                .Select(v => new OpenServicesStageVo(v))
                .OrderBy(v => v.Info.Order)).ToList();
    }

    /// <summary>
    /// First throws when no stage has this id.
    /// </summary>
    public OpenServicesStageVo GetOpenServicesStageVo(int id) => StageVoList.First(v => v.Info.ID == id);

    public OpenServicesStageVo GetReachableOpenServicesStageVo()
    {
        var now = Util.GetServerTime();
        // Picks the first stage whose [OpenTime, RewardTime) contains now, then indexes by Order -
        // 1, which lands on that stage only when Orders run 1, 2, 3… without gaps (Order 2 → index
        // 1).
        var showRewardStage = StageVoList.FirstOrDefault(v => now >= v.OpenTime && now < v.RewardTime);
        if (showRewardStage != null)
            return StageVoList[showRewardStage.Info.Order - 1];
        // Outside every stage window the last stage is shown; an empty list makes Last throw.
        return StageVoList.Last();
    }
}

public class OpenServicesStageVo
{
    public readonly ConfigOpenservicerank Info;
    public readonly List<OpenServicesRewardVo> RewardList;
    public readonly int OpenTime;
    public readonly int EndTime;
    public readonly int RewardTime;
    public readonly List<string> DesTipList;
    public readonly List<List<string>> PromoteList;
    public readonly List<string> PromoteOperateList;

    /// <summary>
    /// Reads true only while the stage is open and not ended and the flag is still set; the setter
    /// changes only the flag.
    /// </summary>
    public bool ShouldNoticePlayer // 弹窗通知
    {
        get => IsOpened() && !IsEnd() && _shouldNoticePlayer;
        set => _shouldNoticePlayer = value;
    }

    public bool ShouldNoticePlayerStageStart { get; set; } // 打开服务红点通知

    public bool ShouldNoticePlayerStageEnd { get; set; } // 传闻红点通知

    private bool _shouldNoticePlayer = true;

    public OpenServicesStageVo(ConfigOpenservicerank config)
    {
        Info = config;
        RewardList = (
            ConfigManager.GetConfigs<ConfigOpenservicereward>()
                .Cast<ConfigOpenservicereward>()
                .Where(v => v.RankID == config.ID)
                .Select(v => new OpenServicesRewardVo(v))
                .OrderBy(v => v.Info.Level))
            .ToList();

        var m = ModelManager.Get<OpenServicesModel>();
        // With opening-day start D and config StartTime 2, EndTime 3, RewardTime 4: OpenTime = D +
        // 2 days, EndTime = D 23:00 + 3 days, RewardTime = D + 4 days.
        int theDay = Util.GetUtcTimeByDateAndHourAndMin(Util.ConvertDatetime(m.OpenServicesTime), 0, 0, 0);
        OpenTime = theDay + config.StartTime * DateUtil.DayToSecond;
        EndTime = Util.GetUtcTimeByDateAndHourAndMin(Util.ConvertDatetime(m.OpenServicesTime), 23, 0, 0) // 本阶段最后一天23：00
                    + config.EndTime * DateUtil.DayToSecond;
        RewardTime = theDay + config.RewardTime * DateUtil.DayToSecond;

        DesTipList = StringUtil.FormatStr2List(config.DescList, ',');
        PromoteList = StringUtil.FormatStr22DList(config.IconList);
        // Split throws when OpenWnd is null.
        PromoteOperateList = config.OpenWnd.Split('|').ToList();

        ShouldNoticePlayerStageEnd = true;
        ShouldNoticePlayerStageStart = true;
    }
    public OpenServerActivity GetStageStatus()
    {
        // The player's per-stage record is looked up by this stage's config ID.
        if (RoleControl.SelfPlayerData != null
            && RoleControl.SelfPlayerData.openserveractivity != null)
            return RoleControl.SelfPlayerData
                 .openserveractivity.GetValue(this.Info.ID) as OpenServerActivity;
        return null;
    }

    public int GetGettableRewardId()
    {
        var status = GetStageStatus();
        if (status == null)
            return 0; // 这个一般不可见
        // Scans rewards in ascending Level order: value 50 and rank 3 match a row with
        // ConditionMin 10, ConditionMax 100, Min 1, Max 5; a row with Min and Max both 0 matches
        // any rank here, while GetStatus additionally requires rank 0.
        var config = RewardList.FirstOrDefault(vo =>
            status.value >= vo.Info.ConditionMin
            && status.value <= vo.Info.ConditionMax
            &&
            (
                (vo.Info.Min == 0 && vo.Info.Min == vo.Info.Max)
                || (status.rank >= vo.Info.Min && status.rank <= vo.Info.Max)
            )
        );
        // 0 when no stage record exists or no row matches.
        return config?.Info.ID ?? 0;
    }

    public bool AnyRewardGettable()
    {
        var id = GetGettableRewardId();
        // Nothing is gettable before RewardTime; the chosen id is passed so that row counts even
        // if its own rank check fails in GetStatus.
        return (Util.GetServerTime() >= RewardTime && this.RewardList.Any(v => v.GetStatus(id) == OpenServiceRewardStatus.Gettable));
    }



    /// <summary>
    /// Reads the same player field as OpenServicesModel.OpenServicesTime.
    /// </summary>
    public int OpenServicesTime //开服/合服开始时间
    {
        get
        {
            if (RoleControl.SelfPlayerData == null)
                return 0;
            return RoleControl.SelfPlayerData.open_server_time;
        }
    }

    public int OpenServicesTimeByZero => Util.GetUtcTimeByDateAndHourAndMin(Util.ConvertDatetime(this.OpenServicesTime), 0, 0, 0);

    /// <summary>
    /// Boundaries are inclusive: at exactly OpenTime the stage counts as opened, at exactly EndTime
    /// as ended.
    /// </summary>
    public bool IsOpened()
    {
        return Util.GetServerTime() >= OpenTime;
    }

    public bool IsRewardTime()
    {
        return Util.GetServerTime() >= RewardTime;
    }

    public bool IsEnd()
    {
        return Util.GetServerTime() >= EndTime;
    }
}

/// <summary>
/// One reward tier; its item list comes from the first class-item row for ClassItemID whose Career
/// is 0 or the player's career and whose Sex is -1 or the player's sex, and First throws when none
/// matches.
/// </summary>
public class OpenServicesRewardVo
{
    public readonly ConfigOpenservicereward Info;
    public readonly List<List<int>> RewardList;

    public OpenServicesRewardVo(ConfigOpenservicereward config)
    {
        Info = config;
        var playerCareer = RoleControl.SelfPlayerData.career;
        var playerSex = RoleControl.SelfPlayerData.sex;
        var it = (
            from ConfigClassitem v in ConfigManager.GetConfigs<ConfigClassitem>()
            where v.ClassID == config.ClassItemID
                  && (v.Career == 0 || v.Career == playerCareer)
                  && (v.Sex == -1 || v.Sex == playerSex)
            select v).First();
        RewardList = StringUtil.FormatStr2Int2D(it.ItemList);
    }

    public OpenServerActivity GetStageStatus()
    {
        if (RoleControl.SelfPlayerData != null
            && RoleControl.SelfPlayerData.openserveractivity != null)
            return RoleControl.SelfPlayerData
                 .openserveractivity.GetValue(this.Info.RankID) as OpenServerActivity;
        return null;
    }

    /// <summary>
    /// None without a record; Gettable or Took when this row's own conditions hold or its ID equals
    /// rewardId, decided by status.status == 1; otherwise NotEnough.
    /// </summary>
    public OpenServiceRewardStatus GetStatus(int rewardId)
    {
        var status = GetStageStatus();
        if (status == null)
            return OpenServiceRewardStatus.None;
        if (status.value >= Info.ConditionMin && status.value <= Info.ConditionMax
            &&
            (
                (Info.Min == 0 && Info.Min == Info.Max && status.rank == 0)//倒数第一
                || (status.rank >= Info.Min && status.rank <= Info.Max)
            ))
            return status.status == 1 ? OpenServiceRewardStatus.Gettable : OpenServiceRewardStatus.Took;
        if (Info.ID == rewardId)
            return status.status == 1 ? OpenServiceRewardStatus.Gettable : OpenServiceRewardStatus.Took;
        return OpenServiceRewardStatus.NotEnough;
    }
}
