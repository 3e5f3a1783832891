/*
 * Stateless helpers for partner equipment: stone inlay checks, material and currency checks,
 * collecting bag positions to pay a cost, and recast cost. They read configs and the bag model and
 * may show quick tips on failure.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using game_common.net_msg;

public static class PartnerEquipUtil
{
	private static Dictionary<int/*partnerid*/, Dictionary<int/*partslot*/, Dictionary<int/*level*/, int/*equipid*/>>> s_partner_part_lev_equip_dict = null;

	/// <summary>
	/// Returns the hole index to inlay a stone of this type into, or -1 when that is not possible.
	/// </summary>
	public static int CheckInlay(ItemEquipInfo equip, int stonetype, bool showtip = true)
	{
		StoneInfo stone = null;
		stone = equip.GetStonInfoByType(stonetype);
		int index = -1;
		if (stone == null)
		{
			// A new stone type starts at hole 0. Once the equipment holds 4 or more types, no new
			// type is accepted.
			if (equip.type2StonesMap.Count >= 4)
			{
				if (showtip)
					QuickTips.ShowMsg(LanguageManager.GetWord(1001677));
				return -1;
			}
			index = 0;
		}
		else
		{
			// An existing stone can be upgraded in its own hole unless it is top level or has
			// reached InlayLevelMax.
			if (StoneUtil.GetIsTopLevelStone(stone.item_id) ||
				StoneUtil.StoneTemplate(stone).Level >= equip.InlayLevelMax)
			{
				if (showtip)
					QuickTips.ShowMsg(LanguageManager.GetWord(1001678));
				return -1;
			}
			index = stone.hole_index;
		}
		return index;
	}

	/// <summary>
	/// Returns whether any supported stone type can be inlaid, and collects those types in
	/// stoneTypes.
	/// </summary>
	public static bool CanInlay(ItemEquipInfo equip, List<int> stoneTypes, bool checkMaterail)
	{
		if (equip == null) return false;

		var slotList = equip.GetSupportStoneTypes();
		if (slotList == null || slotList.Count == 0) return false;
		// stoneTypes is cleared only after the slot list has been found non-empty.
		if (stoneTypes != null) stoneTypes.Clear();

		bool hasRet = false;
		bool enough = false;
		var model = ModelManager.Get<BagModel>();

		for (int i = 0; i < slotList.Count; ++i)
		{
			var index = CheckInlay(equip, slotList[i], false);
			if (index < 0) continue;
			hasRet = true;
			if (checkMaterail)
			{
				var cfg = ConfigManager.GetConfig<ConfigStonetype>(slotList[i]);
				int need = 0;
				if (equip.type2StonesMap.ContainsKey(slotList[i]))
				{
					need = 0;
				}
				else
				{
					need = 0;
				}
				if (model.Pack.NumOf(cfg.startStoneID) >= need)
				{
					enough = true;
					if (stoneTypes != null) stoneTypes.Add(slotList[i]);
				}
			}
			else
			{
				if (stoneTypes != null) stoneTypes.Add(slotList[i]);
			}
		}
		// With checkMaterail, the result requires enough materials; without it, one valid slot is
		// enough.
		return checkMaterail ? enough : hasRet;
	}

	// 公共得检查材料是否足够的衡量方式，list里每个是"物品id,需要的数量,[可选]输入物品needitem的hash值",只有需要检查背包里有无物品才需要hash值
	public static bool CheckItemEnough(List<List<int>> itemNeed, bool showTip = true)
	{
		foreach (List<int> item in itemNeed)
		{
			int itemId = item[0];
			int costNum = item[1];
			// The hash defaults to 0 when the entry has only two values.
			int needhash = item.Count > 2 ? item[2] : 0;

			// Preset ids at or below KJ_MIN are checked through BuyUtil.CheckBuy instead of bag
			// counts.
			if (itemId <= (int)EPresetItem.KJ_MIN)
			{
				if (!BuyUtil.CheckBuy(itemId, costNum, showTip, showTip))
				{
					return false;
				}
			}
			else if (BagModel.NumOwn(itemId, true, needhash) < costNum)
			{
				if (showTip)
				{
					ConfigItemBase itemInfo = ConfigManager.GetConfig<ConfigItemBase>(itemId);
					UIManager.Instance.ShowWnd<QuickTips>().ShowMessage(itemInfo.ItemName + LanguageManager.GetWord(1000004));
				}
				return false;
			}
		}
		return true;
	}

	public static bool CheckFormulasItemEnough(ConfigFormulasconfig cfg, bool showTip = true)
	{
		var itemNeed = ForgeUtil.GetFormulasCost(cfg);
		return CheckItemEnough(itemNeed, showTip);
	}

	public static bool CheckRecast(ItemEquipInfo equip, int type, bool showTip = true)
	{
		int formulas = 0;
		var cfg = ConfigManager.GetConfig<ConfigFormulasconfig>(formulas);
		if (cfg == null)
		{
			QuickTips.ShowMsg(LanguageManager.GetWord(1001680));
			return false;
		}

		return CheckFormulasItemEnough(cfg);
	}

	public static bool CheckBaptize(ItemEquipInfo equip, bool showTip = true)
	{
		ConfigItemequip cfg = equip.template as ConfigItemequip;
		if (cfg == null)
			return false;
		int formulas = 0;
		var formulaCfg = ConfigManager.GetConfig<ConfigFormulasconfig>(formulas);
		if (formulaCfg == null)
		{
			QuickTips.ShowMsg(LanguageManager.GetWord(1001680));
			return false;
		}
		return CheckFormulasItemEnough(formulaCfg);
	}

	/// <summary>
	/// Walks the bag from slot 0 and records, for each stack of itemid, the amount to take, which
	/// is the smaller of the need and the stack. It returns the remaining need, which is 0 or less
	/// when it is met. Example: need 5 with stacks of 3 and 4 records 3 and 2, and returns -2.
	/// </summary>
	public static int GetCostItemPos(int itemid, int count, List<AttendantItemPos> costItems, int roomType = 1)
	{
		var bagModel = ModelManager.Get<BagModel>();
		var bag = bagModel.GetRoom(roomType);
		// Falls back to the main pack when the requested room does not exist.
		if (bag == null) bag = bagModel.Pack;
		for (int i = 0; count > 0 && i < bag.RoomSize; ++i)
		{
			ItemInfo itemInfo = bag.GetItem(i);
			if (itemInfo != null && itemInfo.templateId == itemid)
			{
				if (costItems != null)
				{
					AttendantItemPos cost = new AttendantItemPos();
					cost.bag_type = bag.RoomType;
					cost.bag_index = i;
					cost.item_num = Math.Min(count, itemInfo.count);
					costItems.Add(cost);
				}
				count -= itemInfo.count;
			}
		}
		return count;
	}

	public static int GetPartEquipID(int partnerid, int equip_part, int level)
	{
		return -1;
	}

	public static void GetPartnerEquipRecastCost(ItemPartnerEquipInfo equip, int targetLevel, int recastType, out int coinid, out int coincount)
	{
		ConfigItemequip cfg = equip.template as ConfigItemequip;
		if (cfg == null)
		{
			// A missing config gives int.MaxValue as the count, so any affordability check against
			// it fails.
			coinid = (int)EPresetItem.Renown;
			coincount = int.MaxValue;
			return;
		}
		int formulas = 0;
		var formulaCfg = ConfigManager.GetConfig<ConfigFormulasconfig>(formulas);
		if (formulaCfg == null)
		{
			coinid = (int)EPresetItem.Renown;
			coincount = int.MaxValue;
			return;
		}

		// Integer division compares ten-level bands. Example: level 35 to target 38 is 3 against
		// 3, so the single-step CostMoney applies. Target 42 gives 3 against 4, so the cost is the
		// difference of the two TotalCostMoney values.
		if (cfg.Level / 10 >= targetLevel / 10)
		{
			coinid = formulaCfg.CostMoney[0];
			coincount = formulaCfg.CostMoney[1];
		}
		else
		{
			int nextEq = GetPartEquipID(equip.PartnerID, cfg.PartType, targetLevel);
			var nextEqCfg = ConfigManager.GetConfig<ConfigItemequip>(nextEq);
			int formulasAll = 0;
			var formulaCfgAllCost = ConfigManager.GetConfig<ConfigFormulasconfig>(formulasAll);
			coinid = formulaCfg.TotalCostMoney[0];
			coincount = formulaCfgAllCost.TotalCostMoney[1] - formulaCfg.TotalCostMoney[1];
		}
	}
}
