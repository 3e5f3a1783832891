/*
 * Copy overwrites meridian_id and result from src. Merge takes each only when it is non-zero, so a
 * zero in src never clears dest.
 */
namespace game_common.net_msg
{
	public class MsgActivateNextMeridianResponseHelper 
	{	
		public static void Copy(MsgActivateNextMeridianResponse dest, MsgActivateNextMeridianResponse src)
		{
			dest.meridian_id = src.meridian_id;			
			dest.result = src.result;			
		}

		public static void Merge(MsgActivateNextMeridianResponse dest, MsgActivateNextMeridianResponse src)
		{
			if (src.meridian_id != 0)
				dest.meridian_id = src.meridian_id;
			if (src.result != 0)
				dest.result = src.result;
		}
	}
}
