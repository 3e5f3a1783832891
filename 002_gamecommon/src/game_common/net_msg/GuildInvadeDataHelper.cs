/*
 * Copies or merges a GuildInvadeData: scene location, counters, a defense flag and a list of
 * InvaderInfo. Copy assigns every scalar and rebuilds invader_info from new InvaderInfo objects
 * filled by InvaderInfoHelper.Copy. Merge applies the skip-if-zero rule to the scalars but still
 * rebuilds the whole invader list.
 */
namespace game_common.net_msg
{
    using System.Collections.Generic;

    public class GuildInvadeDataHelper
  {
        public static void Copy(GuildInvadeData dest, GuildInvadeData src)
    {
      dest.invader_num = src.invader_num;
      dest.guild_scene_id = src.guild_scene_id;
      dest.guild_scene_line = src.guild_scene_line;
      // Clearing and refilling gives dest its own InvaderInfo instances. Later edits to src's list
      // items don't reach dest.
      dest.invader_info.Clear();
      List<InvaderInfo> list = src.invader_info;
      foreach (InvaderInfo info in list)
      {
        InvaderInfo item = new InvaderInfo();
        InvaderInfoHelper.Copy(item, info);
        dest.invader_info.Add(item);
      }
      dest.daily_invade_times = src.daily_invade_times;
      dest.is_success_defense = src.is_success_defense;
    }

    public static void Merge(GuildInvadeData dest, GuildInvadeData src)
    {
      if (src.invader_num != 0)
      {
        dest.invader_num = src.invader_num;
      }
      if (src.guild_scene_id != 0)
      {
        dest.guild_scene_id = src.guild_scene_id;
      }
      if (src.guild_scene_line != 0)
      {
        dest.guild_scene_line = src.guild_scene_line;
      }
      // This is not an element-wise merge. Dest's invaders are discarded and replaced by full
      // copies of src's, zero fields included.
      dest.invader_info.Clear();
      List<InvaderInfo> list = src.invader_info;
      foreach (InvaderInfo info in list)
      {
        InvaderInfo item = new InvaderInfo();
        InvaderInfoHelper.Copy(item, info);
        dest.invader_info.Add(item);
      }
      if (src.daily_invade_times != 0)
      {
        dest.daily_invade_times = src.daily_invade_times;
      }
      // Since zero means unset here, Merge cannot turn is_success_defense from nonzero back to 0.
      if (src.is_success_defense != 0)
      {
        dest.is_success_defense = src.is_success_defense;
      }
    }
  }
}
