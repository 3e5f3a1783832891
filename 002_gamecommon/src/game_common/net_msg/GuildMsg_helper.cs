/*
 * Pairs two static routines, Copy and Merge, with each guild message and data type; both move
 * field values from a src instance into an existing dest instance. Copy overwrites each field it
 * lists, turns a null nested object in src into null in dest, and rebuilds lists, giving lists of
 * objects freshly allocated elements. Merge overwrites a scalar or string field only when the src
 * value is non-zero or non-empty, and enters a nested object only when src has one, yet it still
 * replaces lists wholesale. Nested objects and list elements go to their own type's helper. Both
 * routines dereference dest and src without checks and keep no state between calls.
 */
namespace game_common.net_msg {
  /// <summary>
  /// Guild snapshot helper, called directly and also for the sync_guild_data field of the get-guild
  /// and create-guild responses.
  /// </summary>
  public class SyncGuildDataHelper
  {
    /// <summary>
    /// Full overwrite: after it returns, dest holds src's values for every field assigned here,
    /// zeros and empty strings included. dest and src must be distinct objects, because the list
    /// step clears dest before reading src and would empty a shared list.
    /// </summary>
    public static void Copy(SyncGuildData dest, SyncGuildData src)
    {
     dest.guild_id = src.guild_id; 
     dest.guild_name = src.guild_name; 
     dest.guild_level = src.guild_level; 
     dest.creator_name = src.creator_name; 
     dest.master_id = src.master_id; 
     dest.master_name = src.master_name; 
     dest.bill_board = src.bill_board; 
     dest.guild_money = src.guild_money; 
     dest.auto_accept_join = src.auto_accept_join; 
     dest.auto_accept_join_level = src.auto_accept_join_level; 
     dest.loss_value = src.loss_value; 
     dest.mem_size = src.mem_size; 
     dest.online_mem_size = src.online_mem_size; 
    // A null member block in src is reproduced as null in dest, so a Copy can remove member data
    // that dest held before.
    if(src.self_mem_data == null)
    {
     dest.self_mem_data = null;
    }
    else
    {
     // An existing dest member object is reused and overwritten in place instead of replaced, so
     // any other holder of that reference sees the new values.
     if(dest.self_mem_data == null)
     {
      dest.self_mem_data = new GuildMemberData();
     }
     GuildMemberDataHelper.Copy(dest.self_mem_data, src.self_mem_data);
    }
     // The ban list is a list of uint values, so clearing and re-adding gives dest its own list
     // contents and the same order as src; an empty src list leaves dest empty.
     dest.baned_players.Clear(); 
    foreach(uint i in src.baned_players)
    {
     dest.baned_players.Add(i);
    }
     dest.apprentice_mem_size = src.apprentice_mem_size; 
     dest.wing_room_level = src.wing_room_level; 
     dest.coffers_level = src.coffers_level; 
     dest.gift_num = src.gift_num; 
     dest.main_room_levelup_time = src.main_room_levelup_time; 
     dest.wing_room_levelup_time = src.wing_room_levelup_time; 
     dest.coffers_levelup_time = src.coffers_levelup_time; 
     dest.guild_hunt_war_privileges_live_time = src.guild_hunt_war_privileges_live_time; 
     dest.shop_room_level = src.shop_room_level; 
     dest.shop_room_levelup_time = src.shop_room_levelup_time; 
     dest.prestige = src.prestige; 
     dest.is_auto_clear = src.is_auto_clear; 
    }
    /// <summary>
    /// Partial update: a zero or empty value in src means "no change", so dest keeps its value. For
    /// example, with dest.guild_level 5, a src.guild_level of 0 leaves 5 and a src.guild_level of 7
    /// gives 7. One consequence is that Merge can never set a field back to 0 or "".
    /// </summary>
    public static void Merge(SyncGuildData dest, SyncGuildData src)
    {
     // Every scalar test below follows the same rule: only a value other than the default
     // overwrites dest.
     if(src.guild_id != 0)
     {
      dest.guild_id = src.guild_id;
     }
     // Strings are tested against the empty string rather than null, so an empty name in src keeps
     // dest's name.
     if(src.guild_name != "")
     {
      dest.guild_name = src.guild_name;
     }
     if(src.guild_level != 0)
     {
      dest.guild_level = src.guild_level;
     }
     if(src.creator_name != "")
     {
      dest.creator_name = src.creator_name;
     }
     if(src.master_id != 0)
     {
      dest.master_id = src.master_id;
     }
     if(src.master_name != "")
     {
      dest.master_name = src.master_name;
     }
     if(src.bill_board != "")
     {
      dest.bill_board = src.bill_board;
     }
     if(src.guild_money != 0)
     {
      dest.guild_money = src.guild_money;
     }
     if(src.auto_accept_join != 0)
     {
      dest.auto_accept_join = src.auto_accept_join;
     }
     if(src.auto_accept_join_level != 0)
     {
      dest.auto_accept_join_level = src.auto_accept_join_level;
     }
     if(src.loss_value != 0)
     {
      dest.loss_value = src.loss_value;
     }
     if(src.mem_size != 0)
     {
      dest.mem_size = src.mem_size;
     }
     if(src.online_mem_size != 0)
     {
      dest.online_mem_size = src.online_mem_size;
     }
     // When src has no member block, dest's block is left as it was. This differs from Copy, which
     // would null it.
     if(src.self_mem_data != null)
     {
      if(dest.self_mem_data == null)
      {
       dest.self_mem_data = new GuildMemberData();
      }
     // The nested block is merged, not copied, so its own zero fields also leave dest's values
     // alone; that helper's rules are defined with GuildMemberData.
     GuildMemberDataHelper.Merge(dest.self_mem_data, src.self_mem_data);
     }
     // Unlike the scalar fields, the ban list is always replaced, even in Merge. If src's list is
     // empty, dest's list ends empty too, e.g. 3 banned ids in dest and 0 in src gives 0.
     dest.baned_players.Clear(); 
    foreach(uint i in src.baned_players)
    {
     dest.baned_players.Add(i);
    }
     if(src.apprentice_mem_size != 0)
     {
      dest.apprentice_mem_size = src.apprentice_mem_size;
     }
     if(src.wing_room_level != 0)
     {
      dest.wing_room_level = src.wing_room_level;
     }
     if(src.coffers_level != 0)
     {
      dest.coffers_level = src.coffers_level;
     }
     if(src.gift_num != 0)
     {
      dest.gift_num = src.gift_num;
     }
     if(src.main_room_levelup_time != 0)
     {
      dest.main_room_levelup_time = src.main_room_levelup_time;
     }
     if(src.wing_room_levelup_time != 0)
     {
      dest.wing_room_levelup_time = src.wing_room_levelup_time;
     }
     if(src.coffers_levelup_time != 0)
     {
      dest.coffers_levelup_time = src.coffers_levelup_time;
     }
     if(src.guild_hunt_war_privileges_live_time != 0)
     {
      dest.guild_hunt_war_privileges_live_time = src.guild_hunt_war_privileges_live_time;
     }
     if(src.shop_room_level != 0)
     {
      dest.shop_room_level = src.shop_room_level;
     }
     if(src.shop_room_levelup_time != 0)
     {
      dest.shop_room_levelup_time = src.shop_room_levelup_time;
     }
     if(src.prestige != 0)
     {
      dest.prestige = src.prestige;
     }
     // is_auto_clear follows the numeric rule, so a 0 in src cannot turn the flag off through
     // Merge; only Copy can.
     if(src.is_auto_clear != 0)
     {
      dest.is_auto_clear = src.is_auto_clear;
     }
    }
  }

