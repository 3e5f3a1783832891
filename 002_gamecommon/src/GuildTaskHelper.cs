/*
 * Keeps the guild daily tasks, one per task config, together with the guild task level, and sets
 * how many reward times each task gives. UpdateGuildTask copies server progress in by position. It
 * then computes the max-level and others-finished flags and passes them to every task.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using BRIBETEC.Linq;

/// <summary>
/// 帮派任务
/// </summary>
public class GuildTaskHelper
{
	public const int GuildTaskMaxLevel = 5;
	public int level;
	public List<GuildTaskVo> guildTaskVoList;

	public GuildTaskHelper()
	{
		level = 1;
		guildTaskVoList = new List<GuildTaskVo>();

		List<ConfigBase> confList = ConfigManager.GetConfigs<ConfigGuildtaskconfig>();
		for (int i = 0; i < confList.Count; i++)
		{
			guildTaskVoList.Add(new GuildTaskVo(confList[i] as ConfigGuildtaskconfig));
		}
	}

	/// <summary>
	/// 更新帮派日常任务数据
	/// </summary>
	/// <param name="taskLevel">帮派任务等级</param>
	/// <param name="list">帮派日常任务列表</param>
	public void UpdateGuildTask(int taskLevel, List<game_common.net_msg.GuildDailyTask> list)
	{
		level = taskLevel;

		int len = guildTaskVoList.Count;
		// Server entries pair with local tasks by position; the shorter list sets how many are
		// updated.
		for (int i = 0; i < len; i++)
		{
			if (i >= list.Count)
			{
				break;
			}
			guildTaskVoList[i].Update(list[i]);
		}

		// The flags are read only after every update, since each task's SetRewardTimes depends on
		// the whole list.
		bool maxIsAll = IsMaxLevelAndAllFinish();
		bool otherIsAll = IsOtherFinish();

		for (int i = 0; i < guildTaskVoList.Count; i++)
		{
			guildTaskVoList[i].SetRewardTimes(level, maxIsAll, otherIsAll);
		}
	}

	/// <summary>
	/// 任务是否全部完成
	/// </summary>
	/// <returns></returns>
	public bool IsAllFinish()
	{
		// An empty list counts as all finished, as does a task never updated, whose process and
		// total are both 0.
		return guildTaskVoList.FirstOrDefault(vo => !vo.IsFinish) == null;
	}

	/// <summary>
	/// 最高级是否完成
	/// </summary>
	/// <returns></returns>
	public bool IsMaxLevelAndAllFinish()
	{
		return level >= GuildTaskMaxLevel && guildTaskVoList.All(vo => vo.IsFinish);
	}

	/// <summary>
	/// 是否除了本人以外都完成了
	/// </summary>
	/// <returns></returns>
	private bool IsOtherFinish()
	{
		// Only tasks whose config id is 4 or 5 are checked.
		return guildTaskVoList.FirstOrDefault(vo => (vo.type == 4 || vo.type == 5) && !vo.IsFinish) ==
		       null;
	}
}
