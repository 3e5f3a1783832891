/*
 * Tracks the player's daily activities on the client. It filters the activity config table into
 * display groups and records each activity's time state. From those it raises open, close and
 * red-point events, shows one-off open alerts and handles the activity-related network messages.
 * Init must run before anything else: it creates the collections, registers the event and message
 * listeners, and starts two timers, one for state transitions and alerts and one for the red-point
 * flag. Groups are rebuilt by ResetDailyActivitiesData once both the self player and the scene are
 * ready, and again on world-level updates. Per-activity behaviour is delegated to the
 * DailyActivityVO objects in dailyActivityVo.
 */
#region using

using System;
using System.Collections.Generic;
using game_common.net_msg;
using ProtoBuf.Net;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC.Linq;

#endregion

/// <summary>
/// 日常活动
/// </summary>
public class DailyActivitesModel : ModelBase
{
    /// <summary>
    /// Level threshold for "newly unlocked" checks. It is set from synced data in onLevelInit and
    /// overwritten on every CheckChangeShowDailyActivitiesItem call. After one call with the
    /// current level, later calls report nothing new until the level rises above it.
    /// AlertOpenActivity also skips activities whose MinLevel is above it.
    /// </summary>
    private int lastLevel;

    /// <summary>
    /// 日常活动数据，根据排序归类
    /// </summary>
    private Dictionary<string, List<ConfigDailyactivites>> dailyActivityData;

    /// <summary>
    /// 活动状态
    /// </summary>
    private Dictionary<int, DailyactivitesState> dailyActivityState;

    private string StrWillStart = LanguageManager.GetWord(1000503); //即将开启
    private string TimelisteType = LanguageManager.GetWord(1000504); //限时列表
    public static string OtherlisteType = LanguageManager.GetWord(1000505); //其他

    /// <summary>
    /// Display order of group names, parsed from constant config 41006. GetShowDailyActivityTypes
    /// sorts group keys by their index in this list.
    /// </summary>
    private readonly List<string> _typeSortList =
        StringUtil.FormatStr2List(ConfigManager.GetConfig<ConfigConstconfig>(41006).ConstList);

    /// <summary>
    /// Cleared on each GetShowDailyActivitiesItem(bool) call. ResetDailyActivitiesData adds it as
    /// its own group only when it is non-empty.
    /// </summary>
    private List<ConfigDailyactivites> dailyActivitesWillList = new List<ConfigDailyactivites>();

    /// <summary>
    /// Reused result list of GetShowDailyActivitiesItem(bool). Callers receive this same instance,
    /// and GetCurActivityState scans it for RefActId links, so its content is whatever the last
    /// rebuild produced.
    /// </summary>
    private List<ConfigDailyactivites> dailyActivitesShowList = new List<ConfigDailyactivites>();

    // 每个活动的具体数据
    private Dictionary<int, DailyActivityVO> dailyActivityVo;
    /// <summary>
    /// Accumulates activities found newly unlocked by CheckChangeShowDailyActivitiesItem.
    /// Duplicates are skipped, and nothing in this class removes entries.
    /// </summary>
    public List<ConfigDailyactivites> redDailyDctivites;
    public Dictionary<int, DailyActivityVO> dailyActivityMap
    {
        get { return dailyActivityVo; }
    }



    /// <summary>
    /// True only when every check passes. The activity is not in the two DailyActivitesUtil
    /// exclusion sets, and the next open time is not -1. Its VO is not over or unopened, and
    /// today's weekday and date are allowed. The player meets MinLevel, and either the activity is
    /// open now (next time 0) or it opens within timeLeftOffset seconds. Example: next open 1000,
    /// server time 900, offset 0 gives 100 &gt; 0, so false; with offset 120 it gives true.
    /// </summary>
    public bool IsInActivityTime(int actID,int timeLeftOffset = 0)
    {
        // 开服活动时间去活动表相关的，特殊处理掉
        if (DailyActivitesUtil.IsFuckTheOpenServerDailyActivity(actID) || DailyActivitesUtil.IsFuckTheMergeServerDailyActivity(actID))
        {
            return false;
        }
        DateTime nowServerTime = Util.GetServerDataTime();
        int curWeek = DailyActivitesUtil.getWeekDay(nowServerTime.Year, nowServerTime.Month, nowServerTime.Day);
        // Falls back to level 1 when there is no self data yet, so only MinLevel 1 activities can
        // pass.
        int curLevel = 1;
        if (RoleControl.SelfData != null)
        {
            curLevel = RoleControl.SelfData._level;
        }
        ConfigDailyactivites configDailyactivites = ConfigManager.GetConfig<ConfigDailyactivites>(actID);
        int nextFuckTime = DailyActivitesUtil.GetTheNextFuckOpenTimeOfActivity(actID);
        // The Dictionary indexer throws for an unregistered ID, so actID must have a VO.
        var vo = dailyActivityVo[actID];
        return nextFuckTime != -1 && !vo.IsOverOrNotOpen() && DailyActivitesUtil.canShowCurDay(configDailyactivites, curWeek, nowServerTime.Month, nowServerTime.Day, false) && configDailyactivites.MinLevel <= curLevel &&
               (nextFuckTime==0 || !(nextFuckTime - Util.GetServerTime() > timeLeftOffset));
    }