  /// <summary>
  /// The request carries no fields that these helpers touch, so both routines return without
  /// changing dest.
  /// </summary>
  public class MsgRequestGetGuildDataHelper
  {
    public static void Copy(MsgRequestGetGuildData dest, MsgRequestGetGuildData src)
    {
    }
    public static void Merge(MsgRequestGetGuildData dest, MsgRequestGetGuildData src)
    {
    }
  }

  /// <summary>
  /// Wraps a guild snapshot and a result code, and forwards the snapshot to the guild data helper.
  /// </summary>
  public class MsgResponseGetGuildDataHelper
  {
    public static void Copy(MsgResponseGetGuildData dest, MsgResponseGetGuildData src)
    {
    // A missing snapshot in src clears dest's snapshot. Otherwise dest's existing snapshot object
    // is reused, or a new one is allocated.
    if(src.sync_guild_data == null)
    {
     dest.sync_guild_data = null;
    }
    else
    {
     if(dest.sync_guild_data == null)
     {
      dest.sync_guild_data = new SyncGuildData();
     }
     SyncGuildDataHelper.Copy(dest.sync_guild_data, src.sync_guild_data);
    }
     dest.result = src.result; 
    }
    /// <summary>
    /// A src with no snapshot and a result of 0 leaves dest unchanged. A src snapshot is merged
    /// field by field into dest's.
    /// </summary>
    public static void Merge(MsgResponseGetGuildData dest, MsgResponseGetGuildData src)
    {
     if(src.sync_guild_data != null)
     {
      if(dest.sync_guild_data == null)
      {
       dest.sync_guild_data = new SyncGuildData();
      }
     SyncGuildDataHelper.Merge(dest.sync_guild_data, src.sync_guild_data);
     }
     if(src.result != 0)
     {
      dest.result = src.result;
     }
    }
  }

