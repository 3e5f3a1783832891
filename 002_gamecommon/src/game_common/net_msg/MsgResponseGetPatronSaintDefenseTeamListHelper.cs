/*
 * Copies a team-list response by rebuilding dest.list from new PatronSaintDefenseTeamInfo objects
 * filled by PatronSaintDefenseTeamInfoHelper.Copy. As a result, dest never holds the element
 * objects of src. Merge does the same list rebuild and differs only in skipping a zero result.
 */
using System.Collections.Generic;
using XLua;

namespace game_common.net_msg
{
	/// <summary>
	/// 获取圣徽防守队伍openid列表
	/// sender:center recver:game
	/// </summary>
	public class MsgResponseGetPatronSaintDefenseTeamListHelper
	{
		public static void Copy(MsgResponseGetPatronSaintDefenseTeamList dest, MsgResponseGetPatronSaintDefenseTeamList src)
		{
			dest.list.Clear();
			List<PatronSaintDefenseTeamInfo> it1 = src.list;
			foreach(PatronSaintDefenseTeamInfo it2 in it1)
			{
				PatronSaintDefenseTeamInfo it3 = new PatronSaintDefenseTeamInfo();
				PatronSaintDefenseTeamInfoHelper.Copy(it3, it2);
				dest.list.Add(it3);
			}
			dest.result = src.result;
		}
		
		public static void Merge(MsgResponseGetPatronSaintDefenseTeamList dest, MsgResponseGetPatronSaintDefenseTeamList src)
		{
			// The list is replaced, not appended. Items already in dest are dropped even when
			// src.list is empty, and both lists must be non-null.
			dest.list.Clear();
			List<PatronSaintDefenseTeamInfo> it1 = src.list;
			foreach(PatronSaintDefenseTeamInfo it2 in it1)
			{
				PatronSaintDefenseTeamInfo it3 = new PatronSaintDefenseTeamInfo();
				PatronSaintDefenseTeamInfoHelper.Copy(it3, it2);
				dest.list.Add(it3);
			}
			if(src.result != 0)
				dest.result = src.result;
		}
	}
}
