/*
 * Copy and merge routines for guild records, from the full GuildData aggregate down to list
 * entries, list indexes and member publish records. GuildDataHelper.Copy makes dest a deep copy of
 * src: it assigns the scalars, clears each nested list and refills it through the element type's
 * Copy, and sets each nested single message to match whether src's is null. Merge instead lays src
 * over dest: it takes a scalar only when it differs from that field's skip value and merges nested
 * messages recursively, but it still replaces lists wholesale. The smaller helpers follow the same
 * two patterns.
 */
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
	public  class GuildDataHelper
	{
		/// <summary>
		/// Copy and Merge list the same fields in the same order. A field added to GuildData needs
		/// a line in both methods, or that path will not carry it.
		/// </summary>
		public static  void  Copy( GuildData dest, GuildData src ) 
		{
			dest.guild_id = src.guild_id;
			dest.guild_name = src.guild_name;
			dest.guild_level = src.guild_level;
			// Each member is rebuilt as a new GuildMemberData, so later edits to dest's members do
			// not touch the objects in src.members.
			dest.members.Clear();
			
			foreach( GuildMemberData tmp  in src.members)
			{
				GuildMemberData dest_tmp = new GuildMemberData();
				GuildMemberDataHelper.Copy(dest_tmp, tmp);
				dest.members.Add(dest_tmp);
			}
			dest.applyers.Clear();
			
			foreach( GuildApplyData tmp  in src.applyers)
			{
				GuildApplyData dest_tmp = new GuildApplyData();
				GuildApplyDataHelper.Copy(dest_tmp, tmp);
				dest.applyers.Add(dest_tmp);
			}
			dest.events.Clear();
			
			foreach( GuildEventData tmp  in src.events)
			{
				GuildEventData dest_tmp = new GuildEventData();
				GuildEventDataHelper.Copy(dest_tmp, tmp);
				dest.events.Add(dest_tmp);
			}

			dest.creator_name = src.creator_name;
			dest.master_id = src.master_id;
			dest.master_name = src.master_name;
			dest.auto_accept_join = src.auto_accept_join;
			dest.bill_board = src.bill_board;
			dest.create_time = src.create_time;
			dest.guild_money = src.guild_money;
			dest.auto_accept_join_level = src.auto_accept_join_level;
			dest.repair_warning_times = src.repair_warning_times;
			dest.baned_players.Clear();
			
			// baned_players holds ints, so its elements are added directly with no per-element
			// helper.
			foreach( int tmp  in src.baned_players)
			{
				dest.baned_players.Add(tmp);
			}
			// If src has no invade data, dest's is set to null as well. Otherwise dest's existing
			// instance is reused when there is one and overwritten by GuildInvadeDataHelper.Copy;
			// a new instance is created only when dest had none.
			if( src.guild_invate_data == null)
			{
				dest.guild_invate_data = null;
			}
			else
			{
				if( dest.guild_invate_data == null)
				dest.guild_invate_data = new global::game_common.net_msg.GuildInvadeData();
				GuildInvadeDataHelper.Copy(dest.guild_invate_data, src.guild_invate_data);
			}
			dest.kick_num = src.kick_num;
			dest.act_reward_records.Clear();
			
			foreach( GuildRewardItemInfo tmp  in src.act_reward_records)
			{
				GuildRewardItemInfo dest_tmp = new GuildRewardItemInfo();
				GuildRewardItemInfoHelper.Copy(dest_tmp, tmp);
				dest.act_reward_records.Add(dest_tmp);
			}
			// guild_boss follows the same null rule and delegates to GuildBossDataHelper.Copy,
			// which also rebuilds the boss rank list.
			if( src.guild_boss == null)
			{
				dest.guild_boss = null;
			}
			else
			{
				if( dest.guild_boss == null)
				dest.guild_boss = new global::game_common.net_msg.GuildBossData();
				GuildBossDataHelper.Copy(dest.guild_boss, src.guild_boss);
			}
			dest.loss_value = src.loss_value;
			dest.daily_book_num = src.daily_book_num;
			dest.gifts_record.Clear();
			
			foreach( GuildGiftInfo tmp  in src.gifts_record)
			{
				GuildGiftInfo dest_tmp = new GuildGiftInfo();
				GuildGiftInfoHelper.Copy(dest_tmp, tmp);
				dest.gifts_record.Add(dest_tmp);
			}

			dest.wing_room_level = src.wing_room_level;
			dest.coffers_level = src.coffers_level;
			dest.gift_num = src.gift_num;
			dest.main_room_levelup_time = src.main_room_levelup_time;
			dest.wing_room_levelup_time = src.wing_room_levelup_time;
			dest.coffers_levelup_time = src.coffers_levelup_time;
			dest.guild_hunt_war_privileges_live_time = src.guild_hunt_war_privileges_live_time;
			dest.daily_task_index = src.daily_task_index;
			dest.daily_task_list.Clear();
			
			foreach( GuildDailyTask tmp  in src.daily_task_list)
			{
				GuildDailyTask dest_tmp = new GuildDailyTask();
				GuildDailyTaskHelper.Copy(dest_tmp, tmp);
				dest.daily_task_list.Add(dest_tmp);
			}

			dest.shop_room_level = src.shop_room_level;
			dest.shop_room_levelup_time = src.shop_room_levelup_time;
			dest.answer = src.answer;
			dest.answer_start_time = src.answer_start_time;
			dest.answer_winer = src.answer_winer;
			dest.guild_rank_list.Clear();
			
			foreach( GuildRank tmp  in src.guild_rank_list)
			{
				GuildRank dest_tmp = new GuildRank();
				GuildRankHelper.Copy(dest_tmp, tmp);
				dest.guild_rank_list.Add(dest_tmp);
			}

			dest.guild_contest_win_cnt = src.guild_contest_win_cnt;
			dest.guild_manor_line = src.guild_manor_line;
			dest.guild_manor_scene_id = src.guild_manor_scene_id;
			dest.manor_part_in_list.Clear();
			
			foreach( int tmp  in src.manor_part_in_list)
			{
				dest.manor_part_in_list.Add(tmp);
			}

			dest.max_store_cell_id = src.max_store_cell_id;
			dest.store_item_num = src.store_item_num;
			dest.store_cell_list.Clear();
			
			foreach( GuildStoreCell tmp  in src.store_cell_list)
			{
				GuildStoreCell dest_tmp = new GuildStoreCell();
				GuildStoreCellHelper.Copy(dest_tmp, tmp);
				dest.store_cell_list.Add(dest_tmp);
			}
			dest.store_log_list.Clear();
			
			foreach( GuildStoreLog tmp  in src.store_log_list)
			{
				GuildStoreLog dest_tmp = new GuildStoreLog();
				GuildStoreLogHelper.Copy(dest_tmp, tmp);
				dest.store_log_list.Add(dest_tmp);
			}

			dest.store_equip_data = src.store_equip_data;
			dest.prestige = src.prestige;
			dest.carnival_list.Clear();
			
			foreach( GuildCarnivalState tmp  in src.carnival_list)
			{
				GuildCarnivalState dest_tmp = new GuildCarnivalState();
				GuildCarnivalStateHelper.Copy(dest_tmp, tmp);
				dest.carnival_list.Add(dest_tmp);
			}
			// new_guild_boss uses the same null-or-reuse pattern and fills through
			// NewGuildBossDataHelper.Copy.
			if( src.new_guild_boss == null)
			{
				dest.new_guild_boss = null;
			}
			else
			{
				if( dest.new_guild_boss == null)
				dest.new_guild_boss = new global::game_common.net_msg.NewGuildBossData();
				NewGuildBossDataHelper.Copy(dest.new_guild_boss, src.new_guild_boss);
			}
			dest.is_auto_clear = src.is_auto_clear;
			dest.red_packet_list.Clear();
			
			foreach( int tmp  in src.red_packet_list)
			{
				dest.red_packet_list.Add(tmp);
			}
		}
		
		/// <summary>
		/// Each scalar in src that equals its skip value counts as absent, and dest keeps its own
		/// value, so Merge cannot write those values. Every list is replaced by fresh copies of
		/// src's list, even when src's list is empty.
		/// </summary>
		public static  void  Merge( GuildData dest, GuildData src )
		{
			if (src.guild_id != (int)0)
			{
				dest.guild_id = src.guild_id;
			}
			if (src.guild_name != "")
			{
				dest.guild_name = src.guild_name;
			}
			// guild_level uses 1, not 0, as its skip value. Dest level 4 with src level 1 stays 4,
			// while src level 0 would overwrite dest with 0.
			if (src.guild_level != (int)1)
			{
				dest.guild_level = src.guild_level;
			}
			// Lists have no skip test, so an empty src.members clears dest.members.
			dest.members.Clear();
			
			foreach( GuildMemberData tmp  in src.members)
			{
				GuildMemberData dest_tmp = new GuildMemberData();
				GuildMemberDataHelper.Copy(dest_tmp, tmp);
				dest.members.Add(dest_tmp);
			}
			dest.applyers.Clear();
			
			foreach( GuildApplyData tmp  in src.applyers)
			{
				GuildApplyData dest_tmp = new GuildApplyData();
				GuildApplyDataHelper.Copy(dest_tmp, tmp);
				dest.applyers.Add(dest_tmp);
			}
			dest.events.Clear();
			
			foreach( GuildEventData tmp  in src.events)
			{
				GuildEventData dest_tmp = new GuildEventData();
				GuildEventDataHelper.Copy(dest_tmp, tmp);
				dest.events.Add(dest_tmp);
			}
			if (src.creator_name != "")
			{
				dest.creator_name = src.creator_name;
			}
			if (src.master_id != (int)0)
			{
				dest.master_id = src.master_id;
			}
			if (src.master_name != "")
			{
				dest.master_name = src.master_name;
			}
			if (src.auto_accept_join != (byte)0)
			{
				dest.auto_accept_join = src.auto_accept_join;
			}
			if (src.bill_board != "")
			{
				dest.bill_board = src.bill_board;
			}
			// create_time is unsigned, which is why it is compared with 0u; the skip rule is the
			// same as for the other fields.
			if (src.create_time != 0u)
			{
				dest.create_time = src.create_time;
			}
			if (src.guild_money != (int)0)
			{
				dest.guild_money = src.guild_money;
			}
			if (src.auto_accept_join_level != (int)0)
			{
				dest.auto_accept_join_level = src.auto_accept_join_level;
			}
			if (src.repair_warning_times != (int)0)
			{
				dest.repair_warning_times = src.repair_warning_times;
			}
			dest.baned_players.Clear();
			
			foreach( int tmp  in src.baned_players)
			{
				dest.baned_players.Add(tmp);
			}
			// Unlike Copy, Merge leaves dest's sub-message untouched when src's is null. When src
			// has one, dest gets an empty instance if needed and then a field-level Merge rather
			// than a Copy, so zero fields in src keep dest's values.
			if( src.guild_invate_data != null)
			{
				if( dest.guild_invate_data == null)
				dest.guild_invate_data = new global::game_common.net_msg.GuildInvadeData();
				GuildInvadeDataHelper.Merge(dest.guild_invate_data, src.guild_invate_data);
			}
			if (src.kick_num != (int)0)
			{
				dest.kick_num = src.kick_num;
			}
			dest.act_reward_records.Clear();
			
			foreach( GuildRewardItemInfo tmp  in src.act_reward_records)
			{
				// List elements still go through Copy, so after a merge each entry is a copy of
				// src's entry and is never combined with dest's old entries.
				GuildRewardItemInfo dest_tmp = new GuildRewardItemInfo();
				GuildRewardItemInfoHelper.Copy(dest_tmp, tmp);
				dest.act_reward_records.Add(dest_tmp);
			}
			if( src.guild_boss != null)
			{
				if( dest.guild_boss == null)
				dest.guild_boss = new global::game_common.net_msg.GuildBossData();
				// GuildBossDataHelper.Merge clears and rebuilds the boss rank list, so that list
				// follows src even inside a merge.
				GuildBossDataHelper.Merge(dest.guild_boss, src.guild_boss);
			}
			if (src.loss_value != (int)0)
			{
				dest.loss_value = src.loss_value;
			}
			if (src.daily_book_num != (int)0)
			{
				dest.daily_book_num = src.daily_book_num;
			}
			dest.gifts_record.Clear();
			
			foreach( GuildGiftInfo tmp  in src.gifts_record)
			{
				GuildGiftInfo dest_tmp = new GuildGiftInfo();
				GuildGiftInfoHelper.Copy(dest_tmp, tmp);
				dest.gifts_record.Add(dest_tmp);
			}
			// wing_room_level, coffers_level and shop_room_level share guild_level's skip value of
			// 1, while their levelup times skip on 0.
			if (src.wing_room_level != (int)1)
			{
				dest.wing_room_level = src.wing_room_level;
			}
			if (src.coffers_level != (int)1)
			{
				dest.coffers_level = src.coffers_level;
			}
			if (src.gift_num != (int)0)
			{
				dest.gift_num = src.gift_num;
			}
			if (src.main_room_levelup_time != (int)0)
			{
				dest.main_room_levelup_time = src.main_room_levelup_time;
			}
			if (src.wing_room_levelup_time != (int)0)
			{
				dest.wing_room_levelup_time = src.wing_room_levelup_time;
			}
			if (src.coffers_levelup_time != (int)0)
			{
				dest.coffers_levelup_time = src.coffers_levelup_time;
			}
			if (src.guild_hunt_war_privileges_live_time != (int)0)
			{
				dest.guild_hunt_war_privileges_live_time = src.guild_hunt_war_privileges_live_time;
			}
			if (src.daily_task_index != (int)0)
			{
				dest.daily_task_index = src.daily_task_index;
			}
			dest.daily_task_list.Clear();
			
			foreach( GuildDailyTask tmp  in src.daily_task_list)
			{
				GuildDailyTask dest_tmp = new GuildDailyTask();
				GuildDailyTaskHelper.Copy(dest_tmp, tmp);
				dest.daily_task_list.Add(dest_tmp);
			}
			if (src.shop_room_level != (int)1)
			{
				dest.shop_room_level = src.shop_room_level;
			}
			if (src.shop_room_levelup_time != (int)0)
			{
				dest.shop_room_levelup_time = src.shop_room_levelup_time;
			}
			// Strings are skipped only when they equal the empty string. A null answer in src is
			// not equal to the empty string, so it does replace dest's answer.
			if (src.answer != "")
			{
				dest.answer = src.answer;
			}
			if (src.answer_start_time != (int)0)
			{
				dest.answer_start_time = src.answer_start_time;
			}
			if (src.answer_winer != "")
			{
				dest.answer_winer = src.answer_winer;
			}
			dest.guild_rank_list.Clear();
			
			foreach( GuildRank tmp  in src.guild_rank_list)
			{
				GuildRank dest_tmp = new GuildRank();
				GuildRankHelper.Copy(dest_tmp, tmp);
				dest.guild_rank_list.Add(dest_tmp);
			}
			if (src.guild_contest_win_cnt != (int)0)
			{
				dest.guild_contest_win_cnt = src.guild_contest_win_cnt;
			}
			if (src.guild_manor_line != (int)0)
			{
				dest.guild_manor_line = src.guild_manor_line;
			}
			if (src.guild_manor_scene_id != (int)0)
			{
				dest.guild_manor_scene_id = src.guild_manor_scene_id;
			}
			dest.manor_part_in_list.Clear();
			
			foreach( int tmp  in src.manor_part_in_list)
			{
				dest.manor_part_in_list.Add(tmp);
			}
			// max_store_cell_id is unsigned, and zero still marks it as absent.
			if (src.max_store_cell_id != (uint)0)
			{
				dest.max_store_cell_id = src.max_store_cell_id;
			}
			if (src.store_item_num != (int)0)
			{
				dest.store_item_num = src.store_item_num;
			}
			dest.store_cell_list.Clear();
			
			foreach( GuildStoreCell tmp  in src.store_cell_list)
			{
				GuildStoreCell dest_tmp = new GuildStoreCell();
				GuildStoreCellHelper.Copy(dest_tmp, tmp);
				dest.store_cell_list.Add(dest_tmp);
			}
			dest.store_log_list.Clear();
			
			foreach( GuildStoreLog tmp  in src.store_log_list)
			{
				GuildStoreLog dest_tmp = new GuildStoreLog();
				GuildStoreLogHelper.Copy(dest_tmp, tmp);
				dest.store_log_list.Add(dest_tmp);
			}
			// store_equip_data is a string field, so only a value other than the empty string
			// replaces dest's value.
			if (src.store_equip_data != "")
			{
				dest.store_equip_data = src.store_equip_data;
			}
			if (src.prestige != (int)0)
			{
				dest.prestige = src.prestige;
			}
			dest.carnival_list.Clear();
			
			foreach( GuildCarnivalState tmp  in src.carnival_list)
			{
				GuildCarnivalState dest_tmp = new GuildCarnivalState();
				GuildCarnivalStateHelper.Copy(dest_tmp, tmp);
				dest.carnival_list.Add(dest_tmp);
			}
			if( src.new_guild_boss != null)
			{
				if( dest.new_guild_boss == null)
				dest.new_guild_boss = new global::game_common.net_msg.NewGuildBossData();
				// NewGuildBossDataHelper.Merge skips zero fields, so a partly filled src boss
				// updates only the fields that are set.
				NewGuildBossDataHelper.Merge(dest.new_guild_boss, src.new_guild_boss);
			}
			if (src.is_auto_clear != (int)0)
			{
				dest.is_auto_clear = src.is_auto_clear;
			}
			dest.red_packet_list.Clear();
			
			foreach( int tmp  in src.red_packet_list)
			{
				dest.red_packet_list.Add(tmp);
			}
		}
	}
	
	public  class GuildSingleDataHelper
	{
		public static  void  Copy( GuildSingleData dest, GuildSingleData src ) 
		{
			dest.guild_id = src.guild_id;
			dest.guild_name = src.guild_name;
		}
		
		public static  void  Merge( GuildSingleData dest, GuildSingleData src )
		{
			if (src.guild_id != (int)0)
			{
				dest.guild_id = src.guild_id;
			}
			if (src.guild_name != "")
			{
				dest.guild_name = src.guild_name;
			}
		}
	}

	public  class GuildListDataHelper
	{
		/// <summary>
		/// Copy rebuilds guild_list from new GuildSingleData objects and then assigns max_guid_id,
		/// which is a plain int and needs no helper.
		/// </summary>
		public static  void  Copy( GuildListData dest, GuildListData src ) 
		{
			dest.guild_list.Clear();
			
			foreach( GuildSingleData tmp  in src.guild_list)
			{
				GuildSingleData dest_tmp = new GuildSingleData();
				GuildSingleDataHelper.Copy(dest_tmp, tmp);
				dest.guild_list.Add(dest_tmp);
			}

			dest.max_guid_id = src.max_guid_id;
		}
		
		/// <summary>
		/// Merge replaces guild_list entirely but keeps dest's max_guid_id when src's is zero. For
		/// example, dest 50 and src 0 stays 50, while the list still becomes src's list.
		/// </summary>
		public static  void  Merge( GuildListData dest, GuildListData src )
		{
			dest.guild_list.Clear();
			
			foreach( GuildSingleData tmp  in src.guild_list)
			{
				GuildSingleData dest_tmp = new GuildSingleData();
				GuildSingleDataHelper.Copy(dest_tmp, tmp);
				dest.guild_list.Add(dest_tmp);
			}
			if (src.max_guid_id != (int)0)
			{
				dest.max_guid_id = src.max_guid_id;
			}
		}
	}

	public  class GuildListTotalIndexHelper
	{
		public static  void  Copy( GuildListTotalIndex dest, GuildListTotalIndex src ) 
		{
			dest.total_index = src.total_index;
			dest.max_guid_id = src.max_guid_id;
		}
		
		/// <summary>
		/// Both counters use zero as their skip value, so merging can raise or change them but
		/// never set them back to zero.
		/// </summary>
		public static  void  Merge( GuildListTotalIndex dest, GuildListTotalIndex src )
		{
			if (src.total_index != (int)0)
			{
				dest.total_index = src.total_index;
			}
			if (src.max_guid_id != (int)0)
			{
				dest.max_guid_id = src.max_guid_id;
			}
		}
	}

	public  class GuildMemPublishDataHelper
	{
		public static  void  Copy( GuildMemPublishData dest, GuildMemPublishData src ) 
		{
			dest.publish_id = src.publish_id;
			dest.item_id = src.item_id;
			dest.item_num = src.item_num;
			dest.publish_time = src.publish_time;
			dest.player_id = src.player_id;
		}
		
		/// <summary>
		/// Each of the five fields is taken only when non-zero, so a src with only some fields set
		/// updates just those fields in dest.
		/// </summary>
		public static  void  Merge( GuildMemPublishData dest, GuildMemPublishData src )
		{
			if (src.publish_id != (int)0)
			{
				dest.publish_id = src.publish_id;
			}
			if (src.item_id != (int)0)
			{
				dest.item_id = src.item_id;
			}
			if (src.item_num != (int)0)
			{
				dest.item_num = src.item_num;
			}
			if (src.publish_time != (int)0)
			{
				dest.publish_time = src.publish_time;
			}
			if (src.player_id != (int)0)
			{
				dest.player_id = src.player_id;
			}
		}
	}

	public  class GuildMemPublishDataListHelper
	{
		public static  void  Copy( GuildMemPublishDataList dest, GuildMemPublishDataList src ) 
		{
			dest.publish_list.Clear();
			
			foreach( GuildMemPublishData tmp  in src.publish_list)
			{
				GuildMemPublishData dest_tmp = new GuildMemPublishData();
				GuildMemPublishDataHelper.Copy(dest_tmp, tmp);
				dest.publish_list.Add(dest_tmp);
			}

			dest.total_publish_times = src.total_publish_times;
			dest.total_final_times = src.total_final_times;
		}
		
		/// <summary>
		/// publish_list is replaced by new copies of src's entries, and the two totals are taken
		/// only when non-zero.
		/// </summary>
		public static  void  Merge( GuildMemPublishDataList dest, GuildMemPublishDataList src )
		{
			dest.publish_list.Clear();
			
			foreach( GuildMemPublishData tmp  in src.publish_list)
			{
				GuildMemPublishData dest_tmp = new GuildMemPublishData();
				GuildMemPublishDataHelper.Copy(dest_tmp, tmp);
				dest.publish_list.Add(dest_tmp);
			}
			if (src.total_publish_times != (int)0)
			{
				dest.total_publish_times = src.total_publish_times;
			}
			if (src.total_final_times != (int)0)
			{
				dest.total_final_times = src.total_final_times;
			}
		}
	}
}