  /// <summary>
  /// Helper for a single guild member's synced record. It is used for member list elements and for
  /// the accepted member in the accept-join response.
  /// </summary>
  public class SyncGuildMemDataHelper
  {
    /// <summary>
    /// Every field here is a plain value or string, so Copy is a flat overwrite with no allocation.
    /// </summary>
    public static void Copy(SyncGuildMemData dest, SyncGuildMemData src)
    {
     dest.player_id = src.player_id; 
     dest.name = src.name; 
     dest.level = src.level; 
     dest.career = src.career; 
     dest.guild_place = src.guild_place; 
     dest.join_guild_time = src.join_guild_time; 
     dest.contribution = src.contribution; 
     dest.week_contribution = src.week_contribution; 
     dest.total_contribution = src.total_contribution; 
     dest.model_id = src.model_id; 
     dest.weekly_guild_act = src.weekly_guild_act; 
     dest.boat_help_time = src.boat_help_time; 
     dest.red_packet_uid = src.red_packet_uid; 
     dest.red_packet_uid_time = src.red_packet_uid_time; 
     dest.get_gift_num = src.get_gift_num; 
     dest.last_logout_time = src.last_logout_time; 
     dest.guild_bonus = src.guild_bonus; 
     dest.combat = src.combat; 
     dest.join_guild_cnt = src.join_guild_cnt; 
     dest.transfer_level = src.transfer_level; 
     dest.vip_level = src.vip_level; 
     dest.wish_data = src.wish_data; 
    }
    /// <summary>
    /// Uses the same non-zero/non-empty rule. For example, a member with 0 contribution in src
    /// keeps dest's contribution, so a real drop to 0 cannot be merged.
    /// </summary>
    public static void Merge(SyncGuildMemData dest, SyncGuildMemData src)
    {
     if(src.player_id != 0)
     {
      dest.player_id = src.player_id;
     }
     if(src.name != "")
     {
      dest.name = src.name;
     }
     if(src.level != 0)
     {
      dest.level = src.level;
     }
     if(src.career != 0)
     {
      dest.career = src.career;
     }
     if(src.guild_place != 0)
     {
      dest.guild_place = src.guild_place;
     }
     if(src.join_guild_time != 0)
     {
      dest.join_guild_time = src.join_guild_time;
     }
     if(src.contribution != 0)
     {
      dest.contribution = src.contribution;
     }
     if(src.week_contribution != 0)
     {
      dest.week_contribution = src.week_contribution;
     }
     if(src.total_contribution != 0)
     {
      dest.total_contribution = src.total_contribution;
     }
     if(src.model_id != 0)
     {
      dest.model_id = src.model_id;
     }
     if(src.weekly_guild_act != 0)
     {
      dest.weekly_guild_act = src.weekly_guild_act;
     }
     if(src.boat_help_time != 0)
     {
      dest.boat_help_time = src.boat_help_time;
     }
     if(src.red_packet_uid != 0)
     {
      dest.red_packet_uid = src.red_packet_uid;
     }
     if(src.red_packet_uid_time != 0)
     {
      dest.red_packet_uid_time = src.red_packet_uid_time;
     }
     if(src.get_gift_num != 0)
     {
      dest.get_gift_num = src.get_gift_num;
     }
     if(src.last_logout_time != 0)
     {
      dest.last_logout_time = src.last_logout_time;
     }
     if(src.guild_bonus != 0)
     {
      dest.guild_bonus = src.guild_bonus;
     }
     if(src.combat != 0)
     {
      dest.combat = src.combat;
     }
     if(src.join_guild_cnt != 0)
     {
      dest.join_guild_cnt = src.join_guild_cnt;
     }
     if(src.transfer_level != 0)
     {
      dest.transfer_level = src.transfer_level;
     }
     if(src.vip_level != 0)
     {
      dest.vip_level = src.vip_level;
     }
     // wish_data is compared with 0 like the numeric fields and, in Copy, is assigned directly
     // without a nested helper.
     if(src.wish_data != 0)
     {
      dest.wish_data = src.wish_data;
     }
    }
  }

  /// <summary>
  /// Paging and sort parameters for the member list request.
  /// </summary>
  public class MsgRequestGetGuildMemListHelper
  {
    public static void Copy(MsgRequestGetGuildMemList dest, MsgRequestGetGuildMemList src)
    {
     dest.page_num = src.page_num; 
     dest.page_index = src.page_index; 
     dest.data_type = src.data_type; 
     dest.sort_type = src.sort_type; 
    }
    /// <summary>
    /// A page_index of 0 in src leaves dest's index as it is. If 0 is a valid index, Merge cannot
    /// select it; only Copy can.
    /// </summary>
    public static void Merge(MsgRequestGetGuildMemList dest, MsgRequestGetGuildMemList src)
    {
     if(src.page_num != 0)
     {
      dest.page_num = src.page_num;
     }
     if(src.page_index != 0)
     {
      dest.page_index = src.page_index;
     }
     if(src.data_type != 0)
     {
      dest.data_type = src.data_type;
     }
     if(src.sort_type != 0)
     {
      dest.sort_type = src.sort_type;
     }
    }
  }

  /// <summary>
  /// Response holding a list of member records.
  /// </summary>
  public class MsgResponseGetGuildMemListHelper
  {
    /// <summary>
    /// Each src element gets a new SyncGuildMemData filled by SyncGuildMemDataHelper.Copy. Later
    /// changes to dest's elements therefore do not reach src's objects.
    /// </summary>
    public static void Copy(MsgResponseGetGuildMemList dest, MsgResponseGetGuildMemList src)
    {
     dest.sync_mems.Clear(); 
    foreach(SyncGuildMemData i in src.sync_mems)
    {
    SyncGuildMemData sGMD;
    sGMD = new SyncGuildMemData();
    SyncGuildMemDataHelper.Copy(sGMD, i);
     dest.sync_mems.Add(sGMD);
    }
    }
    /// <summary>
    /// Identical to Copy: the list is rebuilt from src and elements are copied, not merged, so an
    /// empty src list clears dest's members.
    /// </summary>
    public static void Merge(MsgResponseGetGuildMemList dest, MsgResponseGetGuildMemList src)
    {
     dest.sync_mems.Clear(); 
    foreach(SyncGuildMemData i in src.sync_mems)
    {
    SyncGuildMemData sGMD;
    sGMD = new SyncGuildMemData();
    SyncGuildMemDataHelper.Copy(sGMD, i);
     dest.sync_mems.Add(sGMD);
    }
    }
  }

