/*
 * Copies or merges a per-player battle report from src into dest: damage, healing and kill
 * statistics, win/MVP flags, score and two lists of drop items. Copy overwrites every field. Merge
 * skips scalars whose src value is zero or an empty name, yet still rebuilds both item lists from
 * src. Each list element is duplicated through SMobaDropItemInfoHelper.Copy into a new object, so
 * dest and src end up with separate element instances.
 */
using game_common.net_msg;

namespace game_common.net_msg
{
	public class MobaBattleReportInfoHelper
	{
		/// <summary>
		/// Unconditional overwrite of all fields, including zero counts and an empty name.
		/// </summary>
		public static void Copy(MobaBattleReportInfo dest,  MobaBattleReportInfo src)
		{
			// copy fields
			dest.player_id = src.player_id;
		
			dest.name = src.name;
		
			dest.hurt_player_value = src.hurt_player_value;
		
			dest.cure_value = src.cure_value;
		
			dest.hurted_value = src.hurted_value;
		
			dest.kill_player_num = src.kill_player_num;
		
			dest.dead_times = src.dead_times;
		
			dest.assist_num = src.assist_num;
		
			dest.total_money = src.total_money;
		
			dest.kill_monster_num = src.kill_monster_num;
		
			dest.destroy_turret_num = src.destroy_turret_num;
		
			dest.is_win = src.is_win;
		
			dest.is_mvp = src.is_mvp;
		
			//------------------
			// item_list
			//------------------
			dest.item_list.Clear();
			// Each drop item is rebuilt as a fresh SMobaDropItemInfo and filled by
			// SMobaDropItemInfoHelper.Copy, so dest holds its own item objects rather than src's.
			var src_item_list = src.item_list;
			foreach (SMobaDropItemInfo vsrc_item_list in src_item_list)
			{
				var vdest_item_list = new SMobaDropItemInfo();
				SMobaDropItemInfoHelper.Copy(vdest_item_list, vsrc_item_list);
				dest.item_list.Add(vdest_item_list);
			}


			dest.model_id = src.model_id;
		
			dest.level = src.level;
		
			dest.total_hurt_value = src.total_hurt_value;
		
			//------------------
			// reward_list
			//------------------
			dest.reward_list.Clear();
			var src_reward_list = src.reward_list;
			foreach (SMobaDropItemInfo vsrc_reward_list in src_reward_list)
			{
				var vdest_reward_list = new SMobaDropItemInfo();
				SMobaDropItemInfoHelper.Copy(vdest_reward_list, vsrc_reward_list);
				dest.reward_list.Add(vdest_reward_list);
			}


			dest.score = src.score;
		
			dest.change_score = src.change_score;
		
			dest.camp = src.camp;
		
		}

		//
		// merge src into dest
		//
		public static void Merge(MobaBattleReportInfo dest,  MobaBattleReportInfo src)
		{
			// merge fields
			if (src.player_id != default(uint))
			{
				// player_id is unsigned, so its unset value is 0u; a src id of 0 leaves dest's id
				// in place.
				dest.player_id = src.player_id;
			}
		
			// Only the empty string counts as unset for name.
			if (src.name != "")
			{
				dest.name = src.name;
			}
		
			if (src.hurt_player_value != default(int))
			{
				dest.hurt_player_value = src.hurt_player_value;
			}
		
			if (src.cure_value != default(int))
			{
				dest.cure_value = src.cure_value;
			}
		
			if (src.hurted_value != default(int))
			{
				dest.hurted_value = src.hurted_value;
			}
		
			if (src.kill_player_num != default(int))
			{
				dest.kill_player_num = src.kill_player_num;
			}
		
			if (src.dead_times != default(int))
			{
				dest.dead_times = src.dead_times;
			}
		
			if (src.assist_num != default(int))
			{
				dest.assist_num = src.assist_num;
			}
		
			if (src.total_money != default(int))
			{
				dest.total_money = src.total_money;
			}
		
			if (src.kill_monster_num != default(int))
			{
				dest.kill_monster_num = src.kill_monster_num;
			}
		
			if (src.destroy_turret_num != default(int))
			{
				dest.destroy_turret_num = src.destroy_turret_num;
			}
		
			// is_win and is_mvp follow the same zero-is-unset rule, so merging cannot turn a set
			// flag in dest back to 0.
			if (src.is_win != default(int))
			{
				dest.is_win = src.is_win;
			}
		
			if (src.is_mvp != default(int))
			{
				dest.is_mvp = src.is_mvp;
			}
		
			//------------------
			// item_list
			//------------------
			dest.item_list.Clear();
			// Lists are not merged: dest's items are discarded and replaced with copies of src's,
			// even when src's list is empty.
			var src_item_list = src.item_list;
			foreach (SMobaDropItemInfo vsrc_item_list in src_item_list)
			{
				var vdest_item_list = new SMobaDropItemInfo();
				SMobaDropItemInfoHelper.Copy(vdest_item_list, vsrc_item_list);
				dest.item_list.Add(vdest_item_list);
			}


			if (src.model_id != default(int))
			{
				dest.model_id = src.model_id;
			}
		
			if (src.level != default(int))
			{
				dest.level = src.level;
			}
		
			if (src.total_hurt_value != default(int))
			{
				dest.total_hurt_value = src.total_hurt_value;
			}
		
			//------------------
			// reward_list
			//------------------
			dest.reward_list.Clear();
			var src_reward_list = src.reward_list;
			foreach (SMobaDropItemInfo vsrc_reward_list in src_reward_list)
			{
				var vdest_reward_list = new SMobaDropItemInfo();
				SMobaDropItemInfoHelper.Copy(vdest_reward_list, vsrc_reward_list);
				dest.reward_list.Add(vdest_reward_list);
			}


			// With dest.score 120, a src score of 0 keeps 120 while -15 replaces it, since only
			// exactly zero is skipped.
			if (src.score != default(int))
			{
				dest.score = src.score;
			}
		
			if (src.change_score != default(int))
			{
				dest.change_score = src.change_score;
			}
		
			if (src.camp != default(int))
			{
				dest.camp = src.camp;
			}
		
		}
	}
}
