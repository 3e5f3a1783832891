/*
 * Copies or merges a MsgRequestUpgradeJadeStone, made of two int fields plus a list of ItemPos
 * that is rebuilt from new objects filled by ItemPosHelper.Copy.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;


namespace game_common.net_msg{
public class MsgRequestUpgradeJadeStoneHelper
{
	public static void Copy (MsgRequestUpgradeJadeStone dest, MsgRequestUpgradeJadeStone src) {
		dest.hole_index = src.hole_index;
		dest.equip_grid = src.equip_grid;
		dest.cost_item_list.Clear();
		List<ItemPos>.Enumerator srcIter = src.cost_item_list.GetEnumerator();
		ItemPos copyValue;
		while (srcIter.MoveNext()) {
			copyValue = new ItemPos();
			ItemPosHelper.Copy(copyValue, srcIter.Current);
			dest.cost_item_list.Add(copyValue);
		}
	}

	/// <summary>
	/// The ints follow the nonzero rule, but the list is cleared and refilled exactly as in Copy,
	/// so dest ends up with src's items only.
	/// </summary>
	public static void Merge (MsgRequestUpgradeJadeStone dest, MsgRequestUpgradeJadeStone src) {
		if (src.hole_index != 0) {
			dest.hole_index = src.hole_index;
		}
		if (src.equip_grid != 0) {
			dest.equip_grid = src.equip_grid;
		}
		dest.cost_item_list.Clear();
		List<ItemPos>.Enumerator srcIter = src.cost_item_list.GetEnumerator();
		ItemPos copyValue;
		while (srcIter.MoveNext()) {
			copyValue = new ItemPos();
			ItemPosHelper.Copy(copyValue, srcIter.Current);
			dest.cost_item_list.Add(copyValue);
		}
	}
}
}