  /// <summary>
  /// The request carries no fields that these helpers touch, so both routines do nothing.
  /// </summary>
  public class MsgRequestGuildApplyDataHelper
  {
    public static void Copy(MsgRequestGuildApplyData dest, MsgRequestGuildApplyData src)
    {
    }
    public static void Merge(MsgRequestGuildApplyData dest, MsgRequestGuildApplyData src)
    {
    }
  }

  /// <summary>
  /// Response holding the list of join applications.
  /// </summary>
  public class MsgResponseGuildApplyDataHelper
  {
    public static void Copy(MsgResponseGuildApplyData dest, MsgResponseGuildApplyData src)
    {
     // dest's application list is emptied first, then filled with new GuildApplyData objects
     // copied one per src entry, in src order.
     dest.applyers.Clear(); 
    foreach(GuildApplyData i in src.applyers)
    {
    GuildApplyData sGAD;
    sGAD = new GuildApplyData();
    GuildApplyDataHelper.Copy(sGAD, i);
     dest.applyers.Add(sGAD);
    }
    }
    /// <summary>
    /// Merge behaves exactly as Copy for this message, because its only content is a list and lists
    /// are always replaced.
    /// </summary>
    public static void Merge(MsgResponseGuildApplyData dest, MsgResponseGuildApplyData src)
    {
     dest.applyers.Clear(); 
    foreach(GuildApplyData i in src.applyers)
    {
    GuildApplyData sGAD;
    sGAD = new GuildApplyData();
    GuildApplyDataHelper.Copy(sGAD, i);
     dest.applyers.Add(sGAD);
    }
    }
  }

  /// <summary>
  /// The request carries no fields that these helpers touch, so both routines do nothing.
  /// </summary>
  public class MsgRequestGuildEventDataHelper
  {
    public static void Copy(MsgRequestGuildEventData dest, MsgRequestGuildEventData src)
    {
    }
    public static void Merge(MsgRequestGuildEventData dest, MsgRequestGuildEventData src)
    {
    }
  }

  /// <summary>
  /// Response holding the list of guild events; each element is rebuilt with
  /// GuildEventDataHelper.Copy.
  /// </summary>
  public class MsgResponseGuildEventDataHelper
  {
    public static void Copy(MsgResponseGuildEventData dest, MsgResponseGuildEventData src)
    {
     dest.events.Clear(); 
    foreach(GuildEventData i in src.events)
    {
    GuildEventData sGED;
    sGED = new GuildEventData();
    GuildEventDataHelper.Copy(sGED, i);
     dest.events.Add(sGED);
    }
    }
    /// <summary>
    /// The list is replaced, not appended to. Two Merge calls with 2 and then 3 events leave 3
    /// events, not 5.
    /// </summary>
    public static void Merge(MsgResponseGuildEventData dest, MsgResponseGuildEventData src)
    {
     dest.events.Clear(); 
    foreach(GuildEventData i in src.events)
    {
    GuildEventData sGED;
    sGED = new GuildEventData();
    GuildEventDataHelper.Copy(sGED, i);
     dest.events.Add(sGED);
    }
    }
  }

  /// <summary>
  /// The request carries no fields that these helpers touch, so both routines do nothing.
  /// </summary>
  public class MsgRequestGuildRewardDataHelper
  {
    public static void Copy(MsgRequestGuildRewardData dest, MsgRequestGuildRewardData src)
    {
    }
    public static void Merge(MsgRequestGuildRewardData dest, MsgRequestGuildRewardData src)
    {
    }
  }

  /// <summary>
  /// Response holding the reward entries; each element is rebuilt with
  /// GuildRewardItemInfoHelper.Copy.
  /// </summary>
  public class MsgResponseGuildRewardDataHelper
  {
    public static void Copy(MsgResponseGuildRewardData dest, MsgResponseGuildRewardData src)
    {
     dest.rewards.Clear(); 
    foreach(GuildRewardItemInfo i in src.rewards)
    {
    GuildRewardItemInfo sGRII;
    sGRII = new GuildRewardItemInfo();
    GuildRewardItemInfoHelper.Copy(sGRII, i);
     dest.rewards.Add(sGRII);
    }
    }
    /// <summary>
    /// Same rebuild as Copy. A src with no rewards empties dest's reward list.
    /// </summary>
    public static void Merge(MsgResponseGuildRewardData dest, MsgResponseGuildRewardData src)
    {
     dest.rewards.Clear(); 
    foreach(GuildRewardItemInfo i in src.rewards)
    {
    GuildRewardItemInfo sGRII;
    sGRII = new GuildRewardItemInfo();
    GuildRewardItemInfoHelper.Copy(sGRII, i);
     dest.rewards.Add(sGRII);
    }
    }
  }

