
/*
 * Copies or merges the player's own synced data (bags, skills, tasks, equipment, maps, trial and
 * attendant data, plus a few scalars) from one SyncSelfPlayerData into another in place. Every bag
 * field is a SyncBagInventory handled by SyncBagInventoryHelper. The activity and playerkeydata
 * maps go through SyncMapHelper, and each other nested type goes through its own helper.
 * ScenePlayerHelper calls these methods for its syncselfset field. Copy mirrors src, nulls
 * included; Merge ignores null, zero and empty values in src. dest and src must be non-null.
 */
namespace game_common.net_msg
{
	public class SyncSelfPlayerDataHelper{
		/// <summary>
		/// Sets every listed field of dest from src. Nested objects that src lacks become null in
		/// dest. Nested objects that src has are written into dest's existing instance, or into a
		/// new one if dest had none, by the matching helper's Copy.
		/// </summary>
		public static void Copy(SyncSelfPlayerData dest, SyncSelfPlayerData src){
			// The same null-or-fill pattern repeats for each nested field below, so dest ends with
			// a null exactly where src has one.
			if(src.bagdata == null){
				dest.bagdata = null;
			}else{
				if(dest.bagdata == null){
					dest.bagdata = new SyncBagInventory();
				}
				// The bag is filled in place, so code holding dest.bagdata keeps a reference to
				// the updated inventory.
				SyncBagInventoryHelper.Copy(dest.bagdata, src.bagdata);
			}
			if(src.depdata == null){
				dest.depdata = null;
			}else{
				if(dest.depdata == null){
					dest.depdata = new SyncBagInventory();
				}
				SyncBagInventoryHelper.Copy(dest.depdata, src.depdata);
			}
			if(src.skill_sync_data == null){
				dest.skill_sync_data = null;
			}else{
				if(dest.skill_sync_data == null){
					dest.skill_sync_data = new SkillSyncData();
				}
				SkillSyncDataHelper.Copy(dest.skill_sync_data, src.skill_sync_data);
			}
			if(src.task_sync_data == null){
				dest.task_sync_data = null;
			}else{
				if(dest.task_sync_data == null){
					dest.task_sync_data = new TasksSyncData();
				}
				TasksSyncDataHelper.Copy(dest.task_sync_data, src.task_sync_data);
			}
			if(src.equipbagdata == null){
				dest.equipbagdata = null;
			}else{
				if(dest.equipbagdata == null){
					dest.equipbagdata = new SyncBagInventory();
				}
				SyncBagInventoryHelper.Copy(dest.equipbagdata, src.equipbagdata);
			}
			if(src.equip_sync_data == null){
				dest.equip_sync_data = null;
			}else{
				if(dest.equip_sync_data == null){
					dest.equip_sync_data = new EquipSyncData();
				}
				EquipSyncDataHelper.Copy(dest.equip_sync_data, src.equip_sync_data);
			}
			// dungeonid is copied even when zero, which clears dest's value.
			dest.dungeonid = src.dungeonid;
			if(src.life_skill_sync_data == null){
				dest.life_skill_sync_data = null;
			}else{
				if(dest.life_skill_sync_data == null){
					dest.life_skill_sync_data = new LifeSkillSyncData();
				}
				LifeSkillSyncDataHelper.Copy(dest.life_skill_sync_data, src.life_skill_sync_data);
			}
			if(src.nei_gong_sync_data == null){
				dest.nei_gong_sync_data = null;
			}else{
				if(dest.nei_gong_sync_data == null){
					dest.nei_gong_sync_data = new NeiGongSyncData();
				}
				NeiGongSyncDataHelper.Copy(dest.nei_gong_sync_data, src.nei_gong_sync_data);
			}
			// activity is a SyncMap, the same table type used for the fight census, and is copied
			// through SyncMapHelper.Copy.
			if(src.activity == null){
				dest.activity = null;
			}else{
				if(dest.activity == null){
					dest.activity = new SyncMap();
				}
				SyncMapHelper.Copy(dest.activity, src.activity);
			}
			if(src.sync_trialdata == null){
				dest.sync_trialdata = null;
			}else{
				if(dest.sync_trialdata == null){
					dest.sync_trialdata = new SyncTrialData();
				}
				SyncTrialDataHelper.Copy(dest.sync_trialdata, src.sync_trialdata);
			}
			if(src.playerkeydata == null){
				dest.playerkeydata = null;
			}else{
				if(dest.playerkeydata == null){
					dest.playerkeydata = new SyncMap();
				}
				SyncMapHelper.Copy(dest.playerkeydata, src.playerkeydata);
			}
			if(src.adt_data == null){
				dest.adt_data = null;
			}else{
				if(dest.adt_data == null){
					dest.adt_data = new AttendantComplexData();
				}
				AttendantComplexDataHelper.Copy(dest.adt_data, src.adt_data);
			}
			if(src.house_depdata == null){
				dest.house_depdata = null;
			}else{
				if(dest.house_depdata == null){
					dest.house_depdata = new SyncBagInventory();
				}
				SyncBagInventoryHelper.Copy(dest.house_depdata, src.house_depdata);
			}
			// The is_in_cross_server value goes across unchecked, so a zero in src resets dest.
			dest.is_in_cross_server = src.is_in_cross_server;
			if(src.temp_depdata == null){
				dest.temp_depdata = null;
			}else{
				if(dest.temp_depdata == null){
					dest.temp_depdata = new SyncBagInventory();
				}
				SyncBagInventoryHelper.Copy(dest.temp_depdata, src.temp_depdata);
			}
			// server_force_id is a string, assigned by reference like the other strings.
			dest.server_force_id = src.server_force_id;
			if(src.rune_depdata == null){
				dest.rune_depdata = null;
			}else{
				if(dest.rune_depdata == null){
					dest.rune_depdata = new SyncBagInventory();
				}
				SyncBagInventoryHelper.Copy(dest.rune_depdata, src.rune_depdata);
			}
			if(src.holy_bag == null){
				dest.holy_bag = null;
			}else{
				if(dest.holy_bag == null){
					dest.holy_bag = new SyncBagInventory();
				}
				SyncBagInventoryHelper.Copy(dest.holy_bag, src.holy_bag);
			}
			if(src.holy_equip_bag == null){
				dest.holy_equip_bag = null;
			}else{
				if(dest.holy_equip_bag == null){
					dest.holy_equip_bag = new SyncBagInventory();
				}
				SyncBagInventoryHelper.Copy(dest.holy_equip_bag, src.holy_equip_bag);
			}
			if(src.handbook_bag == null){
				dest.handbook_bag = null;
			}else{
				if(dest.handbook_bag == null){
					dest.handbook_bag = new SyncBagInventory();
				}
				SyncBagInventoryHelper.Copy(dest.handbook_bag, src.handbook_bag);
			}
			if(src.shenyin_bag == null){
				dest.shenyin_bag = null;
			}else{
				if(dest.shenyin_bag == null){
					dest.shenyin_bag = new SyncBagInventory();
				}
				SyncBagInventoryHelper.Copy(dest.shenyin_bag, src.shenyin_bag);
			}
			if(src.shenyin_equip_bag == null){
				dest.shenyin_equip_bag = null;
			}else{
				if(dest.shenyin_equip_bag == null){
					dest.shenyin_equip_bag = new SyncBagInventory();
				}
				SyncBagInventoryHelper.Copy(dest.shenyin_equip_bag, src.shenyin_equip_bag);
			}
			if(src.pet_bag == null){
				dest.pet_bag = null;
			}else{
				if(dest.pet_bag == null){
					dest.pet_bag = new SyncBagInventory();
				}
				SyncBagInventoryHelper.Copy(dest.pet_bag, src.pet_bag);
			}
			if(src.pet_equip_bag == null){
				dest.pet_equip_bag = null;
			}else{
				if(dest.pet_equip_bag == null){
					dest.pet_equip_bag = new SyncBagInventory();
				}
				SyncBagInventoryHelper.Copy(dest.pet_equip_bag, src.pet_equip_bag);
			}
			if(src.mount_bag == null){
				dest.mount_bag = null;
			}else{
				if(dest.mount_bag == null){
					dest.mount_bag = new SyncBagInventory();
				}
				SyncBagInventoryHelper.Copy(dest.mount_bag, src.mount_bag);
			}
			if(src.mount_equip_bag == null){
				dest.mount_equip_bag = null;
			}else{
				if(dest.mount_equip_bag == null){
					dest.mount_equip_bag = new SyncBagInventory();
				}
				SyncBagInventoryHelper.Copy(dest.mount_equip_bag, src.mount_equip_bag);
			}
			// last_dungeonid is independent of dungeonid; each is copied on its own and neither is
			// derived from the other.
			dest.last_dungeonid = src.last_dungeonid;
		}
		
