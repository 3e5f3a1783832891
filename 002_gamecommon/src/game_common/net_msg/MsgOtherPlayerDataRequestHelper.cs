/*
 * Copies playerid between two MsgOtherPlayerDataRequest instances: Copy assigns it
 * unconditionally, while Merge skips a zero source so the destination's value survives.
 */
using ProtoBuf;
namespace game_common.net_msg
{
    public class MsgOtherPlayerDataRequestHelper
    {
       public static void Copy(MsgOtherPlayerDataRequest dest, MsgOtherPlayerDataRequest src)
       {
		  dest.playerid = src.playerid;
       }
       public static void Merge(MsgOtherPlayerDataRequest dest, MsgOtherPlayerDataRequest src)
       {
		  if (src.playerid != 0)
		  {
		      dest.playerid = src.playerid;
		  }
	   }
}
}
