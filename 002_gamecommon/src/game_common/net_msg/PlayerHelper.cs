/*
 * Transfers state between two Player messages in one of two ways. Copy makes dest mirror src field
 * by field. Merge writes only the fields of src that differ from their default values and leaves
 * the rest of dest as it was. Both methods walk the same field list in the same order: plain
 * values are assigned directly, nested message objects are handed to each type's own helper (Copy
 * or Merge to match), and the two lists, resource_list and names, are rebuilt from fresh element
 * copies. Neither method creates a Player or returns a value; every effect lands on dest.
 */
using System.Collections.Generic;

namespace game_common.net_msg
{
  /// <summary>
  /// Static helper with no fields, so calls share no state beyond the Player objects passed in. It
  /// takes no locks, so concurrent calls that touch the same dest must be kept apart by the caller.
  /// </summary>
  public class PlayerHelper
  {
	/// <summary>
	/// Makes dest match src. Every scalar is overwritten, including zeros and empty strings. Each
	/// nested object is set to null when src's is null and otherwise filled through its helper's
	/// Copy, and both lists are replaced. Both arguments must be non-null, and so must
	/// resource_list and names on each, because they are dereferenced without checks. Passing the
	/// same Player as both arguments empties resource_list and names, since each list is cleared
	/// before its source is read.
	/// </summary>
	public static void Copy(Player dest, Player src)
	{
		// Scalars are assigned without any condition, so a zero or empty value in src replaces
		// whatever dest held. This is the key difference from Merge below.
		dest.player_id = src.player_id;
		dest.player_name = src.player_name;
		dest.account_id = src.account_id;
		dest.sex = src.sex;
		dest.model_id = src.model_id;
		dest.career = src.career;
		dest.level = src.level;
		dest.experience = src.experience;
		dest.combat = src.combat;
		// This nested-object pattern repeats for every reference field in Copy. A null source
		// clears dest's field, so afterwards dest has exactly the same set of null and non-null
		// sub-objects as src.
		if (src.base_fight_attr == null)
		{
			dest.base_fight_attr = null;
		}
		else
		{
			// An existing dest object is kept and overwritten through the helper instead of being
			// replaced. Code that holds a reference to dest.base_fight_attr therefore sees the new
			// values. A new instance is created only when dest had none.
			if (dest.base_fight_attr == null)
				dest.base_fight_attr = new global::game_common.net_msg.EntityFightAttr();
			// Helpers take dest first and src second, matching this method's own argument order;
			// swapping them would copy in the opposite direction.
			global::game_common.net_msg.EntityFightAttrHelper.Copy(dest.base_fight_attr, src.base_fight_attr);
		}
		// Values are copied unchanged; Copy does no range checks, so whatever src holds lands in
		// dest.
		dest.init_flag = src.init_flag;
		dest.yuan_bao = src.yuan_bao;
		dest.gold = src.gold;
		dest.silver = src.silver;
		dest.guid_id = src.guid_id;
		dest.guild_name = src.guild_name;
		dest.contribution = src.contribution;
		dest.week_contribution = src.week_contribution;
		dest.total_contribution = src.total_contribution;
		dest.mirror_arena_score = src.mirror_arena_score;
		// The SyncMap fields (shopitem, vigorachievemap, playerachievedata, chivalrouslimit,
		// dailygetgardenerpointmap, refines, openserveractivity) all go through SyncMapHelper.Copy
		// with the same null-clearing and reuse rules.
		if (src.shopitem == null)
		{
			dest.shopitem = null;
		}
		else
		{
			if (dest.shopitem == null)
				dest.shopitem = new global::game_common.net_msg.SyncMap();
			global::game_common.net_msg.SyncMapHelper.Copy(dest.shopitem, src.shopitem);
		}
		dest.sfnumber = src.sfnumber;
		dest.rfnumber = src.rfnumber;
		dest.teampve_count = src.teampve_count;
		dest.arena_point = src.arena_point;
		dest.arena_challenge_times = src.arena_challenge_times;
		if (src.pvpdata == null)
		{
			dest.pvpdata = null;
		}
		else
		{
			if (dest.pvpdata == null)
				dest.pvpdata = new global::game_common.net_msg.PlayerPvPData();
			global::game_common.net_msg.PlayerPvPDataHelper.Copy(dest.pvpdata, src.pvpdata);
		}
		dest.logindays = src.logindays;
		dest.stall_opengrids = src.stall_opengrids;
		dest.demon_number = src.demon_number;
		if (src.vigorachievemap == null)
		{
			dest.vigorachievemap = null;
		}
		else
		{
			if (dest.vigorachievemap == null)
				dest.vigorachievemap = new global::game_common.net_msg.SyncMap();
			global::game_common.net_msg.SyncMapHelper.Copy(dest.vigorachievemap, src.vigorachievemap);
		}
		dest.daily_treasuremap_get_num = src.daily_treasuremap_get_num;
		dest.daily_catchghost_ring = src.daily_catchghost_ring;
		dest.chivalrous = src.chivalrous;
		dest.daily_activity_value = src.daily_activity_value;
		dest.weekly_doubleaward_value = src.weekly_doubleaward_value;
		dest.weekly_doubleaward_use_value = src.weekly_doubleaward_use_value;
		dest.use_nei_gong_dan_num = src.use_nei_gong_dan_num;
		dest.nimbus = src.nimbus;
		dest.last_stroge_exp_add_timestamp = src.last_stroge_exp_add_timestamp;
		dest.stroge_exp = src.stroge_exp;
		dest.today_get_offer_token_num = src.today_get_offer_token_num;
		dest.today_get_offer_award_num = src.today_get_offer_award_num;
		dest.answer_right_num = src.answer_right_num;
		dest.arena_cup = src.arena_cup;
		dest.event_node = src.event_node;
		if (src.formation_data == null)
		{
			dest.formation_data = null;
		}
		else
		{
			if (dest.formation_data == null)
				dest.formation_data = new global::game_common.net_msg.FormationData();
			global::game_common.net_msg.FormationDataHelper.Copy(dest.formation_data, src.formation_data);
		}
		dest.guild_level = src.guild_level;
		if (src.title_data == null)
		{
			dest.title_data = null;
		}
		else
		{
			if (dest.title_data == null)
				dest.title_data = new global::game_common.net_msg.PlayerTitleData();
			global::game_common.net_msg.PlayerTitleDataHelper.Copy(dest.title_data, src.title_data);
		}
		dest.guild_place = src.guild_place;
		dest.item_stroge_exp = src.item_stroge_exp;
		if (src.wing_data == null)
		{
			dest.wing_data = null;
		}
		else
		{
			if (dest.wing_data == null)
				dest.wing_data = new global::game_common.net_msg.WingData();
			global::game_common.net_msg.WingDataHelper.Copy(dest.wing_data, src.wing_data);
		}
		dest.daily_guild_reward_ring = src.daily_guild_reward_ring;
		if (src.playerachievedata == null)
		{
			dest.playerachievedata = null;
		}
		else
		{
			if (dest.playerachievedata == null)
				dest.playerachievedata = new global::game_common.net_msg.SyncMap();
			global::game_common.net_msg.SyncMapHelper.Copy(dest.playerachievedata, src.playerachievedata);
		}
		dest.chess_status = src.chess_status;
		dest.stars = src.stars;
		dest.daily_chivalrous = src.daily_chivalrous;
		dest.mate_id = src.mate_id;
		if (src.pet_sync_data == null)
		{
			dest.pet_sync_data = null;
		}
		else
		{
			if (dest.pet_sync_data == null)
				dest.pet_sync_data = new global::game_common.net_msg.PetSyncRecord();
			global::game_common.net_msg.PetSyncRecordHelper.Copy(dest.pet_sync_data, src.pet_sync_data);
		}
		dest.show_home = src.show_home;
		dest.task_nimbus = src.task_nimbus;
		if (src.chivalrouslimit == null)
		{
			dest.chivalrouslimit = null;
		}
		else
		{
			if (dest.chivalrouslimit == null)
				dest.chivalrouslimit = new global::game_common.net_msg.SyncMap();
			global::game_common.net_msg.SyncMapHelper.Copy(dest.chivalrouslimit, src.chivalrouslimit);
		}
		dest.gardener_point = src.gardener_point;
		if (src.dailygetgardenerpointmap == null)
		{
			dest.dailygetgardenerpointmap = null;
		}
		else
		{
			if (dest.dailygetgardenerpointmap == null)
				dest.dailygetgardenerpointmap = new global::game_common.net_msg.SyncMap();
			global::game_common.net_msg.SyncMapHelper.Copy(dest.dailygetgardenerpointmap, src.dailygetgardenerpointmap);
		}
		dest.max_combat = src.max_combat;
		if (src.player_icon_data == null)
		{
			dest.player_icon_data = null;
		}
		else
		{
			if (dest.player_icon_data == null)
				dest.player_icon_data = new global::game_common.net_msg.PlayerIconData();
			global::game_common.net_msg.PlayerIconDataHelper.Copy(dest.player_icon_data, src.player_icon_data);
		}
		if (src.city_data == null)
		{
			dest.city_data = null;
		}
		else
		{
			if (dest.city_data == null)
				dest.city_data = new global::game_common.net_msg.CityData();
			global::game_common.net_msg.CityDataHelper.Copy(dest.city_data, src.city_data);
		}
		dest.lock_state = src.lock_state;
		dest.week_world_celebrate_times = src.week_world_celebrate_times;
		dest.rune_point = src.rune_point;
		dest.god_weapon_id = src.god_weapon_id;
		dest.tian_gang_class = src.tian_gang_class;
		dest.limit_tian_gang_class = src.limit_tian_gang_class;
		// dest's list object is kept, emptied and refilled rather than replaced; this throws
		// NullReferenceException if dest.resource_list is null. Clearing happens before src is
		// enumerated. So when src and dest are the same Player, the loop sees an empty list and
		// the result is empty.
		dest.resource_list.Clear();
		List<game_common.net_msg.Resource> __list = src.resource_list, __list2 = dest.resource_list;
		// Each element gets a new Resource filled by ResourceHelper.Copy, so dest holds its own
		// element objects rather than src's. Order is preserved: src items A, B, C become copies
		// A', B', C' at indices 0 to 2 of dest.
		foreach (var __item in __list)
		{
			var __value = new game_common.net_msg.Resource();
			global::game_common.net_msg.ResourceHelper.Copy(__value, __item);
			dest.resource_list.Add(__value);
		}
		if (src.manual_data == null)
		{
			dest.manual_data = null;
		}
		else
		{
			if (dest.manual_data == null)
				dest.manual_data = new global::game_common.net_msg.ManualData();
			global::game_common.net_msg.ManualDataHelper.Copy(dest.manual_data, src.manual_data);
		}
		dest.state_id = src.state_id;
		dest.head_id = src.head_id;
		if (src.pay_event == null)
		{
			dest.pay_event = null;
		}
		else
		{
			if (dest.pay_event == null)
				dest.pay_event = new global::game_common.net_msg.PayEvent();
			global::game_common.net_msg.PayEventHelper.Copy(dest.pay_event, src.pay_event);
		}
		if (src.fashion_data == null)
		{
			dest.fashion_data = null;
		}
		else
		{
			if (dest.fashion_data == null)
				dest.fashion_data = new global::game_common.net_msg.Fashion();
			global::game_common.net_msg.FashionHelper.Copy(dest.fashion_data, src.fashion_data);
		}
		dest.answer_value = src.answer_value;
		if (src.refines == null)
		{
			dest.refines = null;
		}
		else
		{
			if (dest.refines == null)
				dest.refines = new global::game_common.net_msg.SyncMap();
			global::game_common.net_msg.SyncMapHelper.Copy(dest.refines, src.refines);
		}
		if (src.offline_data == null)
		{
			dest.offline_data = null;
		}
		else
		{
			if (dest.offline_data == null)
				dest.offline_data = new global::game_common.net_msg.OfflineData();
			global::game_common.net_msg.OfflineDataHelper.Copy(dest.offline_data, src.offline_data);
		}
		if (src.rune_data == null)
		{
			dest.rune_data = null;
		}
		else
		{
			if (dest.rune_data == null)
				dest.rune_data = new global::game_common.net_msg.RuneSysData();
			global::game_common.net_msg.RuneSysDataHelper.Copy(dest.rune_data, src.rune_data);
		}
		dest.auto_eat = src.auto_eat;
		if (src.draw_data == null)
		{
			dest.draw_data = null;
		}
		else
		{
			if (dest.draw_data == null)
				dest.draw_data = new global::game_common.net_msg.DrawStruct();
			global::game_common.net_msg.DrawStructHelper.Copy(dest.draw_data, src.draw_data);
		}
		if (src.exp_pill_data == null)
		{
			dest.exp_pill_data = null;
		}
		else
		{
			if (dest.exp_pill_data == null)
				dest.exp_pill_data = new global::game_common.net_msg.ExpPillData();
			global::game_common.net_msg.ExpPillDataHelper.Copy(dest.exp_pill_data, src.exp_pill_data);
		}
		if (src.openserveractivity == null)
		{
			dest.openserveractivity = null;
		}
		else
		{
			if (dest.openserveractivity == null)
				dest.openserveractivity = new global::game_common.net_msg.SyncMap();
			global::game_common.net_msg.SyncMapHelper.Copy(dest.openserveractivity, src.openserveractivity);
		}
		dest.open_server_time = src.open_server_time;
		dest.trump_id = src.trump_id;
		dest.fight_mode = src.fight_mode;
		if (src.star_equip == null)
		{
			dest.star_equip = null;
		}
		else
		{
			if (dest.star_equip == null)
				dest.star_equip = new global::game_common.net_msg.StarEquipData();
			global::game_common.net_msg.StarEquipDataHelper.Copy(dest.star_equip, src.star_equip);
		}
		dest.meridian_id = src.meridian_id;
		if (src.career_transfer == null)
		{
			dest.career_transfer = null;
		}
		else
		{
			if (dest.career_transfer == null)
				dest.career_transfer = new global::game_common.net_msg.CareerTransferData();
			global::game_common.net_msg.CareerTransferDataHelper.Copy(dest.career_transfer, src.career_transfer);
		}
		dest.team_id = src.team_id;
		if (src.immortal == null)
		{
			dest.immortal = null;
		}
		else
		{
			if (dest.immortal == null)
				dest.immortal = new global::game_common.net_msg.ImmortalRecord();
			global::game_common.net_msg.ImmortalRecordHelper.Copy(dest.immortal, src.immortal);
		}
		if (src.wish_data == null)
		{
			dest.wish_data = null;
		}
		else
		{
			if (dest.wish_data == null)
				dest.wish_data = new global::game_common.net_msg.WishRecord();
			global::game_common.net_msg.WishRecordHelper.Copy(dest.wish_data, src.wish_data);
		}
		if (src.matrix == null)
		{
			dest.matrix = null;
		}
		else
		{
			if (dest.matrix == null)
				dest.matrix = new global::game_common.net_msg.MatrixRecord();
			global::game_common.net_msg.MatrixRecordHelper.Copy(dest.matrix, src.matrix);
		}
		if (src.mount_sync_data == null)
		{
			dest.mount_sync_data = null;
		}
		else
		{
			if (dest.mount_sync_data == null)
				dest.mount_sync_data = new global::game_common.net_msg.MountSyncRecord();
			global::game_common.net_msg.MountSyncRecordHelper.Copy(dest.mount_sync_data, src.mount_sync_data);
		}
		dest.merge_server_time = src.merge_server_time;
		dest.holy_id = src.holy_id;
		if (src.shenyin_data == null)
		{
			dest.shenyin_data = null;
		}
		else
		{
			if (dest.shenyin_data == null)
				dest.shenyin_data = new global::game_common.net_msg.ShenYinData();
			global::game_common.net_msg.ShenYinDataHelper.Copy(dest.shenyin_data, src.shenyin_data);
		}
		if (src.child_data == null)
		{
			dest.child_data = null;
		}
		else
		{
			if (dest.child_data == null)
				dest.child_data = new global::game_common.net_msg.ImmortalChildRecord();
			global::game_common.net_msg.ImmortalChildRecordHelper.Copy(dest.child_data, src.child_data);
		}
		// Uses the same clear-then-refill rule as resource_list. names ends up holding fresh
		// UseName copies in src order, and a Player copied onto itself loses all its names.
		dest.names.Clear();
		List<game_common.net_msg.UseName> __list3 = src.names, __list4 = dest.names;
		foreach (var __item in __list3)
		{
			var __value = new game_common.net_msg.UseName();
			global::game_common.net_msg.UseNameHelper.Copy(__value, __item);
			dest.names.Add(__value);
		}
		if (src.mythical_creature_data == null)
		{
			dest.mythical_creature_data = null;
		}
		else
		{
			if (dest.mythical_creature_data == null)
				dest.mythical_creature_data = new global::game_common.net_msg.MythicalCreatureData();
			global::game_common.net_msg.MythicalCreatureDataHelper.Copy(dest.mythical_creature_data, src.mythical_creature_data);
		}
		if (src.kun_data == null)
		{
			dest.kun_data = null;
		}
		else
		{
			if (dest.kun_data == null)
				dest.kun_data = new global::game_common.net_msg.KunRecord();
			global::game_common.net_msg.KunRecordHelper.Copy(dest.kun_data, src.kun_data);
		}
	}