  /// <summary>
  /// Guild creation request: name, billboard text and a numeric creation type.
  /// </summary>
  public class MsgRequestCreateGuildHelper
  {
    public static void Copy(MsgRequestCreateGuild dest, MsgRequestCreateGuild src)
    {
     dest.name = src.name; 
     dest.bill_board = src.bill_board; 
     dest.createtype = src.createtype; 
    }
    /// <summary>
    /// An empty name or billboard in src keeps dest's text, and a createtype of 0 keeps dest's
    /// type.
    /// </summary>
    public static void Merge(MsgRequestCreateGuild dest, MsgRequestCreateGuild src)
    {
     if(src.name != "")
     {
      dest.name = src.name;
     }
     if(src.bill_board != "")
     {
      dest.bill_board = src.bill_board;
     }
     if(src.createtype != 0)
     {
      dest.createtype = src.createtype;
     }
    }
  }

  /// <summary>
  /// Creation result with an optional guild snapshot. This has the same shape as the get-guild
  /// response, with the fields assigned in the opposite order; the two fields do not depend on each
  /// other.
  /// </summary>
  public class MsgResponseCreateGuildHelper
  {
    public static void Copy(MsgResponseCreateGuild dest, MsgResponseCreateGuild src)
    {
     dest.result = src.result; 
    if(src.sync_guild_data == null)
    {
     dest.sync_guild_data = null;
    }
    else
    {
     if(dest.sync_guild_data == null)
     {
      dest.sync_guild_data = new SyncGuildData();
     }
     SyncGuildDataHelper.Copy(dest.sync_guild_data, src.sync_guild_data);
    }
    }
    /// <summary>
    /// A result of 0 in src leaves dest's result as it is, so a Merge cannot reset a non-zero
    /// result back to 0.
    /// </summary>
    public static void Merge(MsgResponseCreateGuild dest, MsgResponseCreateGuild src)
    {
     if(src.result != 0)
     {
      dest.result = src.result;
     }
     if(src.sync_guild_data != null)
     {
      if(dest.sync_guild_data == null)
      {
       dest.sync_guild_data = new SyncGuildData();
      }
     SyncGuildDataHelper.Merge(dest.sync_guild_data, src.sync_guild_data);
     }
    }
  }

  /// <summary>
  /// One guild's summary row, used as the element type of the guild list response.
  /// </summary>
  public class MsgGuildBriefDescHelper
  {
    public static void Copy(MsgGuildBriefDesc dest, MsgGuildBriefDesc src)
    {
     dest.guild_name = src.guild_name; 
     dest.master_name = src.master_name; 
     dest.level = src.level; 
     dest.mem_num = src.mem_num; 
     dest.guild_id = src.guild_id; 
     dest.bill_board = src.bill_board; 
     dest.master_id = src.master_id; 
     dest.master_career = src.master_career; 
     dest.master_level = src.master_level; 
     dest.master_model_id = src.master_model_id; 
     dest.max_num = src.max_num; 
     dest.auto_accept_join_level = src.auto_accept_join_level; 
     dest.auto_accept_join = src.auto_accept_join; 
     dest.guild_combat = src.guild_combat; 
    }
    /// <summary>
    /// Each summary field is merged on its own. A src that carries only guild_id and level, for
    /// example, updates just those two fields on dest.
    /// </summary>
    public static void Merge(MsgGuildBriefDesc dest, MsgGuildBriefDesc src)
    {
     if(src.guild_name != "")
     {
      dest.guild_name = src.guild_name;
     }
     if(src.master_name != "")
     {
      dest.master_name = src.master_name;
     }
     if(src.level != 0)
     {
      dest.level = src.level;
     }
     if(src.mem_num != 0)
     {
      dest.mem_num = src.mem_num;
     }
     if(src.guild_id != 0)
     {
      dest.guild_id = src.guild_id;
     }
     if(src.bill_board != "")
     {
      dest.bill_board = src.bill_board;
     }
     if(src.master_id != 0)
     {
      dest.master_id = src.master_id;
     }
     if(src.master_career != 0)
     {
      dest.master_career = src.master_career;
     }
     if(src.master_level != 0)
     {
      dest.master_level = src.master_level;
     }
     if(src.master_model_id != 0)
     {
      dest.master_model_id = src.master_model_id;
     }
     if(src.max_num != 0)
     {
      dest.max_num = src.max_num;
     }
     if(src.auto_accept_join_level != 0)
     {
      dest.auto_accept_join_level = src.auto_accept_join_level;
     }
     if(src.auto_accept_join != 0)
     {
      dest.auto_accept_join = src.auto_accept_join;
     }
     if(src.guild_combat != 0)
     {
      dest.guild_combat = src.guild_combat;
     }
    }
  }

  /// <summary>
  /// Guild list query: page, total pages, and an optional name or id filter.
  /// </summary>
  public class MsgRequestGetGuildListHelper
  {
    public static void Copy(MsgRequestGetGuildList dest, MsgRequestGetGuildList src)
    {
     dest.page = src.page; 
     dest.total_page = src.total_page; 
     dest.guildName = src.guildName; 
     dest.guild_id = src.guild_id; 
    }
    /// <summary>
    /// A src with an empty guildName and a guild_id of 0 keeps dest's existing filters, so Merge
    /// cannot clear a filter.
    /// </summary>
    public static void Merge(MsgRequestGetGuildList dest, MsgRequestGetGuildList src)
    {
     if(src.page != 0)
     {
      dest.page = src.page;
     }
     if(src.total_page != 0)
     {
      dest.total_page = src.total_page;
     }
     if(src.guildName != "")
     {
      dest.guildName = src.guildName;
     }
     if(src.guild_id != 0)
     {
      dest.guild_id = src.guild_id;
     }
    }
  }

