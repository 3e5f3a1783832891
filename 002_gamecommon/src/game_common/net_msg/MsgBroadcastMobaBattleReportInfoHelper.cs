/*
 * Copies the list of battle reports from src into dest, rebuilding each entry as a new
 * MobaBattleReportInfo filled by MobaBattleReportInfoHelper.Copy.
 */
using game_common.net_msg;

namespace game_common.net_msg
{
	public class MsgBroadcastMobaBattleReportInfoHelper
	{
		public static void Copy(MsgBroadcastMobaBattleReportInfo dest,  MsgBroadcastMobaBattleReportInfo src)
		{
			// copy fields
			//------------------
			// lists
			//------------------
			dest.lists.Clear();
			var src_lists = src.lists;
			foreach (MobaBattleReportInfo vsrc_lists in src_lists)
			{
				var vdest_lists = new MobaBattleReportInfo();
				MobaBattleReportInfoHelper.Copy(vdest_lists, vsrc_lists);
				dest.lists.Add(vdest_lists);
			}


		}

		//
		// merge src into dest
		//
		public static void Merge(MsgBroadcastMobaBattleReportInfo dest,  MsgBroadcastMobaBattleReportInfo src)
		{
			// merge fields
			//------------------
			// lists
			//------------------
			dest.lists.Clear();
			// Merge does the same as Copy: dest's list is replaced, and entries are copied in full
			// rather than merged, so zero fields in src entries do overwrite.
			var src_lists = src.lists;
			foreach (MobaBattleReportInfo vsrc_lists in src_lists)
			{
				var vdest_lists = new MobaBattleReportInfo();
				MobaBattleReportInfoHelper.Copy(vdest_lists, vsrc_lists);
				dest.lists.Add(vdest_lists);
			}

		}
	}
}
