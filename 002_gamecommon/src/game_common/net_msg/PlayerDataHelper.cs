
/*
 * Copies or merges a PlayerData record field by field. Scalars and strings are assigned directly.
 * Each nested message is handed to its own helper's Copy or Merge, so dest's nested object is
 * created first when it is missing. Copy mirrors src completely, setting dest fields to null, zero
 * or empty where src has them; Merge moves only the values src sets and leaves the rest of dest
 * alone. The two lists are the exception: both methods clear and refill them, so after either call
 * they hold src's elements.
 */
namespace game_common.net_msg
{
    public class PlayerDataHelper
    {
        /// <summary>
        /// Each nested field of dest ends up either null or filled through that type's helper Copy;
        /// src's nested object is never assigned into dest. Where dest already holds a nested
        /// object, it is reused and overwritten in place, so any other holder of that object sees
        /// the new contents. Both arguments must be non-null. A field added to PlayerData has to be
        /// added by hand to both Copy and Merge, because neither method finds fields on its own.
        /// </summary>
        public static void Copy(PlayerData dest, PlayerData src)
        {
            // The five leading scalars are assigned unconditionally, so a zero in src becomes a
            // zero in dest, unlike in Merge.
            dest.player_id = src.player_id;
            dest.register_time = src.register_time;
            dest.gm_flag = src.gm_flag;
            dest.last_login_time = src.last_login_time;
            dest.last_logout_time = src.last_logout_time;
            // A null nested field in src clears dest's field. After Copy, dest therefore has
            // exactly the same set of present nested messages as src. The same three-way pattern
            // (null, allocate, helper Copy) repeats for every nested field below.
            if (src.player == null)
            {
                dest.player = null;
            }
            else
            {
                // PlayerHelper.Copy writes into an existing target rather than returning one, so a
                // missing dest.player is allocated first and a present one is reused.
                if (dest.player == null)
                    dest.player = new Player();
                PlayerHelper.Copy(dest.player, src.player);
            }
            if (src.depdata == null)
            {
                dest.depdata = null;
            }
            else
            {
                // depdata and bagdata are both BagInventory. A missing one gets its own new
                // instance here, so this step never points two dest fields at one inventory
                // object.
                if (dest.depdata == null)
                    dest.depdata = new BagInventory();
                BagInventoryHelper.Copy(dest.depdata, src.depdata);
            }
            if (src.bagdata == null)
            {
                dest.bagdata = null;
            }
            else
            {
                if (dest.bagdata == null)
                    dest.bagdata = new BagInventory();
                BagInventoryHelper.Copy(dest.bagdata, src.bagdata);
            }
            // last_login_scene sits between nested fields but is a plain value. The order of steps
            // carries no dependency, since every step reads only src and the same dest field it
            // writes.
            dest.last_login_scene = src.last_login_scene;
            if (src.last_offline_pos == null)
            {
                dest.last_offline_pos = null;
            }
            else
            {
                if (dest.last_offline_pos == null)
                    dest.last_offline_pos = new Point3();
                // Point3Helper.Copy fills an existing Point3, so a dest that already had a
                // position keeps its object but takes src's values.
                Point3Helper.Copy(dest.last_offline_pos, src.last_offline_pos);
            }
            if (src.save_buff_data == null)
            {
                dest.save_buff_data = null;
            }
            else
            {
                if (dest.save_buff_data == null)
                    dest.save_buff_data = new SaveBuffData();
                // save_buff_data, skill_save_data and task_save_data each go through their own
                // helper, so dest holds its own objects for them rather than src's.
                SaveBuffDataHelper.Copy(dest.save_buff_data, src.save_buff_data);
            }
            if (src.skill_save_data == null)
            {
                dest.skill_save_data = null;
            }
            else
            {
                if (dest.skill_save_data == null)
                    dest.skill_save_data = new SkillSaveData();
                SkillSaveDataHelper.Copy(dest.skill_save_data, src.skill_save_data);
            }
            if (src.task_save_data == null)
            {
                dest.task_save_data = null;
            }
            else
            {
                if (dest.task_save_data == null)
                    dest.task_save_data = new TasksSaveData();
                TasksSaveDataHelper.Copy(dest.task_save_data, src.task_save_data);
            }
            if (src.equipbagdata == null)
            {
                dest.equipbagdata = null;
            }
            else
            {
                if (dest.equipbagdata == null)
                    dest.equipbagdata = new BagInventory();
                BagInventoryHelper.Copy(dest.equipbagdata, src.equipbagdata);
            }
            if (src.equip_save_data == null)
            {
                dest.equip_save_data = null;
            }
            else
            {
                if (dest.equip_save_data == null)
                    dest.equip_save_data = new EquipSaveData();
                EquipSaveDataHelper.Copy(dest.equip_save_data, src.equip_save_data);
            }
            if (src.frienddata == null)
            {
                dest.frienddata = null;
            }
            else
            {
                if (dest.frienddata == null)
                    dest.frienddata = new FriendRecord();
                FriendRecordHelper.Copy(dest.frienddata, src.frienddata);
            }
            if (src.maildata == null)
            {
                dest.maildata = null;
            }
            else
            {
                if (dest.maildata == null)
                    dest.maildata = new MailRecord();
                MailRecordHelper.Copy(dest.maildata, src.maildata);
            }
            // accountname, platformid, lastloginip and isghost are assigned as they are. An empty
            // string or zero in src replaces whatever dest held, which Merge would skip.
            dest.accountname = src.accountname;
            dest.platformid = src.platformid;
            dest.lastloginip = src.lastloginip;
            dest.isghost = src.isghost;
            if (src.life_skill_save_data == null)
            {
                dest.life_skill_save_data = null;
            }
            else
            {
                if (dest.life_skill_save_data == null)
                    dest.life_skill_save_data = new LifeSkillSaveData();
                LifeSkillSaveDataHelper.Copy(dest.life_skill_save_data, src.life_skill_save_data);
            }
            dest.money_num = src.money_num;
            dest.game_money_num = src.game_money_num;
            if (src.activity == null)
            {
                dest.activity = null;
            }
            else
            {
                if (dest.activity == null)
                    dest.activity = new SyncMap();
                // activity is a SyncMap; chivalrouslimit and newbie below use the same type and
                // helper, each copied into its own dest object.
                SyncMapHelper.Copy(dest.activity, src.activity);
            }
            dest.username = src.username;
            if (src.nei_gong_save_data == null)
            {
                dest.nei_gong_save_data = null;
            }
            else
            {
                if (dest.nei_gong_save_data == null)
                    dest.nei_gong_save_data = new NeiGongSaveData();
                NeiGongSaveDataHelper.Copy(dest.nei_gong_save_data, src.nei_gong_save_data);
            }
            if (src.chivalrouslimit == null)
            {
                dest.chivalrouslimit = null;
            }
            else
            {
                if (dest.chivalrouslimit == null)
                    dest.chivalrouslimit = new SyncMap();
                SyncMapHelper.Copy(dest.chivalrouslimit, src.chivalrouslimit);
            }
            if (src.trialdata == null)
            {
                dest.trialdata = null;
            }
            else
            {
                if (dest.trialdata == null)
                    dest.trialdata = new TrialData();
                TrialDataHelper.Copy(dest.trialdata, src.trialdata);
            }
            if (src.refinerydata == null)
            {
                dest.refinerydata = null;
            }
            else
            {
                if (dest.refinerydata == null)
                    dest.refinerydata = new RefineryInfo();
                RefineryInfoHelper.Copy(dest.refinerydata, src.refinerydata);
            }
            if (src.answerdata == null)
            {
                dest.answerdata = null;
            }
            else
            {
                if (dest.answerdata == null)
                    dest.answerdata = new AnswerInfo();
                AnswerInfoHelper.Copy(dest.answerdata, src.answerdata);
            }
            if (src.dye_data == null)
            {
                dest.dye_data = null;
            }
            else
            {
                if (dest.dye_data == null)
                    dest.dye_data = new ClosetInfo();
                ClosetInfoHelper.Copy(dest.dye_data, src.dye_data);
            }
            if (src.cur_dye == null)
            {
                dest.cur_dye = null;
            }
            else
            {
                if (dest.cur_dye == null)
                    dest.cur_dye = new DyeData();
                // cur_dye and tmp_dye are both DyeData and are filled by separate
                // DyeDataHelper.Copy calls, one per field.
                DyeDataHelper.Copy(dest.cur_dye, src.cur_dye);
            }
            if (src.adt_data == null)
            {
                dest.adt_data = null;
            }
            else
            {
                if (dest.adt_data == null)
                    dest.adt_data = new AttendantComplexData();
                AttendantComplexDataHelper.Copy(dest.adt_data, src.adt_data);
            }
            if (src.red_packet_record == null)
            {
                dest.red_packet_record = null;
            }
            else
            {
                if (dest.red_packet_record == null)
                    dest.red_packet_record = new RedPacketRecord();
                RedPacketRecordHelper.Copy(dest.red_packet_record, src.red_packet_record);
            }
            if (src.marriage_record == null)
            {
                dest.marriage_record = null;
            }
            else
            {
                if (dest.marriage_record == null)
                    dest.marriage_record = new MarriageData();
                MarriageDataHelper.Copy(dest.marriage_record, src.marriage_record);
            }
            // This run of strings and numbers is assigned without checks, so Copy carries empty
            // strings and zero times from src into dest.
            dest.mate_name = src.mate_name;
            dest.device = src.device;
            dest.last_online_time = src.last_online_time;
            dest.reg_ip = src.reg_ip;
            dest.first_pay_time = src.first_pay_time;
            dest.last_pay_time = src.last_pay_time;
            dest.last_login_scene_id = src.last_login_scene_id;
            if (src.tmp_dye == null)
            {
                dest.tmp_dye = null;
            }
            else
            {
                if (dest.tmp_dye == null)
                    dest.tmp_dye = new DyeData();
                DyeDataHelper.Copy(dest.tmp_dye, src.tmp_dye);
            }
            dest.chess_uid = src.chess_uid;
            // Copy assigns first_join_city whatever its value. Merge below treats 1, not 0, as the
            // value to skip for this field.
            dest.first_join_city = src.first_join_city;
            dest.accumulate_gold = src.accumulate_gold;
            dest.accumulate_silver = src.accumulate_silver;
            dest.consume_gold = src.consume_gold;
            dest.consume_silver = src.consume_silver;
            // house_depdata and temp_depdata follow the same BagInventory pattern as depdata.
            // Fifteen BagInventory fields are copied in this method, each with its own null check
            // and allocation.
            if (src.house_depdata == null)
            {
                dest.house_depdata = null;
            }
            else
            {
                if (dest.house_depdata == null)
                    dest.house_depdata = new BagInventory();
                BagInventoryHelper.Copy(dest.house_depdata, src.house_depdata);
            }
            if (src.temp_depdata == null)
            {
                dest.temp_depdata = null;
            }
            else
            {
                if (dest.temp_depdata == null)
                    dest.temp_depdata = new BagInventory();
                BagInventoryHelper.Copy(dest.temp_depdata, src.temp_depdata);
            }
            dest.hunt_war_job = src.hunt_war_job;
            dest.hunt_war_hp = src.hunt_war_hp;
            dest.is_newbie = src.is_newbie;
            if (src.newbie == null)
            {
                dest.newbie = null;
            }
            else
            {
                if (dest.newbie == null)
                    dest.newbie = new SyncMap();
                SyncMapHelper.Copy(dest.newbie, src.newbie);
            }
            dest.real_login_time = src.real_login_time;
            dest.moba_score = src.moba_score;
            if (src.rune_depdata == null)
            {
                dest.rune_depdata = null;
            }
            else
            {
                if (dest.rune_depdata == null)
                    dest.rune_depdata = new BagInventory();
                BagInventoryHelper.Copy(dest.rune_depdata, src.rune_depdata);
            }
            dest.renameinintegrarion = src.renameinintegrarion;
            if (src.god_weapon_data == null)
            {
                dest.god_weapon_data = null;
            }
            else
            {
                if (dest.god_weapon_data == null)
                    dest.god_weapon_data = new GodWeaponRecord();
                GodWeaponRecordHelper.Copy(dest.god_weapon_data, src.god_weapon_data);
            }
            if (src.arena_data == null)
            {
                dest.arena_data = null;
            }
            else
            {
                if (dest.arena_data == null)
                    dest.arena_data = new ArenaData();
                ArenaDataHelper.Copy(dest.arena_data, src.arena_data);
            }
            dest.head_id = src.head_id;
            if (src.hair == null)
            {
                dest.hair = null;
            }
            else
            {
                if (dest.hair == null)
                    dest.hair = new ColorHSV();
                ColorHSVHelper.Copy(dest.hair, src.hair);
            }
            if (src.trump == null)
            {
                dest.trump = null;
            }
            else
            {
                if (dest.trump == null)
                    dest.trump = new TrumpData();
                TrumpDataHelper.Copy(dest.trump, src.trump);
            }
            dest.client_server_id = src.client_server_id;
            dest.client_server_name = src.client_server_name;
            if (src.holy_bag == null)
            {
                dest.holy_bag = null;
            }
            else
            {
                if (dest.holy_bag == null)
                    dest.holy_bag = new BagInventory();
                BagInventoryHelper.Copy(dest.holy_bag, src.holy_bag);
            }
            if (src.holy_equip_bag == null)
            {
                dest.holy_equip_bag = null;
            }
            else
            {
                if (dest.holy_equip_bag == null)
                    dest.holy_equip_bag = new BagInventory();
                BagInventoryHelper.Copy(dest.holy_equip_bag, src.holy_equip_bag);
            }
            if (src.handbook_bag == null)
            {
                dest.handbook_bag = null;
            }
            else
            {
                if (dest.handbook_bag == null)
                    dest.handbook_bag = new BagInventory();
                BagInventoryHelper.Copy(dest.handbook_bag, src.handbook_bag);
            }
            // idfa and douyu_user_info are strings assigned directly; like every scalar here, they
            // need no helper.
            dest.idfa = src.idfa;
            dest.douyu_user_info = src.douyu_user_info;
            if (src.shenyin_bag == null)
            {
                dest.shenyin_bag = null;
            }
            else
            {
                if (dest.shenyin_bag == null)
                    dest.shenyin_bag = new BagInventory();
                BagInventoryHelper.Copy(dest.shenyin_bag, src.shenyin_bag);
            }

            if (src.shenyin_equip_bag == null)
            {
                dest.shenyin_equip_bag = null;
            }
            else
            {
                if (dest.shenyin_equip_bag == null)
                    dest.shenyin_equip_bag = new BagInventory();
                BagInventoryHelper.Copy(dest.shenyin_equip_bag, src.shenyin_equip_bag);
            }
            // dest's list object is kept and refilled rather than replaced, so
            // dest.priority_skill_list must already exist, and anyone holding that list sees the
            // new contents. dest and src must be different objects: with the same object, Clear
            // empties the list the loop then reads, leaving it empty.
            dest.priority_skill_list.Clear();
            // The local holds only src's list reference; the loop adds each element to dest as it
            // is, in src's order, without a helper.
            var tmp_priority_skill_list = src.priority_skill_list;
            foreach (var item in tmp_priority_skill_list)
            {
                dest.priority_skill_list.Add(item);
            }
            // pet_bag, pet_equip_bag, mount_bag and mount_equip_bag follow the same null,
            // allocate, helper-Copy pattern as the earlier inventories.
            if (src.pet_bag == null)
            {
                dest.pet_bag = null;
            }
            else
            {
                if (dest.pet_bag == null)
                    dest.pet_bag = new BagInventory();
                BagInventoryHelper.Copy(dest.pet_bag, src.pet_bag);
            }

            if (src.pet_equip_bag == null)
            {
                dest.pet_equip_bag = null;
            }
            else
            {
                if (dest.pet_equip_bag == null)
                    dest.pet_equip_bag = new BagInventory();
                BagInventoryHelper.Copy(dest.pet_equip_bag, src.pet_equip_bag);
            }


            if (src.mount_bag == null)
            {
                dest.mount_bag = null;
            }
            else
            {
                if (dest.mount_bag == null)
                    dest.mount_bag = new BagInventory();
                BagInventoryHelper.Copy(dest.mount_bag, src.mount_bag);
            }

            if (src.mount_equip_bag == null)
            {
                dest.mount_equip_bag = null;
            }
            else
            {
                if (dest.mount_equip_bag == null)
                    dest.mount_equip_bag = new BagInventory();
                BagInventoryHelper.Copy(dest.mount_equip_bag, src.mount_equip_bag);
            }
            // ai_not_auto_cast_list is rebuilt the same way as priority_skill_list: it is cleared,
            // then refilled from src, so an empty src list leaves dest's list empty.
            dest.ai_not_auto_cast_list.Clear();
            var tmp_ai_not_auto_cast_list = src.ai_not_auto_cast_list;
            foreach (var item in tmp_ai_not_auto_cast_list)
            {
                dest.ai_not_auto_cast_list.Add(item);
            }

}
        /// <summary>
        /// Overlays src onto dest. A scalar is taken from src only when it differs from its skip
        /// value: 0 for numbers and "" for strings, with one exception further down. A nested
        /// message is merged through its helper only when src's is non-null. Fields equal to their
        /// skip value in src leave dest untouched, so Merge cannot reset them; use Copy for that.
        /// Both arguments must be non-null.
        /// </summary>
        public static void Merge(PlayerData dest, PlayerData src)
        {
            // For example, dest.player_id 1001 with src.player_id 0 stays 1001; with src.player_id
            // 2002 it becomes 2002. A src with only a few fields set therefore updates just those
            // fields.
            if (src.player_id != 0)
            {
                dest.player_id = src.player_id;
            }
            if (src.register_time != 0)
            {
                dest.register_time = src.register_time;
            }
            if (src.gm_flag != 0)
            {
                dest.gm_flag = src.gm_flag;
            }
            if (src.last_login_time != 0)
            {
                dest.last_login_time = src.last_login_time;
            }
            if (src.last_logout_time != 0)
            {
                dest.last_logout_time = src.last_logout_time;
            }
            // Unlike Copy, a null src.player leaves dest.player as it is. When dest has none, a
            // fresh Player is created so PlayerHelper.Merge has a target. The result is that fresh
            // object's initial values overlaid with src's set fields.
            if (src.player != null)
            {
                if (dest.player == null)
                    dest.player = new Player();
                PlayerHelper.Merge(dest.player, src.player);
            }
            if (src.depdata != null)
            {
                if (dest.depdata == null)
                    dest.depdata = new BagInventory();
                BagInventoryHelper.Merge(dest.depdata, src.depdata);
            }
            if (src.bagdata != null)
            {
                if (dest.bagdata == null)
                    dest.bagdata = new BagInventory();
                BagInventoryHelper.Merge(dest.bagdata, src.bagdata);
            }
            if (src.last_login_scene != 0)
            {
                dest.last_login_scene = src.last_login_scene;
            }
            if (src.last_offline_pos != null)
            {
                if (dest.last_offline_pos == null)
                    dest.last_offline_pos = new Point3();
                Point3Helper.Merge(dest.last_offline_pos, src.last_offline_pos);
            }
            if (src.save_buff_data != null)
            {
                if (dest.save_buff_data == null)
                    dest.save_buff_data = new SaveBuffData();
                // Nested messages merge into dest's existing objects when present, so values that
                // src leaves unset inside them survive as well.
                SaveBuffDataHelper.Merge(dest.save_buff_data, src.save_buff_data);
            }
            if (src.skill_save_data != null)
            {
                if (dest.skill_save_data == null)
                    dest.skill_save_data = new SkillSaveData();
                SkillSaveDataHelper.Merge(dest.skill_save_data, src.skill_save_data);
            }
            if (src.task_save_data != null)
            {
                if (dest.task_save_data == null)
                    dest.task_save_data = new TasksSaveData();
                TasksSaveDataHelper.Merge(dest.task_save_data, src.task_save_data);
            }
            if (src.equipbagdata != null)
            {
                if (dest.equipbagdata == null)
                    dest.equipbagdata = new BagInventory();
                BagInventoryHelper.Merge(dest.equipbagdata, src.equipbagdata);
            }
            if (src.equip_save_data != null)
            {
                if (dest.equip_save_data == null)
                    dest.equip_save_data = new EquipSaveData();
                EquipSaveDataHelper.Merge(dest.equip_save_data, src.equip_save_data);
            }
            if (src.frienddata != null)
            {
                if (dest.frienddata == null)
                    dest.frienddata = new FriendRecord();
                FriendRecordHelper.Merge(dest.frienddata, src.frienddata);
            }
            if (src.maildata != null)
            {
                if (dest.maildata == null)
                    dest.maildata = new MailRecord();
                MailRecordHelper.Merge(dest.maildata, src.maildata);
            }
            // Strings are skipped only when equal to ""; any other value, null included, is
            // written to dest.
            if (src.accountname != "")
            {
                dest.accountname = src.accountname;
            }
            if (src.platformid != "")
            {
                dest.platformid = src.platformid;
            }
            if (src.lastloginip != "")
            {
                dest.lastloginip = src.lastloginip;
            }
            if (src.isghost != 0)
            {
                dest.isghost = src.isghost;
            }
            if (src.life_skill_save_data != null)
            {
                if (dest.life_skill_save_data == null)
                    dest.life_skill_save_data = new LifeSkillSaveData();
                LifeSkillSaveDataHelper.Merge(dest.life_skill_save_data, src.life_skill_save_data);
            }
            // A money_num or game_money_num of 0 in src keeps dest's value, so Merge cannot lower
            // either field to zero.
            if (src.money_num != 0)
            {
                dest.money_num = src.money_num;
            }
            if (src.game_money_num != 0)
            {
                dest.game_money_num = src.game_money_num;
            }
            if (src.activity != null)
            {
                if (dest.activity == null)
                    dest.activity = new SyncMap();
                SyncMapHelper.Merge(dest.activity, src.activity);
            }
            if (src.username != "")
            {
                dest.username = src.username;
            }
            if (src.nei_gong_save_data != null)
            {
                if (dest.nei_gong_save_data == null)
                    dest.nei_gong_save_data = new NeiGongSaveData();
                NeiGongSaveDataHelper.Merge(dest.nei_gong_save_data, src.nei_gong_save_data);
            }
            if (src.chivalrouslimit != null)
            {
                if (dest.chivalrouslimit == null)
                    dest.chivalrouslimit = new SyncMap();
                SyncMapHelper.Merge(dest.chivalrouslimit, src.chivalrouslimit);
            }
            if (src.trialdata != null)
            {
                if (dest.trialdata == null)
                    dest.trialdata = new TrialData();
                TrialDataHelper.Merge(dest.trialdata, src.trialdata);
            }
            if (src.refinerydata != null)
            {
                if (dest.refinerydata == null)
                    dest.refinerydata = new RefineryInfo();
                RefineryInfoHelper.Merge(dest.refinerydata, src.refinerydata);
            }
            if (src.answerdata != null)
            {
                if (dest.answerdata == null)
                    dest.answerdata = new AnswerInfo();
                AnswerInfoHelper.Merge(dest.answerdata, src.answerdata);
            }
            if (src.dye_data != null)
            {
                if (dest.dye_data == null)
                    dest.dye_data = new ClosetInfo();
                ClosetInfoHelper.Merge(dest.dye_data, src.dye_data);
            }
            if (src.cur_dye != null)
            {
                if (dest.cur_dye == null)
                    dest.cur_dye = new DyeData();
                DyeDataHelper.Merge(dest.cur_dye, src.cur_dye);
            }
            if (src.adt_data != null)
            {
                if (dest.adt_data == null)
                    dest.adt_data = new AttendantComplexData();
                AttendantComplexDataHelper.Merge(dest.adt_data, src.adt_data);
            }
            if (src.red_packet_record != null)
            {
                if (dest.red_packet_record == null)
                    dest.red_packet_record = new RedPacketRecord();
                RedPacketRecordHelper.Merge(dest.red_packet_record, src.red_packet_record);
            }
            if (src.marriage_record != null)
            {
                if (dest.marriage_record == null)
                    dest.marriage_record = new MarriageData();
                MarriageDataHelper.Merge(dest.marriage_record, src.marriage_record);
            }
            if (src.mate_name != "")
            {
                dest.mate_name = src.mate_name;
            }
            if (src.device != "")
            {
                dest.device = src.device;
            }
            if (src.last_online_time != 0)
            {
                dest.last_online_time = src.last_online_time;
            }
            if (src.reg_ip != "")
            {
                dest.reg_ip = src.reg_ip;
            }
            // A first_pay_time or last_pay_time of 0 in src keeps dest's value, so a merge cannot
            // erase a stored time.
            if (src.first_pay_time != 0)
            {
                dest.first_pay_time = src.first_pay_time;
            }
            if (src.last_pay_time != 0)
            {
                dest.last_pay_time = src.last_pay_time;
            }
            if (src.last_login_scene_id != 0)
            {
                dest.last_login_scene_id = src.last_login_scene_id;
            }
            if (src.tmp_dye != null)
            {
                if (dest.tmp_dye == null)
                    dest.tmp_dye = new DyeData();
                DyeDataHelper.Merge(dest.tmp_dye, src.tmp_dye);
            }
            if (src.chess_uid != 0)
            {
                dest.chess_uid = src.chess_uid;
            }
            // first_join_city is the one scalar whose skip value is 1, not 0. So
            // src.first_join_city 1 keeps dest's value, src 0 overwrites dest with 0, and src 2
            // overwrites with 2. Copy above has no such check.
            if (src.first_join_city != 1)
            {
                dest.first_join_city = src.first_join_city;
            }
            if (src.accumulate_gold != 0)
            {
                dest.accumulate_gold = src.accumulate_gold;
            }
            if (src.accumulate_silver != 0)
            {
                dest.accumulate_silver = src.accumulate_silver;
            }
            if (src.consume_gold != 0)
            {
                dest.consume_gold = src.consume_gold;
            }
            if (src.consume_silver != 0)
            {
                dest.consume_silver = src.consume_silver;
            }
            if (src.house_depdata != null)
            {
                if (dest.house_depdata == null)
                    dest.house_depdata = new BagInventory();
                BagInventoryHelper.Merge(dest.house_depdata, src.house_depdata);
            }
            if (src.temp_depdata != null)
            {
                if (dest.temp_depdata == null)
                    dest.temp_depdata = new BagInventory();
                BagInventoryHelper.Merge(dest.temp_depdata, src.temp_depdata);
            }
            // hunt_war_job, hunt_war_hp and is_newbie use the usual zero test, so a src value of 0
            // for any of them leaves dest unchanged.
            if (src.hunt_war_job != 0)
            {
                dest.hunt_war_job = src.hunt_war_job;
            }
            if (src.hunt_war_hp != 0)
            {
                dest.hunt_war_hp = src.hunt_war_hp;
            }
            if (src.is_newbie != 0)
            {
                dest.is_newbie = src.is_newbie;
            }
            // newbie is passed to SyncMapHelper.Merge rather than replaced, so dest's existing
            // SyncMap object is kept.
            if (src.newbie != null)
            {
                if (dest.newbie == null)
                    dest.newbie = new SyncMap();
                SyncMapHelper.Merge(dest.newbie, src.newbie);
            }
            if (src.real_login_time != 0)
            {
                dest.real_login_time = src.real_login_time;
            }
            if (src.moba_score != 0)
            {
                dest.moba_score = src.moba_score;
            }
            if (src.rune_depdata != null)
            {
                if (dest.rune_depdata == null)
                    dest.rune_depdata = new BagInventory();
                BagInventoryHelper.Merge(dest.rune_depdata, src.rune_depdata);
            }
            if (src.renameinintegrarion != 0)
            {
                dest.renameinintegrarion = src.renameinintegrarion;
            }
            if (src.god_weapon_data != null)
            {
                if (dest.god_weapon_data == null)
                    dest.god_weapon_data = new GodWeaponRecord();
                GodWeaponRecordHelper.Merge(dest.god_weapon_data, src.god_weapon_data);
            }
            if (src.arena_data != null)
            {
                if (dest.arena_data == null)
                    dest.arena_data = new ArenaData();
                ArenaDataHelper.Merge(dest.arena_data, src.arena_data);
            }
            if (src.head_id != 0)
            {
                dest.head_id = src.head_id;
            }
            if (src.hair != null)
            {
                if (dest.hair == null)
                    dest.hair = new ColorHSV();
                ColorHSVHelper.Merge(dest.hair, src.hair);
            }
            if (src.trump != null)
            {
                if (dest.trump == null)
                    dest.trump = new TrumpData();
                TrumpDataHelper.Merge(dest.trump, src.trump);
            }
            // client_server_id is compared with "" because it is a string, unlike the numeric ids
            // above.
            if (src.client_server_id != "")
            {
                dest.client_server_id = src.client_server_id;
            }
            if (src.client_server_name != "")
            {
                dest.client_server_name = src.client_server_name;
            }
            if (src.holy_bag != null)
            {
                if (dest.holy_bag == null)
                    dest.holy_bag = new BagInventory();
                BagInventoryHelper.Merge(dest.holy_bag, src.holy_bag);
            }
            if (src.holy_equip_bag != null)
            {
                if (dest.holy_equip_bag == null)
                    dest.holy_equip_bag = new BagInventory();
                BagInventoryHelper.Merge(dest.holy_equip_bag, src.holy_equip_bag);
            }
            if (src.handbook_bag != null)
            {
                if (dest.handbook_bag == null)
                    dest.handbook_bag = new BagInventory();
                BagInventoryHelper.Merge(dest.handbook_bag, src.handbook_bag);
            }
            if (src.idfa != "")
            {
                dest.idfa = src.idfa;
            }
            if (src.douyu_user_info != "")
            {
                dest.douyu_user_info = src.douyu_user_info;
            }
            if (src.shenyin_bag != null)
            {
                if (dest.shenyin_bag == null)
                    dest.shenyin_bag = new BagInventory();
                BagInventoryHelper.Merge(dest.shenyin_bag, src.shenyin_bag);
            }
            if (src.shenyin_equip_bag != null)
            {
                if (dest.shenyin_equip_bag == null)
                    dest.shenyin_equip_bag = new BagInventory();
                BagInventoryHelper.Merge(dest.shenyin_equip_bag, src.shenyin_equip_bag);
            }
            // Unlike every other field in Merge, this list is replaced outright: dest's list is
            // cleared and refilled from src's even when src's is empty. For example, dest [3,5]
            // merged with src [] ends as [], and with src [7] ends as [7]. As in Copy, dest and
            // src must be different objects, or the list ends empty.
            dest.priority_skill_list.Clear();
            var tmp_priority_skill_list = src.priority_skill_list;
            foreach (var item in tmp_priority_skill_list)
            {
                dest.priority_skill_list.Add(item);
            }
            if (src.pet_bag != null)
            {
                if (dest.pet_bag == null)
                    dest.pet_bag = new BagInventory();
                BagInventoryHelper.Merge(dest.pet_bag, src.pet_bag);
            }
            if (src.pet_equip_bag != null)
            {
                if (dest.pet_equip_bag == null)
                    dest.pet_equip_bag = new BagInventory();
                BagInventoryHelper.Merge(dest.pet_equip_bag, src.pet_equip_bag);
            }
            // mount_bag and mount_equip_bag merge like the other BagInventory fields: a missing
            // dest bag is allocated before BagInventoryHelper.Merge runs.
            if (src.mount_bag != null)
            {
                if (dest.mount_bag == null)
                    dest.mount_bag = new BagInventory();
                BagInventoryHelper.Merge(dest.mount_bag, src.mount_bag);
            }
            if (src.mount_equip_bag != null)
            {
                if (dest.mount_equip_bag == null)
                    dest.mount_equip_bag = new BagInventory();
                BagInventoryHelper.Merge(dest.mount_equip_bag, src.mount_equip_bag);
            }
            // ai_not_auto_cast_list is replaced from src exactly as priority_skill_list is. No
            // earlier step reads it, so its place as the last step does not affect the result.
            dest.ai_not_auto_cast_list.Clear();
            var tmp_ai_not_auto_cast_list = src.ai_not_auto_cast_list;
            foreach (var item in tmp_ai_not_auto_cast_list)
            {
                dest.ai_not_auto_cast_list.Add(item);
            }

}
    }
}