  /// <summary>
  /// Paged guild list response: page counters plus summary rows.
  /// </summary>
  public class MsgResponseGetGuildListHelper
  {
    /// <summary>
    /// The counters are always overwritten. The rows are then rebuilt so that dest ends with one
    /// new summary object per src row.
    /// </summary>
    public static void Copy(MsgResponseGetGuildList dest, MsgResponseGetGuildList src)
    {
     dest.page = src.page; 
     dest.total_page = src.total_page; 
     dest.guilds.Clear(); 
    foreach(MsgGuildBriefDesc i in src.guilds)
    {
    MsgGuildBriefDesc sGBD;
    sGBD = new MsgGuildBriefDesc();
    MsgGuildBriefDescHelper.Copy(sGBD, i);
     dest.guilds.Add(sGBD);
    }
    }
    /// <summary>
    /// The page counters follow the non-zero rule, but the guild rows are always replaced by copies
    /// of src's rows.
    /// </summary>
    public static void Merge(MsgResponseGetGuildList dest, MsgResponseGetGuildList src)
    {
     if(src.page != 0)
     {
      dest.page = src.page;
     }
     if(src.total_page != 0)
     {
      dest.total_page = src.total_page;
     }
     // Rows are copied with MsgGuildBriefDescHelper.Copy, not merged, so a row's zero fields in
     // src become zeros in dest.
     dest.guilds.Clear(); 
    foreach(MsgGuildBriefDesc i in src.guilds)
    {
    MsgGuildBriefDesc sGBD;
    sGBD = new MsgGuildBriefDesc();
    MsgGuildBriefDescHelper.Copy(sGBD, i);
     dest.guilds.Add(sGBD);
    }
    }
  }

  /// <summary>
  /// Join application naming one or more guilds, plus the id of an inviting player.
  /// </summary>
  public class MsgRequestApplyJoinGuildHelper
  {
    public static void Copy(MsgRequestApplyJoinGuild dest, MsgRequestApplyJoinGuild src)
    {
     // The name list holds strings, so re-adding the same references is enough to give dest its
     // own list with src's contents.
     dest.guild_name_list.Clear(); 
    foreach(string i in src.guild_name_list)
    {
     dest.guild_name_list.Add(i);
    }
     dest.invite_player_id = src.invite_player_id; 
    }
    /// <summary>
    /// The name list is replaced even in Merge; only invite_player_id is kept when src has 0.
    /// </summary>
    public static void Merge(MsgRequestApplyJoinGuild dest, MsgRequestApplyJoinGuild src)
    {
     dest.guild_name_list.Clear(); 
    foreach(string i in src.guild_name_list)
    {
     dest.guild_name_list.Add(i);
    }
     if(src.invite_player_id != 0)
     {
      dest.invite_player_id = src.invite_player_id;
     }
    }
  }

  /// <summary>
  /// Join reply carrying a result code and a list of guild names.
  /// </summary>
  public class MsgResponseApplyJoinGuildHelper
  {
    public static void Copy(MsgResponseApplyJoinGuild dest, MsgResponseApplyJoinGuild src)
    {
     dest.result = src.result; 
     dest.guild_name_list.Clear(); 
    foreach(string i in src.guild_name_list)
    {
     dest.guild_name_list.Add(i);
    }
    }
    /// <summary>
    /// The result follows the non-zero rule, while the name list is always taken from src, even
    /// when that list is empty.
    /// </summary>
    public static void Merge(MsgResponseApplyJoinGuild dest, MsgResponseApplyJoinGuild src)
    {
     if(src.result != 0)
     {
      dest.result = src.result;
     }
     dest.guild_name_list.Clear(); 
    foreach(string i in src.guild_name_list)
    {
     dest.guild_name_list.Add(i);
    }
    }
  }

  /// <summary>
  /// Accepting an application names only the player, by id.
  /// </summary>
  public class MsgRequestAcceptApplyJoinGuildHelper
  {
    public static void Copy(MsgRequestAcceptApplyJoinGuild dest, MsgRequestAcceptApplyJoinGuild src)
    {
     dest.player_id = src.player_id; 
    }
    public static void Merge(MsgRequestAcceptApplyJoinGuild dest, MsgRequestAcceptApplyJoinGuild src)
    {
     if(src.player_id != 0)
     {
      dest.player_id = src.player_id;
     }
    }
  }

  /// <summary>
  /// Accept reply: a result code and an optional synced record for the new member.
  /// </summary>
  public class MsgResponseAcceptApplyJoinGuildHelper
  {
    public static void Copy(MsgResponseAcceptApplyJoinGuild dest, MsgResponseAcceptApplyJoinGuild src)
    {
     dest.result = src.result; 
    // A null member in src clears dest's member. Otherwise dest's record is reused if present and
    // overwritten field by field.
    if(src.sync_member == null)
    {
     dest.sync_member = null;
    }
    else
    {
     if(dest.sync_member == null)
     {
      dest.sync_member = new SyncGuildMemData();
     }
     SyncGuildMemDataHelper.Copy(dest.sync_member, src.sync_member);
    }
    }
    /// <summary>
    /// With no member in src, dest's member is kept. With one, SyncGuildMemDataHelper.Merge updates
    /// only src's non-zero fields.
    /// </summary>
    public static void Merge(MsgResponseAcceptApplyJoinGuild dest, MsgResponseAcceptApplyJoinGuild src)
    {
     if(src.result != 0)
     {
      dest.result = src.result;
     }
     if(src.sync_member != null)
     {
      if(dest.sync_member == null)
      {
       dest.sync_member = new SyncGuildMemData();
      }
     SyncGuildMemDataHelper.Merge(dest.sync_member, src.sync_member);
     }
    }
  }

