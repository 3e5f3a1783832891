/*
 * Holds the guild salary tasks named by a constant config list, kept in the order
 * GuildSalaryTaskVo.CompareTo defines. UpdateGuildSalaryTask merges server entries by task id and
 * re-sorts. HasGettableTask reports tasks that are finished but unclaimed.
 */
using System;
using BRIBETEC.Linq;
using UnityEngine;
using BRIBETEC.Base.Utils;
using System.Collections.Generic;

/// <summary>
/// 帮派工资助手
/// </summary>
public class GuildSalaryHelper
{
	public readonly List<GuildSalaryTaskVo> guildSalaryTaskVoList;

	public GuildSalaryHelper()
	{
		guildSalaryTaskVoList = new List<GuildSalaryTaskVo>();

		// 任务的id来源等同于任务表的id
		List<int> idList = StringUtil.FormatStr2IntList(ConfigManager.GetConfig<ConfigConstconfig>(1088).ConstList, ',');
		// Each id from the comma-separated constant is looked up as a task config, keeping the
		// constant's order until the sort below.
		var configs = idList.Select(ConfigManager.GetConfig<ConfigTaskconfig>).ToList();
		for (int i = 0; i < configs.Count; i++)
		{
			guildSalaryTaskVoList.Add(new GuildSalaryTaskVo(configs[i]));
		}

		guildSalaryTaskVoList.Sort();
	}

	/// <summary>
	/// 更新帮派工资任务数据
	/// </summary>
	/// <param name="list">帮派工资任务列表</param>
	public void UpdateGuildSalaryTask(List<game_common.net_msg.GuildSalaryTask> list)
	{
		int len = guildSalaryTaskVoList.Count;
		// Entries are matched by task id, not position; unknown ids are skipped, and no more
		// entries are read than there are local tasks.
		for (int i = 0; i < list.Count; i++)
		{
			if (i >= len)
			{
				break;
			}
			GuildSalaryTaskVo vo = guildSalaryTaskVoList.FirstOrDefault(v => v.taskId == list[i].task_id);
			if (vo != null) vo.Update(list[i]);
		}

		guildSalaryTaskVoList.Sort();
	}


	public void UpdateGuildSalaryTaskRewardPlus()
	{
		// Recomputes every task's rewards from current guild data without changing progress or
		// order.
		guildSalaryTaskVoList.Foreach(vo => vo.UpdateRewardList());
	}

	/// <summary>
	/// 是否拥有可领取任务
	/// </summary>
	/// <returns></returns>
	public bool HasGettableTask()
	{
		return guildSalaryTaskVoList.Any(vo => vo.IsFinish && !vo.isRewardTook);
	}
}
