/*
 * Static helpers that transfer values between two instances of the same message type. Copy
 * overwrites every field, and Merge overwrites only the fields the source has set.
 */
namespace game_common.net_msg
{
	using ProtoBuf;
	using ProtoBuf.Net;
	using XLua;


	public class MsgFCodeRewardGainHelper
	{
		public static void Copy(MsgFCodeRewardGain dest, MsgFCodeRewardGain src)
		{
			dest.phonenumber = src.phonenumber;
			dest.ip = src.ip;
			dest.did = src.did;
			dest.didtype = src.didtype;
			dest.server_name = src.server_name;
			dest.gameid = src.gameid;
		}
		/// <summary>
		/// A string is taken from src only when it differs from "", so set fields overwrite dest. A
		/// null string in src also counts as different and is copied.
		/// </summary>
		public static void Merge(MsgFCodeRewardGain dest, MsgFCodeRewardGain src)
		{
			if (src.phonenumber != "")
			{
				dest.phonenumber = src.phonenumber;
			}
			if (src.ip != "")
			{
				dest.ip = src.ip;
			}
			if (src.did != "")
			{
				dest.did = src.did;
			}
			if (src.didtype != "")
			{
				dest.didtype = src.didtype;
			}
			if (src.server_name != "")
			{
				dest.server_name = src.server_name;
			}
			if (src.gameid != "")
			{
				dest.gameid = src.gameid;
			}
		}
	}

	public class MsgFCodeRewardGainResultHelper
	{
		public static void Copy(MsgFCodeRewardGainResult dest, MsgFCodeRewardGainResult src)
		{
			dest.result = src.result;
		}
		/// <summary>
		/// Zero counts as unset here, so a zero result never replaces dest's value.
		/// </summary>
		public static void Merge(MsgFCodeRewardGainResult dest, MsgFCodeRewardGainResult src)
		{
			if (src.result != 0)
			{
				dest.result = src.result;
			}
		}
	}

}
