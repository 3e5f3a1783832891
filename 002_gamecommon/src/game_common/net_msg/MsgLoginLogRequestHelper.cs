/*
 * Copies or merges MsgLoginLogRequest values. dest.mobile_data is reused or created as needed, so
 * dest never ends up holding src's own MobileInfo object.
 */
namespace game_common.net_msg{
    public class MsgLoginLogRequestHelper
	{
      public static void Copy(MsgLoginLogRequest dest, MsgLoginLogRequest src)
		{
			dest.playerid = src.playerid;
			if(src.mobile_data == null)
			{
				dest.mobile_data = null;
			}
			else
			{
				if(dest.mobile_data == null)
				{
					dest.mobile_data = new MobileInfo();
				}
				MobileInfoHelper.Copy(dest.mobile_data, src.mobile_data);
			}
		}

        public static void Merge(MsgLoginLogRequest dest, MsgLoginLogRequest src)
		{
			if(src.playerid != 0)
			{
				dest.playerid = src.playerid;
			}
			// In Merge, a null source mobile_data leaves dest's as it is, whereas Copy sets dest's
			// to null.
			if(src.mobile_data != null)
			{
				if(dest.mobile_data == null)
				{
					dest.mobile_data = new MobileInfo();
				}
				MobileInfoHelper.Merge(dest.mobile_data, src.mobile_data);
			}
		}
	}
}
