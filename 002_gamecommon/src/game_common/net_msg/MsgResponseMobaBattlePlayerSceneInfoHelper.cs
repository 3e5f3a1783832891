/*
 * Copies the list of per-player scene records from src into dest, rebuilding each entry as a new
 * MobaBattlePlayerSceneInfo through MobaBattlePlayerSceneInfoHelper.Copy.
 */
using game_common.net_msg;

namespace game_common.net_msg
{
	public class MsgResponseMobaBattlePlayerSceneInfoHelper
	{
		public static void Copy(MsgResponseMobaBattlePlayerSceneInfo dest,  MsgResponseMobaBattlePlayerSceneInfo src)
		{
			// copy fields
			//------------------
			// player_scene_info_list
			//------------------
			dest.player_scene_info_list.Clear();
			// Dest's old entries are dropped first, so dest ends with exactly src's entries, in
			// src's order.
			var src_player_scene_info_list = src.player_scene_info_list;
			foreach (MobaBattlePlayerSceneInfo vsrc_player_scene_info_list in src_player_scene_info_list)
			{
				var vdest_player_scene_info_list = new MobaBattlePlayerSceneInfo();
				MobaBattlePlayerSceneInfoHelper.Copy(vdest_player_scene_info_list, vsrc_player_scene_info_list);
				dest.player_scene_info_list.Add(vdest_player_scene_info_list);
			}


		}

		//
		// merge src into dest
		//
		public static void Merge(MsgResponseMobaBattlePlayerSceneInfo dest,  MsgResponseMobaBattlePlayerSceneInfo src)
		{
			// merge fields
			//------------------
			// player_scene_info_list
			//------------------
			dest.player_scene_info_list.Clear();
			// Merge repeats Copy: entries are copied whole rather than merged, so a zero in a src
			// entry overwrites and an empty src list empties dest.
			var src_player_scene_info_list = src.player_scene_info_list;
			foreach (MobaBattlePlayerSceneInfo vsrc_player_scene_info_list in src_player_scene_info_list)
			{
				var vdest_player_scene_info_list = new MobaBattlePlayerSceneInfo();
				MobaBattlePlayerSceneInfoHelper.Copy(vdest_player_scene_info_list, vsrc_player_scene_info_list);
				dest.player_scene_info_list.Add(vdest_player_scene_info_list);
			}

		}
	}
}
