/*
 * Copies or merges one player's in-battle scene record (camp, kill/death/assist counts, name,
 * equipment IDs, career, model, level, money) from src into dest. Copy overwrites every field.
 * Merge overwrites a scalar only when src holds a non-default value, but replaces the equipment ID
 * list outright in both methods.
 */
using game_common.net_msg;

namespace game_common.net_msg
{
	public class MobaBattlePlayerSceneInfoHelper
	{
		/// <summary>
		/// Assigns every field unconditionally, so zeros and empty values in src overwrite dest.
		/// </summary>
		public static void Copy(MobaBattlePlayerSceneInfo dest,  MobaBattlePlayerSceneInfo src)
		{
			// copy fields
			dest.player_id = src.player_id;
		
			dest.camp = src.camp;
		
			dest.kill_num = src.kill_num;
		
			dest.dead_num = src.dead_num;
		
			dest.assist_num = src.assist_num;
		
			dest.name = src.name;
		
			//------------------
			// moba_equip_id
			//------------------
			dest.moba_equip_id.Clear();
			// The ints are added one by one into dest's own list, so dest never shares src's list
			// object.
			var src_moba_equip_id = src.moba_equip_id;
			foreach (int vsrc_moba_equip_id in src_moba_equip_id)
			{
				dest.moba_equip_id.Add(vsrc_moba_equip_id);
			}


			dest.career = src.career;
		
			dest.model_id = src.model_id;
		
			dest.level = src.level;
		
			dest.total_money = src.total_money;
		
		}

		//
		// merge src into dest
		//
		public static void Merge(MobaBattlePlayerSceneInfo dest,  MobaBattlePlayerSceneInfo src)
		{
			// merge fields
			if (src.player_id != default(int))
			{
				// Zero in src counts as unset: with dest.player_id 4, a src value of 0 keeps 4 and
				// a src value of 6 writes 6, so a merge can never reset a field back to zero.
				dest.player_id = src.player_id;
			}
		
			if (src.camp != default(int))
			{
				dest.camp = src.camp;
			}
		
			if (src.kill_num != default(int))
			{
				dest.kill_num = src.kill_num;
			}
		
			if (src.dead_num != default(int))
			{
				dest.dead_num = src.dead_num;
			}
		
			if (src.assist_num != default(int))
			{
				dest.assist_num = src.assist_num;
			}
		
			if (src.name != "")
			{
				dest.name = src.name;
			}
		
			//------------------
			// moba_equip_id
			//------------------
			dest.moba_equip_id.Clear();
			// The list is not merged element by element, so an empty src list still empties dest.
			var src_moba_equip_id = src.moba_equip_id;
			foreach (int vsrc_moba_equip_id in src_moba_equip_id)
			{
				dest.moba_equip_id.Add(vsrc_moba_equip_id);
			}


			if (src.career != default(int))
			{
				dest.career = src.career;
			}
		
			if (src.model_id != default(int))
			{
				dest.model_id = src.model_id;
			}
		
			if (src.level != default(int))
			{
				dest.level = src.level;
			}
		
			if (src.total_money != default(int))
			{
				dest.total_money = src.total_money;
			}
		
		}
	}
}
