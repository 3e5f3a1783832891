using game_common.net_msg;
using UnityEngine;

/// <summary>
/// 帮派任务信息
/// </summary>
public class GuildTaskVo
{
	public int type;

	/// <summary>
	/// 任务类型名字
	/// </summary>
	public string name;

	/// <summary>
	/// 任务编号
	/// </summary>
	public int taskId;

	/// <summary>
	/// 任务进度
	/// </summary>
	public int process;

	/// <summary>
	/// 任务进度总量
	/// </summary>
	public int totalProcess;

	/// <summary>
	/// 进度条进度
	/// 范围在0-1
	/// </summary>
	public float progress;

	/// <summary>
	/// 等级
	/// </summary>
	public byte stars;

	/// <summary>
	/// 基础奖励次数
	/// </summary>
	public byte baseTimes;

	/// <summary>
	/// 附加次数1
	/// </summary>
	public byte conditionTimes1;

	/// <summary>
	/// 附加次数2
	/// </summary>
	public byte conditionTimes2;

	/// <summary>
	/// 当前奖励次数
	/// </summary>
	public byte realTimes;

	/// <summary>
	/// 是否已完成
	/// </summary>
	public bool IsFinish
	{
		// A task with zero total progress counts as finished, which is the state before any server
		// update.
		get { return process >= totalProcess; }
	}

	public GuildTaskVo(ConfigGuildtaskconfig config)
	{
		type = config.ID;
		name = config.Name;
		taskId = 0;
		process = 0;
		totalProcess = 0;
		progress = 0;
		stars = (byte) config.Star;
		baseTimes = (byte) config.BaseTime;
		conditionTimes1 = (byte) config.SelfFinishTime;
		conditionTimes2 = (byte) config.OtherFinishTime;
		// Until the first server update the reward count shows the base count.
		realTimes = baseTimes;
	}

	public void Update(GuildDailyTask vo)
	{
		taskId = vo.task_id;
		process = vo.process;
		totalProcess = vo.total_process;

		// Progress ratio, e.g. 3 of 4 gives 0.75; a zero total gives infinity or NaN rather than
		// an exception, because this is float division.
		progress = 1f * process / totalProcess;
	}

	/// <summary>
	/// Rules are checked in order: max level with all finished gives base count, then own finish
	/// gives count 1, then others finishing gives count 2, else base count.
	/// </summary>
	public void SetRewardTimes(int taskLevel, bool isAllFinish, bool isOtherFinish)
	{
		bool isSelfFinish = IsFinish;
		// 满级满贡献
		if (taskLevel >= GuildTaskHelper.GuildTaskMaxLevel && isAllFinish)
		{
			realTimes = baseTimes;
			return;
		}

		// 自身完成附加奖励
		if (isSelfFinish)
		{
			realTimes = conditionTimes1;
			return;
		}

		// 别人完成附加奖励
		if (isOtherFinish)
		{
			realTimes = conditionTimes2;
			return;
		}

		realTimes = baseTimes;
	}
}
