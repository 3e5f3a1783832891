/*
 * Holds constants for the stall, market and trading screens, plus two stall helpers: one counts
 * the free sale grids and one tells special stall configs by their SubType.
 */
using UnityEngine;

public class TransactionUtil
{
	public const int TRANSACTION_TOGGLE_NUM = 3;

	public const int STALLNEW_TOGGLE_NUM = 3;

	public const int STALLNEW_SELL_PAGE_NUM = 4;

	public const int STALL_TOGGLE_NUM = 3;

	public const float STALL_CHANGE_PERCENT = 0.05f;

	public const int DEFAULT_STALL_ITEM_CELL_ROW = 5;

	public const int STALL_ITEM_COL = 3;

	public const int STALL_LOCK_NUM = 1;

	public const int STALL_MONEY_TYPE = 1;

	public const int STALL_MONEY_TYPE_2 = 1;

	public const int STALL_DEFAULT_GRID_NUM = 20;

	public const int STALL_PAGE_ITEM_NUM = 8;

	public const int STALLNEW_INIT_TYPE = 1;

	public const int STALLNEW_INIT_SUBTYPE = 101;

	public const int MARKET_MONEY_TYPE = 2;

	public const int NumInLine = 4;

	public const int NumLines = 4;

	public const int PageSize = 16;

	public const int CARRER_CHECK_TYPE = 1;

	/// <summary>
	/// Free grids are the default grids plus the grids the player has opened, minus the items on
	/// sale; e.g. 5 opened and 12 on sale give 13. When self data is missing, the opened grids
	/// count as 0.
	/// </summary>
	public static int GetStallLeftCanSellGridNum()
	{
		int onSaleCount = ModelManager.Get<StallModel>().sellStallItems.Count;
		int openedGrids = 0;
		if (RoleControl.SelfData != null && RoleControl.SelfData.SyncData != null)
		{
			openedGrids = RoleControl.SelfData.SyncData.player.stall_opengrids;
		}
		// The default grids are added to those the player has opened.
		int totalGrids = openedGrids + STALL_DEFAULT_GRID_NUM;
		return totalGrids - onSaleCount;
	}

	/// <summary>
	/// Returns true only for SubType 1 or 2; config must not be null.
	/// </summary>
	public static bool IsSpecialStallItem(ConfigStallnewconfig config)
	{
		if (config.SubType != 1 && config.SubType != 2)
		{
			return false;
		}
		return true;
	}
}
