/*
 * Copies playerid between two GetMySelfData instances: Copy assigns it unconditionally, Merge only
 * when the source value is non-zero.
 */
using ProtoBuf;
namespace game_common.net_msg
{
    public class GetMySelfDataHelper
    {
       public static void Copy(GetMySelfData dest, GetMySelfData src)
       {
		  dest.playerid = src.playerid;
       }
       public static void Merge(GetMySelfData dest, GetMySelfData src)
       {
		  if (src.playerid != 0)
		  {
		      dest.playerid = src.playerid;
		  }
	   }
}
}
