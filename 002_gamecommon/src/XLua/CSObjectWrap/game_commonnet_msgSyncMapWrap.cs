/*
 * Exposes the networking map type game_common.net_msg.SyncMap to Lua scripts through xLua:
 * __Register fills the type's Lua metatable with fifteen instance methods and one read-only
 * property, and installs a constructor. Each registered function is a static callback that finds
 * the ObjectTranslator bound to the calling Lua state, reads the receiver from stack slot 1 and
 * any arguments from later slots, calls the matching SyncMap member, and pushes any result back.
 * Each callback catches C# exceptions and turns them into Lua errors, so a failure surfaces to the
 * Lua caller instead of unwinding across the native boundary. __Register must run before Lua code
 * can touch SyncMap.
 */
namespace XLua.CSObjectWrap {
    using System;
    using XLua;
    using System.Collections.Generic;
    using LuaAPI = XLua.LuaDLL.Lua;
    using RealStatePtr = System.IntPtr;
    using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;


    /// <summary>
    /// Stateless bridge class: every member is static and all per-state data lives in the
    /// ObjectTranslator looked up from the Lua state pointer, so one set of callbacks serves any
    /// number of Lua states.
    /// </summary>
    public class game_commonnet_msgSyncMapWrap {
        public static void __Register(RealStatePtr L) {
            // The translator is fetched per call from the pool keyed by L, which keeps each Lua
            // state's object table separate.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(game_common.net_msg.SyncMap);
			// The trailing numbers size the registration tables: 0 metamethods, 15 instance
			// methods, 1 getter and 0 setters, matching the RegisterFunc calls below; adding or
			// removing a registration means updating these counts.
			Utils.BeginObjectRegister(type, L, translator, 0, 15, 1, 0);
			
			// Method entries go into the object metatable, so Lua calls them with colon syntax,
			// e.g. map:Clear(), which places the map itself in stack slot 1 where each callback
			// expects it.
			Utils.RegisterFunc(L, Utils.OBJ_META_IDX, "Clear", _m_Clear);
			Utils.RegisterFunc(L, Utils.OBJ_META_IDX, "SetReadKeyFun", _m_SetReadKeyFun);
			Utils.RegisterFunc(L, Utils.OBJ_META_IDX, "SetReadValueFun", _m_SetReadValueFun);
			Utils.RegisterFunc(L, Utils.OBJ_META_IDX, "AddOnAddCallBack", _m_AddOnAddCallBack);
			Utils.RegisterFunc(L, Utils.OBJ_META_IDX, "RemoveOnAddCallBack", _m_RemoveOnAddCallBack);
			Utils.RegisterFunc(L, Utils.OBJ_META_IDX, "AddOnUpdateCallBack", _m_AddOnUpdateCallBack);
			Utils.RegisterFunc(L, Utils.OBJ_META_IDX, "RemoveOnUpdateCallBack", _m_RemoveOnUpdateCallBack);
			Utils.RegisterFunc(L, Utils.OBJ_META_IDX, "AddOnDelCallBack", _m_AddOnDelCallBack);
			Utils.RegisterFunc(L, Utils.OBJ_META_IDX, "RemoveOnDelCallBack", _m_RemoveOnDelCallBack);
			Utils.RegisterFunc(L, Utils.OBJ_META_IDX, "CopyFrom", _m_CopyFrom);
			Utils.RegisterFunc(L, Utils.OBJ_META_IDX, "MergeFrom", _m_MergeFrom);
			Utils.RegisterFunc(L, Utils.OBJ_META_IDX, "Read", _m_Read);
			Utils.RegisterFunc(L, Utils.OBJ_META_IDX, "GetValue", _m_GetValue);
			Utils.RegisterFunc(L, Utils.OBJ_META_IDX, "GetMapIEnumerator", _m_GetMapIEnumerator);
			Utils.RegisterFunc(L, Utils.OBJ_META_IDX, "AddKeyValue", _m_AddKeyValue);
			
			// Only a getter is registered for count, so Lua can read map.count but has no setter
			// for it.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "count", _g_get_count);
            
			// Closes the instance registration; the null arguments mean no custom index, newindex
			// or other fallback handlers are supplied.
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // Starts the class table, with __CreateInstance as the function Lua runs when the
		    // class itself is called to build a new SyncMap.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
            Utils.EndClassRegister(type, L, translator);
        }

        
        /// <summary>
        /// Constructor bridge: when Lua calls the class table, that table arrives as the first
        /// stack value, so exactly one value on the stack means a call with no arguments. With no
        /// arguments it builds an empty SyncMap, pushes it and returns 1 result; any extra argument
        /// makes the count exceed 1 and ends in the invalid-arguments error below.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CreateInstance(RealStatePtr L) {
            