  /// <summary>
  /// Refusing an application names only the player, by id.
  /// </summary>
  public class MsgRequestRefuseApplyJoinGuildHelper
  {
    public static void Copy(MsgRequestRefuseApplyJoinGuild dest, MsgRequestRefuseApplyJoinGuild src)
    {
     dest.player_id = src.player_id; 
    }
    public static void Merge(MsgRequestRefuseApplyJoinGuild dest, MsgRequestRefuseApplyJoinGuild src)
    {
     if(src.player_id != 0)
     {
      dest.player_id = src.player_id;
     }
    }
  }

  /// <summary>
  /// The refuse reply is just a result code.
  /// </summary>
  public class MsgResponseRefuseApplyJoinGuildHelper
  {
    public static void Copy(MsgResponseRefuseApplyJoinGuild dest, MsgResponseRefuseApplyJoinGuild src)
    {
     dest.result = src.result; 
    }
    public static void Merge(MsgResponseRefuseApplyJoinGuild dest, MsgResponseRefuseApplyJoinGuild src)
    {
     if(src.result != 0)
     {
      dest.result = src.result;
     }
    }
  }

  /// <summary>
  /// Leave requests carry no fields that these helpers touch, so both routines do nothing.
  /// </summary>
  public class MsgRequestLeaveGuildHelper
  {
    public static void Copy(MsgRequestLeaveGuild dest, MsgRequestLeaveGuild src)
    {
    }
    public static void Merge(MsgRequestLeaveGuild dest, MsgRequestLeaveGuild src)
    {
    }
  }

  /// <summary>
  /// The leave reply is just a result code, and Merge keeps dest's code when src's is 0.
  /// </summary>
  public class MsgResponseLeaveGuildHelper
  {
    public static void Copy(MsgResponseLeaveGuild dest, MsgResponseLeaveGuild src)
    {
     dest.result = src.result; 
    }
    public static void Merge(MsgResponseLeaveGuild dest, MsgResponseLeaveGuild src)
    {
     if(src.result != 0)
     {
      dest.result = src.result;
     }
    }
  }

  /// <summary>
  /// Auto-accept setting request: a numeric value and a level limit.
  /// </summary>
  public class MsgRquestSetAutoAcceptJoinHelper
  {
    public static void Copy(MsgRquestSetAutoAcceptJoin dest, MsgRquestSetAutoAcceptJoin src)
    {
     dest.value = src.value; 
     dest.level_limit = src.level_limit; 
    }
    /// <summary>
    /// Because 0 means "no change" here, a Merge cannot carry a value or level_limit of 0 into
    /// dest.
    /// </summary>
    public static void Merge(MsgRquestSetAutoAcceptJoin dest, MsgRquestSetAutoAcceptJoin src)
    {
     if(src.value != 0)
     {
      dest.value = src.value;
     }
     if(src.level_limit != 0)
     {
      dest.level_limit = src.level_limit;
     }
    }
  }

  /// <summary>
  /// Auto-accept reply: a result code and the value that was applied.
  /// </summary>
  public class MsgResponseSetAutoAcceptJoinHelper
  {
    public static void Copy(MsgResponseSetAutoAcceptJoin dest, MsgResponseSetAutoAcceptJoin src)
    {
     dest.result = src.result; 
     dest.value = src.value; 
    }
    public static void Merge(MsgResponseSetAutoAcceptJoin dest, MsgResponseSetAutoAcceptJoin src)
    {
     if(src.result != 0)
     {
      dest.result = src.result;
     }
     if(src.value != 0)
     {
      dest.value = src.value;
     }
    }
  }

  /// <summary>
  /// Kick request: target player id and reason text.
  /// </summary>
  public class MsgRequestKickOutOfGuildHelper
  {
    public static void Copy(MsgRequestKickOutOfGuild dest, MsgRequestKickOutOfGuild src)
    {
     dest.player_id = src.player_id; 
     dest.reason = src.reason; 
    }
    /// <summary>
    /// An empty reason in src keeps dest's reason instead of clearing it.
    /// </summary>
    public static void Merge(MsgRequestKickOutOfGuild dest, MsgRequestKickOutOfGuild src)
    {
     if(src.player_id != 0)
     {
      dest.player_id = src.player_id;
     }
     if(src.reason != "")
     {
      dest.reason = src.reason;
     }
    }
  }

  /// <summary>
  /// Kick reply: a result code and the id of the removed player.
  /// </summary>
  public class MsgResponseKickOutOfGuildHelper
  {
    public static void Copy(MsgResponseKickOutOfGuild dest, MsgResponseKickOutOfGuild src)
    {
     dest.result = src.result; 
     dest.kick_player_id = src.kick_player_id; 
    }
    public static void Merge(MsgResponseKickOutOfGuild dest, MsgResponseKickOutOfGuild src)
    {
     if(src.result != 0)
     {
      dest.result = src.result;
     }
     if(src.kick_player_id != 0)
     {
      dest.kick_player_id = src.kick_player_id;
     }
    }
  }

