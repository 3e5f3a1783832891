/*
 * Copies tbllog_serverInfo values from src to dest: all seven fields in Copy, and in Merge only
 * those that are non-zero numbers or non-empty strings.
 */
namespace game_common.net_msg
{
	public class tbllog_serverInfoHelper
	{
		public static void Copy(tbllog_serverInfo dest, tbllog_serverInfo src)
		{
			dest.id = src.id;
			dest.platform = src.platform;
			dest.server = src.server;
			dest.begintime = src.begintime;
			dest.endtime = src.endtime;
			dest.opentime = src.opentime;
			dest.servername = src.servername;
		}
		/// <summary>
		/// begintime, endtime and opentime are each checked alone, so src can update endtime
		/// without touching the other two.
		/// </summary>
		public static void Merge(tbllog_serverInfo dest, tbllog_serverInfo src)
		{
			if (src.id != 0u)
			{
				dest.id = src.id;
			}
			if (src.platform != "")
			{
				dest.platform = src.platform;
			}
			if (src.server != "")
			{
				dest.server = src.server;
			}
			if (src.begintime != 0u)
			{
				dest.begintime = src.begintime;
			}
			if (src.endtime != 0u)
			{
				dest.endtime = src.endtime;
			}
			if (src.opentime != 0u)
			{
				dest.opentime = src.opentime;
			}
			if (src.servername != "")
			{
				dest.servername = src.servername;
			}
		}
	}
}
