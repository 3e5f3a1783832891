/*
 * Represents one guild salary task: its display text from the task config, its progress toward a
 * target, whether its reward was claimed, and its rewards scaled by the guild's coffers level.
 * Server updates set progress and claim state and rebuild the rewards. CompareTo sets the display
 * order.
 */
using BRIBETEC.Base.Utils;
using System.Collections.Generic;
using System;
using BRIBETEC.Linq;
using UnityEngine;

/// <summary>
/// 帮派工资任务
/// </summary>
public class GuildSalaryTaskVo : IComparable<GuildSalaryTaskVo>
{
	public int taskId;
	public int process;
	public int totalProcess;
	public bool isRewardTook;
	public string name;
	public string subTitle;
	public string des;
	public string icon;
	public string operation;
	public readonly List<RewardVo> rewardVoList;

	/// <summary>
	/// 帮派工资加成
	/// </summary>
	private readonly List<List<float>> _rewardPlusList;

	/// <summary>
	/// 是否已完成
	/// </summary>
	public bool IsFinish
	{
		get { return process >= totalProcess; }
	}

	public GuildSalaryTaskVo(ConfigTaskconfig config)
	{
		// Each parsed row pairs a coffers level in its first value with a reward multiplier in its
		// second.
		_rewardPlusList = StringUtil.FormatStr22DFloatList(ConfigManager.GetConfig<ConfigConstconfig>(1089).ConstList);

		taskId = config.ID;
		process = 0;
		totalProcess = 1;
		name = config.Title;
		subTitle = config.SubTaskTitle;
		des = config.ShortDescript;
		operation = config.defaultOprate;
		icon = "guild/task";

		// 只有一个目标(1个条件)
		List<List<int>> targetCondition = StringUtil.FormatStr2Int2D(config.TargetCondition);
		// totalProcess stays 1 unless the first condition row has at least three values; a first
		// row of [a, b, 10] gives 10.
		if (targetCondition.Count > 0 && targetCondition[0].Count >= 3)
		{
			totalProcess = targetCondition[0][2];
		}

		rewardVoList = new List<RewardVo>();
		UpdateRewardList();

		isRewardTook = false;
	}

	public void Update(game_common.net_msg.GuildSalaryTask vo)
	{
		// 已领取情况下直接设置为全部完成，避免出现：已领取但是进度还没同步的情况
		isRewardTook = vo.status == 1;
		process = isRewardTook ? totalProcess : vo.process;
		UpdateRewardList();
	}

	public void UpdateRewardList()
	{
		// Without a guild or guild data the list is left as it was, which right after construction
		// is empty.
		if (!ModelManager.Get<GuildModel>().IsInGuildByGuildId())
		{
			return;
		}

		if (ModelManager.Get<GuildModel>().selfGuildData == null)
		{
			return;
		}

		var plusNum = 0f;
		// With no row for the current coffers level plusNum stays 0, so every num comes out 0
		// while baseNum keeps the config value.
		var plus = _rewardPlusList.FirstOrDefault(v => (int) v[0] == ModelManager.Get<GuildModel>().selfGuildData.coffers_level);
		if (plus != null)
			plusNum = plus[1];

		rewardVoList.Clear();
		// The wage config id joins task and guild level: task 301 at guild level 4 reads config
		// 30104. Rows with fewer than two values are skipped.
		List<List<int>> rewardList =
			StringUtil.FormatStr2Int2D(
				ConfigManager.GetConfig<ConfigGuildwage>(taskId * 100 + ModelManager.Get<GuildModel>().selfGuildData.guild_level)
					.Reward);
		for (int i = 0; i < rewardList.Count; i++)
		{
			List<int> data = rewardList[i];
			if (data.Count >= 2)
			{
				rewardVoList.Add(new RewardVo(data[0], data[1], plusNum));
			}
		}
	}

	/// <summary>
	/// Resulting order: finished and unclaimed first, then unfinished, then claimed; ties within a
	/// group go by ascending taskId.
	/// </summary>
	public int CompareTo(GuildSalaryTaskVo other)
	{
		// 领取状态相同时
		if (IsFinish == other.IsFinish)
		{
			// 未领取状态前置，领取状态后置
			if (!isRewardTook && other.isRewardTook)
			{
				return -1;
			}
			else if (isRewardTook && !other.isRewardTook)
			{
				return 1;
			}

			return taskId.CompareTo(other.taskId);
		}

		// 未完成状态前置
		if (IsFinish)
		{
			if (!isRewardTook)
			{
				return -1;
			}

			return 1;
		}

		if (other.IsFinish)
		{
			if (!other.isRewardTook)
			{
				return 1;
			}

			return -1;
		}

		return 0;
	}

	/// <summary>
	/// 奖励信息
	/// </summary>
	public class RewardVo
	{
		/// <summary>
		/// 物品ID
		/// </summary>
		public int itemId;

		/// <summary>
		/// 奖励数目
		/// </summary>
		public int num;

		/// <summary>
		/// 基础奖励数目
		/// </summary>
		public int baseNum;

		/// <summary>
		/// 图标
		/// </summary>
		public string icon;

		public RewardVo(int itemId, int baseNum, float rewardPlus)
		{
			this.itemId = itemId;
			this.baseNum = baseNum;
			// num is rounded down: a base of 15 with a multiplier of 1.5 gives 22.
			num = (int)Math.Floor(baseNum * rewardPlus);
			icon = ConfigManager.GetConfig<ConfigItemBase>(itemId).Icon;
		}
	}
}