    /// <summary>
    /// Collections are created here rather than at declaration. Every handler and getter below
    /// therefore depends on Init having run.
    /// </summary>
    public override void Init()
    {
        base.Init();
        EventManager.Regist(EventEnum.OnChangeMyLevel, OnChangeMyLevelHander);
        EventManager.Regist(EventEnum.selfPlayerCreated, OnSelfPlayerCreate);
        EventManager.Regist(EventEnum.onSceneLoaded, onSceneLoaded);
        EventManager.Regist(EventEnum.OnActivityChange, CheckUpdateRewardData);
        EventManager.Regist(EventEnum.OnNationWarServerWorldLevelUpdate, ListenDailyActivityShouldUpdate);


        dailyActivityData = new Dictionary<string, List<ConfigDailyactivites>>();
        dailyActivityState = new Dictionary<int, DailyactivitesState>();
        redDailyDctivites = new List<ConfigDailyactivites>();
        dailyActivityVo = new Dictionary<int, DailyActivityVO>();
        int time = 86400;
        TimerManager.Regist(15, CheckDailyActivites, time);
        TimerManager.SetInterval(1, CheckActivityRedPoint);

        // Hands the freshly created VO map to DailyActivitesUtil.AddDailyVo. Later lookups by
        // activity ID use the indexer and rely on entries being present for every configured
        // activity they touch.
        DailyActivitesUtil.AddDailyVo(dailyActivityVo);
        AddNetRegEvent();
    }

    private void AddNetRegEvent()
    {
        MsgRouter.instance.AddMsgListener<MsgRequestRecDailyActivityReward>(MsgRequestRecDailyActivityRewardHander);
        MsgRouter.instance.AddMsgListener<MsgResponseRecDailyActivityReward>(MsgResponseRecDailyActivityRewardHander);
        MsgRouter.instance.AddMsgListener<MsgResponseActivityNoticeGetWeeklyDoubleValue>(MsgMsgResponseActivityNoticeGetWeeklyDoubleValueHander);
        MsgRouter.instance.AddMsgListener<MsgResponseActivitySpecialEffect>(MsgResponseActivitySpecialEffectHandler);
        MsgRouter.instance.AddMsgListener<MsgResponseTackHolidayReward>(OnMsgResponseTackHolidayReward);
        MsgRouter.instance.AddMsgListener<MsgResponseActivityCnt>(OnMsgResponeActivityCnt);
        MsgRouter.instance.AddMsgListener<MsgNoticeOpenServerDays>(OnMsgNoticeOpenServerDays);
    }

    /// <summary>
    /// World-level changes can change which activities pass the worldLv filter, so the groups are
    /// rebuilt.
    /// </summary>
    void ListenDailyActivityShouldUpdate(object o)
    {
        ResetDailyActivitiesData();
    }

    /// <summary>
    /// Timer callback. The first step runs even in battle; everything after it is skipped in a
    /// battle scene or while the open-activity alert window is showing.
    /// </summary>
    void CheckDailyActivites(int tiemrId)
    {
        DailyActivitesUtil.CheckDailyClientSceneRole();
        if (SceneControl.IsInBattleScene || UIManager.Instance.GetWndIntance<WndAlertActivity>().IsVisible) //如果处于战斗中或点击弹框时刷新则屏蔽
        {
            return;
        }

        // Built once, lazily: configs whose IsCanAlert is set. Later config reloads do not refresh
        // this list.
        if (_shouldCheckAlertList == null)
        {
            _shouldCheckAlertList = ConfigManager.GetConfigs<ConfigDailyactivites>().Cast<ConfigDailyactivites>()
                .Where(v => v.IsCanAlert).ToList();
        }
            
        _shouldCheckAlertList.Foreach(v =>
        {
            if (!dailyActivityVo.ContainsKey(v.ID))
            {
                return;
            }
            int actId = v.ID;
            DailyActivityVO vo = dailyActivityVo[actId];
            if (!vo.CheckNotice)
            {
                return;
            }
            int nextFuckTime = DailyActivitesUtil.GetTheNextFuckOpenTimeOfActivity(actId);
            // When the next open time is 0, the activity is open now. The alert fires only if the
            // VO allows it, the activity is live and it is outside both exclusion sets.
            // OnActivitesOpen fires for every shown activity on each tick while this holds.
            if (nextFuckTime == 0) //这个活动应该开了
            {
                if (vo.IsCanAlert && !vo.IsOverOrNotOpen()
                    && !DailyActivitesUtil.IsFuckTheOpenServerDailyActivity(actId) && !DailyActivitesUtil.IsFuckTheMergeServerDailyActivity(actId))
                {
                    AlertOpenActivity(actId);
                }
                if (!v.NotShow)
                {
                    EventManager.Send(EventEnum.OnActivitesOpen, actId);
                } 
            }
            // Only IDs already tracked via CheckAddState take part. If the previously stored state
            // was STARTING and the current state differs, OnActivitesClose is sent once, and the
            // new state is then stored so the transition is not reported again.
            if (!v.NotShow && this.dailyActivityState.ContainsKey(actId))
            {
                DailyactivitesState curState = GetCurActivityState(actId);
                if (curState != this.dailyActivityState[actId])
                {
                    if (this.dailyActivityState[actId] == DailyactivitesState.STARTING)
                    {
                        EventManager.Send(EventEnum.OnActivitesClose, actId);
                    }
                }
                this.dailyActivityState[actId] = curState;
            }
        });
    }

    public void CheckActivityRedPoint(int tiemrId)
    {
        this.DoCheckRedPoint();
    }
    
    //是否感叹号显示状态
    private bool _lastRedPointStatus = false;
    // 红点逻辑控制
	private void DoCheckRedPoint()
    {
        bool isCheckOutcrystalArtifact = false;
        var types = this.GetShowDailyActivityTypes();
        int level = 1;
        if (RoleControl.SelfData != null)
            level = RoleControl.SelfData._level;

        for (int i = 0; i < types.Count; i++)
        {
            int activityType = DailyActivitesUtil.GetIndexByTypeName(types[i]);
            if (activityType == 1 || activityType == 2)
            {
                // This overload sorts the group list in place on each call.
                List<ConfigDailyactivites> configs = this.GetShowDailyActivitiesItem(types[i]);
                if (configs != null)
                {
                    isCheckOutcrystalArtifact = configs.Any(v =>
                    {
                        bool constraints = v.MaxCount >= 0 && v.MaxCount < 999;
                        return constraints && this.GetActvityCount(v.ID) < v.MaxCount && this.IsInActivityTime(v.ID) 
                                           &&(v.ID!=2 && v.ID!=20);
                    });
                }
            }
            else
            {
                isCheckOutcrystalArtifact = this.CheckChangeShowDailyActivitiesItem(level);
            }

            if (isCheckOutcrystalArtifact)
            {
                break;
            }
        }
        
        // The event fires only when the combined status (activity checks or a claimable reward)
        // differs from the stored status.
        bool redPointStatus = isCheckOutcrystalArtifact || (RoleControl.SelfData != null && this.HasGettableReward());
        if (redPointStatus != this._lastRedPointStatus)
        {
            this._lastRedPointStatus = redPointStatus;
            EventManager.Send(this._lastRedPointStatus ? EventEnum.OnShowDailyActivityRedPoint : EventEnum.OnHideDailyActivityRedPoint, typeof(WndDailyActivites).Name);
        }
    }

