/*
 * Moves values between two tbllog_activateInfo objects. Copy moves all of them; Merge moves only
 * the ones src fills, meaning a number other than 0 or a string other than "". No state is shared
 * between the calls.
 */
namespace game_common.net_msg
{
	public class tbllog_activateInfoHelper
	{
		/// <summary>
		/// Unconditional overwrite of all eleven fields.
		/// </summary>
		public static void Copy(tbllog_activateInfo dest, tbllog_activateInfo src)
		{
			dest.id = src.id;
			dest.platform = src.platform;
			dest.channel = src.channel;
			dest.server = src.server;
			dest.phone = src.phone;
			dest.ip = src.ip;
			dest.account_id = src.account_id;
			dest.account_name = src.account_name;
			dest.did = src.did;
			dest.didtype = src.didtype;
			dest.log_time = src.log_time;
		}
		/// <summary>
		/// String fields are compared with the empty string, so a src ip of "" leaves dest.ip
		/// unchanged, while any other value replaces it.
		/// </summary>
		public static void Merge(tbllog_activateInfo dest, tbllog_activateInfo src)
		{
			if (src.id != 0u)
			{
				dest.id = src.id;
			}
			if (src.platform != "")
			{
				dest.platform = src.platform;
			}
			if (src.channel != "")
			{
				dest.channel = src.channel;
			}
			if (src.server != "")
			{
				dest.server = src.server;
			}
			if (src.phone != "")
			{
				dest.phone = src.phone;
			}
			if (src.ip != "")
			{
				dest.ip = src.ip;
			}
			if (src.account_id != 0u)
			{
				dest.account_id = src.account_id;
			}
			if (src.account_name != "")
			{
				dest.account_name = src.account_name;
			}
			if (src.did != "")
			{
				dest.did = src.did;
			}
			if (src.didtype != "")
			{
				dest.didtype = src.didtype;
			}
			if (src.log_time != 0u)
			{
				dest.log_time = src.log_time;
			}
		}
	}
}
