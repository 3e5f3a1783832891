/*
 * Caches activity configuration lists by activity id, stores the per-activity server state pushed
 * in through SetData, and answers display queries from both. The stored state is the high value,
 * the ids of rewards already taken and the progress of each condition. Reward eligibility compares
 * the stored high value with each reward's Price, and task completion compares the stored reach
 * count with the config's Times. The two sorting methods turn these checks into ordered lists of
 * ID offsets. The red-point logic also tracks which activities have already had their red point
 * marked as shown.
 */
using System.Collections.Generic;
using System.Linq;
using game_common.net_msg;

public class DionysiaHighHelper
{
    /// <summary>
    /// Loaded once in the constructor; the per-activity map below is filled lazily from this list.
    /// </summary>
    private readonly List<ConfigOpenservicehigh> _configConditionList;

    /// <summary>
    /// GetTaskMaxProgress and IsFinish index this map directly, so GetConfigConditionList must have
    /// run for that id first, or they throw KeyNotFoundException.
    /// </summary>
    private readonly Dictionary<int, List<ConfigOpenservicehigh>> _configConditionListMap =
        new Dictionary<int, List<ConfigOpenservicehigh>>();

    private readonly List<ConfigOpenservicehighreward> _configList;

    private readonly Dictionary<int, List<ConfigOpenservicehighreward>> _configListMap =
        new Dictionary<int, List<ConfigOpenservicehighreward>>();

    /// <summary>
    /// Activity ids whose red point was marked shown; this lasts only as long as this helper
    /// instance.
    /// </summary>
    private readonly HashSet<int> _hasShowRedPointHash = new HashSet<int>();


    /// <summary>
    /// Server state per activity id, replaced wholesale by SetData.
    /// </summary>
    private Dictionary<int, List<OpenServiceHighOneData>> ConditionsList { get; set; }

    private Dictionary<int, List<int>> RewardTook { get; set; }

    private Dictionary<int, int> HighValueMap { get; set; }

    public DionysiaHighHelper()
    {
        ConditionsList = new Dictionary<int, List<OpenServiceHighOneData>>();
        RewardTook = new Dictionary<int, List<int>>();
        HighValueMap = new Dictionary<int, int>();

        _configConditionList = ConfigManager.GetConfigs<ConfigOpenservicehigh>().Cast<ConfigOpenservicehigh>().ToList();
        _configList = ConfigManager.GetConfigs<ConfigOpenservicehighreward>().Cast<ConfigOpenservicehighreward>()
            .ToList();
    }

    public List<ConfigOpenservicehigh> GetConfigConditionList(int id)
    {
        // On the first call for an id this filters by ActivityID and sorts by ascending ID, then
        // caches the result; an unknown id caches an empty list.
        if (!_configConditionListMap.ContainsKey(id))
            _configConditionListMap.Add(id, _configConditionList.Where(v => v.ActivityID == id).OrderBy(v => v.ID).ToList());

        return _configConditionListMap[id];
    }

    public List<ConfigOpenservicehighreward> GetConfigList(int id)
    {
        if (!_configListMap.ContainsKey(id))
            _configListMap.Add(id, _configList.Where(v => v.ActivityID == id).OrderBy(v => v.ID).ToList());

        return _configListMap[id];
    }

    public int GetHighValue(int id)
    {
        if (HighValueMap.ContainsKey(id))
            return HighValueMap[id];

        return 0;
    }

    //领取条件是否满足
    public bool IsGettable(int id, int rewardId)
    {
        // First throws if no reward row matches both ids; a missing SetData for the id leaves
        // highEnough false, so nothing is gettable.
        var configReward = _configList.First(v => v.ActivityID == id && v.ID == rewardId);
        var rewardTaken = RewardTook.ContainsKey(id) && RewardTook[id].Contains(configReward.ID);
        var highEnough = HighValueMap.ContainsKey(id) && HighValueMap[id] >= configReward.Price;
        return !rewardTaken && highEnough;
    }

    public bool IsRewardTook(int id, int rewardId)
    {
        if (!RewardTook.ContainsKey(id))
            return false;

        return RewardTook[id].Contains(rewardId);
    }

    public int GetTaskReachNum(int id, int taskId)
    {
        // Returns 0 both when no data has arrived for the activity and when the task has no entry.
        if (!ConditionsList.ContainsKey(id)) return 0;

        var t = ConditionsList[id].FirstOrDefault(v => v.id == taskId);
        if (t != null)
            return t.reach_limit_num;

        return 0;
    }

