
/*
 * Copies or merges a whole ScenePlayer into another in place. Scalar fields are assigned directly.
 * Each nested object is passed to the Copy or Merge of its own helper type, which gives a
 * recursive walk down the player's data; ScenePlayerFightDataCensusHelper and
 * SyncSelfPlayerDataHelper from this namespace are among them. Copy makes dest mirror src, nulls
 * included. Merge treats zero numbers, empty strings and null objects in src as absent and keeps
 * dest's values for them. Neither method shares state, but both need non-null dest and src.
 */
namespace game_common.net_msg
{
	public class ScenePlayerHelper{
		/// <summary>
		/// Overwrites every listed field of dest with src's value, including zeros, empty strings
		/// and nulls. Existing nested objects in dest are reused rather than replaced, so
		/// references held elsewhere to them stay valid and see the copied contents.
		/// </summary>
		public static void Copy(ScenePlayer dest, ScenePlayer src){
			dest.name = src.name;
			dest.playerid = src.playerid;
			dest.sex = src.sex;
			dest.model_id = src.model_id;
			dest.career = src.career;
			// A null nested object in src makes dest's field null as well. Otherwise dest's
			// instance is created only if missing and then filled by the helper, so an existing
			// object is updated in place.
			if(src.player == null){
				dest.player = null;
			}else{
				if(dest.player == null){
					dest.player = new Player();
				}
				// PlayerHelper.Copy writes into dest.player, the instance kept or created just
				// above; it does not swap in src.player itself.
				PlayerHelper.Copy(dest.player, src.player);
			}
			if(src.final_fight_attr == null){
				dest.final_fight_attr = null;
			}else{
				if(dest.final_fight_attr == null){
					dest.final_fight_attr = new EntityFightAttr();
				}
				EntityFightAttrHelper.Copy(dest.final_fight_attr, src.final_fight_attr);
			}
			if(src.syncselfset == null){
				dest.syncselfset = null;
			}else{
				if(dest.syncselfset == null){
					dest.syncselfset = new SyncSelfPlayerData();
				}
				SyncSelfPlayerDataHelper.Copy(dest.syncselfset, src.syncselfset);
			}
			if(src.sync_buff_data == null){
				dest.sync_buff_data = null;
			}else{
				if(dest.sync_buff_data == null){
					dest.sync_buff_data = new BuffsSyncData();
				}
				BuffsSyncDataHelper.Copy(dest.sync_buff_data, src.sync_buff_data);
			}
			if(src.moveinfo == null){
				dest.moveinfo = null;
			}else{
				if(dest.moveinfo == null){
					dest.moveinfo = new MoveData();
				}
				MoveDataHelper.Copy(dest.moveinfo, src.moveinfo);
			}
			if(src.fight_info == null){
				dest.fight_info = null;
			}else{
				if(dest.fight_info == null){
					dest.fight_info = new EntityFightInfo();
				}
				EntityFightInfoHelper.Copy(dest.fight_info, src.fight_info);
			}
			if(src.teamdata == null){
				dest.teamdata = null;
			}else{
				if(dest.teamdata == null){
					dest.teamdata = new ScenePlayerTeamData();
				}
				ScenePlayerTeamDataHelper.Copy(dest.teamdata, src.teamdata);
			}
			// Plain fields go straight across with no check, so a zero in src clears dest here,
			// unlike in Merge.
			dest.isghost = src.isghost;
			if(src.cur_dye == null){
				dest.cur_dye = null;
			}else{
				if(dest.cur_dye == null){
					dest.cur_dye = new DyeData();
				}
				DyeDataHelper.Copy(dest.cur_dye, src.cur_dye);
			}
			dest.instructor = src.instructor;
			dest.observer_id = src.observer_id;
			if(src.title_data == null){
				dest.title_data = null;
			}else{
				if(dest.title_data == null){
					dest.title_data = new SyncUsingTitleData();
				}
				SyncUsingTitleDataHelper.Copy(dest.title_data, src.title_data);
			}
			dest.mate_name = src.mate_name;
			dest.ring_id = src.ring_id;
			if(src.fight_data_census == null){
				dest.fight_data_census = null;
			}else{
				if(dest.fight_data_census == null){
					dest.fight_data_census = new ScenePlayerFightDataCensus();
				}
				// The census object follows the same rule, and its six tables are then copied one
				// by one by ScenePlayerFightDataCensusHelper.Copy.
				ScenePlayerFightDataCensusHelper.Copy(dest.fight_data_census, src.fight_data_census);
			}
			dest.wing_id = src.wing_id;
			// tmp_dye gets its own DyeData instance in dest, separate from cur_dye, although both
			// are filled by DyeDataHelper.
			if(src.tmp_dye == null){
				dest.tmp_dye = null;
			}else{
				if(dest.tmp_dye == null){
					dest.tmp_dye = new DyeData();
				}
				DyeDataHelper.Copy(dest.tmp_dye, src.tmp_dye);
			}
			dest.chess_uid = src.chess_uid;
			dest.hunt_war_job = src.hunt_war_job;
			dest.hunt_war_hp = src.hunt_war_hp;
			dest.hunt_war_state = src.hunt_war_state;
			dest.weapon_model_id = src.weapon_model_id;
			dest.state_id = src.state_id;
			if(src.using_fashion_data == null){
				dest.using_fashion_data = null;
			}else{
				if(dest.using_fashion_data == null){
					dest.using_fashion_data = new UsingFashionData();
				}
				UsingFashionDataHelper.Copy(dest.using_fashion_data, src.using_fashion_data);
			}
			dest.is_server_ai_control = src.is_server_ai_control;
			dest.head_id = src.head_id;
			dest.rest_state = src.rest_state;
			dest.guild_name = src.guild_name;
			dest.trump_id = src.trump_id;
			dest.fight_mode = src.fight_mode;
			dest.double_rest_start_time = src.double_rest_start_time;
			dest.immortal_id = src.immortal_id;
			dest.client_server_id = src.client_server_id;
			// Strings are assigned by reference, which C# string immutability makes equivalent to
			// a copy.
			dest.client_server_name = src.client_server_name;
			dest.matrix_id = src.matrix_id;
			dest.mount_id = src.mount_id;
			dest.holy_id = src.holy_id;
			dest.fore_id = src.fore_id;
			if(src.using_weapon_fashion_data == null){
				dest.using_weapon_fashion_data = null;
			}else{
				if(dest.using_weapon_fashion_data == null){
					dest.using_weapon_fashion_data = new UsingWeaponFashionData();
				}
				UsingWeaponFashionDataHelper.Copy(dest.using_weapon_fashion_data, src.using_weapon_fashion_data);
			}
			if(src.using_wing_fashion_data == null){
				dest.using_wing_fashion_data = null;
			}else{
				if(dest.using_wing_fashion_data == null){
					dest.using_wing_fashion_data = new UsingWingFashionData();
				}
				UsingWingFashionDataHelper.Copy(dest.using_wing_fashion_data, src.using_wing_fashion_data);
			}
			// Any ScenePlayer field not named in this method is left untouched by Copy.
			dest.kun_id = src.kun_id;
		}
		