			try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    game_common.net_msg.SyncMap gen_ret = new game_common.net_msg.SyncMap();
					translator.Push(L, gen_ret);
                    return 1;
                }
				
            } catch(System.Exception gen_e) {
                // Returning luaL_error raises a Lua error whose message carries the full exception
                // text, including its stack trace.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached only when the argument count did not match the single supported overload.
            return LuaAPI.luaL_error(L, "invalid arguments to game_common.net_msg.SyncMap constructor!");
            
        }
        
		
        
		
        
        /// <summary>
        /// Bridges map:Clear(); it returns 0 because the C# method is void, and the return value of
        /// every callback here is the number of results left on the Lua stack.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_Clear(RealStatePtr L) {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                // FastGetCSObj reads the C# object behind the userdata in slot 1 and the cast
                // assumes it is a SyncMap; calling with a dot instead of a colon shifts the
                // arguments and makes this cast fail, which the catch below reports as a Lua
                // error.
                game_common.net_msg.SyncMap gen_to_be_invoked = (game_common.net_msg.SyncMap)translator.FastGetCSObj(L, 1);
            
                
                {
                    
                        gen_to_be_invoked.Clear(  );
                    
                    

                    

                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_SetReadKeyFun(RealStatePtr L) {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                game_common.net_msg.SyncMap gen_to_be_invoked = (game_common.net_msg.SyncMap)translator.FastGetCSObj(L, 1);
                // The Lua function in slot 2 is wrapped as a READKEY delegate before being handed
                // to the map.
                game_common.net_msg.READKEY _ReadKeyFun = translator.GetDelegate<game_common.net_msg.READKEY>(L, 2);
            
                
                {
                    
                        // Stores the key-reading delegate on the map; the wrapper itself keeps no
                        // copy.
                        gen_to_be_invoked.SetReadKeyFun( _ReadKeyFun );
                    
                    

                    

                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_SetReadValueFun(RealStatePtr L) {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                game_common.net_msg.SyncMap gen_to_be_invoked = (game_common.net_msg.SyncMap)translator.FastGetCSObj(L, 1);
                // Same conversion as for the key reader, but to the READVALUE delegate type.
                game_common.net_msg.READVALUE _ReadValueFun = translator.GetDelegate<game_common.net_msg.READVALUE>(L, 2);
            
                
                {
                    
                        gen_to_be_invoked.SetReadValueFun( _ReadValueFun );
                    
                    

                    

                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_AddOnAddCallBack(RealStatePtr L) {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                game_common.net_msg.SyncMap gen_to_be_invoked = (game_common.net_msg.SyncMap)translator.FastGetCSObj(L, 1);
                // Converts the Lua function in slot 2 into a MAPSYNCHANDLER delegate; the add,
                // update and delete callback pairs below all use this one delegate type, differing
                // only in which SyncMap method receives it.
                game_common.net_msg.SyncMap.MAPSYNCHANDLER fun = translator.GetDelegate<game_common.net_msg.SyncMap.MAPSYNCHANDLER>(L, 2);
            
                
                {
                    
                        gen_to_be_invoked.AddOnAddCallBack( fun );
                    
                    

                    

                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_RemoveOnAddCallBack(RealStatePtr L) {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                game_common.net_msg.SyncMap gen_to_be_invoked = (game_common.net_msg.SyncMap)translator.FastGetCSObj(L, 1);
                // Removal passes a freshly converted delegate, so whether it matches an earlier
                // registration depends on SyncMap's comparison and on the translator producing an
                // equal delegate for the same Lua function.
                game_common.net_msg.SyncMap.MAPSYNCHANDLER fun = translator.GetDelegate<game_common.net_msg.SyncMap.MAPSYNCHANDLER>(L, 2);
            
                
                {
                    
                        gen_to_be_invoked.RemoveOnAddCallBack( fun );
                    
                    

                    

                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_AddOnUpdateCallBack(RealStatePtr L) {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                game_common.net_msg.SyncMap gen_to_be_invoked = (game_common.net_msg.SyncMap)translator.FastGetCSObj(L, 1);
                game_common.net_msg.SyncMap.MAPSYNCHANDLER fun = translator.GetDelegate<game_common.net_msg.SyncMap.MAPSYNCHANDLER>(L, 2);
            
                
                {
                    
                        gen_to_be_invoked.AddOnUpdateCallBack( fun );
                    
                    

                    

                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_RemoveOnUpdateCallBack(RealStatePtr L) {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                game_common.net_msg.SyncMap gen_to_be_invoked = (game_common.net_msg.SyncMap)translator.FastGetCSObj(L, 1);
                game_common.net_msg.SyncMap.MAPSYNCHANDLER fun = translator.GetDelegate<game_common.net_msg.SyncMap.MAPSYNCHANDLER>(L, 2);
            
                
                {
                    
                        gen_to_be_invoked.RemoveOnUpdateCallBack( fun );
                    
                    

                    

                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_AddOnDelCallBack(RealStatePtr L) {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                game_common.net_msg.SyncMap gen_to_be_invoked = (game_common.net_msg.SyncMap)translator.FastGetCSObj(L, 1);
                game_common.net_msg.SyncMap.MAPSYNCHANDLER fun = translator.GetDelegate<game_common.net_msg.SyncMap.MAPSYNCHANDLER>(L, 2);
            
                
                {
                    
                        gen_to_be_invoked.AddOnDelCallBack( fun );
                    
                    

                    

                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_RemoveOnDelCallBack(RealStatePtr L) {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                game_common.net_msg.SyncMap gen_to_be_invoked = (game_common.net_msg.SyncMap)translator.FastGetCSObj(L, 1);
                game_common.net_msg.SyncMap.MAPSYNCHANDLER fun = translator.GetDelegate<game_common.net_msg.SyncMap.MAPSYNCHANDLER>(L, 2);
            
                
                {
                    
                        gen_to_be_invoked.RemoveOnDelCallBack( fun );
                    
                    

                    

                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_CopyFrom(RealStatePtr L) {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                game_common.net_msg.SyncMap gen_to_be_invoked = (game_common.net_msg.SyncMap)translator.FastGetCSObj(L, 1);
                // Slot 2 is read with the full GetObject conversion for the SyncMap type, unlike
                // slot 1, which uses the fast path.
                game_common.net_msg.SyncMap _other = (game_common.net_msg.SyncMap)translator.GetObject(L, 2, typeof(game_common.net_msg.SyncMap));
            
                
                {
                    
                        // Hands the source map to the receiver; how entries are carried over is up
                        // to SyncMap.CopyFrom, and the wrapper returns no result.
                        gen_to_be_invoked.CopyFrom( _other );
                    
                    

                    

                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_MergeFrom(RealStatePtr L) {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                game_common.net_msg.SyncMap gen_to_be_invoked = (game_common.net_msg.SyncMap)translator.FastGetCSObj(L, 1);
                game_common.net_msg.SyncMap _other = (game_common.net_msg.SyncMap)translator.GetObject(L, 2, typeof(game_common.net_msg.SyncMap));
            
                
                {
                    
                        // Same argument handling as CopyFrom; the only difference here is the
                        // SyncMap method that is called.
                        gen_to_be_invoked.MergeFrom( _other );
                    
                    

                    

                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_Read(RealStatePtr L) {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                game_common.net_msg.SyncMap gen_to_be_invoked = (game_common.net_msg.SyncMap)translator.FastGetCSObj(L, 1);
                // Slot 2 must hold a protobuf-net ProtoReader object already exposed to Lua; the
                // map is filled from that reader.
                ProtoBuf.ProtoReader _reader = (ProtoBuf.ProtoReader)translator.GetObject(L, 2, typeof(ProtoBuf.ProtoReader));
            
                
                {
                    
                        gen_to_be_invoked.Read( _reader );
                    
                    

                    

                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetValue(RealStatePtr L) {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                game_common.net_msg.SyncMap gen_to_be_invoked = (game_common.net_msg.SyncMap)translator.FastGetCSObj(L, 1);
                // The key is read as a plain object, so any Lua value is accepted and converted by
                // the translator's default rules; the resulting C# type affects whether it equals
                // keys stored from the C# side.
                object _key = translator.GetObject(L, 2, typeof(object));
            
                
                {
                    
                        // GetValue returns object, so the wrapper does not know the value's static
                        // type at compile time.
                        object gen_ret = gen_to_be_invoked.GetValue( _key );
                        // PushAny chooses the Lua representation from the runtime type of the
                        // returned value, so numbers, strings and objects each arrive as their
                        // natural Lua form.
                        translator.PushAny(L, gen_ret);
                    

                    

                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetMapIEnumerator(RealStatePtr L) {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                game_common.net_msg.SyncMap gen_to_be_invoked = (game_common.net_msg.SyncMap)translator.FastGetCSObj(L, 1);
            
                
                {
                    
                        // Dictionary<object, object>.Enumerator is a struct, so Lua gets its own
                        // copy starting before the first entry; a standard Dictionary enumerator
                        // throws on MoveNext once the dictionary has been modified after it was
                        // created.
                        System.Collections.Generic.Dictionary<object, object>.Enumerator gen_ret = gen_to_be_invoked.GetMapIEnumerator(  );
                        // Returns 1 below because exactly this one enumerator value is pushed.
                        translator.Push(L, gen_ret);
                    

                    

                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_AddKeyValue(RealStatePtr L) {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                game_common.net_msg.SyncMap gen_to_be_invoked = (game_common.net_msg.SyncMap)translator.FastGetCSObj(L, 1);
                // Key and value are both read as plain object from slots 2 and 3, with the same
                // conversion rules as GetValue's key.
                object _key = translator.GetObject(L, 2, typeof(object));
                object _value = translator.GetObject(L, 3, typeof(object));
            
                
                {
                    
                        // Hands the pair to SyncMap.AddKeyValue; what happens on a duplicate key
                        // is decided there, and any exception it throws becomes a Lua error.
                        gen_to_be_invoked.AddKeyValue( _key, _value );
                    
                    

                    

                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        
        
        /// <summary>
        /// Backs the read-only count property; slot 1 holds the map being indexed.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_count(RealStatePtr L) {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                game_common.net_msg.SyncMap gen_to_be_invoked = (game_common.net_msg.SyncMap)translator.FastGetCSObj(L, 1);
                // Pushes count as a Lua integer.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.count);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Sits outside the try because the value is pushed inside it; on an exception control
            // returns through luaL_error and never reaches here.
            return 1;
        }
        
        
        
        
		
		
    }
}