    //活动开启时提示
    public void AlertOpenActivity(int activityid)
    {
        ConfigDailyactivites temp = ConfigManager.GetConfig<ConfigDailyactivites>(activityid);
        if (lastLevel < temp.MinLevel)
        {
            return;
        }

        string desc = LanguageManager.GetWord(1000506);
        if (temp != null)
        {
            desc = string.Format(temp.noticeDesc, temp.Name);
        }

        bool isShowWarn = false;

        // For activity ID 4 inside the SyncPvp scene, no popup is shown at all.
        if (temp.ID == 4 && SceneControl.CurScene != null && SceneControl.CurScene.SceneId == SceneConst.Scene_SyncPvp)
        {
            isShowWarn = true;
        }

        if (!isShowWarn)
        {
            var serverDateTime = Util.GetServerDataTime();
            int curWeek = DailyActivitesUtil.getWeekDay(serverDateTime.Year, serverDateTime.Month, serverDateTime.Day);
            string key = RoleModel.PlayerId + "day" + curWeek + DailyActivitesUtil.GetCurActivityStartTime(activityid);
            if (PlayerPrefs.HasKey(key))
            {
                return;
            }
            PlayerPrefs.SetInt(key, 1);
            // The confirm callback is DoAceptActivityCall, and activityid is passed through as its
            // argument.
            UIManager.Instance.GetWndIntance<WndAlertActivity>().Show(temp.Name, desc, LanguageManager.GetWord(1000040), LanguageManager.GetWord(1000507), null, DoAceptActivityCall, true, activityid);
        }
    }

    private void OnChangeMyLevelHander(object obj)
    {
        // The event payload must be a boxed int, or the cast throws.
        int level = (int)obj;
        this.CheckChangeShowDailyActivitiesItem(level);
    }

    void OnSelfPlayerCreate(object obj)
    {
        // Re-evaluates the red point whenever the synced daily_activity_value field changes. This
        // must happen here, because SelfData only exists once the self player is created.
        RoleControl.SelfData.SyncData.player.RegisterFieldUpdateCallBack("daily_activity_value", CheckDailyActivityRewardGettable);
        this.onLevelInit();
        // Fills _activityListCnts asynchronously; GetActivityCnt returns 0 with an error log until
        // the response arrives.
        RequestActivityCnt();
        CheckDailyActivityRewardGettable();
    }
    
    private void CheckDailyActivityRewardGettable()
    {
        DoCheckRedPoint();
    }

    /// <summary>
    /// 查看是否还有未领取的奖励
    /// </summary>
    /// <returns></returns>
    public bool HasGettableReward()
    {
        bool hasRewardGettable = false;
        uint s_act_point = 0;
        if (RoleControl.SelfData.SyncData.syncselfset != null && RoleControl.SelfData.SyncData.syncselfset.activity != null)
        {
            object result = RoleControl.SelfData.SyncData.syncselfset.activity.GetValue(6u);
            if (result != null)
            {
                s_act_point = (uint)result;
            }
        }

        int roleActPoint = 0;
        if (RoleControl.SelfData.SyncData.player != null)
        {
            roleActPoint = RoleControl.SelfData.SyncData.player.daily_activity_value;
        }
        for (int i = 0; i < 5; ++i)
        {
            ConfigActrewardconfig reward = ConfigManager.GetConfig<ConfigActrewardconfig>(i + 1);
            if (reward == null)
            {
                Log.LogError(string.Format("id={0}的ConfigActrewardconfig数据不存在", i + 1));
                continue;
            }
            int r_act_point = Util.GetBinaryBitByIndex((int)s_act_point, reward.ID);
            if (roleActPoint >= reward.ActPointVal && r_act_point == 0)
            {
                hasRewardGettable = true;
                break;
            }
        }
        return hasRewardGettable;
    }

    private bool isInitSelf;
    private bool isInitScene;

    /// <summary>
    /// Reads the synced player level as the initial threshold for new-unlock detection, then joins
    /// the scene-ready check.
    /// </summary>
    private void onLevelInit()
    {
        lastLevel = RoleControl.MainRole.RoleBaseData.SyncData.player.level;
        isInitSelf = true;
        CheckWarn();
    }

    private void onSceneLoaded(object obj)
    {
        isInitScene = true;
        CheckWarn();
    }

    /// <summary>
    /// Proceeds only once both the self-player and scene-loaded events have arrived, in either
    /// order. Both flags are then cleared, so the rebuild runs again only after both events happen
    /// again.
    /// </summary>
    private void CheckWarn()
    {

        if (isInitSelf && isInitScene)
        {

            isInitSelf = false;
            isInitScene = false;

            ResetDailyActivitiesData();
            CheckUpdateRewardData(null);
        }
    }
    /// <summary>
    /// Also bound to OnActivityChange. A tier with ActPointVal of 0 or less is given 20 on the
    /// shared config object, and HasGettableReward then compares against that value. The red point
    /// is rechecked afterwards.
    /// </summary>
    public void CheckUpdateRewardData(object objx)
    {
        for (int i = 0; i < 5; i++)
        {
            ConfigActrewardconfig reward = ConfigManager.GetConfig<ConfigActrewardconfig>(i + 1);
            if (reward == null)
            {
                Log.LogError(string.Format("id={0}的ConfigActrewardconfig数据不存在", i + 1));
                continue;
            }
            RecyclePoolControl.GetCacheList<List<int>>(reward.RewardList, false);
            if (reward.ActPointVal <= 0)
                reward.ActPointVal = 20;
        }
        CheckDailyActivityRewardGettable();
    }

