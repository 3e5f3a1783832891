/*
 * Lets Lua scripts create a game_common.net_msg.SyncSelfPlayerData message, run its protobuf Read,
 * SyncReadFromStream and Write methods, and get or replace each of its 29 fields, all through
 * xLua. __Register fills the tables xLua keeps for the type with 3 methods, 29 getters and 29
 * setters, plus a constructor on the class side. After that, Lua colon calls and property reads or
 * writes land in the static callbacks below. Each method and accessor callback looks up the
 * state's ObjectTranslator and takes the message from stack slot 1. Every callback turns any
 * exception into a Lua error rather than letting it cross back into native code.
 */
namespace XLua.CSObjectWrap
{
    using System;
    using XLua;
    using LuaAPI = XLua.LuaDLL.Lua;
    using RealStatePtr = System.IntPtr;
    using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

    public class game_commonnet_msgSyncSelfPlayerDataWrap
    {
        public static void __Register(RealStatePtr L)
        {
			// The translator is found per Lua state in the pool; it is the object that converts
			// between Lua stack values and C# objects, and every callback below fetches it the
			// same way before touching the stack.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(game_common.net_msg.SyncSelfPlayerData);
			// After the leading 0, the counts are 3 methods, 29 getters and 29 setters, and they
			// equal the RegisterFunc calls that follow. The 0 matches the lack of metamethods
			// here. Adding or removing a field means adding or removing a getter and a setter line
			// and changing both 29s to the new total.
			Utils.BeginObjectRegister(type, L, translator, 0, 3, 29, 29);
			
			// Entries in METHOD_IDX are called from Lua with a colon, e.g. msg:Read(reader), which
			// puts msg in slot 1 and reader in slot 2; each wrapper below reads exactly those two
			// slots.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SyncReadFromStream", _m_SyncReadFromStream);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Read", _m_Read);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Write", _m_Write);
			
			// Each getter is registered under the exact C# field name, so reading msg.bagdata in
			// Lua runs _g_get_bagdata with msg in slot 1. The list here and the setter list below
			// cover the same 29 names in the same order.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "extend", _g_get_extend);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "bagdata", _g_get_bagdata);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "depdata", _g_get_depdata);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "skill_sync_data", _g_get_skill_sync_data);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "task_sync_data", _g_get_task_sync_data);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "equipbagdata", _g_get_equipbagdata);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "equip_sync_data", _g_get_equip_sync_data);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "dungeonid", _g_get_dungeonid);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "life_skill_sync_data", _g_get_life_skill_sync_data);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "nei_gong_sync_data", _g_get_nei_gong_sync_data);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "activity", _g_get_activity);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "sync_trialdata", _g_get_sync_trialdata);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "playerkeydata", _g_get_playerkeydata);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "adt_data", _g_get_adt_data);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "house_depdata", _g_get_house_depdata);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "is_in_cross_server", _g_get_is_in_cross_server);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "temp_depdata", _g_get_temp_depdata);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "server_force_id", _g_get_server_force_id);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "rune_depdata", _g_get_rune_depdata);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "holy_bag", _g_get_holy_bag);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "holy_equip_bag", _g_get_holy_equip_bag);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "handbook_bag", _g_get_handbook_bag);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "shenyin_bag", _g_get_shenyin_bag);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "shenyin_equip_bag", _g_get_shenyin_equip_bag);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "pet_bag", _g_get_pet_bag);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "pet_equip_bag", _g_get_pet_equip_bag);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mount_bag", _g_get_mount_bag);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mount_equip_bag", _g_get_mount_equip_bag);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "last_dungeonid", _g_get_last_dungeonid);
            
			// Setters use the same names as the getters; an assignment such as msg.dungeonid = 7
			// in Lua runs _s_set_dungeonid with msg in slot 1 and 7 in slot 2, which is why every
			// setter reads slot 2.
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "extend", _s_set_extend);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "bagdata", _s_set_bagdata);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "depdata", _s_set_depdata);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "skill_sync_data", _s_set_skill_sync_data);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "task_sync_data", _s_set_task_sync_data);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "equipbagdata", _s_set_equipbagdata);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "equip_sync_data", _s_set_equip_sync_data);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "dungeonid", _s_set_dungeonid);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "life_skill_sync_data", _s_set_life_skill_sync_data);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "nei_gong_sync_data", _s_set_nei_gong_sync_data);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "activity", _s_set_activity);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "sync_trialdata", _s_set_sync_trialdata);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "playerkeydata", _s_set_playerkeydata);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "adt_data", _s_set_adt_data);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "house_depdata", _s_set_house_depdata);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "is_in_cross_server", _s_set_is_in_cross_server);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "temp_depdata", _s_set_temp_depdata);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "server_force_id", _s_set_server_force_id);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "rune_depdata", _s_set_rune_depdata);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "holy_bag", _s_set_holy_bag);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "holy_equip_bag", _s_set_holy_equip_bag);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "handbook_bag", _s_set_handbook_bag);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "shenyin_bag", _s_set_shenyin_bag);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "shenyin_equip_bag", _s_set_shenyin_equip_bag);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "pet_bag", _s_set_pet_bag);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "pet_equip_bag", _s_set_pet_equip_bag);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mount_bag", _s_set_mount_bag);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mount_equip_bag", _s_set_mount_equip_bag);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "last_dungeonid", _s_set_last_dungeonid);
            
			// The null arguments leave out any custom indexer, new-indexer, base-type and array
			// hooks, so only the names registered above are wired to callbacks for instances.
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // The class side gets only the constructor, with 1 class field and 0 static getters or
		    // setters. __CreateInstance runs when Lua calls the type itself, e.g.
		    // CS.game_common.net_msg.SyncSelfPlayerData().
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			Utils.EndClassRegister(type, L, translator);
        }

        /// <summary>
        /// MonoPInvokeCallback marks a static method that native Lua code calls as a C function,
        /// which ahead-of-time builds need for such callbacks; every callback in this class carries
        /// it for that reason.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				
                // A Lua __call passes the called class table as argument 1, so a top of 1 means
                // the constructor got no arguments. Any other count, such as SyncSelfPlayerData(x)
                // giving a top of 2, skips this branch and reaches the invalid-arguments error at
                // the end.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    game_common.net_msg.SyncSelfPlayerData gen_ret = new game_common.net_msg.SyncSelfPlayerData();
					// Push wraps the new message for Lua, and returning 1 tells Lua that exactly
					// one result, the new object, is on the stack.
					translator.Push(L, gen_ret);
                    
                    return 1;
                }
				
			}
			catch(System.Exception gen_e) {
				// The exception is concatenated into the message, so the Lua error text is "c#
				// exception:" followed by the exception's ToString output, including its type and
				// stack trace.
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            // Reached only when the argument count check failed, so the caller learns that the
            // arguments, not the construction, were the problem.
            return LuaAPI.luaL_error(L, "invalid arguments to game_common.net_msg.SyncSelfPlayerData constructor!");
            
        }
        
		
        /// <summary>
        /// Wraps SyncReadFromStream: slot 1 is the message and slot 2 must hold a
        /// ProtoBuf.ProtoReader object passed in from the C# side. The C# method returns nothing,
        /// so the wrapper pushes nothing and returns 0, and the Lua call yields no values.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_SyncReadFromStream(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                // The receiver is cast to the message type; if slot 1 holds some other kind of
                // object, the cast throws and the catch below reports it as a Lua error rather
                // than running the read.
                game_common.net_msg.SyncSelfPlayerData gen_to_be_invoked = (game_common.net_msg.SyncSelfPlayerData)translator.FastGetCSObj(L, 1);
                // GetObject converts slot 2 with ProtoReader as the target type, and the explicit
                // cast throws if the result is another type, so a wrong argument ends in the same
                // Lua error path.
                ProtoBuf.ProtoReader arg0 = (ProtoBuf.ProtoReader)translator.GetObject(L, 2, typeof(ProtoBuf.ProtoReader));
                
                gen_to_be_invoked.SyncReadFromStream( arg0 );
                
                
                
                // Returning 0 means no results; any state the read changes lives in the C# message
                // and is seen later through the getters.
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Wraps Read with the same two-slot layout as SyncReadFromStream: message in slot 1,
        /// ProtoBuf.ProtoReader in slot 2. Lua reaches it as msg:Read(reader) and gets no return
        /// values; exceptions from the cast or the read come back as a Lua error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_Read(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                game_common.net_msg.SyncSelfPlayerData gen_to_be_invoked = (game_common.net_msg.SyncSelfPlayerData)translator.FastGetCSObj(L, 1);
                ProtoBuf.ProtoReader arg0 = (ProtoBuf.ProtoReader)translator.GetObject(L, 2, typeof(ProtoBuf.ProtoReader));
                
                gen_to_be_invoked.Read( arg0 );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Mirror of the Read wrapper for output: slot 2 must be a ProtoBuf.ProtoWriter. Whatever
        /// Write produces goes into that writer object, not onto the Lua stack, which is why the
        /// return count is 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_Write(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                game_common.net_msg.SyncSelfPlayerData gen_to_be_invoked = (game_common.net_msg.SyncSelfPlayerData)translator.FastGetCSObj(L, 1);
                // The writer is converted with ProtoWriter as the target type; passing a reader
                // here makes the cast throw and the call fails with a Lua error before Write runs.
                ProtoBuf.ProtoWriter arg0 = (ProtoBuf.ProtoWriter)translator.GetObject(L, 2, typeof(ProtoBuf.ProtoWriter));
                
                gen_to_be_invoked.Write( arg0 );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// extend holds an XLua.LuaTable, as its setter's cast shows; Push turns it back into a Lua
        /// value. Like every getter here, it pushes inside the try and reports one result only when
        /// the push succeeded.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_extend(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.SyncSelfPlayerData gen_to_be_invoked = (game_common.net_msg.SyncSelfPlayerData)translator.FastGetCSObj(L, 1);
                    translator.Push(L, gen_to_be_invoked.extend);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // This return is reached only when no exception was thrown, so exactly one value, the
            // field, is on the stack; the catch path returns luaL_error's result instead.
            return 1;
        }
        
        /// <summary>
        /// bagdata is one of fifteen fields typed SyncBagInventory. If that type is a class, Lua
        /// receives a userdata for the object held in the field, so edits made through it change
        /// this message.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_bagdata(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.SyncSelfPlayerData gen_to_be_invoked = (game_common.net_msg.SyncSelfPlayerData)translator.FastGetCSObj(L, 1);
                    translator.Push(L, gen_to_be_invoked.bagdata);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// depdata is the same SyncBagInventory type as bagdata; only the field read differs, so
        /// the Lua side handles both the same way.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_depdata(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.SyncSelfPlayerData gen_to_be_invoked = (game_common.net_msg.SyncSelfPlayerData)translator.FastGetCSObj(L, 1);
                    translator.Push(L, gen_to_be_invoked.depdata);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// The SkillSyncData field goes through the translator's generic Push, which chooses the
        /// Lua representation from the object at run time.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_skill_sync_data(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.SyncSelfPlayerData gen_to_be_invoked = (game_common.net_msg.SyncSelfPlayerData)translator.FastGetCSObj(L, 1);
                    translator.Push(L, gen_to_be_invoked.skill_sync_data);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// The field type is TasksSyncData, with an s, as the matching setter's cast shows; code
        /// converting it on the Lua side must use that name.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_task_sync_data(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.SyncSelfPlayerData gen_to_be_invoked = (game_common.net_msg.SyncSelfPlayerData)translator.FastGetCSObj(L, 1);
                    translator.Push(L, gen_to_be_invoked.task_sync_data);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// equipbagdata is another SyncBagInventory field, pushed by the translator in the same way
        /// as bagdata.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_equipbagdata(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.SyncSelfPlayerData gen_to_be_invoked = (game_common.net_msg.SyncSelfPlayerData)translator.FastGetCSObj(L, 1);
                    translator.Push(L, gen_to_be_invoked.equipbagdata);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// The EquipSyncData field is handed to Lua unchanged by the translator; the getter does
        /// not copy or check it first.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_equip_sync_data(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.SyncSelfPlayerData gen_to_be_invoked = (game_common.net_msg.SyncSelfPlayerData)translator.FastGetCSObj(L, 1);
                    translator.Push(L, gen_to_be_invoked.equip_sync_data);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Integer fields skip the translator and go straight onto the stack with xlua_pushinteger,
        /// so Lua sees a plain number such as 1001, not a userdata.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_dungeonid(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.SyncSelfPlayerData gen_to_be_invoked = (game_common.net_msg.SyncSelfPlayerData)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.dungeonid);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// The LifeSkillSyncData field is pushed through the translator like the other object-typed
        /// fields.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_life_skill_sync_data(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.SyncSelfPlayerData gen_to_be_invoked = (game_common.net_msg.SyncSelfPlayerData)translator.FastGetCSObj(L, 1);
                    translator.Push(L, gen_to_be_invoked.life_skill_sync_data);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// The NeiGongSyncData field is pushed through the translator with no conversion in this
        /// wrapper.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_nei_gong_sync_data(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.SyncSelfPlayerData gen_to_be_invoked = (game_common.net_msg.SyncSelfPlayerData)translator.FastGetCSObj(L, 1);
                    translator.Push(L, gen_to_be_invoked.nei_gong_sync_data);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// activity is one of the two SyncMap fields, the other being playerkeydata, and both are
        /// pushed by the same translator call.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_activity(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.SyncSelfPlayerData gen_to_be_invoked = (game_common.net_msg.SyncSelfPlayerData)translator.FastGetCSObj(L, 1);
                    translator.Push(L, gen_to_be_invoked.activity);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// The SyncTrialData field, typed as the setter's cast shows, is handed to Lua through the
        /// translator.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_sync_trialdata(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.SyncSelfPlayerData gen_to_be_invoked = (game_common.net_msg.SyncSelfPlayerData)translator.FastGetCSObj(L, 1);
                    translator.Push(L, gen_to_be_invoked.sync_trialdata);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// playerkeydata has the same SyncMap type as activity, so Lua code can treat the two
        /// values alike.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_playerkeydata(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.SyncSelfPlayerData gen_to_be_invoked = (game_common.net_msg.SyncSelfPlayerData)translator.FastGetCSObj(L, 1);
                    translator.Push(L, gen_to_be_invoked.playerkeydata);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// adt_data is typed AttendantComplexData and, like the other object fields, reaches Lua
        /// through translator.Push.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_adt_data(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.SyncSelfPlayerData gen_to_be_invoked = (game_common.net_msg.SyncSelfPlayerData)translator.FastGetCSObj(L, 1);
                    translator.Push(L, gen_to_be_invoked.adt_data);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// house_depdata is another SyncBagInventory field; the getter returns whatever object the
        /// field currently holds.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_house_depdata(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.SyncSelfPlayerData gen_to_be_invoked = (game_common.net_msg.SyncSelfPlayerData)translator.FastGetCSObj(L, 1);
                    translator.Push(L, gen_to_be_invoked.house_depdata);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushed as an integer, not a Lua boolean. Every number, 0 included, counts as true in a
        /// Lua condition, so Lua code must compare it, e.g. msg.is_in_cross_server ~= 0, rather
        /// than test it bare.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_is_in_cross_server(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.SyncSelfPlayerData gen_to_be_invoked = (game_common.net_msg.SyncSelfPlayerData)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.is_in_cross_server);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// temp_depdata is a SyncBagInventory field, read from the message in slot 1 and pushed
        /// through the translator.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_temp_depdata(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.SyncSelfPlayerData gen_to_be_invoked = (game_common.net_msg.SyncSelfPlayerData)translator.FastGetCSObj(L, 1);
                    translator.Push(L, gen_to_be_invoked.temp_depdata);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// server_force_id is the only string field: lua_pushstring copies the characters into a
        /// Lua string, so a later assignment to the field is not seen through a value Lua already
        /// holds.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_server_force_id(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.SyncSelfPlayerData gen_to_be_invoked = (game_common.net_msg.SyncSelfPlayerData)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.server_force_id);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// rune_depdata is a SyncBagInventory field and is pushed exactly like bagdata.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_rune_depdata(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.SyncSelfPlayerData gen_to_be_invoked = (game_common.net_msg.SyncSelfPlayerData)translator.FastGetCSObj(L, 1);
                    translator.Push(L, gen_to_be_invoked.rune_depdata);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// holy_bag is a SyncBagInventory field; this getter and holy_equip_bag's differ only in
        /// the field read.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_holy_bag(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.SyncSelfPlayerData gen_to_be_invoked = (game_common.net_msg.SyncSelfPlayerData)translator.FastGetCSObj(L, 1);
                    translator.Push(L, gen_to_be_invoked.holy_bag);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// holy_equip_bag is another SyncBagInventory field, pushed through the translator.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_holy_equip_bag(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.SyncSelfPlayerData gen_to_be_invoked = (game_common.net_msg.SyncSelfPlayerData)translator.FastGetCSObj(L, 1);
                    translator.Push(L, gen_to_be_invoked.holy_equip_bag);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// handbook_bag is a SyncBagInventory field returned to Lua through the translator.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_handbook_bag(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.SyncSelfPlayerData gen_to_be_invoked = (game_common.net_msg.SyncSelfPlayerData)translator.FastGetCSObj(L, 1);
                    translator.Push(L, gen_to_be_invoked.handbook_bag);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// shenyin_bag is a SyncBagInventory field; shenyin_equip_bag below has the same type.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_shenyin_bag(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.SyncSelfPlayerData gen_to_be_invoked = (game_common.net_msg.SyncSelfPlayerData)translator.FastGetCSObj(L, 1);
                    translator.Push(L, gen_to_be_invoked.shenyin_bag);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// shenyin_equip_bag is pushed through the translator like the other SyncBagInventory
        /// fields.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_shenyin_equip_bag(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.SyncSelfPlayerData gen_to_be_invoked = (game_common.net_msg.SyncSelfPlayerData)translator.FastGetCSObj(L, 1);
                    translator.Push(L, gen_to_be_invoked.shenyin_equip_bag);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// pet_bag is a SyncBagInventory field; its getter has the same try shape and single return
        /// value as the others.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_pet_bag(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.SyncSelfPlayerData gen_to_be_invoked = (game_common.net_msg.SyncSelfPlayerData)translator.FastGetCSObj(L, 1);
                    translator.Push(L, gen_to_be_invoked.pet_bag);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// pet_equip_bag is a SyncBagInventory field pushed through the translator.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_pet_equip_bag(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.SyncSelfPlayerData gen_to_be_invoked = (game_common.net_msg.SyncSelfPlayerData)translator.FastGetCSObj(L, 1);
                    translator.Push(L, gen_to_be_invoked.pet_equip_bag);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// mount_bag is a SyncBagInventory field; mount_equip_bag below shares its type.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_mount_bag(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.SyncSelfPlayerData gen_to_be_invoked = (game_common.net_msg.SyncSelfPlayerData)translator.FastGetCSObj(L, 1);
                    translator.Push(L, gen_to_be_invoked.mount_bag);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// mount_equip_bag is the last SyncBagInventory getter and is pushed through the
        /// translator.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_mount_equip_bag(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.SyncSelfPlayerData gen_to_be_invoked = (game_common.net_msg.SyncSelfPlayerData)translator.FastGetCSObj(L, 1);
                    translator.Push(L, gen_to_be_invoked.mount_equip_bag);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// last_dungeonid is pushed as a plain integer, like dungeonid, so the two can be compared
        /// directly in Lua, e.g. msg.last_dungeonid == msg.dungeonid.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_last_dungeonid(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.SyncSelfPlayerData gen_to_be_invoked = (game_common.net_msg.SyncSelfPlayerData)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.last_dungeonid);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// Setters return 0 because an assignment gives nothing back to Lua. Slot 2 is converted to
        /// XLua.LuaTable; if the cast throws, the assignment never runs, extend keeps its old value
        /// and Lua gets an error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_extend(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.SyncSelfPlayerData gen_to_be_invoked = (game_common.net_msg.SyncSelfPlayerData)translator.FastGetCSObj(L, 1);
                // The cast runs before the store, so a failed conversion leaves the field
                // untouched rather than half-set.
                gen_to_be_invoked.extend = (XLua.LuaTable)translator.GetObject(L, 2, typeof(XLua.LuaTable));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Replaces the whole SyncBagInventory object in bagdata; nothing is merged with what the
        /// field held before.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_bagdata(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.SyncSelfPlayerData gen_to_be_invoked = (game_common.net_msg.SyncSelfPlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.bagdata = (game_common.net_msg.SyncBagInventory)translator.GetObject(L, 2, typeof(game_common.net_msg.SyncBagInventory));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// depdata takes a SyncBagInventory from slot 2; a value of another type makes the cast
        /// throw and the field keeps its old value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_depdata(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.SyncSelfPlayerData gen_to_be_invoked = (game_common.net_msg.SyncSelfPlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.depdata = (game_common.net_msg.SyncBagInventory)translator.GetObject(L, 2, typeof(game_common.net_msg.SyncBagInventory));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Slot 2 is converted to SkillSyncData and stored; the old object is simply dropped from
        /// the field.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_skill_sync_data(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.SyncSelfPlayerData gen_to_be_invoked = (game_common.net_msg.SyncSelfPlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.skill_sync_data = (game_common.net_msg.SkillSyncData)translator.GetObject(L, 2, typeof(game_common.net_msg.SkillSyncData));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// The value must convert to TasksSyncData; otherwise the cast throws and the error is
        /// raised in Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_task_sync_data(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.SyncSelfPlayerData gen_to_be_invoked = (game_common.net_msg.SyncSelfPlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.task_sync_data = (game_common.net_msg.TasksSyncData)translator.GetObject(L, 2, typeof(game_common.net_msg.TasksSyncData));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// equipbagdata is replaced by the SyncBagInventory read from slot 2, under the same cast
        /// rule as the other bag setters.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_equipbagdata(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.SyncSelfPlayerData gen_to_be_invoked = (game_common.net_msg.SyncSelfPlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.equipbagdata = (game_common.net_msg.SyncBagInventory)translator.GetObject(L, 2, typeof(game_common.net_msg.SyncBagInventory));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Slot 2 is converted to EquipSyncData before the assignment, so a wrong type fails
        /// without changing the field.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_equip_sync_data(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.SyncSelfPlayerData gen_to_be_invoked = (game_common.net_msg.SyncSelfPlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.equip_sync_data = (game_common.net_msg.EquipSyncData)translator.GetObject(L, 2, typeof(game_common.net_msg.EquipSyncData));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// xlua_tointeger reads slot 2 as an integer and stores it directly, so msg.dungeonid =
        /// 1001 stores 1001 with no further checks on the value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_dungeonid(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.SyncSelfPlayerData gen_to_be_invoked = (game_common.net_msg.SyncSelfPlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.dungeonid = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Slot 2 is converted to LifeSkillSyncData and replaces the current field value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_life_skill_sync_data(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.SyncSelfPlayerData gen_to_be_invoked = (game_common.net_msg.SyncSelfPlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.life_skill_sync_data = (game_common.net_msg.LifeSkillSyncData)translator.GetObject(L, 2, typeof(game_common.net_msg.LifeSkillSyncData));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Slot 2 is converted to NeiGongSyncData; a failed cast leaves the field as it was and
        /// raises a Lua error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_nei_gong_sync_data(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.SyncSelfPlayerData gen_to_be_invoked = (game_common.net_msg.SyncSelfPlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.nei_gong_sync_data = (game_common.net_msg.NeiGongSyncData)translator.GetObject(L, 2, typeof(game_common.net_msg.NeiGongSyncData));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// activity takes a SyncMap; playerkeydata's setter below uses the same type and cast.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_activity(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.SyncSelfPlayerData gen_to_be_invoked = (game_common.net_msg.SyncSelfPlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.activity = (game_common.net_msg.SyncMap)translator.GetObject(L, 2, typeof(game_common.net_msg.SyncMap));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Slot 2 is converted to SyncTrialData and stored in sync_trialdata.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_sync_trialdata(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.SyncSelfPlayerData gen_to_be_invoked = (game_common.net_msg.SyncSelfPlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.sync_trialdata = (game_common.net_msg.SyncTrialData)translator.GetObject(L, 2, typeof(game_common.net_msg.SyncTrialData));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// playerkeydata is replaced by the SyncMap converted from slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_playerkeydata(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.SyncSelfPlayerData gen_to_be_invoked = (game_common.net_msg.SyncSelfPlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.playerkeydata = (game_common.net_msg.SyncMap)translator.GetObject(L, 2, typeof(game_common.net_msg.SyncMap));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Slot 2 must convert to AttendantComplexData; the cast throws otherwise and the old
        /// adt_data stays in place.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_adt_data(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.SyncSelfPlayerData gen_to_be_invoked = (game_common.net_msg.SyncSelfPlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.adt_data = (game_common.net_msg.AttendantComplexData)translator.GetObject(L, 2, typeof(game_common.net_msg.AttendantComplexData));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// house_depdata is replaced with the SyncBagInventory from slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_house_depdata(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.SyncSelfPlayerData gen_to_be_invoked = (game_common.net_msg.SyncSelfPlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.house_depdata = (game_common.net_msg.SyncBagInventory)translator.GetObject(L, 2, typeof(game_common.net_msg.SyncBagInventory));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// The value is read only as an integer, so pass a number such as 1 or 0 from Lua rather
        /// than true or false, matching how the getter reports it.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_is_in_cross_server(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.SyncSelfPlayerData gen_to_be_invoked = (game_common.net_msg.SyncSelfPlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.is_in_cross_server = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// temp_depdata takes a SyncBagInventory from slot 2 under the same cast-before-store rule.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_temp_depdata(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.SyncSelfPlayerData gen_to_be_invoked = (game_common.net_msg.SyncSelfPlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.temp_depdata = (game_common.net_msg.SyncBagInventory)translator.GetObject(L, 2, typeof(game_common.net_msg.SyncBagInventory));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// lua_tostring reads slot 2 as a string; a Lua number is turned into its text form, e.g.
        /// 12 becomes "12".
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_server_force_id(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.SyncSelfPlayerData gen_to_be_invoked = (game_common.net_msg.SyncSelfPlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.server_force_id = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// rune_depdata is replaced by the SyncBagInventory converted from slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_rune_depdata(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.SyncSelfPlayerData gen_to_be_invoked = (game_common.net_msg.SyncSelfPlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.rune_depdata = (game_common.net_msg.SyncBagInventory)translator.GetObject(L, 2, typeof(game_common.net_msg.SyncBagInventory));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// holy_bag takes a SyncBagInventory; the cast throws on any other type and the field is
        /// left as it was.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_holy_bag(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.SyncSelfPlayerData gen_to_be_invoked = (game_common.net_msg.SyncSelfPlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.holy_bag = (game_common.net_msg.SyncBagInventory)translator.GetObject(L, 2, typeof(game_common.net_msg.SyncBagInventory));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// holy_equip_bag is replaced with the converted SyncBagInventory from slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_holy_equip_bag(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.SyncSelfPlayerData gen_to_be_invoked = (game_common.net_msg.SyncSelfPlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.holy_equip_bag = (game_common.net_msg.SyncBagInventory)translator.GetObject(L, 2, typeof(game_common.net_msg.SyncBagInventory));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// handbook_bag takes a SyncBagInventory from slot 2; the previous object is dropped from
        /// the field, not merged.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_handbook_bag(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.SyncSelfPlayerData gen_to_be_invoked = (game_common.net_msg.SyncSelfPlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.handbook_bag = (game_common.net_msg.SyncBagInventory)translator.GetObject(L, 2, typeof(game_common.net_msg.SyncBagInventory));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// shenyin_bag is replaced by the SyncBagInventory from slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_shenyin_bag(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.SyncSelfPlayerData gen_to_be_invoked = (game_common.net_msg.SyncSelfPlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.shenyin_bag = (game_common.net_msg.SyncBagInventory)translator.GetObject(L, 2, typeof(game_common.net_msg.SyncBagInventory));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// shenyin_equip_bag takes a SyncBagInventory, under the same rule as shenyin_bag.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_shenyin_equip_bag(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.SyncSelfPlayerData gen_to_be_invoked = (game_common.net_msg.SyncSelfPlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.shenyin_equip_bag = (game_common.net_msg.SyncBagInventory)translator.GetObject(L, 2, typeof(game_common.net_msg.SyncBagInventory));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// pet_bag is replaced with the SyncBagInventory converted from slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_pet_bag(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.SyncSelfPlayerData gen_to_be_invoked = (game_common.net_msg.SyncSelfPlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.pet_bag = (game_common.net_msg.SyncBagInventory)translator.GetObject(L, 2, typeof(game_common.net_msg.SyncBagInventory));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// pet_equip_bag takes a SyncBagInventory; a failed cast raises a Lua error and leaves the
        /// field unchanged.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_pet_equip_bag(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.SyncSelfPlayerData gen_to_be_invoked = (game_common.net_msg.SyncSelfPlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.pet_equip_bag = (game_common.net_msg.SyncBagInventory)translator.GetObject(L, 2, typeof(game_common.net_msg.SyncBagInventory));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// mount_bag is replaced by the SyncBagInventory from slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_mount_bag(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.SyncSelfPlayerData gen_to_be_invoked = (game_common.net_msg.SyncSelfPlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.mount_bag = (game_common.net_msg.SyncBagInventory)translator.GetObject(L, 2, typeof(game_common.net_msg.SyncBagInventory));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// mount_equip_bag takes a SyncBagInventory, the last of the fifteen bag-typed setters.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_mount_equip_bag(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.SyncSelfPlayerData gen_to_be_invoked = (game_common.net_msg.SyncSelfPlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.mount_equip_bag = (game_common.net_msg.SyncBagInventory)translator.GetObject(L, 2, typeof(game_common.net_msg.SyncBagInventory));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// last_dungeonid is read from slot 2 with xlua_tointeger, like dungeonid, so both setters
        /// store whatever integer Lua passes.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_last_dungeonid(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.SyncSelfPlayerData gen_to_be_invoked = (game_common.net_msg.SyncSelfPlayerData)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.last_dungeonid = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
    }
}