  /// <summary>
  /// Billboard change request carrying only the new text.
  /// </summary>
  public class MsgRequestChangeBillBoardHelper
  {
    public static void Copy(MsgRequestChangeBillBoard dest, MsgRequestChangeBillBoard src)
    {
     dest.bill_board = src.bill_board; 
    }
    /// <summary>
    /// An empty billboard in src is treated as "no change", so Merge cannot blank the text; Copy
    /// can.
    /// </summary>
    public static void Merge(MsgRequestChangeBillBoard dest, MsgRequestChangeBillBoard src)
    {
     if(src.bill_board != "")
     {
      dest.bill_board = src.bill_board;
     }
    }
  }

  /// <summary>
  /// Billboard reply: the text and a result code.
  /// </summary>
  public class MsgResponseChangeBillBoardHelper
  {
    public static void Copy(MsgResponseChangeBillBoard dest, MsgResponseChangeBillBoard src)
    {
     dest.bill_board = src.bill_board; 
     dest.result = src.result; 
    }
    public static void Merge(MsgResponseChangeBillBoard dest, MsgResponseChangeBillBoard src)
    {
     if(src.bill_board != "")
     {
      dest.bill_board = src.bill_board;
     }
     if(src.result != 0)
     {
      dest.result = src.result;
     }
    }
  }

  /// <summary>
  /// Place assignment request: target player and the numeric place.
  /// </summary>
  public class MsgRequestAssignGuildPlaceHelper
  {
    public static void Copy(MsgRequestAssignGuildPlace dest, MsgRequestAssignGuildPlace src)
    {
     dest.player_id = src.player_id; 
     dest.place = src.place; 
    }
    public static void Merge(MsgRequestAssignGuildPlace dest, MsgRequestAssignGuildPlace src)
    {
     if(src.player_id != 0)
     {
      dest.player_id = src.player_id;
     }
     if(src.place != 0)
     {
      dest.place = src.place;
     }
    }
  }

  /// <summary>
  /// Place assignment reply: it echoes player and place, and adds a result code.
  /// </summary>
  public class MsgResponseAssignGuildPlaceHelper
  {
    public static void Copy(MsgResponseAssignGuildPlace dest, MsgResponseAssignGuildPlace src)
    {
     dest.player_id = src.player_id; 
     dest.place = src.place; 
     dest.result = src.result; 
    }
    public static void Merge(MsgResponseAssignGuildPlace dest, MsgResponseAssignGuildPlace src)
    {
     if(src.player_id != 0)
     {
      dest.player_id = src.player_id;
     }
     if(src.place != 0)
     {
      dest.place = src.place;
     }
     if(src.result != 0)
     {
      dest.result = src.result;
     }
    }
  }

  /// <summary>
  /// Contribution request: a numeric contribution type and an amount.
  /// </summary>
  public class MsgRequestGuildContributeHelper
  {
    public static void Copy(MsgRequestGuildContribute dest, MsgRequestGuildContribute src)
    {
     dest.ctbtype = src.ctbtype; 
     dest.num = src.num; 
    }
    /// <summary>
    /// An amount of 0 in src leaves dest's num as it is.
    /// </summary>
    public static void Merge(MsgRequestGuildContribute dest, MsgRequestGuildContribute src)
    {
     if(src.ctbtype != 0)
     {
      dest.ctbtype = src.ctbtype;
     }
     if(src.num != 0)
     {
      dest.num = src.num;
     }
    }
  }

  /// <summary>
  /// Contribution reply: it echoes type and amount, and adds a result code and the guild's money.
  /// </summary>
  public class MsgResponseGuildContributeHelper
  {
    public static void Copy(MsgResponseGuildContribute dest, MsgResponseGuildContribute src)
    {
     dest.ctbtype = src.ctbtype; 
     dest.num = src.num; 
     dest.result = src.result; 
     dest.guild_money = src.guild_money; 
    }
    /// <summary>
    /// Each of the four fields is merged on its own, so a guild_money of 0 in src keeps dest's
    /// figure.
    /// </summary>
    public static void Merge(MsgResponseGuildContribute dest, MsgResponseGuildContribute src)
    {
     if(src.ctbtype != 0)
     {
      dest.ctbtype = src.ctbtype;
     }
     if(src.num != 0)
     {
      dest.num = src.num;
     }
     if(src.result != 0)
     {
      dest.result = src.result;
     }
     if(src.guild_money != 0)
     {
      dest.guild_money = src.guild_money;
     }
    }
  }

   /// <summary>
   /// Dissolve request carrying a single numeric option.
   /// </summary>
   public class MsgRequestDissolveGuildHelper
   {
     public static void Copy(MsgRequestDissolveGuild dest, MsgRequestDissolveGuild src)
     {
      dest.option = src.option; 
     }
     /// <summary>
     /// An option of 0 in src leaves dest's option as it is.
     /// </summary>
     public static void Merge(MsgRequestDissolveGuild dest, MsgRequestDissolveGuild src)
     {
      if(src.option != 0)
      {
       dest.option = src.option;
      }
     }
  }
}
