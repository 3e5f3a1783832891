/*
 * Copies playerid between two MsgOtherPlayerNameRequest instances: Copy assigns it
 * unconditionally, while Merge skips a zero source so the destination's value survives.
 */
using ProtoBuf;
namespace game_common.net_msg
{
    public class MsgOtherPlayerNameRequestHelper
    {
       public static void Copy(MsgOtherPlayerNameRequest dest, MsgOtherPlayerNameRequest src)
       {
		  dest.playerid = src.playerid;
       }
       public static void Merge(MsgOtherPlayerNameRequest dest, MsgOtherPlayerNameRequest src)
       {
		  if (src.playerid != 0)
		  {
		      dest.playerid = src.playerid;
		  }
	   }
}
}