    /// <summary>
    /// 界面使用数据
    /// </summary>
    /// <returns></returns>
    public List<ConfigDailyactivites> GetShowDailyActivitiesItem(string typeName)
    {
        if (!dailyActivityData.ContainsKey(typeName))
        {
            return null;
        }
        List<ConfigDailyactivites> _act = dailyActivityData[typeName];
        if (typeName == TimelisteType || typeName.EndsWith(LanguageManager.GetWord(1000508)))
        {
            _act.Sort(compareLimitTime);
        }
        else
        {
            _act.Sort(compare);
        }
        return _act;
    }

    /// <summary>
    /// 界面使用数据
    /// </summary>
    /// <returns></returns>
    public List<string> GetShowDailyActivityTypes()
    {
        // Group names missing from _typeSortList get index -1 and sort first. OrderBy is stable,
        // so names with equal index keep dictionary order.
        return dailyActivityData.Select(v => v.Key).OrderBy(v => _typeSortList.IndexOf(v)).ToList();
        
    }

    /// <summary>
    /// Regroups the filtered activities by LargeTypeName. Each group name maps to one list, created
    /// on its first member.
    /// </summary>
    public void ResetDailyActivitiesData()
    {
        dailyActivityData.Clear();
        List<ConfigDailyactivites> datalist = GetShowDailyActivitiesItem(true);
        foreach (var element in datalist)
        {
            List<ConfigDailyactivites> configDailyactivitesList = null;
            if (!dailyActivityData.TryGetValue(element.LargeTypeName, out configDailyactivitesList))
            {
                configDailyactivitesList = new List<ConfigDailyactivites>();
                dailyActivityData.Add(element.LargeTypeName, configDailyactivitesList);
            }
            configDailyactivitesList.Add(element);
        }
        if (dailyActivitesWillList.Count > 0)
        {
            dailyActivityData.Add(StrWillStart, dailyActivitesWillList);
        }
    }

    /// <summary>
    /// Starts from the purely time-based state, then applies per-ID overrides. ID 12 becomes NONE
    /// while AnswerControl.state is 3. ID 41 takes DailyActivitesUtil.festState after
    /// GetCurFestActivity runs. IDs 58 and 67 become END when the MasterBudoModel battle is over.
    /// Any other STARTING activity whose VO has CheckNotice off becomes END.
    /// </summary>
    private DailyactivitesState GetSingleActivityState(int id)
    {
        DailyactivitesState curState = DailyActivitesUtil.GetActivityStateByOnlyTime(id);
        if (id == 12) //答题
        {
            if (DailyactivitesState.STARTING == curState && 3 == ControlManager.Get<AnswerControl>().state)
            {
                curState = DailyactivitesState.NONE;
            }
        }
        else if (id == 41)
        {
            DailyActivitesUtil.GetCurFestActivity();
            curState = DailyActivitesUtil.festState;
            if (curState == DailyactivitesState.NONE)
            {
                curState = DailyactivitesState.NONE;
            }
        }
        else
        {
            if (id == 58 || id == 67) //单轮结束则视为已结束
            {
                if (ModelManager.Get<MasterBudoModel>().BattleInfoHelper.IsOver)
                {
                    return DailyactivitesState.END;
                }
            }
            if (DailyactivitesState.STARTING == curState)
            {
                // Indexer lookup: the ID must be registered in dailyActivityVo.
                DailyActivityVO vo =  dailyActivityVo[id];
                if (vo != null && !vo.CheckNotice)
                {
                    curState = DailyactivitesState.END;
                }
            }
        }

        return curState;
    }

    /// <summary>
    /// 玩法活动的状态
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public DailyactivitesState GetCurActivityState(int id, bool isNeedRef = false)
    {
        DailyactivitesState curState = DailyactivitesState.NONE;
        if (isNeedRef)
        {
            foreach (var config in dailyActivitesShowList)
            {
                if (id > 0 && config.RefActId == id)
                {
                    curState = GetSingleActivityState(config.ID);
                    if (curState == DailyactivitesState.STARTING)
                    {
                        return curState;
                    }
                }
            }
        }
        curState = GetSingleActivityState(id);
        return curState;
    }

    /// <summary>
    /// ui使用起始数据每日活动
    /// </summary>
    /// <returns></returns>
    public List<ConfigDailyactivites> GetShowDailyActivitiesItem(bool ignoreLevel = true)
    {
        dailyActivitesWillList.Clear(); //即将开始
        dailyActivitesShowList.Clear();


        List<ConfigBase> list = ConfigManager.GetConfigs<ConfigDailyactivites>();
        var It = list.GetEnumerator();
        DateTime nowServerTime = Util.GetServerDataTime();
        int curWeek = DailyActivitesUtil.getWeekDay(nowServerTime.Year, nowServerTime.Month, nowServerTime.Day);
        int curWorldLevel = ModelManager.Get<WorldLevelModel>().WorldLevel;
        int level = RoleControl.MainRole.RoleBaseData.SyncData.player.level;
        while (It.MoveNext())
        {
            ConfigDailyactivites item = It.Current as ConfigDailyactivites;
            // Uses the VO indexer, so every config ID reaching this point needs a VO.
            if (item.NotShow || DailyActivitesUtil.IsFuckTheOpenServerDailyActivity(item.ID) || DailyActivitesUtil.IsFuckTheMergeServerDailyActivity(item.ID) ||
                dailyActivityVo[item.ID].IsOverOrNotOpen())
            {
                continue;
            }
            if (DailyActivitesUtil.canShowCurDay(item, curWeek, nowServerTime.Month, nowServerTime.Day, false))
            {
                //check is ignore cur world level
                if (dailyActivityVo[item.ID].ShowInUIWhenOn && curWorldLevel >= item.worldLv)
                {
                    if (ignoreLevel || item.MinLevel <= level)
                    {
                        if (item.ID != 13 || ModelManager.Get<GuildModel>().IsInGuildByGuildId()) //公会boss未加入公会不显示
                        {
                            dailyActivitesShowList.Add(item);    
                            CheckAddState(item.ID);
                        }
                    }
                }
            }

        }
        dailyActivitesShowList.Sort(compare);
        // Sends OnDailyActvityIn only on the very first rebuild; the flag is cleared immediately
        // after.
        if (isInitInData)//第一次进来需要提示活动入口更新了
        {
            EventManager.Send(EventEnum.OnDailyActvityIn, isInitInData);
        }
        isInitInData = false;
        return dailyActivitesShowList;
    }

