/*
 * Holds the client state for a friend-recall activity, where a player and a bound friend each make
 * progress on shared tasks and can claim solo and joint rewards. SetData builds TaskVoList from
 * the recall config rows that match the activity and world level, then requests the activity info
 * and the task info. Unpack writes the recall type, the claimed reward lists and the player's own
 * progress. UpdateFriendInfo writes the friend's details and progress. Both methods put progress
 * onto the TaskVoList entries, so they depend on SetData having built that list.
 */
using System;
using System.Collections.Generic;
using BRIBETEC.Linq;
using MsgPack;
using game_common.net_msg;
using BRIBETEC.Base.Utils;
public class CommonActivityFriendRecallVo : CommonActivityVo
{
	/// <summary>
	/// While this stays 0, IsInShowTime reports the activity as hidden even inside its base show
	/// window.
	/// </summary>
	public int RecallType;
    public int FriendId;
    public int FriendLevel;
    public int FriendHeadId;
    public string FriendName;
    public string RecallCode;
    
    /// <summary>
    /// IDs of tasks whose solo or joint reward has been claimed; Unpack replaces these lists as a
    /// whole.
    /// </summary>
    public List<int> AloneRewardTook;
    public List<int> TogetherRewardTook;

    public List<FriendRecallTaskVo> TaskVoList;

    // [task_id, my_progress]
    private List<List<int>> _myTaskProgressInfo;

    private BoxingPacker _unpacker;

	public override void SetData(game_common.net_msg.CommonActivityData info)
	{
		base.SetData(info);
		// Keeps rows whose lvstart to lvend band contains the world level, wrapped and ordered by
		// config ID.
		TaskVoList = ConfigManager.GetConfigs<ConfigCommonactivityrecall>().Cast<ConfigCommonactivityrecall>().Where(v=>v.ActivityID==info.uid
		&& info.world_lv >= v.lvstart && info.world_lv <= v.lvend).
			Select(v=>new FriendRecallTaskVo(v)).OrderBy(v=>v.Info.ID).ToList();
		AloneRewardTook = new List<int>();
		TogetherRewardTook = new List<int>();
        _myTaskProgressInfo = new List<List<int>>();

        // Both requests go out only after TaskVoList exists, since the progress later written
        // lands on its entries.
        ModelManager.Get<CommonActivityMsg>().ReqActivityInfo(Id);
        ModelManager.Get<CommonActivityMsg>().ReqFriendCallTaskInfo(Id);
	}
    public override bool IsInShowTime()
    {
        return base.IsInShowTime() && RecallType != 0;
    }
	public override bool AnyRewardGettable()
	{
		// For each task, whether a reward is already claimed is looked up by task ID before its
		// gettable check runs.
		return TaskVoList.Any(v=>v.IsAloneRewardGettable(AloneRewardTook.Contains(v.Info.ID)) ||
            v.IsTogetherRewardGettable(TogetherRewardTook.Contains(v.Info.ID)));
	}

	public List<FriendRecallTaskVo> GetSortingTaskList()
	{
        // Rank 0 if either reward is claimable, 2 if both are claimed, otherwise 1, then by ID. A
        // task at its target with the solo reward unclaimed ranks 0; one with both claimed ranks
        // 2.
        var l = TaskVoList.OrderBy(v => v.IsAloneRewardGettable(AloneRewardTook.Contains(v.Info.ID)) ||
		v.IsTogetherRewardGettable(TogetherRewardTook.Contains(v.Info.ID)) ? 0 : 
		(AloneRewardTook.Contains(v.Info.ID) && TogetherRewardTook.Contains(v.Info.ID) ? 2 : 1)).ThenBy(v => v.Info.ID).ToList();
		return l;
	}

    public void UpdateFriendInfo(MsgResponseRecallActivityBinderData info)
    {
        FriendId = info.player_id;
        FriendLevel = info.level;
        FriendHeadId = info.head_id;
        FriendName = info.name;
        RecallCode = info.mine_recall_code;

        // Entries whose ID matches no task in TaskVoList are ignored.
        info.task_data.Foreach(v =>
        {
            var t = TaskVoList.FirstOrDefault(vv => vv.Info.ID == v.id);
            if (t != null)
            {
                t.FriendProgress = v.num;
            }
        });
    }
    
    public override void Unpack(byte[] data, string key = "")
    {
        base.Unpack(data, key);
        if (_unpacker == null)
        {
            _unpacker = new BoxingPacker();
        }
        // Keys arrive as byte arrays and are decoded to strings; keys not listed below are
        // skipped.
        var dic = _unpacker.Unpack(data) as Dictionary<object, object>;
        dic.Keys.Foreach((k) =>
        {
            string keyString = System.Text.Encoding.Default.GetString((byte[])k);
            var v = dic[k];
            switch (keyString)
            {
                case "recall":
                    RecallType = CommonActivityModel.Object2Int(v);
                    break;
                case "per_rewards":
                    AloneRewardTook = CommonActivityModel.Object2ListInt(v);
                    break;
                case "cor_rewards":
                    TogetherRewardTook = CommonActivityModel.Object2ListInt(v);
                    break;
                case "conditions":
                    // Each entry is [task id, my progress]; the progress is copied onto the
                    // matching task and unknown IDs are dropped.
                    _myTaskProgressInfo = CommonActivityModel.Object2ListListint(v);
                    _myTaskProgressInfo.Foreach(vv =>
                    {
                        var task = TaskVoList.FirstOrDefault(t => t.Info.ID == vv[0]);
                        if (task != null)
                        {
                            task.MyProgress = vv[1];
                        }
                    });
                    break;
            }
        });
        // The placeholders are out of order but still match their labels: {3} is the conditions
        // and {4} is the joint rewards.
        Log.LogNormal(string.Format("### Unpack [CommonActivityFriendRecall] - RankId = {0} - recallType = {1} - alonerewards = {2} - togetherreward = {4} - conditions = {3}",
            Id, RecallType, ObjectDumper.Dump(AloneRewardTook, 1), ObjectDumper.Dump(_myTaskProgressInfo, 1), ObjectDumper.Dump(TogetherRewardTook, 1)));
    }
}

/// <summary>
/// One recall task: its config row plus the progress of both sides. Whether a reward is claimed is
/// passed in by the caller.
/// </summary>
public class FriendRecallTaskVo
{
    public readonly ConfigCommonactivityrecall Info;
    
    public int MyProgress;
    public int FriendProgress;

    private List<int> _aloneReward;
    private List<int> _togetherReward;

    public List<int> AloneReward
    {
        // Parses the comma list once and caches it for later reads.
        get { return _aloneReward ?? (_aloneReward = StringUtil.FormatStr2IntList(Info.alone_reward, ',')); }
    }

    public List<int> TogetherReward
    {
        get { return _togetherReward ?? (_togetherReward = StringUtil.FormatStr2IntList(Info.together_reward, ',')); }
    }

    public FriendRecallTaskVo(ConfigCommonactivityrecall info)
    {
        Info = info;
    }

    public bool IsAloneRewardGettable(bool isTook)
    {
        return !isTook && MyProgress >= Info.Times;
    }

    public bool IsTogetherRewardGettable(bool isTook)
    {
        // Both sides must reach Times. With Times 3, my progress 3 and friend progress 2, the
        // joint reward is not yet gettable, though the solo reward is.
        return !isTook && MyProgress >= Info.Times && FriendProgress >= Info.Times;
    }
}