	/// <summary>
	/// Overlays src onto dest. A field is written only when src holds a non-default value, so a
	/// default in src means "no change" rather than "reset". Numbers default to 0, strings to the
	/// empty string and auto_eat to false; the two weekly_doubleaward fields use -1. Nested objects
	/// are merged recursively through each helper's Merge, while resource_list and names are
	/// replaced wholesale. As a result, Merge cannot set most numbers back to 0, a name back to
	/// empty or auto_eat back to false; Copy does that.
	/// </summary>
	public static void Merge(Player dest, Player src)
	{
		// Worked example: dest.player_id 1001 with src.player_id 0 stays 1001, while src.player_id
		// 2002 makes it 2002.
		if (src.player_id != 0U)
		{
			dest.player_id = src.player_id;
		}
		// Strings are compared with the empty string, so only "" is skipped. A null
		// src.player_name is not equal to "", so it is written into dest.
		if (src.player_name != "")
		{
			dest.player_name = src.player_name;
		}
		if (src.account_id != 0U)
		{
			dest.account_id = src.account_id;
		}
		if (src.sex != 0)
		{
			dest.sex = src.sex;
		}
		if (src.model_id != 0)
		{
			dest.model_id = src.model_id;
		}
		if (src.career != 0)
		{
			dest.career = src.career;
		}
		if (src.level != 0)
		{
			dest.level = src.level;
		}
		// A src experience of 0 cannot clear dest's experience. Resetting it to zero needs Copy or
		// a direct assignment.
		if (src.experience != 0UL)
		{
			dest.experience = src.experience;
		}
		if (src.combat != 0)
		{
			dest.combat = src.combat;
		}
		// For nested objects, a null src field leaves dest's field untouched, whereas Copy would
		// set it to null. When src has one, dest gets an empty instance if needed, and the
		// helper's Merge applies src's values onto it. Merging a src that has base_fight_attr onto
		// a dest that lacks one therefore builds dest's from a fresh EntityFightAttr plus what the
		// helper's Merge takes from src.
		if (src.base_fight_attr != null)
		{
			if (dest.base_fight_attr == null)
				dest.base_fight_attr = new global::game_common.net_msg.EntityFightAttr();
			if (src.base_fight_attr != null)
			{
				global::game_common.net_msg.EntityFightAttrHelper.Merge(dest.base_fight_attr, src.base_fight_attr);
			}
		}
		// From here on, 0 in src means "leave dest alone" for every numeric field, except the
		// weekly_doubleaward pair, which uses -1.
		if (src.init_flag != 0)
		{
			dest.init_flag = src.init_flag;
		}
		if (src.yuan_bao != 0)
		{
			dest.yuan_bao = src.yuan_bao;
		}
		if (src.gold != 0)
		{
			dest.gold = src.gold;
		}
		if (src.silver != 0)
		{
			dest.silver = src.silver;
		}
		if (src.guid_id != 0)
		{
			dest.guid_id = src.guid_id;
		}
		if (src.guild_name != "")
		{
			dest.guild_name = src.guild_name;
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
		if (src.mirror_arena_score != 0)
		{
			dest.mirror_arena_score = src.mirror_arena_score;
		}
		// SyncMap fields are merged through SyncMapHelper.Merge. What happens to entries that dest
		// has and src lacks is decided there, not here.
		if (src.shopitem != null)
		{
			if (dest.shopitem == null)
				dest.shopitem = new global::game_common.net_msg.SyncMap();
			if (src.shopitem != null)
			{
				global::game_common.net_msg.SyncMapHelper.Merge(dest.shopitem, src.shopitem);
			}
		}
		if (src.sfnumber != 0)
		{
			dest.sfnumber = src.sfnumber;
		}
		if (src.rfnumber != 0)
		{
			dest.rfnumber = src.rfnumber;
		}
		if (src.teampve_count != 0)
		{
			dest.teampve_count = src.teampve_count;
		}
		if (src.arena_point != 0)
		{
			dest.arena_point = src.arena_point;
		}
		if (src.arena_challenge_times != 0)
		{
			dest.arena_challenge_times = src.arena_challenge_times;
		}
		if (src.pvpdata != null)
		{
			if (dest.pvpdata == null)
				dest.pvpdata = new global::game_common.net_msg.PlayerPvPData();
			if (src.pvpdata != null)
			{
				global::game_common.net_msg.PlayerPvPDataHelper.Merge(dest.pvpdata, src.pvpdata);
			}
		}
		if (src.logindays != 0)
		{
			dest.logindays = src.logindays;
		}
		if (src.stall_opengrids != 0)
		{
			dest.stall_opengrids = src.stall_opengrids;
		}
		if (src.demon_number != 0)
		{
			dest.demon_number = src.demon_number;
		}
		if (src.vigorachievemap != null)
		{
			if (dest.vigorachievemap == null)
				dest.vigorachievemap = new global::game_common.net_msg.SyncMap();
			if (src.vigorachievemap != null)
			{
				global::game_common.net_msg.SyncMapHelper.Merge(dest.vigorachievemap, src.vigorachievemap);
			}
		}
		if (src.daily_treasuremap_get_num != 0)
		{
			dest.daily_treasuremap_get_num = src.daily_treasuremap_get_num;
		}
		if (src.daily_catchghost_ring != 0)
		{
			dest.daily_catchghost_ring = src.daily_catchghost_ring;
		}
		if (src.chivalrous != 0)
		{
			dest.chivalrous = src.chivalrous;
		}
		if (src.daily_activity_value != 0)
		{
			dest.daily_activity_value = src.daily_activity_value;
		}
		// The default value here is -1, not 0. A src of -1 leaves dest alone, while a src of 0
		// counts as a real value and is written: dest 5 with src 0 becomes 0, and dest 5 with src
		// -1 stays 5. So Merge can zero this field but can never set it to -1.
		if (src.weekly_doubleaward_value != -1)
		{
			dest.weekly_doubleaward_value = src.weekly_doubleaward_value;
		}
		// Uses the same -1 default as weekly_doubleaward_value, so a src of 0 is written through
		// to dest.
		if (src.weekly_doubleaward_use_value != -1)
		{
			dest.weekly_doubleaward_use_value = src.weekly_doubleaward_use_value;
		}
		if (src.use_nei_gong_dan_num != 0)
		{
			dest.use_nei_gong_dan_num = src.use_nei_gong_dan_num;
		}
		if (src.nimbus != 0)
		{
			dest.nimbus = src.nimbus;
		}
		if (src.last_stroge_exp_add_timestamp != 0)
		{
			dest.last_stroge_exp_add_timestamp = src.last_stroge_exp_add_timestamp;
		}
		if (src.stroge_exp != 0UL)
		{
			dest.stroge_exp = src.stroge_exp;
		}
		if (src.today_get_offer_token_num != 0)
		{
			dest.today_get_offer_token_num = src.today_get_offer_token_num;
		}
		if (src.today_get_offer_award_num != 0)
		{
			dest.today_get_offer_award_num = src.today_get_offer_award_num;
		}
		if (src.answer_right_num != 0)
		{
			dest.answer_right_num = src.answer_right_num;
		}
		if (src.arena_cup != 0)
		{
			dest.arena_cup = src.arena_cup;
		}
		if (src.event_node != 0)
		{
			dest.event_node = src.event_node;
		}
		if (src.formation_data != null)
		{
			if (dest.formation_data == null)
				dest.formation_data = new global::game_common.net_msg.FormationData();
			if (src.formation_data != null)
			{
				global::game_common.net_msg.FormationDataHelper.Merge(dest.formation_data, src.formation_data);
			}
		}
		if (src.guild_level != 0)
		{
			dest.guild_level = src.guild_level;
		}
		if (src.title_data != null)
		{
			if (dest.title_data == null)
				dest.title_data = new global::game_common.net_msg.PlayerTitleData();
			if (src.title_data != null)
			{
				global::game_common.net_msg.PlayerTitleDataHelper.Merge(dest.title_data, src.title_data);
			}
		}
		if (src.guild_place != 0)
		{
			dest.guild_place = src.guild_place;
		}
		if (src.item_stroge_exp != 0)
		{
			dest.item_stroge_exp = src.item_stroge_exp;
		}
		if (src.wing_data != null)
		{
			if (dest.wing_data == null)
				dest.wing_data = new global::game_common.net_msg.WingData();
			if (src.wing_data != null)
			{
				global::game_common.net_msg.WingDataHelper.Merge(dest.wing_data, src.wing_data);
			}
		}
		if (src.daily_guild_reward_ring != 0)
		{
			dest.daily_guild_reward_ring = src.daily_guild_reward_ring;
		}
		if (src.playerachievedata != null)
		{
			if (dest.playerachievedata == null)
				dest.playerachievedata = new global::game_common.net_msg.SyncMap();
			if (src.playerachievedata != null)
			{
				global::game_common.net_msg.SyncMapHelper.Merge(dest.playerachievedata, src.playerachievedata);
			}
		}
		if (src.chess_status != 0)
		{
			dest.chess_status = src.chess_status;
		}
		if (src.stars != 0)
		{
			dest.stars = src.stars;
		}
		if (src.daily_chivalrous != 0)
		{
			dest.daily_chivalrous = src.daily_chivalrous;
		}
		if (src.mate_id != 0)
		{
			dest.mate_id = src.mate_id;
		}
		if (src.pet_sync_data != null)
		{
			if (dest.pet_sync_data == null)
				dest.pet_sync_data = new global::game_common.net_msg.PetSyncRecord();
			if (src.pet_sync_data != null)
			{
				global::game_common.net_msg.PetSyncRecordHelper.Merge(dest.pet_sync_data, src.pet_sync_data);
			}
		}
		if (src.show_home != 0)
		{
			dest.show_home = src.show_home;
		}
		if (src.task_nimbus != 0)
		{
			dest.task_nimbus = src.task_nimbus;
		}
		if (src.chivalrouslimit != null)
		{
			if (dest.chivalrouslimit == null)
				dest.chivalrouslimit = new global::game_common.net_msg.SyncMap();
			if (src.chivalrouslimit != null)
			{
				global::game_common.net_msg.SyncMapHelper.Merge(dest.chivalrouslimit, src.chivalrouslimit);
			}
		}
		if (src.gardener_point != 0)
		{
			dest.gardener_point = src.gardener_point;
		}
		if (src.dailygetgardenerpointmap != null)
		{
			if (dest.dailygetgardenerpointmap == null)
				dest.dailygetgardenerpointmap = new global::game_common.net_msg.SyncMap();
			if (src.dailygetgardenerpointmap != null)
			{
				global::game_common.net_msg.SyncMapHelper.Merge(dest.dailygetgardenerpointmap, src.dailygetgardenerpointmap);
			}
		}
		if (src.max_combat != 0U)
		{
			dest.max_combat = src.max_combat;
		}
		if (src.player_icon_data != null)
		{
			if (dest.player_icon_data == null)
				dest.player_icon_data = new global::game_common.net_msg.PlayerIconData();
			if (src.player_icon_data != null)
			{
				global::game_common.net_msg.PlayerIconDataHelper.Merge(dest.player_icon_data, src.player_icon_data);
			}
		}
		if (src.city_data != null)
		{
			if (dest.city_data == null)
				dest.city_data = new global::game_common.net_msg.CityData();
			if (src.city_data != null)
			{
				global::game_common.net_msg.CityDataHelper.Merge(dest.city_data, src.city_data);
			}
		}
		if (src.lock_state != 0)
		{
			dest.lock_state = src.lock_state;
		}
		if (src.week_world_celebrate_times != 0)
		{
			dest.week_world_celebrate_times = src.week_world_celebrate_times;
		}
		if (src.rune_point != 0)
		{
			dest.rune_point = src.rune_point;
		}
		if (src.god_weapon_id != 0)
		{
			dest.god_weapon_id = src.god_weapon_id;
		}
		if (src.tian_gang_class != 0)
		{
			dest.tian_gang_class = src.tian_gang_class;
		}
		if (src.limit_tian_gang_class != 0)
		{
			dest.limit_tian_gang_class = src.limit_tian_gang_class;
		}
		// resource_list is not merged, unlike the scalar and nested fields. dest's list is always
		// emptied and refilled from src, so an empty src list wipes dest's resources even though
		// other empty values are ignored. Elements are filled with ResourceHelper.Copy, not Merge,
		// so dest gets its own element objects. dest.resource_list must be non-null.
		dest.resource_list.Clear();
		{
			List<global::game_common.net_msg.Resource> __list = src.resource_list, __list1 = dest.resource_list;
			foreach (var __element in __list)
			{
				var __value = new global::game_common.net_msg.Resource();
				global::game_common.net_msg.ResourceHelper.Copy(__value, __element);
				dest.resource_list.Add(__value);
			}
		}
		if (src.manual_data != null)
		{
			if (dest.manual_data == null)
				dest.manual_data = new global::game_common.net_msg.ManualData();
			if (src.manual_data != null)
			{
				global::game_common.net_msg.ManualDataHelper.Merge(dest.manual_data, src.manual_data);
			}
		}
		if (src.state_id != 0)
		{
			dest.state_id = src.state_id;
		}
		if (src.head_id != 0)
		{
			dest.head_id = src.head_id;
		}
		if (src.pay_event != null)
		{
			if (dest.pay_event == null)
				dest.pay_event = new global::game_common.net_msg.PayEvent();
			if (src.pay_event != null)
			{
				global::game_common.net_msg.PayEventHelper.Merge(dest.pay_event, src.pay_event);
			}
		}
		if (src.fashion_data != null)
		{
			if (dest.fashion_data == null)
				dest.fashion_data = new global::game_common.net_msg.Fashion();
			if (src.fashion_data != null)
			{
				global::game_common.net_msg.FashionHelper.Merge(dest.fashion_data, src.fashion_data);
			}
		}
		if (src.answer_value != 0)
		{
			dest.answer_value = src.answer_value;
		}
		if (src.refines != null)
		{
			if (dest.refines == null)
				dest.refines = new global::game_common.net_msg.SyncMap();
			if (src.refines != null)
			{
				global::game_common.net_msg.SyncMapHelper.Merge(dest.refines, src.refines);
			}
		}
		if (src.offline_data != null)
		{
			if (dest.offline_data == null)
				dest.offline_data = new global::game_common.net_msg.OfflineData();
			if (src.offline_data != null)
			{
				global::game_common.net_msg.OfflineDataHelper.Merge(dest.offline_data, src.offline_data);
			}
		}
		if (src.rune_data != null)
		{
			if (dest.rune_data == null)
				dest.rune_data = new global::game_common.net_msg.RuneSysData();
			if (src.rune_data != null)
			{
				global::game_common.net_msg.RuneSysDataHelper.Merge(dest.rune_data, src.rune_data);
			}
		}
		// auto_eat is a bool, so only true is applied. A src of true sets dest to true, and a src
		// of false leaves dest as it was, so Merge can turn the flag on but never off.
		if (src.auto_eat)
		{
			dest.auto_eat = src.auto_eat;
		}
		if (src.draw_data != null)
		{
			if (dest.draw_data == null)
				dest.draw_data = new global::game_common.net_msg.DrawStruct();
			if (src.draw_data != null)
			{
				global::game_common.net_msg.DrawStructHelper.Merge(dest.draw_data, src.draw_data);
			}
		}
		if (src.exp_pill_data != null)
		{
			if (dest.exp_pill_data == null)
				dest.exp_pill_data = new global::game_common.net_msg.ExpPillData();
			if (src.exp_pill_data != null)
			{
				global::game_common.net_msg.ExpPillDataHelper.Merge(dest.exp_pill_data, src.exp_pill_data);
			}
		}
		if (src.openserveractivity != null)
		{
			if (dest.openserveractivity == null)
				dest.openserveractivity = new global::game_common.net_msg.SyncMap();
			if (src.openserveractivity != null)
			{
				global::game_common.net_msg.SyncMapHelper.Merge(dest.openserveractivity, src.openserveractivity);
			}
		}
		if (src.open_server_time != 0)
		{
			dest.open_server_time = src.open_server_time;
		}
		if (src.trump_id != 0)
		{
			dest.trump_id = src.trump_id;
		}
		if (src.fight_mode != 0U)
		{
			dest.fight_mode = src.fight_mode;
		}
		if (src.star_equip != null)
		{
			if (dest.star_equip == null)
				dest.star_equip = new global::game_common.net_msg.StarEquipData();
			if (src.star_equip != null)
			{
				global::game_common.net_msg.StarEquipDataHelper.Merge(dest.star_equip, src.star_equip);
			}
		}
		if (src.meridian_id != 0U)
		{
			dest.meridian_id = src.meridian_id;
		}
		if (src.career_transfer != null)
		{
			if (dest.career_transfer == null)
				dest.career_transfer = new global::game_common.net_msg.CareerTransferData();
			if (src.career_transfer != null)
			{
				global::game_common.net_msg.CareerTransferDataHelper.Merge(dest.career_transfer, src.career_transfer);
			}
		}
		if (src.team_id != 0U)
		{
			dest.team_id = src.team_id;
		}
		if (src.immortal != null)
		{
			if (dest.immortal == null)
				dest.immortal = new global::game_common.net_msg.ImmortalRecord();
			if (src.immortal != null)
			{
				global::game_common.net_msg.ImmortalRecordHelper.Merge(dest.immortal, src.immortal);
			}
		}
		if (src.wish_data != null)
		{
			if (dest.wish_data == null)
				dest.wish_data = new global::game_common.net_msg.WishRecord();
			if (src.wish_data != null)
			{
				global::game_common.net_msg.WishRecordHelper.Merge(dest.wish_data, src.wish_data);
			}
		}
		if (src.matrix != null)
		{
			if (dest.matrix == null)
				dest.matrix = new global::game_common.net_msg.MatrixRecord();
			if (src.matrix != null)
			{
				global::game_common.net_msg.MatrixRecordHelper.Merge(dest.matrix, src.matrix);
			}
		}
		if (src.mount_sync_data != null)
		{
			if (dest.mount_sync_data == null)
				dest.mount_sync_data = new global::game_common.net_msg.MountSyncRecord();
			if (src.mount_sync_data != null)
			{
				global::game_common.net_msg.MountSyncRecordHelper.Merge(dest.mount_sync_data, src.mount_sync_data);
			}
		}
		if (src.merge_server_time != 0)
		{
			dest.merge_server_time = src.merge_server_time;
		}
		if (src.holy_id != 0)
		{
			dest.holy_id = src.holy_id;
		}
		if (src.shenyin_data != null)
		{
			if (dest.shenyin_data == null)
				dest.shenyin_data = new global::game_common.net_msg.ShenYinData();
			if (src.shenyin_data != null)
			{
				global::game_common.net_msg.ShenYinDataHelper.Merge(dest.shenyin_data, src.shenyin_data);
			}
		}
		if (src.child_data != null)
		{
			if (dest.child_data == null)
				dest.child_data = new global::game_common.net_msg.ImmortalChildRecord();
			if (src.child_data != null)
			{
				global::game_common.net_msg.ImmortalChildRecordHelper.Merge(dest.child_data, src.child_data);
			}
		}
		// names follows the resource_list rule: replaced, not merged. After Merge, dest.names
		// holds fresh copies of src.names in order, and an empty src list clears it. A Player
		// merged into itself loses its names because the clear runs before src is read.
		dest.names.Clear();
		{
			List<global::game_common.net_msg.UseName> __list = src.names, __list1 = dest.names;
			foreach (var __element in __list)
			{
				var __value = new global::game_common.net_msg.UseName();
				global::game_common.net_msg.UseNameHelper.Copy(__value, __element);
				dest.names.Add(__value);
			}
		}
		if (src.mythical_creature_data != null)
		{
			if (dest.mythical_creature_data == null)
				dest.mythical_creature_data = new global::game_common.net_msg.MythicalCreatureData();
			if (src.mythical_creature_data != null)
			{
				global::game_common.net_msg.MythicalCreatureDataHelper.Merge(dest.mythical_creature_data, src.mythical_creature_data);
			}
		}
		// kun_data is the last field handled. Any Player field absent from both method bodies is
		// not transferred by either method, so a new field needs a branch in Copy and one in
		// Merge, including a default value chosen for Merge.
		if (src.kun_data != null)
		{
			if (dest.kun_data == null)
				dest.kun_data = new global::game_common.net_msg.KunRecord();
			if (src.kun_data != null)
			{
				global::game_common.net_msg.KunRecordHelper.Merge(dest.kun_data, src.kun_data);
			}
		}
	}

  }
}
