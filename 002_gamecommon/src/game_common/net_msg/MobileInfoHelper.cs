/*
 * Copies or merges the MobileInfo string fields one by one. Neither method touches extend, so any
 * Lua-held unknown fields stay with their own object.
 */
namespace game_common.net_msg{
    public class MobileInfoHelper
	{
      public static void Copy(MobileInfo dest, MobileInfo src)
		{
			dest.did = src.did;
			dest.os = src.os;
			dest.os_version = src.os_version;
			dest.device = src.device;
			dest.device_type = src.device_type;
			dest.screen = src.screen;
			dest.mobile_network_operators = src.mobile_network_operators;
			dest.networking_mode = src.networking_mode;
			dest.client_version = src.client_version;
		}

        /// <summary>
        /// Only non-empty source strings overwrite dest, so src cannot clear a value: if dest.os is
        /// "a" and src.os is "", dest keeps "a". A null source string is not equal to "", so it is
        /// assigned.
        /// </summary>
        public static void Merge(MobileInfo dest, MobileInfo src)
		{
			if(src.did != "")
			{
				dest.did = src.did;
			}
			if(src.os != "")
			{
				dest.os = src.os;
			}
			if(src.os_version != "")
			{
				dest.os_version = src.os_version;
			}
			if(src.device != "")
			{
				dest.device = src.device;
			}
			if(src.device_type != "")
			{
				dest.device_type = src.device_type;
			}
			if(src.screen != "")
			{
				dest.screen = src.screen;
			}
			if(src.mobile_network_operators != "")
			{
				dest.mobile_network_operators = src.mobile_network_operators;
			}
			if(src.networking_mode != "")
			{
				dest.networking_mode = src.networking_mode;
			}
			if(src.client_version != "")
			{
				dest.client_version = src.client_version;
			}
		}
	}
}