		/// <summary>
		/// Overlays src onto dest. A scalar is taken only when it is non-zero, or for strings, not
		/// equal to "". A nested object is merged only when src has one, with dest's instance
		/// created on demand. For example, with dest.model_id 7 and src.model_id 0, dest keeps 7;
		/// with src.model_id 9 it becomes 9.
		/// </summary>
		public static void Merge(ScenePlayer dest, ScenePlayer src){
			// The test is against "" only: a null name in src is not equal to "" and is therefore
			// assigned to dest.
			if(src.name != ""){
				dest.name = src.name;
			}
			if(src.playerid != 0){
				dest.playerid = src.playerid;
			}
			if(src.sex != 0){
				dest.sex = src.sex;
			}
			if(src.model_id != 0){
				dest.model_id = src.model_id;
			}
			if(src.career != 0){
				dest.career = src.career;
			}
			// A null player in src leaves dest.player as it is, even when dest.player is non-null.
			// Merge never removes nested objects.
			if(src.player != null){
				if(dest.player == null){
					dest.player = new Player();
				}
				PlayerHelper.Merge(dest.player, src.player);
			}
			if(src.final_fight_attr != null){
				if(dest.final_fight_attr == null){
					dest.final_fight_attr = new EntityFightAttr();
				}
				EntityFightAttrHelper.Merge(dest.final_fight_attr, src.final_fight_attr);
			}
			if(src.syncselfset != null){
				if(dest.syncselfset == null){
					dest.syncselfset = new SyncSelfPlayerData();
				}
				SyncSelfPlayerDataHelper.Merge(dest.syncselfset, src.syncselfset);
			}
			if(src.sync_buff_data != null){
				if(dest.sync_buff_data == null){
					dest.sync_buff_data = new BuffsSyncData();
				}
				BuffsSyncDataHelper.Merge(dest.sync_buff_data, src.sync_buff_data);
			}
			if(src.moveinfo != null){
				if(dest.moveinfo == null){
					dest.moveinfo = new MoveData();
				}
				MoveDataHelper.Merge(dest.moveinfo, src.moveinfo);
			}
			if(src.fight_info != null){
				if(dest.fight_info == null){
					dest.fight_info = new EntityFightInfo();
				}
				EntityFightInfoHelper.Merge(dest.fight_info, src.fight_info);
			}
			if(src.teamdata != null){
				if(dest.teamdata == null){
					dest.teamdata = new ScenePlayerTeamData();
				}
				ScenePlayerTeamDataHelper.Merge(dest.teamdata, src.teamdata);
			}
			// Because zero counts as absent, Merge can set isghost to a non-zero value but never
			// back to zero; only Copy can clear it.
			if(src.isghost != 0){
				dest.isghost = src.isghost;
			}
			if(src.cur_dye != null){
				if(dest.cur_dye == null){
					dest.cur_dye = new DyeData();
				}
				DyeDataHelper.Merge(dest.cur_dye, src.cur_dye);
			}
			if(src.instructor != 0){
				dest.instructor = src.instructor;
			}
			if(src.observer_id != 0){
				dest.observer_id = src.observer_id;
			}
			if(src.title_data != null){
				if(dest.title_data == null){
					dest.title_data = new SyncUsingTitleData();
				}
				SyncUsingTitleDataHelper.Merge(dest.title_data, src.title_data);
			}
			if(src.mate_name != ""){
				dest.mate_name = src.mate_name;
			}
			if(src.ring_id != 0){
				dest.ring_id = src.ring_id;
			}
			// Inside the census merge, non-zero hurt and cure totals replace dest's totals rather
			// than adding to them.
			if(src.fight_data_census != null){
				if(dest.fight_data_census == null){
					dest.fight_data_census = new ScenePlayerFightDataCensus();
				}
				ScenePlayerFightDataCensusHelper.Merge(dest.fight_data_census, src.fight_data_census);
			}
			if(src.wing_id != 0){
				dest.wing_id = src.wing_id;
			}
			if(src.tmp_dye != null){
				if(dest.tmp_dye == null){
					dest.tmp_dye = new DyeData();
				}
				DyeDataHelper.Merge(dest.tmp_dye, src.tmp_dye);
			}
			if(src.chess_uid != 0){
				dest.chess_uid = src.chess_uid;
			}
			if(src.hunt_war_job != 0){
				dest.hunt_war_job = src.hunt_war_job;
			}
			if(src.hunt_war_hp != 0){
				dest.hunt_war_hp = src.hunt_war_hp;
			}
			if(src.hunt_war_state != 0){
				dest.hunt_war_state = src.hunt_war_state;
			}
			if(src.weapon_model_id != 0){
				dest.weapon_model_id = src.weapon_model_id;
			}
			if(src.state_id != 0){
				dest.state_id = src.state_id;
			}
			if(src.using_fashion_data != null){
				if(dest.using_fashion_data == null){
					dest.using_fashion_data = new UsingFashionData();
				}
				UsingFashionDataHelper.Merge(dest.using_fashion_data, src.using_fashion_data);
			}
			if(src.is_server_ai_control != 0){
				dest.is_server_ai_control = src.is_server_ai_control;
			}
			if(src.head_id != 0){
				dest.head_id = src.head_id;
			}
			if(src.rest_state != 0){
				dest.rest_state = src.rest_state;
			}
			if(src.guild_name != ""){
				dest.guild_name = src.guild_name;
			}
			if(src.trump_id != 0){
				dest.trump_id = src.trump_id;
			}
			if(src.fight_mode != 0){
				dest.fight_mode = src.fight_mode;
			}
			// A zero start time in src leaves dest's stored time in place, so Merge cannot clear
			// it.
			if(src.double_rest_start_time != 0){
				dest.double_rest_start_time = src.double_rest_start_time;
			}
			if(src.immortal_id != 0){
				dest.immortal_id = src.immortal_id;
			}
			// client_server_id is a string here, so the empty-string test applies instead of a
			// zero test.
			if(src.client_server_id != ""){
				dest.client_server_id = src.client_server_id;
			}
			if(src.client_server_name != ""){
				dest.client_server_name = src.client_server_name;
			}
			if(src.matrix_id != 0){
				dest.matrix_id = src.matrix_id;
			}
			if(src.mount_id != 0){
				dest.mount_id = src.mount_id;
			}
			if(src.holy_id != 0){
				dest.holy_id = src.holy_id;
			}
			if(src.fore_id != 0){
				dest.fore_id = src.fore_id;
			}
			if(src.using_weapon_fashion_data != null){
				if(dest.using_weapon_fashion_data == null){
					dest.using_weapon_fashion_data = new UsingWeaponFashionData();
				}
				UsingWeaponFashionDataHelper.Merge(dest.using_weapon_fashion_data, src.using_weapon_fashion_data);
			}
			if(src.using_wing_fashion_data != null){
				if(dest.using_wing_fashion_data == null){
					dest.using_wing_fashion_data = new UsingWingFashionData();
				}
				UsingWingFashionDataHelper.Merge(dest.using_wing_fashion_data, src.using_wing_fashion_data);
			}
			// Any ScenePlayer field not named in this method is left untouched by Merge.
			if(src.kun_id != 0){
				dest.kun_id = src.kun_id;
			}
		}
	}

}
