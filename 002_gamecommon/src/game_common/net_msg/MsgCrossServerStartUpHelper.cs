/*
 * Copy always overwrites dest.foreid with src.foreid, while Merge overwrites it only when the
 * source value is non-zero.
 */
namespace game_common.net_msg
{
public class MsgCrossServerStartUpHelper
{
	public static void Copy(MsgCrossServerStartUp dest, MsgCrossServerStartUp src)
	{
		dest.foreid = src.foreid;
	}
	
	public static void Merge(MsgCrossServerStartUp dest, MsgCrossServerStartUp src)
	{
		if (src.foreid != 0) 
		{
			dest.foreid = src.foreid;
		}					
	}
}
}