		/// <summary>
		/// Overlays src onto dest. A null nested object in src leaves dest's object untouched. A
		/// non-null one is merged into dest's instance, created if missing. Scalars change only
		/// when non-zero, or for the string field, not "". For example, dest.dungeonid 12 with
		/// src.dungeonid 0 stays 12, while src.dungeonid 15 sets it to 15.
		/// </summary>
		public static void Merge(SyncSelfPlayerData dest, SyncSelfPlayerData src){
			if(src.bagdata != null){
				if(dest.bagdata == null){
					dest.bagdata = new SyncBagInventory();
				}
				// How the two inventories are combined is decided by SyncBagInventoryHelper.Merge;
				// this method only makes sure dest has an instance to merge into.
				SyncBagInventoryHelper.Merge(dest.bagdata, src.bagdata);
			}
			if(src.depdata != null){
				if(dest.depdata == null){
					dest.depdata = new SyncBagInventory();
				}
				SyncBagInventoryHelper.Merge(dest.depdata, src.depdata);
			}
			if(src.skill_sync_data != null){
				if(dest.skill_sync_data == null){
					dest.skill_sync_data = new SkillSyncData();
				}
				SkillSyncDataHelper.Merge(dest.skill_sync_data, src.skill_sync_data);
			}
			if(src.task_sync_data != null){
				if(dest.task_sync_data == null){
					dest.task_sync_data = new TasksSyncData();
				}
				TasksSyncDataHelper.Merge(dest.task_sync_data, src.task_sync_data);
			}
			if(src.equipbagdata != null){
				if(dest.equipbagdata == null){
					dest.equipbagdata = new SyncBagInventory();
				}
				SyncBagInventoryHelper.Merge(dest.equipbagdata, src.equipbagdata);
			}
			if(src.equip_sync_data != null){
				if(dest.equip_sync_data == null){
					dest.equip_sync_data = new EquipSyncData();
				}
				EquipSyncDataHelper.Merge(dest.equip_sync_data, src.equip_sync_data);
			}
			// Zero means "not sent", so Merge cannot reset dungeonid to zero; Copy is needed for
			// that.
			if(src.dungeonid != 0){
				dest.dungeonid = src.dungeonid;
			}
			if(src.life_skill_sync_data != null){
				if(dest.life_skill_sync_data == null){
					dest.life_skill_sync_data = new LifeSkillSyncData();
				}
				LifeSkillSyncDataHelper.Merge(dest.life_skill_sync_data, src.life_skill_sync_data);
			}
			if(src.nei_gong_sync_data != null){
				if(dest.nei_gong_sync_data == null){
					dest.nei_gong_sync_data = new NeiGongSyncData();
				}
				NeiGongSyncDataHelper.Merge(dest.nei_gong_sync_data, src.nei_gong_sync_data);
			}
			// The two maps are combined by SyncMapHelper.Merge, the same call used for the fight
			// census tables.
			if(src.activity != null){
				if(dest.activity == null){
					dest.activity = new SyncMap();
				}
				SyncMapHelper.Merge(dest.activity, src.activity);
			}
			if(src.sync_trialdata != null){
				if(dest.sync_trialdata == null){
					dest.sync_trialdata = new SyncTrialData();
				}
				SyncTrialDataHelper.Merge(dest.sync_trialdata, src.sync_trialdata);
			}
			if(src.playerkeydata != null){
				if(dest.playerkeydata == null){
					dest.playerkeydata = new SyncMap();
				}
				SyncMapHelper.Merge(dest.playerkeydata, src.playerkeydata);
			}
			// adt_data is created on demand like the bags and merged through
			// AttendantComplexDataHelper.
			if(src.adt_data != null){
				if(dest.adt_data == null){
					dest.adt_data = new AttendantComplexData();
				}
				AttendantComplexDataHelper.Merge(dest.adt_data, src.adt_data);
			}
			if(src.house_depdata != null){
				if(dest.house_depdata == null){
					dest.house_depdata = new SyncBagInventory();
				}
				SyncBagInventoryHelper.Merge(dest.house_depdata, src.house_depdata);
			}
			// Merge can set is_in_cross_server to a non-zero value but never back to zero.
			if(src.is_in_cross_server != 0){
				dest.is_in_cross_server = src.is_in_cross_server;
			}
			if(src.temp_depdata != null){
				if(dest.temp_depdata == null){
					dest.temp_depdata = new SyncBagInventory();
				}
				SyncBagInventoryHelper.Merge(dest.temp_depdata, src.temp_depdata);
			}
			// Only the empty string counts as absent: a null server_force_id in src is not equal
			// to "" and is assigned.
			if(src.server_force_id != ""){
				dest.server_force_id = src.server_force_id;
			}
			if(src.rune_depdata != null){
				if(dest.rune_depdata == null){
					dest.rune_depdata = new SyncBagInventory();
				}
				SyncBagInventoryHelper.Merge(dest.rune_depdata, src.rune_depdata);
			}
			if(src.holy_bag != null){
				if(dest.holy_bag == null){
					dest.holy_bag = new SyncBagInventory();
				}
				SyncBagInventoryHelper.Merge(dest.holy_bag, src.holy_bag);
			}
			if(src.holy_equip_bag != null){
				if(dest.holy_equip_bag == null){
					dest.holy_equip_bag = new SyncBagInventory();
				}
				SyncBagInventoryHelper.Merge(dest.holy_equip_bag, src.holy_equip_bag);
			}
			if(src.handbook_bag != null){
				if(dest.handbook_bag == null){
					dest.handbook_bag = new SyncBagInventory();
				}
				SyncBagInventoryHelper.Merge(dest.handbook_bag, src.handbook_bag);
			}
			if(src.shenyin_bag != null){
				if(dest.shenyin_bag == null){
					dest.shenyin_bag = new SyncBagInventory();
				}
				SyncBagInventoryHelper.Merge(dest.shenyin_bag, src.shenyin_bag);
			}
			if(src.shenyin_equip_bag != null){
				if(dest.shenyin_equip_bag == null){
					dest.shenyin_equip_bag = new SyncBagInventory();
				}
				SyncBagInventoryHelper.Merge(dest.shenyin_equip_bag, src.shenyin_equip_bag);
			}
			if(src.pet_bag != null){
				if(dest.pet_bag == null){
					dest.pet_bag = new SyncBagInventory();
				}
				SyncBagInventoryHelper.Merge(dest.pet_bag, src.pet_bag);
			}
			if(src.pet_equip_bag != null){
				if(dest.pet_equip_bag == null){
					dest.pet_equip_bag = new SyncBagInventory();
				}
				SyncBagInventoryHelper.Merge(dest.pet_equip_bag, src.pet_equip_bag);
			}
			if(src.mount_bag != null){
				if(dest.mount_bag == null){
					dest.mount_bag = new SyncBagInventory();
				}
				SyncBagInventoryHelper.Merge(dest.mount_bag, src.mount_bag);
			}
			if(src.mount_equip_bag != null){
				if(dest.mount_equip_bag == null){
					dest.mount_equip_bag = new SyncBagInventory();
				}
				SyncBagInventoryHelper.Merge(dest.mount_equip_bag, src.mount_equip_bag);
			}
			// Any SyncSelfPlayerData field not named in this method is left unchanged by Merge.
			if(src.last_dungeonid != 0){
				dest.last_dungeonid = src.last_dungeonid;
			}
		}
	}

}
