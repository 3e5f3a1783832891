/*
 * Copy assigns tower_num and rebuilds dest.items from src.items one element at a time, so the two
 * lists stay separate objects. Merge keeps dest.tower_num when the src value is 0 but still
 * replaces items, so an empty src.items empties dest.items.
 */
using global::System;
using global::System.Collections.Generic;
using global::ProtoBuf;
using global::XLua;
namespace game_common.net_msg
{
	public class MsgTowerDemonRaidResponseHelper
	{
		public static void Copy(MsgTowerDemonRaidResponse dest, MsgTowerDemonRaidResponse src)
		{
			dest.tower_num = src.tower_num;
			dest.items.Clear();
			List<int> itemslist = src.items;
			foreach(int oneitemslist in itemslist){
				dest.items.Add(oneitemslist);
			}
		}
		
		public static void Merge(MsgTowerDemonRaidResponse dest, MsgTowerDemonRaidResponse src)
		{
			if (src.tower_num != 0){
				dest.tower_num = src.tower_num;
			}
			dest.items.Clear();
			List<int> itemslist = src.items;
			foreach(int oneitemslist in itemslist){
				dest.items.Add(oneitemslist);
			}
		}
	}
}
