/*
 * Keeps the client-side list of world, personal and abyss boss entries built from config, and
 * works out how many reward attempts remain and what extra attempts cost. The constructor fills
 * BossInfoList and reads the limits once. Server updates then flow through the Update methods into
 * the matching WorldBossInfoVo. Bosses reported with state 1 are queued in DirtyBossInfoList until
 * NoticeBoss takes them off and notifies them, and drop history is rewritten in place newest
 * first.
 */
using System;
using System.Collections.Generic;
using BRIBETEC.Base.Utils;
using BRIBETEC.Linq;
using game_common.net_msg;

public class WorldBossInfoHelper
{
	/// <summary>
	/// Holds world bosses sorted by Id, then personal bosses sorted by Id, then abyss bosses sorted
	/// by Id; each group is sorted on its own, not the whole list.
	/// </summary>
	public readonly List<WorldBossInfoVo> BossInfoList;

	/// <summary>
	/// Bosses whose last update had state 1; an entry is added at most once and stays until
	/// NoticeBoss is called for it.
	/// </summary>
	public readonly List<WorldBossInfoVo> DirtyBossInfoList;

	public readonly List<WorldBossDropVo> DropHistoryList;

	public readonly int MaxFloor;

	public readonly int MaxNormalFloor;

	public readonly int MaxHomeFloor;

	public readonly int MaxRewardTimes;

	/// <summary>
	/// Attempts bought so far; GetRewardBuyCost starts pricing at this index and LeftRewardTimes
	/// adds it to the allowance.
	/// </summary>
	public int RewardBuyTimes;

	/// <summary>
	/// Subtracted from the allowance in LeftRewardTimes, so the value assigned to that property
	/// acts as a used count, not a remaining count.
	/// </summary>
	private int _leftRewardTimes;

	public readonly int MaxPersonalBossRewardTimes;

	private int _leftPersonRewardTimes;

	public readonly int MaxAbyssBossRewardTimes;

	private int _leftAbyssBossRewardTimes;

	public readonly int RewardBuyCostType;

	/// <summary>
	/// Per-purchase prices in purchase order, with the leading cost-type entry already removed by
	/// the constructor.
	/// </summary>
	private readonly List<int> _rewardBuyCostList;

	public int LeftRewardTimes
	{
		get
		{
			// Allowance is base maximum plus VIP privilege times plus bought attempts plus holy
			// book bonuses, minus the stored used count.
			var vipModel = ModelManager.Get<VIPModel>();
			var vipBuyTimes = vipModel.GetVipBuyTimesCfg(65);
			var temp = vipModel.GetVipPrivilegesTimesByType(vipBuyTimes.ID);
			var godBookModel = ModelManager.Get<GodBookModel>();
			var godBookExtend = 0;
			// Adds the world boss time bonus of each listed holy book the player already owns;
			// unowned ones add nothing.
			StringUtil.FormatStr2IntList(ConfigManager.GetConfig<ConfigConstconfig>(27003).ConstList, ',').Foreach(delegate(int v) {
				if (godBookModel.IsGodBookAleadyGot(v)) {
					godBookExtend += ConfigManager.GetConfig<ConfigHolybook>(v).WorldBossTimeAdd;
				}
			});
			return MaxRewardTimes + temp + RewardBuyTimes + godBookExtend - _leftRewardTimes;
		}
		set
		{
			_leftRewardTimes = value;
		}
	}

	public int LeftPersonRewardTimes
	{
		get
		{
			// Same pattern as LeftRewardTimes but with only the base maximum and VIP privilege
			// times, with no purchases or holy book bonus.
			var vipModel = ModelManager.Get<VIPModel>();
			var vipBuyTimes = ConfigManager.GetConfig<ConfigVipbuytimes>(9);
			var temp = vipModel.GetVipPrivilegesTimesByType(vipBuyTimes.ID);
			return MaxPersonalBossRewardTimes + temp - _leftPersonRewardTimes;
		}
		set
		{
			_leftPersonRewardTimes = value;
		}
	}