    public int GetTaskProgress(int id, int taskId)
    {
        if (!ConditionsList.ContainsKey(id)) return 0;

        var t = ConditionsList[id].FirstOrDefault(v => v.id == taskId);
        if (t != null)
            return t.condition_num;

        return 0;
    }

    public int GetTaskMaxProgress(int id, int taskId)
    {
        var cfg = _configConditionListMap[id].First(v => v.ID == taskId);
        // The third comma-separated value is the maximum, e.g. "1,5,30" gives 30; fewer than three
        // values throws.
        var condition = StringUtil.FormatStr2IntList(cfg.TargetCondition, ',');

        return condition[2];
    }

    public bool IsFinish(int id, int taskId)
    {
        var cfg = _configConditionListMap[id].First(v => v.ID == taskId);
        return GetTaskReachNum(id, taskId) >= cfg.Times;
    }

    public bool AnyRewardGettable(int id)
    {
        return _configList.Where(v => v.ActivityID == id).Any(v => IsGettable(id, v.ID));
    }

    // 策划要求：活动开启一次且红点过消失后就不要再显示
    public bool ShouldShowRedPoint(int id)
    {
        var vo = ModelManager.Get<DionysiaModel>().Helper.Get(id);

        if (vo == null) return false;

        var time = Util.GetServerTime();
        var shouldRedPoint = time >= vo.StartTime && time < vo.EndTime;
        // Until SetHasShowRedPoint is called, the red point shows for the whole window [StartTime,
        // EndTime); afterwards it also needs a gettable reward.
        return !_hasShowRedPointHash.Contains(id)
            ? shouldRedPoint
            : shouldRedPoint && AnyRewardGettable(id);
    }

    public void SetHasShowRedPoint(int id)
    {
        _hasShowRedPointHash.Add(id);
        // The event is sent with a null payload so listeners redraw the red point.
        EventManager.Send(EventEnum.OnDionysiaHighInfoUpdate, null);
    }

    public List<int> GetRewardSortingIndexList(int id)
    {
        var res = new List<int>();

        var configList = GetConfigList(id);
        // Min throws on an empty list; results are offsets from the smallest ID, e.g. IDs 101,
        // 102, 103 give 0, 1, 2, grouped as gettable, then neither gettable nor taken, then taken.
        var minId = configList.Min(v => v.ID);
        //可领取 ：从小到大
        res.AddRange(configList.Where(v => IsGettable(id, v.ID)).OrderBy(v => v.ID).Select(v => v.ID - minId).ToList());

        //不可领取 && 未领取
        res.AddRange(configList.Where(v => !IsGettable(id, v.ID)
                                               && !IsRewardTook(id, v.ID)).OrderBy(v => v.ID).Select(v => v.ID - minId).ToList());

        //已领取 ：从小大
        res.AddRange(configList.Where(v => IsRewardTook(id, v.ID)).OrderBy(v => v.ID).Select(v => v.ID - minId).ToList());

        return res;
    }

    public List<int> GetConditionSortingIndexList(int id)
    {
        var res = new List<int>();
        var configList = GetConfigConditionList(id);

        // Because GetConfigConditionList fills the cache here, the IsFinish calls below can read
        // it; unfinished offsets come first, then finished ones.
        var minId = configList.Min(v => v.ID);
        //进行中 ：从小到大
        res.AddRange(configList.Where(v => !IsFinish(id, v.ID)).OrderBy(v => v.ID).Select(v => v.ID - minId).ToList());
        //已完成 ：从小大
        res.AddRange(configList.Where(v => IsFinish(id, v.ID)).OrderBy(v => v.ID).Select(v => v.ID - minId).ToList());

        return res;
    }

    public void SetData(int id, int highValue, List<int> rewardTook, List<OpenServiceHighOneData> condtitionslist)
    {
        // The lists are stored by reference, so later changes to the caller's lists show up in
        // these queries.
        if (!ConditionsList.ContainsKey(id))
            ConditionsList.Add(id, condtitionslist);
        else
            ConditionsList[id] = condtitionslist;

        if (!RewardTook.ContainsKey(id))
            RewardTook.Add(id, rewardTook);
        else
            RewardTook[id] = rewardTook;

        if (!HighValueMap.ContainsKey(id))
            HighValueMap.Add(id, highValue);
        else
            HighValueMap[id] = highValue;
    }
}
