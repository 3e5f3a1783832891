/*
 * Holds one item being put on a stall, taken either from the bag (ItemInfo) or from the player's
 * own stall (StallSelfItemSyncObj). Prase copies the source into itemData, sets item_type from the
 * item config, looks up the stall config, and sets a default total price and the per-unit
 * averagePrice. The price methods then step, clamp or set the total price within the stall
 * config's bounds. Every write through sellPrice also updates StallNewModel.templateIdPriceMap
 * under the item's template id. Prase must run before any price method, because those methods read
 * stallCfg, averagePrice and itemData.
 */
using System;
using game_common.net_msg;
using UnityEngine;

public class StallOnSaleItemInfo
{
	public object infoData;

	public bool isBag;

	public bool isPet;

	public int maxCount;

	public NewStallOnSaleItemData itemData;

	public ConfigStallnewconfig stallCfg;

	public ItemInfo itemInfo;

	public PetSyncRecord petStruct;

	public bool isOnSale;

	public bool canOnSale;

	/// <summary>
	/// Set from the equipment's ban_sale_time for bag equipment and reset to 0 for items that are
	/// already on the stall.
	/// </summary>
	public int banSaleTime;

	private int _averagePrice;

	private int _totalPrice;

	public int tempalteId
	{
		get
		{
			if (itemData != null)
			{
				return itemData.itemid;
			}
			return 0;
		}
	}

	public int sellPrice
	{
		get
		{
			return itemData.price;
		}
		// Stores the total price on itemData and records it per template id in the shared model,
		// so the last price set for each template is kept there.
		set
		{
			if (itemData != null)
			{
				itemData.price = value;
			}
			StallNewModel stallNewModel = ModelManager.Get<StallNewModel>();
			if (!stallNewModel.templateIdPriceMap.ContainsKey(itemData.itemid))
			{
				stallNewModel.templateIdPriceMap.Add(itemData.itemid, itemData.price);
			}
			stallNewModel.templateIdPriceMap[itemData.itemid] = itemData.price;
		}
	}

	public int averagePrice
	{
		get
		{
			return _averagePrice;
		}
		set
		{
			StallNewModel stallNewModel = ModelManager.Get<StallNewModel>();
			_ = stallNewModel.templateIdPriceMap;
			_averagePrice = value;
			_ = itemData;
		}
	}

	/// <summary>
	/// itemData is created only once and reused on later calls, so fields that the matching branch
	/// does not set keep their earlier values.
	/// </summary>
	public void Prase(object data)
	{
		if (itemData == null)
		{
			itemData = new NewStallOnSaleItemData();
		}
		infoData = data;
		if (data is ItemInfo)
		{
			isPet = false;
			ItemInfo itemInfo = data as ItemInfo;
			itemData.itemid = itemInfo.templateId;
			itemData.num = itemInfo.count;
			itemData.index = itemInfo.slot;
			maxCount = itemInfo.count;
			// Bag items get no stall grid, so -1 is stored; stall items take their grid number in
			// the branch below.
			itemData.stallgrid = -1;
			isBag = true;
			this.itemInfo = itemInfo;
			// Only equipment with equipInfo updates banSaleTime here; other bag items leave it as
			// it was.
			if (data is ItemEquipInfo)
			{
				ItemEquipInfo itemEquipInfo = data as ItemEquipInfo;
				if (itemEquipInfo.equipInfo != null)
				{
					uint ban_sale_time = itemEquipInfo.equipInfo.ban_sale_time;
					banSaleTime = (int)ban_sale_time;
				}
			}
		}
		if (data is StallSelfItemSyncObj)
		{
			StallSelfItemSyncObj stallSelfItemSyncObj = data as StallSelfItemSyncObj;
			itemData.itemid = stallSelfItemSyncObj.itemid;
			itemData.num = stallSelfItemSyncObj.num;
			maxCount = stallSelfItemSyncObj.num;
			itemData.stallgrid = stallSelfItemSyncObj.grid;
			itemData.price = stallSelfItemSyncObj.price;
			// A bare ItemInfo holding only the template id and count is built so that
			// itemInfo.template can be read; isPet is true when that template's Type is 10.
			itemInfo = new ItemInfo();
			itemInfo.templateId = stallSelfItemSyncObj.itemid;
			itemInfo.count = stallSelfItemSyncObj.num;
			banSaleTime = 0;
			isBag = false;
			isPet = itemInfo.template.Type == 10;
		}
		// Config Type 35 maps to item_type 2, 37 to 3 and 38 to 4, while 2 and every other type
		// map to 0; with no config, item_type is left unchanged.
		ConfigItemBase config = ConfigManager.GetConfig<ConfigItemBase>(itemData.itemid);
		if (config != null)
		{
			if (config.Type == 2)
			{
				itemData.item_type = 0;
			}
			else if (config.Type == 35)
			{
				itemData.item_type = 2;
			}
			else if (config.Type == 37)
			{
				itemData.item_type = 3;
			}
			else if (config.Type == 38)
			{
				itemData.item_type = 4;
			}
			else
			{
				itemData.item_type = 0;
			}
		}
		if (itemData != null)
		{
			int templateId = itemData.itemid;
			stallCfg = ConfigManager.GetConfig<ConfigStallnewconfig>(templateId);
		}
		if (stallCfg != null)
		{
			// A zero total becomes InitPrice per unit times the count, e.g. InitPrice 200 and 3
			// items give 600; a price that came from the stall is kept.
			if (itemData.price == 0)
			{
				itemData.price = stallCfg.InitPrice * itemData.num;
			}
			averagePrice = stallCfg.InitPrice;
		}
	}