	public int LeftAbyssBossRewardTimes
	{
		get
		{
			return MaxAbyssBossRewardTimes - _leftAbyssBossRewardTimes;
		}
		set
		{
			_leftAbyssBossRewardTimes = value;
		}
	}

	public bool IsPersonalBossOpend
	{
		get
		{
			return RoleControl.SelfData._level >= PersonalBossOpenedLv;
		}
	}

	public bool IsBossHomeOpend
	{
		get
		{
			return RoleControl.SelfData._level >= BossHomeOpenedLv;
		}
	}

	/// <summary>
	/// Field initializers run before the constructor body, so both opening levels are read before
	/// any boss list exists.
	/// </summary>
	public readonly int PersonalBossOpenedLv = (int)ConfigManager.GetConfig<ConfigConstconfig>(260104).ConstValue;

	public readonly int BossHomeOpenedLv = (int)ConfigManager.GetConfig<ConfigConstconfig>(260027).ConstValue;

	public WorldBossInfoHelper()
	{
		List<ConfigBase> bossInfoConfigList = ConfigManager.GetConfigs<ConfigWorldbossconfig>();
		List<ConfigBase> personalBossInfoConfigList = ConfigManager.GetConfigs<ConfigPersonbossconfig>();
		List<ConfigBase> abyssInfoConfigList = ConfigManager.GetConfigs<ConfigAbyssbossconfig>();
		BossInfoList = new List<WorldBossInfoVo>();
		// Each of the three config groups is sorted by Id and appended in turn, which fixes the
		// grouped order of BossInfoList.
		bossInfoConfigList.Cast<ConfigWorldbossconfig>().Select<ConfigWorldbossconfig, WorldBossInfoVo>((ConfigWorldbossconfig v) => {
			return new WorldBossInfoVo(v);
		}).OrderBy((WorldBossInfoVo v) => {
			return v.Id;
		}).Foreach(delegate(WorldBossInfoVo v) {
			BossInfoList.Add(v);
		});
		personalBossInfoConfigList.Cast<ConfigPersonbossconfig>().Select(delegate(ConfigPersonbossconfig v) {
			return new WorldBossInfoVo(v);
		}).OrderBy((WorldBossInfoVo v) => {
			return v.Id;
		}).Foreach(delegate(WorldBossInfoVo v) {
			BossInfoList.Add(v);
		});
		abyssInfoConfigList.Cast<ConfigAbyssbossconfig>().Select(delegate(ConfigAbyssbossconfig v) {
			return new WorldBossInfoVo(v);
		}).OrderBy((WorldBossInfoVo v) => {
			return v.Id;
		}).Foreach(delegate(WorldBossInfoVo v) {
			BossInfoList.Add(v);
		});
		DirtyBossInfoList = new List<WorldBossInfoVo>();
		DropHistoryList = new List<WorldBossDropVo>();
		MaxRewardTimes = (int)ConfigManager.GetConfig<ConfigConstconfig>(260007).ConstValue;
		MaxPersonalBossRewardTimes = (int)ConfigManager.GetConfig<ConfigConstconfig>(260101).ConstValue;
		MaxAbyssBossRewardTimes = (int)ConfigManager.GetConfig<ConfigConstconfig>(680007).ConstValue;
		// The first value in the list is the currency or cost type and the rest are prices, so at
		// least one price must follow it for GetRewardBuyCost to work.
		_rewardBuyCostList = StringUtil.FormatStr2IntList(ConfigManager.GetConfig<ConfigConstconfig>(260001).ConstList, ',');
		RewardBuyCostType = _rewardBuyCostList[0];
		_rewardBuyCostList.RemoveAt(0);
		MaxNormalFloor = bossInfoConfigList.Cast<ConfigWorldbossconfig>().Where((ConfigWorldbossconfig v) => {
			return v.Type == 0;
		}).Max((ConfigWorldbossconfig v) => {
			return v.Floor;
		});
		MaxHomeFloor = bossInfoConfigList.Cast<ConfigWorldbossconfig>().Where((ConfigWorldbossconfig v) => {
			return v.Type == 1;
		}).Max((ConfigWorldbossconfig v) => {
			return v.Floor;
		});
		// MaxFloor is the larger of the normal and home floor counts; when they are equal the home
		// value is taken.
		MaxFloor = ((MaxNormalFloor <= MaxHomeFloor) ? MaxHomeFloor : MaxNormalFloor);
	}