    /// <summary>
    /// An activity counts as newly unlocked when today is allowed and MinLevel is in the range
    /// (lastLevel, level]. It must also be shown when on, meet the world level and not be
    /// IsOnlyShowTime. Example: lastLevel 30, level 32, MinLevel 31 qualifies, while MinLevel 30 or
    /// 33 does not. Each match is recorded, registered for state tracking and announced. lastLevel
    /// becomes level at the end regardless of the result.
    /// </summary>
    public bool CheckChangeShowDailyActivitiesItem(int level)
    {
        List<ConfigBase> list = ConfigManager.GetConfigs<ConfigDailyactivites>();
        var It = list.GetEnumerator();
        DateTime nowServerTime = Util.GetServerDataTime();
        int curWeek = DailyActivitesUtil.getWeekDay(nowServerTime.Year, nowServerTime.Month, nowServerTime.Day);

        int curWorldLevel = ModelManager.Get<WorldLevelModel>().WorldLevel;
        bool result = false;
        while (It.MoveNext())
        {
            ConfigDailyactivites item = It.Current as ConfigDailyactivites;
            bool isShowDate = DailyActivitesUtil.canShowCurDay(item, curWeek, nowServerTime.Month, nowServerTime.Day, false);

            bool isNotShowBtn = IsNotShowRed(item.ID);
            //检查新开放活动
            if (isShowDate && item.MinLevel <= level && item.MinLevel > lastLevel && dailyActivityVo[item.ID].ShowInUIWhenOn && curWorldLevel >= item.worldLv && !isNotShowBtn)
            {
                if (!result)
                {
                    result = true;
                }
                if (!redDailyDctivites.Contains(item))
                {
                    redDailyDctivites.Add(item);

                }
                CheckAddState(item.ID);
                EventManager.Send(EventEnum.OnShowDailyActivityUIRedPoint, item);
            }
        }
        lastLevel = level;
        return result;
    }

    /// <summary>
    /// Registers an ID for transition tracking only the first time, and only if its current state
    /// is neither NONE nor ALLTIME. The stored starting value is NONE, so the next timer tick
    /// records the real state without firing a close event.
    /// </summary>
    private void CheckAddState(int ActId)
    {
        DailyactivitesState curState = DailyactivitesState.NONE;
        if (!dailyActivityState.TryGetValue(ActId, out curState))
        {
            curState = GetCurActivityState(ActId);
            if (curState != DailyactivitesState.NONE && curState != DailyactivitesState.ALLTIME)
            {
                dailyActivityState.Add(ActId, DailyactivitesState.NONE);
            }
        }
    }

    /// <summary>
    /// On a missing ID, TryGetValue writes the enum's zero value, so the NONE initializer does not
    /// carry over. ID 10 counts as active whenever RefineModel.numDone is above 0.
    /// </summary>
    public bool GetActState(int ActId)
    {
        DailyactivitesState curState = DailyactivitesState.NONE;
        dailyActivityState.TryGetValue(ActId, out curState);
        //hack 千逃通天塔
        if (10 == ActId && ModelManager.Get<RefineModel>().numDone > 0)
        {
            return true;
        }

        return curState == DailyactivitesState.STARTING || curState == DailyactivitesState.ALLTIME;
    }

    /// <summary>
    /// Ended when the stored state is END or the count has reached the config's MaxCount. ID 12 is
    /// forced to END while AnswerControl.state is 3. Example: MaxCount 2 with count 2 gives true
    /// even while running.
    /// </summary>
    public bool CheckActStateIsEnd(int ActId)
    {
        DailyactivitesState curState = DailyactivitesState.NONE;
        dailyActivityState.TryGetValue(ActId, out curState);

        int counttemp = GetActvityCount(ActId);
        if (ActId == 12 && 3 == ControlManager.Get<AnswerControl>().state) //特殊处理答题
        {
            curState = DailyactivitesState.END;
        }
        bool temp = false;
        ConfigDailyactivites config = ConfigManager.GetConfig<ConfigDailyactivites>(ActId);
        if (config != null && counttemp >= config.MaxCount)
            temp = true;

        return curState == DailyactivitesState.END || temp == true;
    }

    /// <summary>
    /// Same test as CheckActStateIsEnd without the ID 12 override, except that ID 36 counts as done
    /// after a single use.
    /// </summary>
    public bool CheckActStateIsRed(int ActId)
    {
        DailyactivitesState curState = DailyactivitesState.NONE;
        dailyActivityState.TryGetValue(ActId, out curState);
        int counttemp = GetActvityCount(ActId);

        bool temp = false;
        ConfigDailyactivites config = ConfigManager.GetConfig<ConfigDailyactivites>(ActId);
        if (config != null && counttemp >= config.MaxCount)
            temp = true;
        //hack 不支持多次的内容先在这里写死吧
        if (ActId == 36 && counttemp > 0)
        {
            temp = true;
        }
        return curState == DailyactivitesState.END || temp == true;
    }
    public bool IsNotShowRed(int actId)
    {
        return ConfigManager.GetConfig<ConfigDailyactivites>(actId).IsOnlyShowTime;
    }