	public int GetTotalPrice()
	{
		if (itemData == null)
		{
			return 0;
		}
		return itemData.price;
	}

	public bool IsMaxCount
	{
		get
		{
			if (itemData == null)
			{
				return true;
			}
			return itemData.num >= maxCount;
		}
	}

	public bool IsMinCount
	{
		get
		{
			if (itemData == null)
			{
				return true;
			}
			return itemData.num == 1;
		}
	}

	/// <summary>
	/// Raises the price by 5% of the average, floored, and clamps it to MaxPrice and to
	/// average*MaxPercent/100, both per unit, so times the count for the total price. For example,
	/// with average 1000, MaxPercent 150 and 2 items, the step is 50 and the cap is 3000.
	/// </summary>
	public void IncreasePrice()
	{
		int itemCount = itemData.num;
		if (sellPrice >= (float)averagePrice * itemCount * (stallCfg.MaxPercent / 100f) || sellPrice >= stallCfg.MaxPrice * itemCount)
		{
			QuickTips.ShowMsg(LanguageManager.GetWord(16002));
			return;
		}
		// Each assignment goes through the sellPrice setter, so the step and any clamp both update
		// the shared price map.
		sellPrice += Mathf.FloorToInt(averagePrice * 0.05f);
		if (sellPrice > stallCfg.MaxPrice * itemCount)
		{
			sellPrice = stallCfg.MaxPrice * itemCount;
		}
		else if (sellPrice > Mathf.FloorToInt((float)averagePrice * itemCount * (stallCfg.MaxPercent / 100f)))
		{
			sellPrice = Mathf.FloorToInt((float)averagePrice * itemCount * (stallCfg.MaxPercent / 100f));
		}
	}

	/// <summary>
	/// Lowers the price by the same step. The percent floor is rounded up, so the price never drops
	/// below average*MinPercent/100 times the count.
	/// </summary>
	public void DecreasePrice()
	{
		int itemCount = itemData.num;
		// Example: average 1000, MinPercent 50, MinPrice 300 and 2 items give floors of 1000 and
		// 600; a price of 1020 drops to 970, which is not below 600 but is below 1000, so it is
		// raised to 1000.
		if (sellPrice <= (float)averagePrice * itemCount * (stallCfg.MinPercent / 100f) || sellPrice <= stallCfg.MinPrice * itemCount)
		{
			QuickTips.ShowMsg(LanguageManager.GetWord(16003));
			return;
		}
		sellPrice -= Mathf.FloorToInt(averagePrice * 0.05f);
		if (sellPrice < stallCfg.MinPrice * itemCount)
		{
			sellPrice = stallCfg.MinPrice * itemCount;
		}
		else if (sellPrice < Mathf.CeilToInt((float)averagePrice * itemCount * (stallCfg.MinPercent / 100f)))
		{
			sellPrice = Mathf.CeilToInt((float)averagePrice * itemCount * (stallCfg.MinPercent / 100f));
		}
	}

	/// <summary>
	/// The minimum is the larger of ceil(average*MinPercent/100) and MinPrice, both per unit. For
	/// example, average 1000, MinPercent 80 and MinPrice 500 give 800; an input of 700 shows a tip,
	/// stores 800 and returns false. Any input at or above the minimum is stored as given.
	/// </summary>
	public bool SetPrice(int inputPrice, int inputCount)
	{
		int percentFloor = Mathf.CeilToInt(averagePrice * (stallCfg.MinPercent / 100f));
		int val = Mathf.FloorToInt(averagePrice * (stallCfg.MaxPercent / 100f));
		int minAllowedPrice = ((percentFloor > stallCfg.MinPrice) ? percentFloor : stallCfg.MinPrice);
		_ = val > stallCfg.MaxPrice;
		if (inputPrice < minAllowedPrice)
		{
			QuickTips.ShowMsg(LanguageManager.GetWord(1002233) + minAllowedPrice);
			sellPrice = minAllowedPrice;
			return false;
		}
		sellPrice = inputPrice;
		return true;
	}
}