	public WorldBossInfoVo GetBossInfoVo(uint id)
	{
		// First throws when no entry has the id, so callers must pass an id that exists in config.
		return BossInfoList.First((WorldBossInfoVo v) => {
			return v.Id == id;
		});
	}

	public List<WorldBossInfoVo> GetBossList(EnumBossType bossType, int floor = 1)
	{
		// Personal and abyss bosses have no floors, so the floor argument is ignored for them.
		if ((bossType == EnumBossType.Person) || (bossType == EnumBossType.Abyss)) {
			return BossInfoList.Where((WorldBossInfoVo v) => {
				return v.BossType == bossType;
			}).OrderBy((WorldBossInfoVo v) => {
				return v.Id;
			}).ToList<WorldBossInfoVo>();
		}
		return BossInfoList.Where((WorldBossInfoVo v) => {
			return (v.BossType == bossType) && (v.BossConfig.Floor == floor);
		}).OrderBy((WorldBossInfoVo v) => {
			return v.Id;
		}).ToList<WorldBossInfoVo>();
	}

	public uint GetReasonableWorldBoss(EnumBossType bossType, int floor = 1)
	{
		uint id = 0U;
		var level = 0;
		var roleLevel = RoleControl.SelfData._level;
		if (bossType == EnumBossType.Abyss) {
			var worldLvl = ModelManager.Get<WorldLevelModel>().WorldLevel;
			var list = BossInfoList.Where((WorldBossInfoVo v) => {
				return v.BossType == EnumBossType.Abyss;
			}).OrderBy((WorldBossInfoVo v) => {
				return v.Id;
			}).ToList<WorldBossInfoVo>();
			list.Foreach(delegate(WorldBossInfoVo v) {
				var playerLevel = v.AbyssBossConfig.playerlvllimit;
				// Keeps the boss with the highest level requirement the player meets, also needing
				// the world level to reach the boss's limit; the strict greater-than means a tie
				// keeps the earlier Id.
				if ((playerLevel > level) && (playerLevel <= roleLevel) && (worldLvl >= v.AbyssBossConfig.world_lv_limit)) {
					level = playerLevel;
					id = v.Id;
				}
			});
			// When nothing qualifies, it falls back to the lowest Id, so a boss is still returned
			// for a low-level player.
			if (id == 0U) {
				id = list.First().Id;
			}
		} else if (bossType == EnumBossType.Person) {
			var list = BossInfoList.Where((WorldBossInfoVo v) => {
				return v.BossType == EnumBossType.Person;
			}).OrderBy((WorldBossInfoVo v) => {
				return v.Id;
			}).ToList<WorldBossInfoVo>();
			list.Foreach(delegate(WorldBossInfoVo v) {
				var playerLevel = v.PersonBossConfig.playerlvllimit;
				if ((playerLevel > level) && (playerLevel <= roleLevel)) {
					level = playerLevel;
					id = v.Id;
				}
			});
			if (id == 0U) {
				id = list.First().Id;
			}
		} else if (bossType == EnumBossType.Home) {
			var list = BossInfoList.Where((WorldBossInfoVo v) => {
				return (v.BossType == EnumBossType.Home) && (v.BossConfig.Floor == floor);
			}).OrderBy((WorldBossInfoVo v) => {
				return v.Id;
			}).ToList<WorldBossInfoVo>();
			// Home bosses are not matched to level, so the lowest Id on the floor is always
			// chosen.
			id = list.First().Id;
		} else {
			var list = BossInfoList.Where((WorldBossInfoVo v) => {
				return (v.BossType == 0) && (v.BossConfig.Floor == floor);
			}).OrderBy((WorldBossInfoVo v) => {
				return v.Id;
			}).ToList<WorldBossInfoVo>();
			list.Foreach(delegate(WorldBossInfoVo v) {
				// Picks the highest boss Level not above the role level whose player level limit
				// is met; with >= a later Id wins ties. Example: role level 55 with bosses at 40,
				// 50 and 60 picks the 50 boss.
				if( v.Level < level ) {
					return ;
				}
				if( v.Level >= level) {
					if( v.Level > roleLevel ) {
						return;
					}
					if( roleLevel < v.BossConfig.playerlvllimit) {
						return;
					}
					level = v.Level;
					id = v.Id;
				}
			});
			if (id == 0U) {
				id = list.First().Id;
			}
		}
		return id;
	}

