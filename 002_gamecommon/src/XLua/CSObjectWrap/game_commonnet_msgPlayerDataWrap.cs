/*
 * Exposes game_common.net_msg.PlayerData to Lua through xLua. __Register fills the instance tables
 * with method, getter and setter callbacks and sets up the class table. __CreateInstance lets Lua
 * build new instances, and the static callbacks forward Read, Write and every per-member get and
 * set to the C# object. Each callback looks up the ObjectTranslator for the calling Lua state and
 * takes the PlayerData from stack slot 1. It then pushes a member value, or converts stack slot 2
 * into the member's C# type. Any C# exception is caught and raised in Lua as an error whose text
 * starts with "c# exception:".
 */
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

using System;
using UnityEngine;
using XLua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Holds only static members. xLua calls __Register with a Lua state, and every other member is
    /// used solely as a callback that __Register hands to that state.
    /// </summary>
    public class game_commonnet_msgPlayerDataWrap 
    {
        /// <summary>
        /// Registers PlayerData for one Lua state in two phases, always in this order. First the
        /// per-instance tables are filled between BeginObjectRegister and EndObjectRegister. Then
        /// the class table is set up between BeginClassRegister and EndClassRegister. The Begin and
        /// End calls of each phase must stay paired around their RegisterFunc calls.
        /// </summary>
        public static void __Register(RealStatePtr L)
        {
			// Fetches the translator tied to this Lua state. Every callback below repeats the same
			// lookup with its own L, so registration and callbacks resolve the same translator for
			// a given state.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The same Type object keys both the instance registration and the class registration
            // below, so both phases describe the same C# type.
            System.Type type = typeof(game_common.net_msg.PlayerData);
			// The last three counts are 2, 81 and 81. They equal the number of RegisterFunc calls
			// below under METHOD_IDX, GETTER_IDX and SETTER_IDX. They size the tables being
			// filled, so keep them in step when a binding is added or removed.
			Utils.BeginObjectRegister(type, L, translator, 0, 2, 81, 81);
			
			
			// Read and Write are the only methods placed in the method table. Lua calls them as
			// obj:Read(reader) and obj:Write(writer), so the instance arrives in slot 1 and the
			// argument in slot 2.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Read", _m_Read);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Write", _m_Write);
			
			// Each getter is registered under the exact C# member name as its Lua key. Reading
			// obj.player_id in Lua therefore dispatches to _g_get_player_id, and a misspelled key
			// finds no getter here.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "extend", _g_get_extend);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "player_id", _g_get_player_id);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "register_time", _g_get_register_time);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "gm_flag", _g_get_gm_flag);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "last_login_time", _g_get_last_login_time);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "last_logout_time", _g_get_last_logout_time);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "player", _g_get_player);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "depdata", _g_get_depdata);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "bagdata", _g_get_bagdata);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "last_login_scene", _g_get_last_login_scene);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "last_offline_pos", _g_get_last_offline_pos);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "save_buff_data", _g_get_save_buff_data);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "skill_save_data", _g_get_skill_save_data);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "task_save_data", _g_get_task_save_data);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "equipbagdata", _g_get_equipbagdata);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "equip_save_data", _g_get_equip_save_data);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "frienddata", _g_get_frienddata);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "maildata", _g_get_maildata);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "accountname", _g_get_accountname);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "platformid", _g_get_platformid);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "lastloginip", _g_get_lastloginip);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "isghost", _g_get_isghost);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "life_skill_save_data", _g_get_life_skill_save_data);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "money_num", _g_get_money_num);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "game_money_num", _g_get_game_money_num);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "activity", _g_get_activity);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "username", _g_get_username);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "nei_gong_save_data", _g_get_nei_gong_save_data);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "chivalrouslimit", _g_get_chivalrouslimit);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "trialdata", _g_get_trialdata);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "refinerydata", _g_get_refinerydata);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "answerdata", _g_get_answerdata);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "dye_data", _g_get_dye_data);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "cur_dye", _g_get_cur_dye);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "adt_data", _g_get_adt_data);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "red_packet_record", _g_get_red_packet_record);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "marriage_record", _g_get_marriage_record);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mate_name", _g_get_mate_name);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "device", _g_get_device);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "last_online_time", _g_get_last_online_time);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "reg_ip", _g_get_reg_ip);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "first_pay_time", _g_get_first_pay_time);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "last_pay_time", _g_get_last_pay_time);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "last_login_scene_id", _g_get_last_login_scene_id);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "tmp_dye", _g_get_tmp_dye);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "chess_uid", _g_get_chess_uid);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "first_join_city", _g_get_first_join_city);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "accumulate_gold", _g_get_accumulate_gold);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "accumulate_silver", _g_get_accumulate_silver);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "consume_gold", _g_get_consume_gold);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "consume_silver", _g_get_consume_silver);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "house_depdata", _g_get_house_depdata);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "temp_depdata", _g_get_temp_depdata);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "hunt_war_job", _g_get_hunt_war_job);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "hunt_war_hp", _g_get_hunt_war_hp);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "is_newbie", _g_get_is_newbie);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "newbie", _g_get_newbie);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "real_login_time", _g_get_real_login_time);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "moba_score", _g_get_moba_score);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "rune_depdata", _g_get_rune_depdata);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "renameinintegrarion", _g_get_renameinintegrarion);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "god_weapon_data", _g_get_god_weapon_data);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "arena_data", _g_get_arena_data);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "head_id", _g_get_head_id);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "hair", _g_get_hair);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "trump", _g_get_trump);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "client_server_id", _g_get_client_server_id);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "client_server_name", _g_get_client_server_name);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "holy_bag", _g_get_holy_bag);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "holy_equip_bag", _g_get_holy_equip_bag);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "handbook_bag", _g_get_handbook_bag);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "idfa", _g_get_idfa);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "douyu_user_info", _g_get_douyu_user_info);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "shenyin_bag", _g_get_shenyin_bag);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "shenyin_equip_bag", _g_get_shenyin_equip_bag);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "priority_skill_list", _g_get_priority_skill_list);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "pet_bag", _g_get_pet_bag);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "pet_equip_bag", _g_get_pet_equip_bag);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mount_bag", _g_get_mount_bag);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mount_equip_bag", _g_get_mount_equip_bag);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ai_not_auto_cast_list", _g_get_ai_not_auto_cast_list);
            
			// The setter block mirrors the getter block key for key, with 81 entries each. Every
			// member that Lua can read through this wrapper can also be assigned through it.
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "extend", _s_set_extend);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "player_id", _s_set_player_id);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "register_time", _s_set_register_time);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "gm_flag", _s_set_gm_flag);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "last_login_time", _s_set_last_login_time);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "last_logout_time", _s_set_last_logout_time);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "player", _s_set_player);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "depdata", _s_set_depdata);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "bagdata", _s_set_bagdata);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "last_login_scene", _s_set_last_login_scene);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "last_offline_pos", _s_set_last_offline_pos);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "save_buff_data", _s_set_save_buff_data);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "skill_save_data", _s_set_skill_save_data);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "task_save_data", _s_set_task_save_data);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "equipbagdata", _s_set_equipbagdata);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "equip_save_data", _s_set_equip_save_data);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "frienddata", _s_set_frienddata);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "maildata", _s_set_maildata);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "accountname", _s_set_accountname);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "platformid", _s_set_platformid);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "lastloginip", _s_set_lastloginip);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "isghost", _s_set_isghost);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "life_skill_save_data", _s_set_life_skill_save_data);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "money_num", _s_set_money_num);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "game_money_num", _s_set_game_money_num);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "activity", _s_set_activity);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "username", _s_set_username);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "nei_gong_save_data", _s_set_nei_gong_save_data);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "chivalrouslimit", _s_set_chivalrouslimit);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "trialdata", _s_set_trialdata);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "refinerydata", _s_set_refinerydata);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "answerdata", _s_set_answerdata);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "dye_data", _s_set_dye_data);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "cur_dye", _s_set_cur_dye);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "adt_data", _s_set_adt_data);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "red_packet_record", _s_set_red_packet_record);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "marriage_record", _s_set_marriage_record);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mate_name", _s_set_mate_name);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "device", _s_set_device);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "last_online_time", _s_set_last_online_time);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "reg_ip", _s_set_reg_ip);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "first_pay_time", _s_set_first_pay_time);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "last_pay_time", _s_set_last_pay_time);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "last_login_scene_id", _s_set_last_login_scene_id);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "tmp_dye", _s_set_tmp_dye);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "chess_uid", _s_set_chess_uid);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "first_join_city", _s_set_first_join_city);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "accumulate_gold", _s_set_accumulate_gold);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "accumulate_silver", _s_set_accumulate_silver);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "consume_gold", _s_set_consume_gold);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "consume_silver", _s_set_consume_silver);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "house_depdata", _s_set_house_depdata);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "temp_depdata", _s_set_temp_depdata);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "hunt_war_job", _s_set_hunt_war_job);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "hunt_war_hp", _s_set_hunt_war_hp);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "is_newbie", _s_set_is_newbie);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "newbie", _s_set_newbie);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "real_login_time", _s_set_real_login_time);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "moba_score", _s_set_moba_score);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "rune_depdata", _s_set_rune_depdata);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "renameinintegrarion", _s_set_renameinintegrarion);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "god_weapon_data", _s_set_god_weapon_data);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "arena_data", _s_set_arena_data);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "head_id", _s_set_head_id);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "hair", _s_set_hair);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "trump", _s_set_trump);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "client_server_id", _s_set_client_server_id);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "client_server_name", _s_set_client_server_name);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "holy_bag", _s_set_holy_bag);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "holy_equip_bag", _s_set_holy_equip_bag);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "handbook_bag", _s_set_handbook_bag);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "idfa", _s_set_idfa);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "douyu_user_info", _s_set_douyu_user_info);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "shenyin_bag", _s_set_shenyin_bag);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "shenyin_equip_bag", _s_set_shenyin_equip_bag);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "priority_skill_list", _s_set_priority_skill_list);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "pet_bag", _s_set_pet_bag);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "pet_equip_bag", _s_set_pet_equip_bag);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mount_bag", _s_set_mount_bag);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mount_equip_bag", _s_set_mount_equip_bag);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "ai_not_auto_cast_list", _s_set_ai_not_auto_cast_list);
            
			// Closes the instance registration. The null arguments mean no custom indexer,
			// new-indexer or array hooks are supplied, so only the tables filled above serve
			// member access.
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // Opens the class table with __CreateInstance as the function run when Lua calls the
		    // class itself. The zero counts mean no static getters or setters are registered for
		    // PlayerData.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            
			
			
			
			// Completes the class table. Nothing sits between the Begin and End class calls, so
			// the class exposes only the constructor, not static members.
			Utils.EndClassRegister(type, L, translator);
        }

        /// <summary>
        /// Constructor callback. It succeeds only when the Lua call passes no arguments beyond the
        /// class table. It then pushes one new PlayerData and returns 1, so Lua receives exactly
        /// one value. Any other argument count falls through to the invalid-arguments error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// When Lua calls the class table, that table occupies slot 1. A top of exactly 1
				// means the script passed no constructor arguments; PlayerData(x) gives a top of 2
				// and skips this branch.
				if(LuaAPI.lua_gettop(L) == 1)
				{
					
					// Uses the parameterless constructor, the only overload this wrapper binds.
					game_common.net_msg.PlayerData gen_ret = new game_common.net_msg.PlayerData();
					// The translator decides how the new C# object is represented on the Lua
					// stack. The callback relies only on exactly one value being pushed.
					translator.Push(L, gen_ret);
                    
					// Reports one result, the pushed instance, back to the Lua caller.
					return 1;
				}
				
			}
			catch(System.Exception gen_e) {
				// Exceptions from the constructor or the translator come back to Lua as an error.
				// Concatenating the exception calls its ToString, so the text carries its type,
				// message and stack trace.
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            // Reached only when the argument count was not 1 and nothing threw. The message names
            // the type so the failing Lua call site can be traced to PlayerData.
            return LuaAPI.luaL_error(L, "invalid arguments to game_common.net_msg.PlayerData constructor!");
            
        }
        
		
        
		
        /// <summary>
        /// Lua binding for PlayerData.Read. The instance comes from slot 1 and a
        /// ProtoBuf.ProtoReader from slot 2, and the call runs on that instance. It returns 0
        /// because the C# method's results are not passed back to Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_Read(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // If slot 1 holds something other than a PlayerData, this cast throws. If it
                // yields null, the Read call below throws. Either way the catch turns the failure
                // into a Lua error.
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
            
            
            
                // GetObject converts slot 2 toward ProtoReader, and the explicit cast throws if
                // the result has another type. A script must pass a reader object here, not a Lua
                // string or table of bytes.
                ProtoBuf.ProtoReader _reader = (ProtoBuf.ProtoReader)translator.GetObject(L, 2, typeof(ProtoBuf.ProtoReader));
                
                // Everything Read does to the instance happens on the C# side. Lua code sees the
                // new member values on its next get through the getters below.
                gen_to_be_invoked.Read( _reader );
            
            
            
            // Zero results: Lua gets nothing back from obj:Read(reader), so scripts must inspect
            // the object afterwards rather than use a return value.
            return 0;
        } catch(System.Exception gen_e) {
            // Any exception raised while reading, including one from inside Read itself, is
            // rethrown into Lua with the "c# exception:" prefix instead of escaping across the
            // native boundary.
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        }
        
        /// <summary>
        /// Lua binding for PlayerData.Write, the counterpart of _m_Read. It takes the instance from
        /// slot 1 and a ProtoBuf.ProtoWriter from slot 2, calls Write, and returns no values to
        /// Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_Write(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Same slot-1 lookup as in _m_Read: a wrong type or a missing object surfaces as a
                // caught exception and then a Lua error.
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
            
            
            
                // Slot 2 must hold a ProtoWriter. Anything GetObject returns of another type makes
                // this cast throw before Write is called.
                ProtoBuf.ProtoWriter _writer = (ProtoBuf.ProtoWriter)translator.GetObject(L, 2, typeof(ProtoBuf.ProtoWriter));
                
                // Writes the instance's current member values, as set through the setters below or
                // by Read, into the supplied writer.
                gen_to_be_invoked.Write( _writer );
            
            
            
            // Returns 0 so obj:Write(writer) yields nothing in Lua.
            return 0;
        } catch(System.Exception gen_e) {
            // Exceptions thrown from Write or from the argument conversion come back to Lua as
            // errors carrying the full exception text.
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        }
        
        
        /// <summary>
        /// Getter for extend, a member typed XLua.LuaTable per the setter's cast. It passes the
        /// member to translator.Push and reports one result. Like every getter here it never
        /// modifies the instance.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_extend(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // FastGetCSObj reads the C# object behind slot 1, the object being indexed. If it
                // yields null, the member access below throws NullReferenceException. If it yields
                // another type, the cast throws. Both are caught and reach Lua as errors.
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.extend);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Sits outside the try so a result is reported only after a push completed. Failures
            // leave through luaL_error in the catch instead.
            return 1;
        }
        
        /// <summary>
        /// Pushes player_id with xlua_pushuint, so the value crosses as an unsigned 32-bit integer.
        /// _s_set_player_id reads it back with the matching xlua_touint.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_player_id(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushuint(L, gen_to_be_invoked.player_id);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes register_time with xlua_pushinteger, the signed 32-bit path. The member can only
        /// be int, because it must convert to the int pushed here and accept the int that
        /// xlua_tointeger returns in the setter.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_register_time(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.register_time);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// gm_flag is pushed as a plain Lua integer, not a boolean. In Lua every number, 0
        /// included, is truthy, so scripts must compare it with a value rather than test it
        /// directly in a condition.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_gm_flag(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.gm_flag);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Same signed 32-bit path as register_time. Returning 1 makes the pushed integer the
        /// single value that obj.last_login_time evaluates to in Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_last_login_time(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.last_login_time);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads last_logout_time from the slot-1 instance and pushes it as a signed 32-bit
        /// integer. A failed instance lookup raises a Lua error rather than yielding a default
        /// value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_last_logout_time(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.last_logout_time);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the nested Player object through translator.Push, which picks the Lua form from
        /// the runtime value. Lua then reaches Player's own members through the bindings xLua holds
        /// for that type.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_player(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.player);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// depdata is a BagInventory, the same type as bagdata, equipbagdata and the other bag
        /// members further down. Its getter only forwards the stored value to translator.Push.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_depdata(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.depdata);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads bagdata and pushes it through the translator. As in every object getter here,
        /// nothing is checked or converted on the C# side, so whatever the member holds, null
        /// included, goes to Push unchanged.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_bagdata(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.bagdata);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes last_login_scene as a signed 32-bit integer. last_login_scene_id is a separate
        /// member with its own binding further down.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_last_login_scene(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.last_login_scene);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes last_offline_pos, a Point3, as one object value through the translator. Lua
        /// receives a single value, not separate coordinate numbers.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_last_offline_pos(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.last_offline_pos);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Hands the SaveBuffData member save_buff_data to translator.Push and reports one result.
        /// Exceptions, including a failed cast of slot 1 to PlayerData, return through luaL_error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_save_buff_data(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.save_buff_data);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Object getter for skill_save_data, typed SkillSaveData by the setter's cast. The stored
        /// value is pushed with no conversion.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_skill_save_data(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.skill_save_data);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// The member's type is TasksSaveData, with an s, as the setter's cast shows, while the Lua
        /// key is task_save_data. Keys here follow member names, not type names.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_task_save_data(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.task_save_data);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Another BagInventory member. Lua reaches it with the key equipbagdata, written without
        /// underscores, which is a different member from equip_save_data bound right after.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_equipbagdata(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.equipbagdata);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the EquipSaveData member equip_save_data. This member and equipbagdata have
        /// different types, so Lua code must pick the key that matches the data it needs.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_equip_save_data(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.equip_save_data);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Forwards frienddata, a FriendRecord, to translator.Push. It performs one read of the
        /// member and one push, so Lua sees the value the member holds at the moment of indexing.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_frienddata(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.frienddata);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes maildata, a MailRecord. Each obj.maildata in Lua calls this function again, so a
        /// script that indexes it repeatedly repeats the lookup and the push.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_maildata(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.maildata);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// accountname is a string and goes through lua_pushstring. Lua receives string content
        /// rather than a C# object, so Lua string functions apply to the result directly.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_accountname(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.accountname);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// String getter for platformid. The value is read from the instance and pushed as a Lua
        /// string. The matching setter stores whatever lua_tostring returns for slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_platformid(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.platformid);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes lastloginip with lua_pushstring. The key has no underscores, unlike reg_ip
        /// further down, and the two are separate string members.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_lastloginip(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.lastloginip);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// isghost is bound as a signed integer, not a boolean. Lua receives a number, and in Lua
        /// any number, 0 included, counts as true in a condition, so compare it explicitly.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_isghost(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.isghost);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes life_skill_save_data, a LifeSkillSaveData, through the translator. It is a
        /// different member and type from skill_save_data.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_life_skill_save_data(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.life_skill_save_data);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// money_num travels as an unsigned 32-bit integer through xlua_pushuint. Values from
        /// 2,147,483,648 up to 4,294,967,295 stay positive in Lua, which a signed 32-bit push could
        /// not represent.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_money_num(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushuint(L, gen_to_be_invoked.money_num);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Bound the same way as money_num, unsigned 32-bit in both directions. A uint member
        /// cannot hold negatives, so Lua always reads a value of 0 or more.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_game_money_num(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushuint(L, gen_to_be_invoked.game_money_num);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// activity is a SyncMap, the same type used by chivalrouslimit and newbie. This getter
        /// only forwards the stored value to translator.Push.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_activity(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.activity);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes username as a Lua string through lua_pushstring. username, accountname and
        /// mate_name are separate string members, each with its own getter and setter.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_username(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.username);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Object getter for the NeiGongSaveData member nei_gong_save_data. It reads the member
        /// once and pushes it, and any deeper access goes through that type's own bindings.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_nei_gong_save_data(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.nei_gong_save_data);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes chivalrouslimit, a SyncMap, so Lua handles it through the same type's bindings as
        /// activity and newbie.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_chivalrouslimit(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.chivalrouslimit);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Forwards the TrialData member trialdata to Lua. On success one result is reported. On a
        /// C# exception the error text carries the exception's type, message and stack trace.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_trialdata(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.trialdata);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes refinerydata, typed RefineryInfo by the setter's cast. The key and the type name
        /// differ, so search by key when tracing its use from Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_refinerydata(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.refinerydata);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the AnswerInfo member answerdata through the translator and returns one result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_answerdata(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.answerdata);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// dye_data is a ClosetInfo, not a DyeData. DyeData is the type of cur_dye, bound right
        /// after, and of tmp_dye further down.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_dye_data(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.dye_data);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes cur_dye, a DyeData. tmp_dye has the same type but is a separate member with
        /// separate bindings.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_cur_dye(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.cur_dye);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes adt_data, whose type is AttendantComplexData per the setter's cast. Use the key
        /// exactly as written when referring to it from Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_adt_data(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.adt_data);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Object getter for red_packet_record, a RedPacketRecord, pushed unchanged through the
        /// translator.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_red_packet_record(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.red_packet_record);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes marriage_record, typed MarriageData. The string member mate_name has its own
        /// string binding and is not part of this push.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_marriage_record(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.marriage_record);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// String getter: lua_pushstring puts mate_name on the stack, and the return of 1 makes it
        /// the single value of obj.mate_name in Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_mate_name(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.mate_name);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes device as a Lua string. Like every string member here, it gets no length or
        /// content check on either side of the binding.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_device(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.device);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// The only member bound with the 64-bit unsigned helpers: lua_pushuint64 here and
        /// lua_touint64 in its setter. Its range is therefore that of ulong, not the 32-bit ranges
        /// of the other numeric members.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_last_online_time(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushuint64(L, gen_to_be_invoked.last_online_time);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes reg_ip as a Lua string. It is bound independently of lastloginip, and neither
        /// binding touches the other member.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_reg_ip(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.reg_ip);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes first_pay_time as a signed 32-bit integer, the same path used by last_pay_time
        /// and the login-time members.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_first_pay_time(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.first_pay_time);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Signed integer getter for last_pay_time. It reads the member from the slot-1 instance
        /// and pushes it unchanged.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_last_pay_time(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.last_pay_time);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes last_login_scene_id as a signed 32-bit integer. It is a separate member from
        /// last_login_scene, bound the same way.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_last_login_scene_id(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.last_login_scene_id);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes tmp_dye, the second DyeData member after cur_dye, through the translator.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_tmp_dye(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.tmp_dye);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// chess_uid is a signed 32-bit integer here, pushed with xlua_pushinteger, not through the
        /// unsigned path used for player_id.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_chess_uid(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.chess_uid);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes first_join_city as a signed 32-bit integer and returns one result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_first_join_city(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.first_join_city);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// accumulate_gold uses the unsigned 32-bit path, as do accumulate_silver, consume_gold and
        /// consume_silver. All four read in Lua as integers from 0 to 4,294,967,295.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_accumulate_gold(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushuint(L, gen_to_be_invoked.accumulate_gold);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Unsigned 32-bit getter for accumulate_silver through xlua_pushuint. Its setter reads the
        /// Lua value back with xlua_touint.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_accumulate_silver(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushuint(L, gen_to_be_invoked.accumulate_silver);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes consume_gold as an unsigned 32-bit integer. The binding does no arithmetic or
        /// validation on the value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_consume_gold(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushuint(L, gen_to_be_invoked.consume_gold);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Same unsigned path as consume_gold, reading consume_silver from the slot-1 instance.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_consume_silver(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushuint(L, gen_to_be_invoked.consume_silver);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes house_depdata, another BagInventory member, through the translator.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_house_depdata(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.house_depdata);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Object getter for temp_depdata, also typed BagInventory. It has its own key and its own
        /// setter.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_temp_depdata(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.temp_depdata);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes hunt_war_job as a signed 32-bit integer.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_hunt_war_job(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.hunt_war_job);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes hunt_war_hp as a signed 32-bit integer. As with every numeric getter here, Lua
        /// receives a number, not an object.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_hunt_war_hp(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.hunt_war_hp);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// is_newbie, like isghost, is an int rather than a bool. Lua treats any number, 0 too, as
        /// true in a condition, so compare it explicitly.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_is_newbie(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.is_newbie);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// newbie is a SyncMap and a different member from is_newbie. This getter pushes the map
        /// object, while is_newbie yields a number.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_newbie(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.newbie);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes real_login_time as a signed 32-bit integer. It is a separate member from
        /// last_login_time.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_real_login_time(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.real_login_time);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes moba_score as a signed 32-bit integer, so negative values can exist and reach Lua
        /// as negative numbers.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_moba_score(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.moba_score);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the BagInventory member rune_depdata through the translator.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_rune_depdata(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.rune_depdata);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes renameinintegrarion, spelled as shown, with xlua_pushuint. The Lua key must match
        /// that spelling exactly or no getter is found.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_renameinintegrarion(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushuint(L, gen_to_be_invoked.renameinintegrarion);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes god_weapon_data, a GodWeaponRecord, unchanged through the translator.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_god_weapon_data(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.god_weapon_data);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Object getter for the ArenaData member arena_data, returning one result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_arena_data(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.arena_data);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes head_id as a signed 32-bit integer, not through the unsigned path used by
        /// player_id.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_head_id(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.head_id);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// hair is a ColorHSV object. Lua gets it as one pushed value and reaches its parts through
        /// that type's own bindings.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_hair(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.hair);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes trump, a TrumpData, through the translator.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_trump(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.trump);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// client_server_id is a string, pushed with lua_pushstring. In Lua the string "1" does not
        /// equal the number 1, so compare it as a string.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_client_server_id(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.client_server_id);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes client_server_name as a Lua string, separate from client_server_id.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_client_server_name(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.client_server_name);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes holy_bag, a BagInventory, through the translator.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_holy_bag(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.holy_bag);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes holy_equip_bag, a BagInventory. It is separate from holy_bag with its own key.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_holy_equip_bag(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.holy_equip_bag);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Object getter for handbook_bag, another BagInventory member.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_handbook_bag(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.handbook_bag);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// String getter: reads the member from the slot-1 instance and pushes it with
        /// lua_pushstring.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_idfa(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.idfa);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// String getter for this member, pushed with lua_pushstring like the other text members.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_douyu_user_info(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.douyu_user_info);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes shenyin_bag, a BagInventory, through the translator.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_shenyin_bag(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.shenyin_bag);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes shenyin_equip_bag, a BagInventory separate from shenyin_bag.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_shenyin_equip_bag(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.shenyin_equip_bag);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// priority_skill_list is a List&lt;int&gt;. The translator pushes the list value as
        /// stored, and the setter expects a value GetObject can turn into List&lt;int&gt;.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_priority_skill_list(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.priority_skill_list);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes pet_bag, a BagInventory, through the translator.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_pet_bag(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.pet_bag);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes pet_equip_bag, another BagInventory member separate from pet_bag.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_pet_equip_bag(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.pet_equip_bag);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Object getter for mount_bag, a BagInventory.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_mount_bag(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.mount_bag);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes mount_equip_bag, a BagInventory separate from mount_bag.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_mount_equip_bag(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.mount_equip_bag);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// The second List&lt;int&gt; member, pushed the same way as priority_skill_list.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_ai_not_auto_cast_list(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.ai_not_auto_cast_list);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// Stores slot 2 into extend after GetObject converts it toward XLua.LuaTable. If GetObject
        /// yields another type, the explicit cast throws. The assignment never runs, extend keeps
        /// its old value, and Lua gets an error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_extend(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.extend = (XLua.LuaTable)translator.GetObject(L, 2, typeof(XLua.LuaTable));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Returns 0: a Lua member assignment produces no values, so there is nothing for Lua
            // to collect.
            return 0;
        }
        
        /// <summary>
        /// Reads slot 2 with xlua_touint into player_id. This wrapper does no range check, so the
        /// stored number is whatever that conversion yields for the Lua value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_player_id(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.player_id = LuaAPI.xlua_touint(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Assigns xlua_tointeger of slot 2 to register_time. No cast can fail here, so the
        /// conversion function alone decides what a non-number value becomes.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_register_time(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.register_time = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Sets gm_flag from slot 2 as a signed 32-bit integer. Passing a Lua boolean does not go
        /// through a boolean path here; only integer conversion is applied.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_gm_flag(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.gm_flag = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores slot 2 into last_login_time as a signed 32-bit integer. Lua assigns it with
        /// obj.last_login_time = n, and the object arrives in slot 1 and n in slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_last_login_time(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.last_login_time = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Signed integer setter for last_logout_time. If the slot-1 lookup fails, the exception is
        /// caught and the member is never written.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_last_logout_time(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.last_logout_time = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Assigns a Player from slot 2. A value of another type makes the cast throw and become a
        /// Lua error. A null result from GetObject passes the cast and leaves player null.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_player(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.player = (game_common.net_msg.Player)translator.GetObject(L, 2, typeof(game_common.net_msg.Player));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores a BagInventory from slot 2 into depdata. The same conversion is used for every
        /// bag member, so the same kind of value is accepted by each.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_depdata(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.depdata = (game_common.net_msg.BagInventory)translator.GetObject(L, 2, typeof(game_common.net_msg.BagInventory));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Replaces bagdata with the BagInventory converted from slot 2. The previous value is
        /// simply overwritten; the wrapper does not merge it.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_bagdata(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.bagdata = (game_common.net_msg.BagInventory)translator.GetObject(L, 2, typeof(game_common.net_msg.BagInventory));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Sets last_login_scene from slot 2 as a signed 32-bit integer, without touching
        /// last_login_scene_id.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_last_login_scene(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.last_login_scene = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores a Point3 from slot 2 into last_offline_pos. The whole value is replaced at once;
        /// there is no per-coordinate setter in this wrapper.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_last_offline_pos(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.last_offline_pos = (game_common.net_msg.Point3)translator.GetObject(L, 2, typeof(game_common.net_msg.Point3));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Assigns the SaveBuffData converted from slot 2 to save_buff_data. A wrong type throws at
        /// the cast before the member changes.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_save_buff_data(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.save_buff_data = (game_common.net_msg.SaveBuffData)translator.GetObject(L, 2, typeof(game_common.net_msg.SaveBuffData));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Replaces skill_save_data with the SkillSaveData from slot 2, using GetObject and an
        /// explicit cast like the other object setters.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_skill_save_data(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.skill_save_data = (game_common.net_msg.SkillSaveData)translator.GetObject(L, 2, typeof(game_common.net_msg.SkillSaveData));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Converts slot 2 toward TasksSaveData, the member's type, and stores it in
        /// task_save_data.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_task_save_data(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.task_save_data = (game_common.net_msg.TasksSaveData)translator.GetObject(L, 2, typeof(game_common.net_msg.TasksSaveData));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores a BagInventory from slot 2 into equipbagdata. Assigning an EquipSaveData here
        /// makes the cast fail, since that type belongs to equip_save_data.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_equipbagdata(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.equipbagdata = (game_common.net_msg.BagInventory)translator.GetObject(L, 2, typeof(game_common.net_msg.BagInventory));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Assigns the EquipSaveData converted from slot 2 to equip_save_data.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_equip_save_data(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.equip_save_data = (game_common.net_msg.EquipSaveData)translator.GetObject(L, 2, typeof(game_common.net_msg.EquipSaveData));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Replaces frienddata with the FriendRecord converted from slot 2. A failed cast leaves
        /// the old record in place.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_frienddata(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.frienddata = (game_common.net_msg.FriendRecord)translator.GetObject(L, 2, typeof(game_common.net_msg.FriendRecord));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores the MailRecord from slot 2 into maildata through GetObject and a cast.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_maildata(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.maildata = (game_common.net_msg.MailRecord)translator.GetObject(L, 2, typeof(game_common.net_msg.MailRecord));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Assigns lua_tostring of slot 2 to accountname. No type check runs first, so what a
        /// non-string Lua value becomes is decided by lua_tostring alone.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_accountname(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.accountname = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Sets platformid from slot 2 through lua_tostring, the same conversion used by every
        /// string setter here.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_platformid(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.platformid = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores lua_tostring of slot 2 into lastloginip. It does not change reg_ip.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_lastloginip(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.lastloginip = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Sets isghost from slot 2 as a signed 32-bit integer. Scripts should assign a number,
        /// since only integer conversion is applied.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_isghost(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.isghost = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Replaces life_skill_save_data with the LifeSkillSaveData converted from slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_life_skill_save_data(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.life_skill_save_data = (game_common.net_msg.LifeSkillSaveData)translator.GetObject(L, 2, typeof(game_common.net_msg.LifeSkillSaveData));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Sets money_num from slot 2 with xlua_touint. Nothing here clamps or validates the
        /// amount; the stored value is the conversion's result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_money_num(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.money_num = LuaAPI.xlua_touint(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Unsigned 32-bit setter for game_money_num, mirroring money_num's setter.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_game_money_num(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.game_money_num = LuaAPI.xlua_touint(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores a SyncMap from slot 2 into activity. The same target type is used by
        /// chivalrouslimit and newbie.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_activity(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.activity = (game_common.net_msg.SyncMap)translator.GetObject(L, 2, typeof(game_common.net_msg.SyncMap));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Assigns lua_tostring of slot 2 to username.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_username(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.username = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Replaces nei_gong_save_data with the NeiGongSaveData converted from slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_nei_gong_save_data(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.nei_gong_save_data = (game_common.net_msg.NeiGongSaveData)translator.GetObject(L, 2, typeof(game_common.net_msg.NeiGongSaveData));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores a SyncMap from slot 2 into chivalrouslimit. A failed cast leaves the old map in
        /// place.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_chivalrouslimit(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.chivalrouslimit = (game_common.net_msg.SyncMap)translator.GetObject(L, 2, typeof(game_common.net_msg.SyncMap));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Assigns the TrialData converted from slot 2 to trialdata.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_trialdata(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.trialdata = (game_common.net_msg.TrialData)translator.GetObject(L, 2, typeof(game_common.net_msg.TrialData));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Converts slot 2 toward RefineryInfo, the member's type, and stores it in refinerydata.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_refinerydata(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.refinerydata = (game_common.net_msg.RefineryInfo)translator.GetObject(L, 2, typeof(game_common.net_msg.RefineryInfo));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores the AnswerInfo from slot 2 into answerdata.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_answerdata(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.answerdata = (game_common.net_msg.AnswerInfo)translator.GetObject(L, 2, typeof(game_common.net_msg.AnswerInfo));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Converts slot 2 toward ClosetInfo for dye_data. A DyeData value would fail this cast,
        /// since DyeData is the type of cur_dye and tmp_dye.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_dye_data(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.dye_data = (game_common.net_msg.ClosetInfo)translator.GetObject(L, 2, typeof(game_common.net_msg.ClosetInfo));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Replaces cur_dye with the DyeData converted from slot 2. tmp_dye is left as it was.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_cur_dye(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.cur_dye = (game_common.net_msg.DyeData)translator.GetObject(L, 2, typeof(game_common.net_msg.DyeData));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Assigns the AttendantComplexData converted from slot 2 to adt_data.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_adt_data(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.adt_data = (game_common.net_msg.AttendantComplexData)translator.GetObject(L, 2, typeof(game_common.net_msg.AttendantComplexData));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores the RedPacketRecord from slot 2 into red_packet_record.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_red_packet_record(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.red_packet_record = (game_common.net_msg.RedPacketRecord)translator.GetObject(L, 2, typeof(game_common.net_msg.RedPacketRecord));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Replaces marriage_record with the MarriageData converted from slot 2. mate_name is not
        /// changed by this setter.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_marriage_record(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.marriage_record = (game_common.net_msg.MarriageData)translator.GetObject(L, 2, typeof(game_common.net_msg.MarriageData));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Assigns lua_tostring of slot 2 to mate_name.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_mate_name(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.mate_name = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Sets device from slot 2 through lua_tostring, with no length or content check.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_device(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.device = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Reads slot 2 with lua_touint64 into last_online_time, the only member assigned through
        /// the 64-bit unsigned helper.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_last_online_time(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.last_online_time = LuaAPI.lua_touint64(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores lua_tostring of slot 2 into reg_ip. It does not change lastloginip.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_reg_ip(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.reg_ip = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Sets first_pay_time from slot 2 as a signed 32-bit integer.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_first_pay_time(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.first_pay_time = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Signed integer setter for last_pay_time.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_last_pay_time(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.last_pay_time = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Sets last_login_scene_id from slot 2 as a signed 32-bit integer, independent of
        /// last_login_scene.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_last_login_scene_id(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.last_login_scene_id = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Replaces tmp_dye with the DyeData converted from slot 2. cur_dye is left as it was.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_tmp_dye(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.tmp_dye = (game_common.net_msg.DyeData)translator.GetObject(L, 2, typeof(game_common.net_msg.DyeData));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Sets chess_uid with xlua_tointeger, the signed path, unlike player_id's unsigned one.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_chess_uid(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.chess_uid = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores slot 2 into first_join_city as a signed 32-bit integer.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_first_join_city(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.first_join_city = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Sets accumulate_gold from slot 2 with xlua_touint. No other currency member changes.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_accumulate_gold(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.accumulate_gold = LuaAPI.xlua_touint(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Unsigned 32-bit setter for accumulate_silver.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_accumulate_silver(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.accumulate_silver = LuaAPI.xlua_touint(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Sets consume_gold from slot 2 with xlua_touint. The wrapper does not relate it to
        /// accumulate_gold.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_consume_gold(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.consume_gold = LuaAPI.xlua_touint(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Unsigned 32-bit setter for consume_silver.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_consume_silver(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.consume_silver = LuaAPI.xlua_touint(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores a BagInventory from slot 2 into house_depdata.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_house_depdata(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.house_depdata = (game_common.net_msg.BagInventory)translator.GetObject(L, 2, typeof(game_common.net_msg.BagInventory));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Replaces temp_depdata with the BagInventory converted from slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_temp_depdata(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.temp_depdata = (game_common.net_msg.BagInventory)translator.GetObject(L, 2, typeof(game_common.net_msg.BagInventory));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Sets hunt_war_job from slot 2 as a signed 32-bit integer.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_hunt_war_job(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.hunt_war_job = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Sets hunt_war_hp from slot 2 as a signed 32-bit integer. Nothing here bounds the value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_hunt_war_hp(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.hunt_war_hp = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Sets is_newbie from slot 2 as an integer. It does not change the SyncMap member newbie.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_is_newbie(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.is_newbie = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores a SyncMap from slot 2 into newbie. A number would fail the cast, since numbers
        /// belong to is_newbie.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_newbie(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.newbie = (game_common.net_msg.SyncMap)translator.GetObject(L, 2, typeof(game_common.net_msg.SyncMap));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Sets real_login_time from slot 2 as a signed 32-bit integer.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_real_login_time(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.real_login_time = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Sets moba_score from slot 2 as a signed 32-bit integer, so negative values are accepted.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_moba_score(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.moba_score = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Replaces rune_depdata with the BagInventory converted from slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_rune_depdata(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.rune_depdata = (game_common.net_msg.BagInventory)translator.GetObject(L, 2, typeof(game_common.net_msg.BagInventory));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Sets renameinintegrarion from slot 2 with xlua_touint. The Lua key must use this exact
        /// spelling.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_renameinintegrarion(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.renameinintegrarion = LuaAPI.xlua_touint(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores the GodWeaponRecord from slot 2 into god_weapon_data.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_god_weapon_data(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.god_weapon_data = (game_common.net_msg.GodWeaponRecord)translator.GetObject(L, 2, typeof(game_common.net_msg.GodWeaponRecord));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Assigns the ArenaData converted from slot 2 to arena_data.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_arena_data(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.arena_data = (game_common.net_msg.ArenaData)translator.GetObject(L, 2, typeof(game_common.net_msg.ArenaData));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Sets head_id from slot 2 as a signed 32-bit integer.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_head_id(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.head_id = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Replaces hair with the ColorHSV converted from slot 2. The whole value is swapped at
        /// once.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_hair(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.hair = (game_common.net_msg.ColorHSV)translator.GetObject(L, 2, typeof(game_common.net_msg.ColorHSV));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores the TrumpData from slot 2 into trump.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_trump(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.trump = (game_common.net_msg.TrumpData)translator.GetObject(L, 2, typeof(game_common.net_msg.TrumpData));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Assigns lua_tostring of slot 2 to client_server_id, so the member holds text even when
        /// Lua passes a number-like value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_client_server_id(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.client_server_id = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Sets client_server_name from slot 2 through lua_tostring.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_client_server_name(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.client_server_name = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores a BagInventory from slot 2 into holy_bag.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_holy_bag(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.holy_bag = (game_common.net_msg.BagInventory)translator.GetObject(L, 2, typeof(game_common.net_msg.BagInventory));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Replaces holy_equip_bag with the BagInventory converted from slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_holy_equip_bag(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.holy_equip_bag = (game_common.net_msg.BagInventory)translator.GetObject(L, 2, typeof(game_common.net_msg.BagInventory));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores a BagInventory from slot 2 into handbook_bag.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_handbook_bag(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.handbook_bag = (game_common.net_msg.BagInventory)translator.GetObject(L, 2, typeof(game_common.net_msg.BagInventory));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Assigns lua_tostring of slot 2 to this string member.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_idfa(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.idfa = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Sets this string member from slot 2 through lua_tostring, with no format check.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_douyu_user_info(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.douyu_user_info = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores a BagInventory from slot 2 into shenyin_bag.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_shenyin_bag(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.shenyin_bag = (game_common.net_msg.BagInventory)translator.GetObject(L, 2, typeof(game_common.net_msg.BagInventory));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Replaces shenyin_equip_bag with the BagInventory converted from slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_shenyin_equip_bag(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.shenyin_equip_bag = (game_common.net_msg.BagInventory)translator.GetObject(L, 2, typeof(game_common.net_msg.BagInventory));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Converts slot 2 toward List&lt;int&gt; and stores it in priority_skill_list. A value
        /// GetObject yields as another type makes the cast throw, and the old list is kept.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_priority_skill_list(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.priority_skill_list = (System.Collections.Generic.List<int>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<int>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores a BagInventory from slot 2 into pet_bag.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_pet_bag(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.pet_bag = (game_common.net_msg.BagInventory)translator.GetObject(L, 2, typeof(game_common.net_msg.BagInventory));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Replaces pet_equip_bag with the BagInventory converted from slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_pet_equip_bag(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.pet_equip_bag = (game_common.net_msg.BagInventory)translator.GetObject(L, 2, typeof(game_common.net_msg.BagInventory));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores a BagInventory from slot 2 into mount_bag.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_mount_bag(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.mount_bag = (game_common.net_msg.BagInventory)translator.GetObject(L, 2, typeof(game_common.net_msg.BagInventory));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Replaces mount_equip_bag with the BagInventory converted from slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_mount_equip_bag(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.mount_equip_bag = (game_common.net_msg.BagInventory)translator.GetObject(L, 2, typeof(game_common.net_msg.BagInventory));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Converts slot 2 toward List&lt;int&gt; for ai_not_auto_cast_list, the same conversion as
        /// priority_skill_list. It returns 0, and failures become Lua errors.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_ai_not_auto_cast_list(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.PlayerData gen_to_be_invoked = (game_common.net_msg.PlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.ai_not_auto_cast_list = (System.Collections.Generic.List<int>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<int>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
		
		
		
		
    }
}
