/*
 * Copy writes all eight tbllog_reserveInfo fields from src into dest, while Merge writes only
 * those src holds as non-zero or non-empty and keeps dest's values for the rest.
 */
namespace game_common.net_msg
{
	public class tbllog_reserveInfoHelper
	{
		public static void Copy(tbllog_reserveInfo dest, tbllog_reserveInfo src)
		{
			dest.id = src.id;
			dest.platform = src.platform;
			dest.channel = src.channel;
			dest.server = src.server;
			dest.phone = src.phone;
			dest.ip = src.ip;
			dest.didtype = src.didtype;
			dest.log_time = src.log_time;
		}
		/// <summary>
		/// Six of the eight fields are strings and are skipped when src has "", so a partly filled
		/// src updates just what it carries.
		/// </summary>
		public static void Merge(tbllog_reserveInfo dest, tbllog_reserveInfo src)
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