    /// <summary>
    /// Collects the group name of each tracked activity that is active, not IsOnlyShowTime and
    /// still has uses left. A VO-less ID is added without a count check. ID 36 allows only one use.
    /// Names can repeat: two active activities in one group add that group twice.
    /// </summary>
    public List<string> GetActStateType()
    {
        List<string> temp = new List<string>();
        foreach (int key in dailyActivityState.Keys)
        {
            if (GetActState(key))
            {
                ConfigDailyactivites config = ConfigManager.GetConfig<ConfigDailyactivites>(key);
                if (config != null &&!IsNotShowRed(key))
                {
                    if (dailyActivityVo.ContainsKey(config.ID))
                    {
                        int counttemp = GetActvityCount(config.ID);
                        if (config.ID == 36)
                        {
                            if (counttemp < 1)
                            {
                                temp.Add(config.LargeTypeName);
                            }
                        }
                        else if (counttemp < config.MaxCount)
                        {
                            temp.Add(config.LargeTypeName);
                        }
                    }
                    else
                    {
                        temp.Add(config.LargeTypeName);
                    }
                }
            }
        }
        return temp;
    }

    /// <summary>
    /// Confirm callback of the open alert; the payload is the boxed activity id given to
    /// WndAlertActivity.Show.
    /// </summary>
    void DoAceptActivityCall(object actIdOjb)
    {
        if (ModelManager.Get<ChessGameModel>().IsChessIng)
        {
            //特殊处处理象棋活动
            QuickTips.ShowMsg(LanguageManager.GetWord(1000509));
            return;
        }
        DoAceptActivity((int)actIdOjb, Vector3.zero);
    }
    /// <summary>
    /// Guards run in order: config present, VO present, battle scene when the VO checks it, and
    /// following in a team when the VO checks it. Activities in group word 1000508 then require a
    /// guild, and a confirm dialog opens WndGuild otherwise. The count must be below MaxCount plus
    /// the VIP purchase allowance when the VO checks it. Example: MaxCount 3 and 2 VIP buys block
    /// at a count of 5.
    /// </summary>
    public void DoAceptActivity(int actId, Vector3 targetPoint)
    {
        ConfigDailyactivites config = ConfigManager.GetConfig<ConfigDailyactivites>(actId);
        if (config == null)
        {
            Log.LogError(string.Format("活动数据为空id={0}", actId));
            return;
        }
        DailyActivityVO vo = dailyActivityVo[actId];
        if (vo == null)
        {
            Log.LogError("活动VO未注册:" + actId);
            return;
        }
        if (vo.CheckBattleScene && SceneControl.IsInBattleScene)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000510));
            return;
        }
        if (vo.CheckTeamState && TeamModel.IsFloowInTeam)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000511));
            return;
        }
        if (config.LargeTypeName.Equals(LanguageManager.GetWord(1000508)))
        {
            if (!ModelManager.Get<GuildModel>().IsInGuildByGuildId())
            {
                WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000042), LanguageManager.GetWord(1000512),
              () =>
              {
                  ViewManager.Get<WndGuild>().IsVisible = true;
              },
              null,
              confirmTickType: ConfirmTickType.Cancel);
                return;
            }
        }
        int cnt = GetActvityCount(actId);
        int maxcnt = config.MaxCount + ModelManager.Get<VIPModel>().GetAcitivityMaxVipBuyTime(config.ID);
        if (cnt >= maxcnt && vo.CheckMaxCount)
        {
            Log.LogNormal(string.Format("{0}已经超过最大次数", config.Name));
            return;
        }
        dailyActivityVo[actId].DoAceptActivity(targetPoint);
    }

    /// <summary>
    /// Delegates to the VO; the ID must be registered.
    /// </summary>
    public int GetActvityCount(int actId)
    {
        int finalcount = dailyActivityVo[actId].GetActvityCountFinal();
        return finalcount;
    }

    /// <summary>
    /// Weekly double-award amount from synced player data, or 0 without it.
    /// </summary>
    public int CatchChostCanGetNum
    {
        get
        {
            if (RoleControl.SelfData.SyncData.player != null)
            {
                return RoleControl.SelfData.SyncData.player.weekly_doubleaward_value;
            }
            return 0;
        }
    }

    public int CatchChostHasGetNum
    {
        get
        {
            if (RoleControl.SelfData.SyncData.player != null)
            {
                return RoleControl.SelfData.SyncData.player.weekly_doubleaward_use_value;
            }
            return 0;
        }
    }

    /// <summary>
    /// 竞技场剩余时间
    /// </summary>
    /// <returns></returns>
    public int AreanMemaidTime()
    {
        ConfigDailyactivites config = ConfigManager.GetConfig<ConfigDailyactivites>(2);
        if (config != null)
        {
            return config.MaxCount - RoleControl.SelfData.SyncData.player.arena_challenge_times;
        }
        return 0;
    }

    /// <summary>
    /// Clamped to MaxCount: with MaxCount 5, 7 challenges return 5 and 3 return 3.
    /// </summary>
    public int AreanCurTime()
    {
        ConfigDailyactivites config = ConfigManager.GetConfig<ConfigDailyactivites>(2);
        if (config != null)
        {
            if (RoleControl.SelfData.SyncData.player.arena_challenge_times <= config.MaxCount)
                return RoleControl.SelfData.SyncData.player.arena_challenge_times;
            else
            {
                return config.MaxCount;
            }
        }
        return 0;
    }
    /// <summary>
    /// Cleared after the first GetShowDailyActivitiesItem(bool) run and on role change.
    /// </summary>
    private bool isInitInData = true;

    /// <summary>
    /// Activities whose MinLevel the player meets come first. Among those, lower Sort wins, with
    /// ties going to the lower ID. Among locked ones, lower MinLevel wins. Example at level 30: A
    /// (MinLevel 20, Sort 5) precedes B (MinLevel 20, Sort 7), and both precede C (MinLevel 40).
    /// </summary>
    private int compare(ConfigDailyactivites activity1, ConfigDailyactivites activity2)
    {
        int curLv = RoleControl.SelfData._level;
        bool lv1 = curLv >= activity1.MinLevel;
        bool lv2 = curLv >= activity2.MinLevel;
        if (lv1 != lv2)
        {
            if (lv1 == false)
            {
                return 1;
            }
            return -1;
        }
        if (lv1)
        {
            if (activity1.Sort == activity2.Sort)
            {
                if (activity1.ID >= activity2.ID)
                {
                    return 1;
                }
                return -1;
            }
            else if (activity1.Sort >= activity2.Sort)
            {
                return 1;
            }
            return -1;
        }
        else if (activity1.MinLevel >= activity2.MinLevel)
        {
            return 1;
        }
        else
        {
            return -1;
        }
    }

    /// <summary>
    /// States come from time only, with ALLTIME counted as running. With equal states, or both
    /// running, unlocked activities come first. Two unlocked NONE activities order by earlier start
    /// time. Running ones put IsOnlyShowTime false first, then order by Sort and ID, and locked
    /// ones by MinLevel. With differing states, unlocked first, then running, then NONE, then END.
    /// Example: unlocked END versus NONE returns 1, placing the ended one later.
    /// </summary>
    private int compareLimitTime(ConfigDailyactivites activity1, ConfigDailyactivites activity2)
    {
        int curLv = RoleControl.SelfData._level;
        bool lv1 = curLv >= activity1.MinLevel;
        bool lv2 = curLv >= activity2.MinLevel;
        DailyactivitesState state1 = DailyActivitesUtil.GetActivityStateByOnlyTime(activity1.ID);
        DailyactivitesState state2 = DailyActivitesUtil.GetActivityStateByOnlyTime(activity2.ID);
        bool isStarting1 = (state1 == DailyactivitesState.STARTING || state1 == DailyactivitesState.ALLTIME);
        bool isStarting2 = (state2 == DailyactivitesState.STARTING || state2 == DailyactivitesState.ALLTIME);
        if (state1 == state2 || (isStarting1 && isStarting2))
        {
            if (lv1 == lv2)
            {
                if (lv1)
                {
                    // NONE/END/START/ALLTIME
                    if (state1 == DailyactivitesState.NONE)
                    {
                        if (DailyActivitesUtil.GetCurActivityStartTimeInt(activity1.ID) >= DailyActivitesUtil.GetCurActivityStartTimeInt(activity2.ID))
                        {
                            return 1;
                        }
                        return -1;
                    }
                    if (isStarting1 && activity1.IsOnlyShowTime != activity2.IsOnlyShowTime)
                    {
                        if (activity1.IsOnlyShowTime == false)
                            return -1;

                        return 1;
                    }
                    if (activity1.Sort == activity2.Sort)
                    {
                        if (activity1.ID >= activity2.ID)
                        {

                            return 1;
                        }

                        return -1;
                    }
                    else if (activity1.Sort >= activity2.Sort)
                    {
                        return 1;
                    }


                    return -1;
                }
                else if (activity1.MinLevel > activity2.MinLevel)
                {
                    return 1;
                }
                else
                {
                    return -1;
                }
            }
            if (lv1 == false)
            {
                return 1;
            }
            return -1;
        }
        // 可以进入的活动放前面
        if (lv1 == lv2)
        {
            if (lv1)
            {
                if (state1 == DailyactivitesState.STARTING || state1 == DailyactivitesState.ALLTIME)
                {
                    return -1;
                }
                else if (state2 == DailyactivitesState.STARTING || state2 == DailyactivitesState.ALLTIME)
                {
                    return 1;
                }
                // 然后是已结束的活动
                else if (state1 == DailyactivitesState.END)
                {
                    return 1;
                }
                if (state2 == DailyactivitesState.END)
                {
                    return -1;
                }
                // 然后是未开始的活动
                else if (state1 == DailyactivitesState.NONE)
                {
                    return 1;
                }
                else if (state2 == DailyactivitesState.NONE)
                {
                    return -1;
                }
                return 1;
            }
            else if (activity1.MinLevel > activity2.MinLevel)
            {
                return 1;
            }
            return -1;
        }
        if (lv1 == false)
        {
            return 1;
        }
        return -1;
    }

    #region 日常活动任务奖励领取

    private void MsgResponseRecDailyActivityRewardHander(Msg msg, BaseConnector connector)
    {

    }

    private void MsgRequestRecDailyActivityRewardHander(Msg msg, BaseConnector connector)
    {

    }

    /// <summary>
    /// Sends the claim for the reward tier with id actRewardId.
    /// </summary>
    public void RequetGetReward(int actRewardId)
    {
        MsgRequestRecDailyActivityReward rec = new MsgRequestRecDailyActivityReward();
        rec.point_id = actRewardId;
        NetManager.SendMsg(rec);
    }
    #endregion

    //领取双倍活动积分
    public void MsgMsgResponseActivityNoticeGetWeeklyDoubleValueHander(Msg msg, BaseConnector connector)
    {
        // The confirm button sends a claim with gettype 1. UpdateText is passed as the dialog's
        // refresh callback.
        UIManager.Instance.GetWndIntance<WndMiddleDialog>().Show(new List<int>(), string.Format(LanguageManager.GetWord(22050), CatchChostCanGetNum), "",
            LanguageManager.GetWord(1000513), LanguageManager.GetWord(22051),
          true, MiddleDialogBtnIconType.None, (data) =>
          {
              RequetGetDoubleActPoint(1);
          }, UpdateText, MiddleDialogType.doublereward);

    }

    public void MsgResponseActivitySpecialEffectHandler(Msg ms, BaseConnector connector)
    {
        MsgResponseActivitySpecialEffect src = ms as MsgResponseActivitySpecialEffect;
        EventManager.Send(EventEnum.OnMsgRecActivitySpecialEffect, src);
    }

    /// <summary>
    /// 领取节日活动
    /// </summary>
    /// <param name="id"></param>
    public void RequestGetTackHolidayReward(int id)
    {
        MsgRequestTackHolidayReward rqst = new MsgRequestTackHolidayReward();
        rqst.holiday_id = id;
        NetManager.SendMsg(rqst);
    }

    private void OnMsgResponseTackHolidayReward(Msg msr, BaseConnector connector)
    {
    }

    /// <summary>
    /// Stores the server's open-day count globally before announcing it, so listeners can read the
    /// new value.
    /// </summary>
    private void OnMsgNoticeOpenServerDays(Msg msr, BaseConnector connector)
    {
        MsgNoticeOpenServerDays src = msr as MsgNoticeOpenServerDays;
        GlobalDefine.SeverOpen_day = src.days;
        EventManager.Send(EventEnum.OnServerDayUpdate);
    }

    public void RequetGetDoubleActPoint(int getType)
    {
        MsgRequestActivityGetWeeklyDoubleValue rec = new MsgRequestActivityGetWeeklyDoubleValue();
        rec.gettype = getType;
        NetManager.SendMsg(rec);
    }

    /// <summary>
    /// The usage cap comes from constant config 11044, or 160 when that entry is missing. The
    /// dialog closes once nothing can be claimed or the used amount reaches the cap. Otherwise the
    /// description is refreshed with the claimable amount and the dialog's timer is re-registered.
    /// </summary>
    private void UpdateText(Text btnText, Text secondText, Text descText)//刷新加倍赋值
    {
        //看达不达到次数上限
        int value = 160;
        var constconfig = ConfigManager.GetConfig<ConfigConstconfig>(11044);
        if (constconfig != null)
        {
            value = (int)constconfig.ConstValue;
        }

        if (CatchChostCanGetNum <= 0 || CatchChostHasGetNum >= value)
        {
            UIManager.Instance.HideWnd<WndMiddleDialog>();
            return;
        }

        if (descText != null)
        {
            descText.text = string.Format(LanguageManager.GetWord(22050), CatchChostCanGetNum);
            UIManager.Instance.GetWndIntance<WndMiddleDialog>().RegTimerDo();
        }
    }

    /// <summary>
    /// Caches the first row parsed from each activity's OpenTime: hour and minute of the start,
    /// then hour and minute of the end.
    /// </summary>
    Dictionary<int, List<int>> _dailyActivityTimeInfoDic = new Dictionary<int, List<int>>();
    public int GetActivityOpenTimeToday(int id)
    {
        if (!_dailyActivityTimeInfoDic.TryGetValue(id, out List<int> timeInfo))
        {
            timeInfo =StringUtil.FormatStr2Int2D(ConfigManager.GetConfig<ConfigDailyactivites>(id).OpenTime)[0];
            _dailyActivityTimeInfoDic.Add(id, timeInfo);
        }
        // An hour of 24 or more maps to today's 23:59:59. Example: row [10, 30, 24, 0] gives 10:30
        // here and 23:59:59 as the end time.
        return timeInfo[0]<24?Util.GetUtcTimeByHourAndMin(timeInfo[0], timeInfo[1], 0):Util.GetUtcTimeByHourAndMin(23,59,59);
    }

    public int GetActivityEndTimeToday(int id)
    {
        if (!_dailyActivityTimeInfoDic.TryGetValue(id, out List<int> timeInfo))
        {
            timeInfo = StringUtil.FormatStr2Int2D(ConfigManager.GetConfig<ConfigDailyactivites>(id).OpenTime)[0];
            _dailyActivityTimeInfoDic.Add(id, timeInfo);
        }
        return timeInfo[2]<24?Util.GetUtcTimeByHourAndMin(timeInfo[2], timeInfo[3], 0):Util.GetUtcTimeByHourAndMin(23,59,59);
    }


    /// <summary>
    /// Replaced wholesale by each MsgResponseActivityCnt; SetActivityCnt edits entries of this list
    /// in place.
    /// </summary>
    private List<ActivityCnt> _activityListCnts = new List<ActivityCnt>();
    private List<ConfigDailyactivites> _shouldCheckAlertList;

    
    public void RequestActivityCnt()
    {
        var param = new MsgRequestActivityCnt();
        NetManager.SendMsg(param);
    }
    
    public void OnMsgResponeActivityCnt(Msg msg, BaseConnector connector)
    {
        var response = msg as MsgResponseActivityCnt;
        _activityListCnts = response.activity_cnt_list;
        EventManager.Send(EventEnum.OnActivityCntUpdate);
    }

    public void SetActivityCnt(ActivityCntId activityId, int cnt)
    {
        var id = (int)activityId;
        var info = _activityListCnts.FirstOrDefault((a) => a.activity_id == id);
        // A missing entry or one with activity_id 0 is logged and ignored.
        if (info == null || info.activity_id == 0)
        {
            Log.LogError(string.Format("[GetActivityCnt] - could not found activityCnt of activityId[{0}]", id));
            return;
        }
        info.cnt = cnt;
    }

    public int GetActivityCnt(ActivityCntId activityId)
    {
        var id = (int)activityId;
        var info = _activityListCnts.FirstOrDefault((a) => a.activity_id == id);
        if (info == null || info.activity_id == 0)
        {
            Log.LogError(string.Format("[GetActivityCnt] - could not found activityCnt of activityId[{0}]", id));
            return 0;
        }
        return info.cnt;
    }

    /// <summary>
    /// Clears groups, tracked states and the red-point flag. isInitInData stays false, so
    /// OnDailyActvityIn is not sent again for the next role. dailyActivityVo, redDailyDctivites and
    /// lastLevel are left as they are.
    /// </summary>
    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
        dailyActivityData.Clear();
        dailyActivityState.Clear();
        isInitInData = false;
        _lastRedPointStatus = false;
    }
}
