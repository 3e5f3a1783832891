/*
 * Registers twelve message types with MsgFactory by numeric id; for every type whose class is
 * shown here, the id equals the MsgId its constructor sets.
 */
using ProtoBuf;
using XLua;
using XLua.LuaDLL;
using UnityEngine;

namespace game_common.net_msg
{
	public class Bag_register
	{
		/// <summary>
		/// Adding a message type means adding a line here with the same id that its constructor
		/// writes to MsgId.
		/// </summary>
		public static void Register()
		{
			MsgFactory.RegCreator<CommonDynamicData>(2106281683u);
			MsgFactory.RegCreator<BagGrid>(2447268570u);
			MsgFactory.RegCreator<BagInventory>(1115864096u);
			MsgFactory.RegCreator<SyncBagInventory>(4005732u);
			MsgFactory.RegCreator<MsgTestBagRequest>(1219065686u);
			MsgFactory.RegCreator<MsgTestBagInventory>(410201889u);
			MsgFactory.RegCreator<MsgTestDepInventory>(2196071378u);
			MsgFactory.RegCreator<MsgTestAddBag>(3280783462u);
			MsgFactory.RegCreator<MobaBagGrid>(3310123221u);
			MsgFactory.RegCreator<MobaBagInventory>(3936991370u);
			MsgFactory.RegCreator<AttendantEquipBagGrid>(2877970201u);
			MsgFactory.RegCreator<AttendantEquipBagInventory>(1346481891u);
		}
	}
}
