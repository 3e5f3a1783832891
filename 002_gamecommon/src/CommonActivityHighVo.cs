/*
 * Holds the client state for a point-accumulation activity: task progress, claimed rewards and the
 * accumulated value that unlocks reward tiers. SetData loads the task and reward tables for the
 * activity and the world level, then asks for the activity info. Unpack overwrites ConditionsList,
 * RewardTook and HighValue from the packed reply. The gettable, finish and sorting queries read
 * both the tables and this state, so they need SetData to have run first.
 */
using System;
using System.Collections.Generic;
using BRIBETEC.Linq;
using MsgPack;
using game_common.net_msg;
using BRIBETEC.Base.Utils;

public class CommonActivityHighVo : CommonActivityVo
{
    /// <summary>
    /// Each entry is [task id, reach count, progress], read by position in GetTaskReachNum and
    /// GetTaskProgress.
    /// </summary>
    public List<List<int>> ConditionsList{get; private set;}
    public List<int> RewardTook{get; private set;}
    /// <summary>
    /// The accumulated value; a reward tier is gettable once it reaches that tier's Price.
    /// </summary>
    public uint HighValue{get; private set;}

    public List<ConfigCommonactivityhigh> ConfigConditionList;
    public List<ConfigCommonactivityhighreward> ConfigList;

    private BoxingPacker _unpacker;

    public CommonActivityHighVo()
    {
        ConditionsList = new List<List<int>>();
        RewardTook = new List<int>();
        HighValue = 0;
    }

    public bool IsGettable(int id)
    {
        // First throws if the id is not in ConfigList, so callers must pass ids taken from that
        // list.
        var conf = ConfigList.First(v=>v.ID==id);
        return !RewardTook.Contains(conf.ID) && HighValue >= conf.Price;
    }

    public int GetTaskReachNum(int id)
    {
        // A task with no server entry counts as 0 reached.
        var data = ConditionsList.FirstOrDefault(v=>v[0]==id);
        if(data!=null)
        {
            return data[1];
        }
        return 0;
    }

	public int GetTaskProgress(int id)
	{
		var data = ConditionsList.FirstOrDefault(v=>v[0]==id);
		if(data!=null)
		{
			return data[2];
		}
		return 0;
    }

	public int GetTaskMaxProgress(int id)
	{
		var task = ConfigConditionList.First(v=>v.ID==id);
		// The third comma-separated number of TargetCondition is the target shown as the progress
		// maximum.
		var arry = StringUtil.FormatStr2IntList(task.TargetCondition, ',');
		return arry[2];
	}

    public bool IsFinish(int id)
    {
		var task = ConfigConditionList.First(v=>v.ID==id);
		return GetTaskReachNum(id) >= task.Times;
    }

    public List<int> GetRewardSortingIndexList()
    {
        var lst = new List<int>();
        // Each result is an offset from the smallest ID, grouped as gettable, then not yet
        // reachable, then claimed. For IDs 101 to 104, with 102 gettable and 101 claimed, the
        // result is [1, 2, 3, 0]. Min throws on an empty ConfigList.
        var minId = ConfigList.Min(v=>v.ID);

        lst.AddRange(ConfigList.Where(v=>IsGettable(v.ID)).OrderBy(v=>v.ID).
            Select(v=>v.ID - minId).ToList());
        lst.AddRange(ConfigList.Where(v=>!IsGettable(v.ID) && !RewardTook.Contains(v.ID)).OrderBy(v=>v.ID).
            Select(v=>v.ID - minId).ToList());
        lst.AddRange(ConfigList.Where(v=>RewardTook.Contains(v.ID)).OrderBy(v=>v.ID).
            Select(v=>v.ID - minId).ToList());
        return lst;
    }

    public override bool AnyRewardGettable()
    {
        return ConfigList.Any(v=>IsGettable(v.ID));
    }
    
    public List<int> GetConditionSortingIndexList()
    {
        var lst = new List<int>();
        // Unfinished tasks come before finished ones, and each group is in ID order, again as
        // offsets from the smallest ID.
        var minId = ConfigConditionList.Min(v=>v.ID);

        lst.AddRange(ConfigConditionList.Where(v=>!IsFinish(v.ID)).OrderBy(v=>v.ID).
            Select(v=>v.ID - minId).ToList());
        lst.AddRange(ConfigConditionList.Where(v=>IsFinish(v.ID)).OrderBy(v=>v.ID).
            Select(v=>v.ID - minId).ToList());
        return lst;
    }

    public override void SetData(game_common.net_msg.CommonActivityData info)
    {
        base.SetData(info);
        // Only rows for this activity whose lvstart to lvend band contains the world level are
        // kept.
        ConfigConditionList = ConfigManager.GetConfigs<ConfigCommonactivityhigh>().Cast<ConfigCommonactivityhigh>().Where(v => v.ActivityID == Id
            && info.world_lv >= v.lvstart && info.world_lv <= v.lvend).OrderBy(v => v.ID).ToList();
        ConfigList = ConfigManager.GetConfigs<ConfigCommonactivityhighreward>().Cast<ConfigCommonactivityhighreward>().Where(v => v.ActivityID == Id
            && info.world_lv >= v.lvstart && info.world_lv <= v.lvend).OrderBy(v => v.ID).ToList();
        ModelManager.Get<CommonActivityMsg>().ReqActivityInfo(Id);
    }

    public override void Unpack(byte[] data, string key = "")
    {
        base.Unpack(data, key);
        
        if (_unpacker == null)
        {
            _unpacker = new BoxingPacker();
        }

        var dic = _unpacker.Unpack(data) as Dictionary<object,object>;
        dic.Keys.Foreach((k) =>
        {
            string keyString = System.Text.Encoding.Default.GetString((byte[])k);
            var v = dic[k];
            switch (keyString)
            {
                case "conditions":
                    var conds = v as object[];
                    // The list is cleared before the type check, so a value that is not an object
                    // array leaves it empty.
                    ConditionsList.Clear();
                    if (conds != null)
                        conds.Foreach(vv => ConditionsList.Add(CommonActivityModel.Object2ListInt(vv)));
                    break;
                case "rewards":
                    var rwds = v as object[];
                    RewardTook.Clear();
                    if (rwds != null)
                        rwds.Foreach(vv => RewardTook.Add(CommonActivityModel.Object2Int(vv)));
                    break;
                case "high_num":
				    // The value may arrive boxed as int or uint; any other type leaves HighValue
				    // unchanged.
				    if(v is int)
					    HighValue = (uint)((int)v);
                    else if(v is uint)
					    HighValue = (uint)v;
                    break;

            }
        });

        Log.LogNormal(string.Format("### Unpack [CommonActivityHighVo] - RankId = {1} - HighValue = {0} - rewards = {2} - conditions = {3}",
           HighValue, Id, ObjectDumper.Dump(RewardTook, 1), ObjectDumper.Dump(ConditionsList, 1)));

    }
}
