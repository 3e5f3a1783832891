/*
 * Copies or merges the fields of the help-other-finish-task request and response messages: Copy
 * overwrites every listed field from src, while Merge overwrites a scalar only when the src value
 * is not 0 or "".
 */
using System.Collections.Generic;

namespace game_common.net_msg
{
	public class MsgRequestHelpOtherFinishTaskHelper
	{
		public static void Copy(MsgRequestHelpOtherFinishTask dest, MsgRequestHelpOtherFinishTask src)
		{
			dest.helpid = src.helpid;
			dest.uid = src.uid;
			dest.itemid = src.itemid;
			// Elements are added one by one, so dest keeps its own list object.
			dest.indexlist.Clear();
			List<int> indexList = src.indexlist;
			foreach (int index in indexList)
			{
				dest.indexlist.Add(index);
			}
			dest.taskid = src.taskid;
		}

		public static void Merge(MsgRequestHelpOtherFinishTask dest, MsgRequestHelpOtherFinishTask src)
		{
			if (src.helpid != 0)
			{
				dest.helpid = src.helpid;
			}
			if (src.uid != "")
			{
				dest.uid = src.uid;
			}
			if (src.itemid != 0)
			{
				dest.itemid = src.itemid;
			}
			// Unlike the scalars, indexlist is replaced even in Merge, so an empty src list leaves
			// dest.indexlist empty.
			dest.indexlist.Clear();
			List<int> indexList = src.indexlist;
			foreach (int index in indexList)
			{
				dest.indexlist.Add(index);
			}
			if (src.taskid != 0)
			{
				dest.taskid = src.taskid;
			}
		}
	}

	public class MsgResponseHelpOtherFinishTaskHelper
	{
		public static void Copy(MsgResponseHelpOtherFinishTask dest, MsgResponseHelpOtherFinishTask src)
		{
			dest.result = src.result;
			dest.reason = src.reason;
		}

		public static void Merge(MsgResponseHelpOtherFinishTask dest, MsgResponseHelpOtherFinishTask src)
		{
			if (src.result != 0)
			{
				dest.result = src.result;
			}
			if (src.reason != 0)
			{
				dest.reason = src.reason;
			}
		}
	}
}