	public int GetRewardBuyCost(int buyCount)
	{
		var totalCost = 0;
		var count = _rewardBuyCostList.Count;
		// Purchases past the end of the price list reuse the last price.
		var lastPrice = _rewardBuyCostList[count - 1];
		var endTimes = RewardBuyTimes + buyCount;
		// Prices purchases from number RewardBuyTimes onward. Example: prices [10,20,30],
		// RewardBuyTimes 2, buyCount 3 gives indices 2, 3 and 4, so 30+30+30 = 90.
		for (var i = RewardBuyTimes; i < endTimes; i++) {
			if (i >= count) {
				totalCost += lastPrice;
			} else {
				totalCost += _rewardBuyCostList[i];
			}
		}
		return totalCost;
	}

	public void NoticeBoss(WorldBossInfoVo vo)
	{
		// The Contains check makes NoticeSelf fire once per dirty mark, and repeat calls do
		// nothing.
		if (DirtyBossInfoList.Contains(vo)) {
			DirtyBossInfoList.Remove(vo);
			vo.NoticeSelf();
		}
	}

	public void UpdateWorldBossBaseInfo(List<WorldBossBaseInfo> list)
	{
		list.Foreach(delegate(WorldBossBaseInfo info) {
			// Each id must exist in BossInfoList, because First throws and stops the remaining
			// updates in the batch.
			var bossInfoVo = BossInfoList.First((WorldBossInfoVo v) => {
				return v.Id == info.id;
			});
			bossInfoVo.UpdateBossBaseInfo(info);
			// Only state 1 marks a boss dirty; other states update the data but do not queue a
			// notice.
			if ((info.state == 1) && !DirtyBossInfoList.Contains(bossInfoVo)) {
				DirtyBossInfoList.Add(bossInfoVo);
			}
		});
	}

	public void UpdateWorldBossBaseInfo(WorldBossBaseInfo info)
	{
		var bossInfoVo = BossInfoList.First((WorldBossInfoVo v) => {
			return v.Id == info.id;
		});
		bossInfoVo.UpdateBossBaseInfo(info);
		if ((info.state == 1) && !DirtyBossInfoList.Contains(bossInfoVo)) {
			DirtyBossInfoList.Add(bossInfoVo);
		}
	}

	public void UpdateWorldBossHitKillHistory(uint id, List<WorldBossKillInfo> list)
	{
		BossInfoList.First((WorldBossInfoVo v) => {
			return v.Id == id;
		}).UpdateHitKillInfo(list);
	}

	public void UpdateWorldBossDropHistory(List<WorldBossDropInfo> list)
	{
		// Sorting by time descending puts the newest drop at index 0 of DropHistoryList.
		list = list.OrderByDescending((WorldBossDropInfo v) => {
			return v.time;
		}).ToList<WorldBossDropInfo>();
		var count = list.Count;
		// Entries are updated in place by index, so DropHistoryList must hold at least count
		// entries after this call; entries past count keep their old data.
		Extensions.EnsureCapacity(DropHistoryList, count);
		for (var i = 0; i < count; i++) {
			// The boss name is looked up from config by boss_id, and First throws if the drop
			// refers to an unknown boss.
			var name = BossInfoList.First((WorldBossInfoVo v) => {
				return v.Id == list[i].boss_id;
			}).Name;
			DropHistoryList[i].Update(list[i], name, list[i].boss_id);
		}
	}
}
