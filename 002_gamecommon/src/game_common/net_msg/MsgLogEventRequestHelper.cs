/*
 * Copy always assigns event_id. Merge assigns it only when the source value is non-zero.
 */
namespace game_common.net_msg{
    public class MsgLogEventRequestHelper
	{
      public static void Copy(MsgLogEventRequest dest, MsgLogEventRequest src)
		{
			dest.event_id = src.event_id;
		}

        public static void Merge(MsgLogEventRequest dest, MsgLogEventRequest src)
		{
			if(src.event_id != 0)
			{
				dest.event_id = src.event_id;
			}
		}
	}
}
