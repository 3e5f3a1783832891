/*
 * Copies or merges a GuildMemberData, the per-member record with identity, level, contribution
 * counters, timing values and gift and title data. Copy assigns all twenty-five fields
 * unconditionally, so dest becomes a field-for-field match of src. Merge walks the same fields in
 * the same order but copies each one only when src holds a nonzero number or a non-empty name,
 * which lets a partially filled src update just the values it carries.
 */
namespace game_common.net_msg
{
    public class GuildMemberDataHelper
  {
        /// <summary>
        /// Every assignment here is plain, with no nested helper. This includes wish_data, which
        /// Merge compares with 0 and which is therefore numeric.
        /// </summary>
        public static void Copy(GuildMemberData dest, GuildMemberData src)
    {
      dest.player_id = src.player_id;
      dest.name = src.name;
      dest.vip_level = src.vip_level;
      dest.total_combat = src.total_combat;
      dest.last_logout_time = src.last_logout_time;
      dest.level = src.level;
      dest.career = src.career;
      dest.guild_place = src.guild_place;
      dest.join_guild_time = src.join_guild_time;
      dest.guild_bonus = src.guild_bonus;
      dest.contribution = src.contribution;
      dest.week_contribution = src.week_contribution;
      dest.total_contribution = src.total_contribution;
      dest.model_id = src.model_id;
      dest.arena_cup_num = src.arena_cup_num;
      dest.weekly_guild_act = src.weekly_guild_act;
      dest.boat_help_time = src.boat_help_time;
      dest.title_id = src.title_id;
      dest.red_packet_uid = src.red_packet_uid;
      dest.red_packet_uid_time = src.red_packet_uid_time;
      dest.last_add_guild_act_time = src.last_add_guild_act_time;
      dest.get_gift_num = src.get_gift_num;
      dest.join_guild_cnt = src.join_guild_cnt;
      dest.transfer_level = src.transfer_level;
      dest.wish_data = src.wish_data;
    }

    /// <summary>
    /// Merge is suited to applying a sparse update. For example, src with only contribution 50 and
    /// week_contribution 10 set changes those two fields and keeps name, level, times and the rest.
    /// It cannot zero a counter, so a weekly reset to 0 needs Copy or a direct assignment.
    /// </summary>
    public static void Merge(GuildMemberData dest, GuildMemberData src)
    {
      // player_id and last_logout_time are unsigned 64-bit here and are checked against 0uL. The
      // other numeric fields are compared with the int literal 0.
      if (src.player_id != 0uL)
      {
        dest.player_id = src.player_id;
      }
      if (src.name != "")
      {
        dest.name = src.name;
      }
      if (src.vip_level != 0)
      {
        dest.vip_level = src.vip_level;
      }
      if (src.total_combat != 0)
      {
        dest.total_combat = src.total_combat;
      }
      if (src.last_logout_time != 0uL)
      {
        dest.last_logout_time = src.last_logout_time;
      }
      if (src.level != 0)
      {
        dest.level = src.level;
      }
      if (src.career != 0)
      {
        dest.career = src.career;
      }
      // A guild_place of 0 in src is read as unset. Dest keeps its place rather than taking 0.
      if (src.guild_place != 0)
      {
        dest.guild_place = src.guild_place;
      }
      if (src.join_guild_time != 0)
      {
        dest.join_guild_time = src.join_guild_time;
      }
      if (src.guild_bonus != 0)
      {
        dest.guild_bonus = src.guild_bonus;
      }
      if (src.contribution != 0)
      {
        dest.contribution = src.contribution;
      }
      if (src.week_contribution != 0)
      {
        dest.week_contribution = src.week_contribution;
      }
      if (src.total_contribution != 0)
      {
        dest.total_contribution = src.total_contribution;
      }
      if (src.model_id != 0)
      {
        dest.model_id = src.model_id;
      }
      if (src.arena_cup_num != 0)
      {
        dest.arena_cup_num = src.arena_cup_num;
      }
      if (src.weekly_guild_act != 0)
      {
        dest.weekly_guild_act = src.weekly_guild_act;
      }
      if (src.boat_help_time != 0)
      {
        dest.boat_help_time = src.boat_help_time;
      }
      if (src.title_id != 0)
      {
        dest.title_id = src.title_id;
      }
      // red_packet_uid and red_packet_uid_time are checked separately. Src can update one without
      // the other.
      if (src.red_packet_uid != 0)
      {
        dest.red_packet_uid = src.red_packet_uid;
      }
      if (src.red_packet_uid_time != 0)
      {
        dest.red_packet_uid_time = src.red_packet_uid_time;
      }
      if (src.last_add_guild_act_time != 0)
      {
        dest.last_add_guild_act_time = src.last_add_guild_act_time;
      }
      if (src.get_gift_num != 0)
      {
        dest.get_gift_num = src.get_gift_num;
      }
      if (src.join_guild_cnt != 0)
      {
        dest.join_guild_cnt = src.join_guild_cnt;
      }
      if (src.transfer_level != 0)
      {
        dest.transfer_level = src.transfer_level;
      }
      if (src.wish_data != 0)
      {
        dest.wish_data = src.wish_data;
      }
    }
  }
}
