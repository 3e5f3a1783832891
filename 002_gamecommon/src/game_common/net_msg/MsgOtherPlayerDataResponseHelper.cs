/*
 * Copies and merges MsgOtherPlayerDataResponse field by field. Copy assigns the scalar fields
 * unconditionally and makes dest.data follow src.data, filling it through
 * MsgGameCommonPlayerBaseHelper.Copy. Merge treats zero values as unset and keeps the
 * destination's values for them, and it merges the nested data through
 * MsgGameCommonPlayerBaseHelper.Merge.
 */
using ProtoBuf;
namespace game_common.net_msg
{
    public class MsgOtherPlayerDataResponseHelper
    {
       public static void Copy(MsgOtherPlayerDataResponse dest, MsgOtherPlayerDataResponse src)
       {
		  dest.fightpoint = src.fightpoint;
		  dest.isonline = src.isonline;
		  dest.guild_id = src.guild_id;
		  dest.teamid = src.teamid;
		  dest.teamnum = src.teamnum;
		  dest.can_ob = src.can_ob;
		  dest.show_home = src.show_home;
		  dest.achievement_point = src.achievement_point;
		  dest.head_id = src.head_id;
		  dest.transfer_level = src.transfer_level;
		  dest.mate_name = src.mate_name;
		  // A null source clears dest.data; otherwise an existing dest.data object is reused and
		  // overwritten in place rather than replaced, so anything else holding that object sees
		  // the change.
		  if (src.data == null)
		  {
		      dest.data = null;
		  } 
		  else
		  {
		      if (dest.data == null)
		        dest.data = new MsgGameCommonPlayerBase();
		      MsgGameCommonPlayerBaseHelper.Copy(dest.data, src.data);
		  }
		  dest.head_frame = src.head_frame;
       }
       public static void Merge(MsgOtherPlayerDataResponse dest, MsgOtherPlayerDataResponse src)
       {
		  // Zero means unset: src.fightpoint 0 with dest.fightpoint 1200 keeps 1200, while
		  // src.fightpoint 1500 replaces it.
		  if (src.fightpoint != 0)
		  {
		      dest.fightpoint = src.fightpoint;
		  }
		  if (src.isonline != 0)
		  {
		      dest.isonline = src.isonline;
		  }
		  if (src.guild_id != 0)
		  {
		      dest.guild_id = src.guild_id;
		  }
		  if (src.teamid != 0)
		  {
		      dest.teamid = src.teamid;
		  }
		  if (src.teamnum != 0)
		  {
		      dest.teamnum = src.teamnum;
		  }
		  if (src.can_ob != 0)
		  {
		      dest.can_ob = src.can_ob;
		  }
		  if (src.show_home != 0)
		  {
		      dest.show_home = src.show_home;
		  }
		  if (src.achievement_point != 0)
		  {
		      dest.achievement_point = src.achievement_point;
		  }
		  if (src.head_id != 0)
		  {
		      dest.head_id = src.head_id;
		  }
		  if (src.transfer_level != 0)
		  {
		      dest.transfer_level = src.transfer_level;
		  }
		  if (src.mate_name != "")
		  {
		      dest.mate_name = src.mate_name;
		  }
		  // A null src.data leaves dest.data untouched; otherwise dest.data is created when
		  // missing and then merged in place.
		  if (src.data != null)
		  { 
		      if (dest.data == null)
		        dest.data = new MsgGameCommonPlayerBase();
		      MsgGameCommonPlayerBaseHelper.Merge(dest.data, src.data);
		  }
		  if (src.head_frame != 0)
		  {
		      dest.head_frame = src.head_frame;
		  }
	   }
}
}
