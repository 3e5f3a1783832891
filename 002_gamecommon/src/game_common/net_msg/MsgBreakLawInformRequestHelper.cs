/*
 * Copy assigns all five fields from src to dest. Merge assigns only the non-default ones, so zero
 * IDs and empty strings in src leave dest's values in place.
 */
using UnityEngine;
using XLua;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
	public class MsgBreakLawInformRequestHelper
	{
		public static void Copy(MsgBreakLawInformRequest dest, MsgBreakLawInformRequest src)
		{
			dest.break_law_id = src.break_law_id;
			dest.break_law_uid = src.break_law_uid;
			dest.type = src.type;
			dest.reason_id = src.reason_id;
			dest.context = src.context;

		}
		public static void Merge(MsgBreakLawInformRequest dest, MsgBreakLawInformRequest src)
		{
			if (src.break_law_id != 0)
				dest.break_law_id = src.break_law_id;
			// A null uid in src is unequal to "", so it passes this test and is assigned.
			if (src.break_law_uid != "")
				dest.break_law_uid = src.break_law_uid;
			if (src.type != 0)
				dest.type = src.type;
			if (src.reason_id != 0)
				dest.reason_id = src.reason_id;
			if (src.context != "")
				dest.context = src.context;

		}
	}
}
