/*
 * Holds the daily and weekly cumulative-recharge state: server lists of per-stage progress and
 * claim flags, their reset timestamps, and config rows loaded once and filtered by the player's
 * level. A reward state comes from joining a server entry (matched by reward_id) with a
 * level-filtered config row (matched by Stage): 0 means not reached, 1 claimable, 2 taken. The
 * Get…BaseDatas methods refill the filtered lists that the ByStage lookups search, so they must
 * run after a level change before states are read. GetRedTipState and IsCanShowEntrance build UI
 * flags from these states, local preferences and the pay model.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using game_common.net_msg;
/// <summary>
/// 日充值模型
/// </summary>
public class EverydayRechargeModel : ModelBase
{
    /// <summary>
    /// 日充值的动态数据
    /// </summary>
    private List<WeekDayTotalPay> _dailyRechargeInfos = new List<WeekDayTotalPay>();

    /// <summary>
    /// The control assigns the response's list straight to this property, so the model and the
    /// message share one list instance.
    /// </summary>
    public List<WeekDayTotalPay> DailyRechargeInfos
    {
        set { _dailyRechargeInfos = value; }
        get { return _dailyRechargeInfos; }
    }

    /// <summary>
    /// 日充值动态数据的刷新时间戳
    /// </summary>
    private int _dailyRechargeRefreshTimeStamp;

    public int DailyRechargeRefreshTimeStamp
    {
        set { _dailyRechargeRefreshTimeStamp = value; }
        get { return _dailyRechargeRefreshTimeStamp; }
    }

    /// <summary>
    /// 首充领取时间戳
    /// </summary>
    private int _firstRechargeTakeTimeStamp;

    public int FirstRechargeTakeTimeStamp
    {
        set { _firstRechargeTakeTimeStamp = value; }
        get { return _firstRechargeTakeTimeStamp; }
    }

    /// <summary>
    /// 更新日充值领取状态
    /// </summary>
    public void UpdateDailyRechargeGetState(int rewardId)
    {
        // Only the first entry with that reward_id is marked taken; an unknown id changes nothing,
        // and no event is raised here.
        for (int i = 0; i < _dailyRechargeInfos.Count; ++i)
        {
            if (_dailyRechargeInfos[i].reward_id == rewardId)
            {
                _dailyRechargeInfos[i].is_take = 1;
                break;
            }
        }
    }

    /// <summary>
    /// 周充值数据
    /// </summary>
    private List<WeekDayTotalPay> _weekDayRechargeInfos = new List<WeekDayTotalPay>();

    public List<WeekDayTotalPay> WeekDayRechargeInfos
    {
        set { _weekDayRechargeInfos = value; }
        get { return _weekDayRechargeInfos; }
    }

    /// <summary>
    /// 周充值动态数据的刷新时间戳
    /// </summary>
    private int _weekDayRechargeRefreshTimeStamp;

    public int WeekDayRechargeRefreshTimeStamp
    {
        set { _weekDayRechargeRefreshTimeStamp = value; }
        get { return _weekDayRechargeRefreshTimeStamp; }
    }

    /// <summary>
    /// 更新周充值领取状态
    /// </summary>
    public void UpdateWeekRechargeGetState(int rewardId)
    {
        for (int i = 0; i < _weekDayRechargeInfos.Count; ++i)
        {
            if (_weekDayRechargeInfos[i].reward_id == rewardId)
            {
                _weekDayRechargeInfos[i].is_take = 1;
                break;
            }
        }
    }

    /// <summary>
    /// 缓存阶数据
    /// </summary>
    private List<ConfigPaydailylevelone> _baseDatas1 = new List<ConfigPaydailylevelone>();
    /// <summary>
    /// Level-filtered, Stage-sorted subset of _baseDatas1, rebuilt in place on every
    /// GetDailyRechargeBaseDatas call.
    /// </summary>
    private List<ConfigPaydailylevelone> _curDatas1 = new List<ConfigPaydailylevelone>();

    /// <summary>
    /// 缓存阶数据
    /// </summary>
    private List<ConfigPaydailyleveltwo> _baseDatas2 = new List<ConfigPaydailyleveltwo>();
    private List<ConfigPaydailyleveltwo> _curDatas2 = new List<ConfigPaydailyleveltwo>();

    /// <summary>
    /// Tab labels taken from the daily rows on the first GetTabNames call.
    /// </summary>
    private List<string> _subNames = new List<string>();
    public EverydayRechargeModel()
    {
        // Config rows are loaded at construction; if the own role's data is not yet present, the
        // filtered lists are built for level 0.
        InitBaseData1();
        InitBaseData2();
    }

    /// <summary>
    /// 角色切换时，清理
    /// </summary>
    public override void ClearOnChangeRole()
    {
        // Empties the list objects, which may be the last responses' lists, but leaves the
        // timestamps, config caches and tab names as they are.
        _dailyRechargeInfos.Clear();
        _weekDayRechargeInfos.Clear();
    }

    /// <summary>
    /// 初始化日充值表数据
    /// </summary>
    private void InitBaseData1()
    {
        // Config rows are copied only while the cache is empty, so repeated calls do not add
        // duplicates.
        if (_baseDatas1.Count == 0)
        {
            List<ConfigBase> infos = ConfigManager.GetConfigs<ConfigPaydailylevelone>();
            for (int i = 0; i < infos.Count; ++i)
            {
                ConfigPaydailylevelone t = infos[i] as ConfigPaydailylevelone;
                _baseDatas1.Add(t);
            }
        }

        // Refills _curDatas1 so that stage lookups work right after construction.
        GetDailyRechargeBaseDatas();
    }

    /// <summary>
    /// 初始化周充值表数据
    /// </summary>
    private void InitBaseData2()
    {
        if (_baseDatas2.Count == 0)
        {
            List<ConfigBase> infos = ConfigManager.GetConfigs<ConfigPaydailyleveltwo>();
            for (int i = 0; i < infos.Count; ++i)
            {
                ConfigPaydailyleveltwo t = infos[i] as ConfigPaydailyleveltwo;
                _baseDatas2.Add(t);
            }
        }

        GetWeekDayRechargeBaseDatas();
    }

    /// <summary>
    /// 日充值累积性数据
    /// </summary>
    public WeekDayTotalPay GetDailyDynamicDataByStage(int stage)
    {
        // 由于有有效期的限制，其数据量可能会小于等于基础数据
        WeekDayTotalPay t = null;
        for (int i = 0; i < _dailyRechargeInfos.Count; ++i)
        {
            // The server's reward_id is compared with the config Stage; null means the server sent
            // no entry for this stage.
            if (_dailyRechargeInfos[i].reward_id == stage)
            {
                t = _dailyRechargeInfos[i];
                break;
            }
        }

        return t;
    }

    public int GetDailyRewardState(int stage)
    {
        int state = 0;
        WeekDayTotalPay dynamicData = GetDailyDynamicDataByStage(stage);
        ConfigPaydailylevelone configData = GetDailyBaseDataByStage(stage);
        // A stage missing on either side, with no server entry or outside the current level's
        // filtered rows, reports 0.
        if (dynamicData != null && configData != null)
        {
            // Example: with AccessLimit 3 and complte_cnt 3 the state is 1 if is_take is 0, else
            // 2; with complte_cnt 2 it is 0 whatever is_take holds.
            if (dynamicData.complte_cnt >= configData.AccessLimit)
            {
                state = dynamicData.is_take == 0 ? 1 : 2;
            }
            else
            {
                state = 0;
            }
        }

        return state;
    }

    /// <summary>
    /// 周充值累积性数据
    /// </summary>
    public WeekDayTotalPay GetWeekDayDynamicDataByStage(int stage)
    {
        // 由于有有效期的限制，其数据量可能会小于等于基础数据
        WeekDayTotalPay t = null;
        for (int i = 0; i < _weekDayRechargeInfos.Count; ++i)
        {
            if (_weekDayRechargeInfos[i].reward_id == stage)
            {
                t = _weekDayRechargeInfos[i];
                break;
            }
        }

        return t;
    }
    
    public int GetWeekDayRewardState(int stage)
    {
        int state = 0;
        WeekDayTotalPay dynamicData = GetWeekDayDynamicDataByStage(stage);
        // The row is looked up in _curDatas2, so the result depends on the level used by the last
        // GetWeekDayRechargeBaseDatas call.
        ConfigPaydailyleveltwo configData = GetWeekDayBaseDataByStage(stage);
        if (dynamicData != null && configData != null)
        {
            if (dynamicData.complte_cnt >= configData.AccessLimit)
            {
                state = dynamicData.is_take == 0 ? 1 : 2;
            }
            else
            {
                state = 0;
            }
        }

        return state;
    }

    public bool GetRedTipState()
    {
        bool state = false;

        // Refreshing both filtered lists first keeps the stage lookups below in line with the
        // current level.
        List<ConfigPaydailylevelone> baseData1s = GetDailyRechargeBaseDatas();
        for (int i = 0; i < baseData1s.Count; ++i)
        {
            if (GetDailyRewardState(baseData1s[i].Stage) == 1)
            {
                state = true;
                break;
            }
        }

        List<ConfigPaydailyleveltwo> baseData2s = GetWeekDayRechargeBaseDatas();
        // The weekly scan is skipped once a claimable daily stage has been found.
        if(!state)
        {
            for (int i = 0; i < baseData2s.Count; ++i)
            {
                if (GetWeekDayRewardState(baseData2s[i].Stage) == 1)
                {
                    state = true;
                    break;
                }
            }
        }

        bool isAllTake = false;
        bool isAllTake1 = false;
        int count1 = 0;
        for (int i = 0; i < baseData1s.Count; ++i)
        {
            if (GetDailyRewardState(baseData1s[i].Stage) == 2)
            {
                count1++;
            }
        }
        // An empty filtered list counts as all taken, since 0 equals 0.
        if (count1 == baseData1s.Count)
        {
            isAllTake1 = true;
        }
        
        bool isAllTake2 = false;
        int count2 = 0;
        for (int i = 0; i < baseData2s.Count; ++i)
        {
            if (GetWeekDayRewardState(baseData2s[i].Stage) == 2)
            {
                count2++;
            }
        }
        if (count2 == baseData2s.Count)
        {
            isAllTake2 = true;
        }

        // True only when every daily and every weekly stage shown is in state 2.
        isAllTake = isAllTake1 ? isAllTake2 : false;
        // With nothing to claim but something still unfinished, the tip shows once per UTC day
        // unless the value stored for this player already reaches today's key.
        if (!state && !isAllTake)
        {
            string playerPre = string.Format("{0}_maxEverydayRecharge", RoleControl.SelfPlayerID);
            int maxMonthCardDay = PlayerPrefs.GetInt(playerPre, 0);
            // The day key is year*1000 + day of year; for example, day 45 of year Y gives Y*1000 +
            // 45, so a later day always compares larger, even across a change of year.
            int zeroedTime = DateTime.UtcNow.Year * 1000 + DateTime.UtcNow.DayOfYear;
            if (maxMonthCardDay < zeroedTime)
            {
                state = true;
            }
        }

        return state;
    }

    /// <summary>
    /// 日充值入口是否可显示
    /// </summary>
    public bool IsCanShowEntrance()
    {
        int remainTime = 9999;
        // A take time exists, so the entrance opens once the end of that claim's day has passed.
        if (_firstRechargeTakeTimeStamp > 0)
        {
            DateTime date = Util.ConvertDatetime(_firstRechargeTakeTimeStamp);
            // Midnight of the claim day plus 86399 seconds is the last second of that day; a claim
            // at 10:00 leaves just under 14 hours, and the entrance stays hidden until they run
            // out.
            int zeroedTime = Util.CovertDateTimeInt(new DateTime(date.Year, date.Month, date.Day, 0, 0, 0)) + (24 * 3600 - 1);  // 取当天0点时间,一天有86400秒
            remainTime = zeroedTime - Util.GetServerTime();
        }
        else
        {
            // With no take time, the first row of the first-recharge pay tasks is used, and the
            // entrance opens only if its total-recharge record exists with a nonzero id and is
            // marked received.
            List<ConfigPaytask> recharges = ModelManager.Get<PayModel>().GetPayTaskDatasByType((int)SlotType.SLOT_TYEP_FIRST);
            ConfigPaytask baseData = recharges[0];
            TotalPayData data = ModelManager.Get<PayModel>().GetTotalRechargeDataById(baseData.ID);
            if(data != null && data.id != 0 && data.received)
            {
                remainTime = 0;
            }
        }

        // The 9999 default keeps the entrance hidden when neither condition holds.
        return remainTime <= 0;
    }

    /// <summary>
    /// 获取符合当前角色等级的基础数据
    /// </summary>
    public List<ConfigPaydailylevelone> GetDailyRechargeBaseDatas()
    {
        // Returns the shared _curDatas1 itself, cleared and refilled on each call, so a list held
        // by a caller changes with later calls.
        _curDatas1.Clear();
        int level = RoleControl.SelfData == null ? 0 : RoleControl.SelfData._level;
        for (int i = 0; i < _baseDatas1.Count; ++i)
        {
            ConfigPaydailylevelone t = _baseDatas1[i];
            // Minlevel and Maxlevel are both inclusive.
            if (level >= t.Minlevel && level <= t.Maxlevel)
            {
                _curDatas1.Add(t);
            }
        }

        // 由于等级是有段位限制的，所以求出来的数据有可能是乱序的，所以需要排序
        _curDatas1.Sort((ConfigPaydailylevelone a, ConfigPaydailylevelone b) => { return a.Stage.CompareTo(b.Stage); });

        return _curDatas1;
    }

    /// <summary>
    /// 获取符合当前角色等级的基础数据
    /// </summary>
    public List<ConfigPaydailyleveltwo> GetWeekDayRechargeBaseDatas()
    {
        _curDatas2.Clear();
        // Without the own role's data the level is taken as 0.
        int level = RoleControl.SelfData == null ? 0 : RoleControl.SelfData._level;
        for (int i = 0; i < _baseDatas2.Count; ++i)
        {
            ConfigPaydailyleveltwo t = _baseDatas2[i];
            if (level >= t.Minlevel && level <= t.Maxlevel)
            {
                _curDatas2.Add(t);
            }
        }

        // 由于等级是有段位限制的，所以求出来的数据有可能是乱序的，所以需要排序
        _curDatas2.Sort((ConfigPaydailyleveltwo a, ConfigPaydailyleveltwo b) => { return a.Stage.CompareTo(b.Stage); });

        return _curDatas2;
    }

    /// <summary>
    /// 获取基础数据
    /// </summary>
    /// <param name="stage"></param>
    /// <returns></returns>
    public ConfigPaydailylevelone GetDailyBaseDataByStage(int stage)
    {
        ConfigPaydailylevelone t = null;
        // Searches the filtered list rather than all config rows, so a stage outside the current
        // level range returns null.
        for (int i = 0; i < _curDatas1.Count; ++i)
        {
            if (_curDatas1[i].Stage == stage)
            {
                t = _curDatas1[i];
                break;
            }
        }

        return t;
    }

    /// <summary>
    /// 获取基础数据
    /// </summary>
    /// <param name="stage"></param>
    /// <returns></returns>
    public ConfigPaydailyleveltwo GetWeekDayBaseDataByStage(int stage)
    {
        ConfigPaydailyleveltwo t = null;
        for (int i = 0; i < _curDatas2.Count; ++i)
        {
            if (_curDatas2[i].Stage == stage)
            {
                t = _curDatas2[i];
                break;
            }
        }

        return t;
    }

    public List<string> GetTabNames()
    {
        // Built only while the list is empty, so the names reflect the level at the first call.
        if (_subNames.Count == 0)
        {
            List<ConfigPaydailylevelone> datas = GetDailyRechargeBaseDatas();
            for (int i = 0; i < datas.Count; ++i)
            {
                _subNames.Add(datas[i].Desc);
            }
        }
        
        return _subNames;
    }
}
