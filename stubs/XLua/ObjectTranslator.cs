// Stand-in for the XLua runtime's ObjectTranslator: moves values between C# and a real Lua state
// (KeraLua). C# objects live in Lua as userdata holding a handle; each type gets the metatable that
// its generated wrap (registered through DelayWrapLoader) builds, or the nearest base type's.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public partial class ObjectTranslator
    {
        sealed class RefComparer : IEqualityComparer<object>
        {
            public new bool Equals(object a, object b) => a is Enum ? a.Equals(b) : ReferenceEquals(a, b);
            public int GetHashCode(object o) => o is Enum ? o.GetHashCode() : RuntimeHelpers.GetHashCode(o);
        }

        internal readonly LuaEnv luaEnv;
        readonly Dictionary<int, object> objects = new Dictionary<int, object>();
        readonly Dictionary<object, int> handles = new Dictionary<object, int>(new RefComparer());
        int nextHandle = 1;
        int cacheRef;
        int defaultMetaRef = -1;

        readonly Dictionary<Type, Action<IntPtr>> loaders = new Dictionary<Type, Action<IntPtr>>();
        readonly Dictionary<Type, int> metaRefs = new Dictionary<Type, int>();
        internal readonly Dictionary<Type, int> classRefs = new Dictionary<Type, int>();
        readonly Dictionary<Type, Func<int, LuaEnv, LuaBase>> interfaceBridgeCreators = new Dictionary<Type, Func<int, LuaEnv, LuaBase>>();
        static Type delegateBridgeType;

        public ObjectTranslator(LuaEnv luaenv, IntPtr L)
        {
            luaEnv = luaenv;
            // handle -> userdata, weak in its values, so that one object keeps one userdata while Lua holds it.
            LuaAPI.lua_newtable(L);
            LuaAPI.lua_newtable(L);
            LuaAPI.lua_pushstring(L, "v");
            LuaAPI.lua_setfield(L, -2, "__mode");
            LuaAPI.lua_setmetatable(L, -2);
            cacheRef = LuaAPI.luaL_ref(L);
        }

        // ---------------- registration ----------------

        /// <summary>Records the generated registration of a type; it runs when Lua first meets the type.</summary>
        public void DelayWrapLoader(Type type, Action<IntPtr> loader)
        {
            loaders[type] = loader;
        }

        public void AddInterfaceBridgeCreator(Type type, Func<int, LuaEnv, LuaBase> creator)
        {
            interfaceBridgeCreators[type] = creator;
        }

        internal void SetTypeMetatable(Type type, int reference) { metaRefs[type] = reference; }

        /// <summary>Pushes the metatable of type, running its (or its nearest base's) registration first.</summary>
        internal void PushTypeMetatable(IntPtr L, Type type)
        {
            int reference;
            if (metaRefs.TryGetValue(type, out reference)) { LuaAPI.lua_getref(L, reference); return; }
            for (Type t = type; t != null; t = t.BaseType)
            {
                Action<IntPtr> loader;
                if (!metaRefs.ContainsKey(t) && loaders.TryGetValue(t, out loader)) loader(L);
                if (metaRefs.TryGetValue(t, out reference))
                {
                    metaRefs[type] = reference;
                    LuaAPI.lua_getref(L, reference);
                    return;
                }
            }
            if (defaultMetaRef == -1)
            {
                LuaAPI.lua_newtable(L);
                SetObjectMetaFields(L, LuaAPI.lua_gettop(L));
                defaultMetaRef = LuaAPI.luaL_ref(L);
            }
            metaRefs[type] = defaultMetaRef;
            LuaAPI.lua_getref(L, defaultMetaRef);
        }

        /// <summary>The fields every object metatable carries: the mark, __gc, __tostring and __eq.</summary>
        internal void SetObjectMetaFields(IntPtr L, int meta)
        {
            LuaAPI.lua_pushboolean(L, true);
            LuaAPI.lua_setfield(L, meta, "__xluaobj");
            LuaAPI.lua_pushstdcallcfunction(L, CollectObject);
            LuaAPI.lua_setfield(L, meta, "__gc");
            LuaAPI.lua_pushstdcallcfunction(L, ObjectToString);
            LuaAPI.lua_setfield(L, meta, "__tostring");
            LuaAPI.lua_pushstdcallcfunction(L, ObjectEquals);
            LuaAPI.lua_setfield(L, meta, "__eq");
        }

        /// <summary>CS.a.b.Name: registers the wrapped type of that full name and returns its class table.</summary>
        internal int LoadTypeByName(IntPtr L)
        {
            string name = LuaAPI.lua_tostring(L, 1);
            foreach (var pair in loaders)
            {
                if (pair.Key.FullName != name) continue;
                int reference;
                if (!classRefs.ContainsKey(pair.Key)) PushTypeMetatableFor(L, pair.Key);
                if (classRefs.TryGetValue(pair.Key, out reference)) { LuaAPI.lua_getref(L, reference); return 1; }
            }
            LuaAPI.lua_pushnil(L);
            return 1;
        }

        void PushTypeMetatableFor(IntPtr L, Type type)
        {
            metaRefs.Remove(type);
            loaders[type](L);
        }

        // ---------------- objects ----------------

        int AddObject(object obj, bool cache)
        {
            int h = nextHandle++;
            objects[h] = obj;
            if (cache) handles[obj] = h;
            return h;
        }

        void PushObject(IntPtr L, object obj)
        {
            Type type = obj.GetType();
            bool cache = !type.IsValueType || type.IsEnum;
            int h;
            if (cache && handles.TryGetValue(obj, out h))
            {
                LuaAPI.lua_getref(L, cacheRef);
                LuaAPI.lua_rawgeti(L, -1, h);
                if (!LuaAPI.lua_isnil(L, -1)) { LuaAPI.lua_remove(L, -2); return; }
                LuaAPI.lua_pop(L, 2);
            }
            else
            {
                h = AddObject(obj, cache);
            }
            IntPtr block = LuaAPI.lua_newuserdatauv(L, 4, 0);
            Marshal.WriteInt32(block, h);
            PushTypeMetatable(L, type);
            LuaAPI.lua_setmetatable(L, -2);
            if (cache)
            {
                LuaAPI.lua_getref(L, cacheRef);
                LuaAPI.lua_pushvalue(L, -2);
                LuaAPI.lua_rawseti(L, -2, h);
                LuaAPI.lua_pop(L, 1);
            }
        }

        /// <summary>The handle of one of our userdata at idx, or 0.</summary>
        int GetHandle(IntPtr L, int idx)
        {
            if (LuaAPI.lua_type(L, idx) != LuaTypes.LUA_TUSERDATA) return 0;
            if (LuaAPI.lua_getmetatable(L, idx) == 0) return 0;
            LuaAPI.lua_getfield(L, -1, "__xluaobj");
            bool ours = LuaAPI.lua_toboolean(L, -1);
            LuaAPI.lua_pop(L, 2);
            return ours ? Marshal.ReadInt32(LuaAPI.lua_touserdata(L, idx)) : 0;
        }

        int CollectObject(IntPtr L)
        {
            int h = GetHandle(L, 1);
            object obj;
            if (h == 0 || !objects.TryGetValue(h, out obj)) return 0;
            // A new userdata made for the same handle after this one was dropped keeps the object.
            LuaAPI.lua_getref(L, cacheRef);
            LuaAPI.lua_rawgeti(L, -1, h);
            bool stillHeld = !LuaAPI.lua_isnil(L, -1) && LuaAPI.lua_rawequal(L, -1, 1) == 0;
            LuaAPI.lua_pop(L, 2);
            if (stillHeld) return 0;
            objects.Remove(h);
            int cached;
            if (handles.TryGetValue(obj, out cached) && cached == h) handles.Remove(obj);
            return 0;
        }

        int ObjectToString(IntPtr L)
        {
            object obj = FastGetCSObj(L, 1);
            LuaAPI.lua_pushstring(L, obj == null ? "null" : obj.ToString() + ": " + Marshal.ReadInt32(LuaAPI.lua_touserdata(L, 1)));
            return 1;
        }

        int ObjectEquals(IntPtr L)
        {
            LuaAPI.lua_pushboolean(L, Equals(FastGetCSObj(L, 1), FastGetCSObj(L, 2)));
            return 1;
        }

        /// <summary>The C# object a userdata at index stands for, or null.</summary>
        public object FastGetCSObj(IntPtr L, int index)
        {
            int h = GetHandle(L, index);
            object obj;
            return h != 0 && objects.TryGetValue(h, out obj) ? obj : null;
        }

        // ---------------- C# -> Lua ----------------

        public void PushAny(IntPtr L, object o)
        {
            if (o == null) { LuaAPI.lua_pushnil(L); return; }
            switch (o)
            {
                case string s: LuaAPI.lua_pushstring(L, s); return;
                case bool b: LuaAPI.lua_pushboolean(L, b); return;
                case int i: LuaAPI.lua_pushinteger(L, i); return;
                case uint ui: LuaAPI.lua_pushinteger(L, ui); return;
                case long l: LuaAPI.lua_pushinteger(L, l); return;
                case ulong ul: LuaAPI.lua_pushinteger(L, unchecked((long)ul)); return;
                case short sh: LuaAPI.lua_pushinteger(L, sh); return;
                case ushort us: LuaAPI.lua_pushinteger(L, us); return;
                case byte by: LuaAPI.lua_pushinteger(L, by); return;
                case sbyte sb: LuaAPI.lua_pushinteger(L, sb); return;
                case char c: LuaAPI.lua_pushinteger(L, c); return;
                case float f: LuaAPI.lua_pushnumber(L, f); return;
                case double d: LuaAPI.lua_pushnumber(L, d); return;
                // A decimal reaches Lua here as a double number, so digits beyond double precision
                // are lost; XLua instead pushes a decimal as a userdata that holds the full value
                // and reads it back unchanged.
                case decimal m: LuaAPI.lua_pushnumber(L, (double)m); return;
                case byte[] bytes: LuaAPI.lua_pushbytes(L, bytes); return;
                case IntPtr p: LuaAPI.lua_pushlightuserdata(L, p); return;
                case LuaBase lb: lb.push(L); return;
                case LuaDLL.lua_CFunction cf: LuaAPI.lua_pushstdcallcfunction(L, cf); return;
            }
            Delegate del = o as Delegate;
            if (del != null && IsCFunction(del.GetType()))
            {
                // A C function under another delegate type (the program's own lua_CSFunction).
                LuaAPI.lua_pushstdcallcfunction(L, (LuaDLL.lua_CFunction)Delegate.CreateDelegate(typeof(LuaDLL.lua_CFunction), del.Target, del.Method));
                return;
            }
            PushObject(L, o);
        }

        static bool IsCFunction(Type delegateType)
        {
            MethodInfo invoke = delegateType.GetMethod("Invoke");
            if (invoke == null || invoke.ReturnType != typeof(int)) return false;
            ParameterInfo[] ps = invoke.GetParameters();
            return ps.Length == 1 && ps[0].ParameterType == typeof(IntPtr);
        }

        public void Push(IntPtr L, object o) { PushAny(L, o); }
        public void PushEventEnum(IntPtr L, object e) { PushAny(L, e); }
        public void PushUnityEngineVector2(IntPtr L, object v) { PushAny(L, v); }
        public void PushUnityEngineVector3(IntPtr L, object v) { PushAny(L, v); }
        public void PushUnityEngineVector4(IntPtr L, object v) { PushAny(L, v); }
        public void PushUnityEngineColor(IntPtr L, object v) { PushAny(L, v); }
        public void PushUnityEngineQuaternion(IntPtr L, object v) { PushAny(L, v); }

        // ---------------- Lua -> C# ----------------

        public object GetObject(IntPtr L, int index) { return GetObject(L, index, typeof(object)); }

        public void Get<T>(IntPtr L, int index, out T v)
        {
            object o = GetObject(L, index, typeof(T));
            v = o == null ? default(T) : (T)o;
        }

        public T GetDelegate<T>(IntPtr L, int index) where T : class
        {
            return GetObject(L, index, typeof(T)) as T;
        }

        /// <summary>Whether the value at index can become a T.</summary>
        public bool Assignable<T>(IntPtr L, int index) { return Assignable(L, index, typeof(T)); }

        public bool Assignable(IntPtr L, int index, Type type)
        {
            switch (LuaAPI.lua_type(L, index))
            {
                case LuaTypes.LUA_TNIL:
                case LuaTypes.LUA_TNONE:
                    return !type.IsValueType || Nullable.GetUnderlyingType(type) != null;
                case LuaTypes.LUA_TNUMBER: return IsNumeric(type) || type.IsEnum || type == typeof(object);
                case LuaTypes.LUA_TSTRING: return type == typeof(string) || type == typeof(byte[]) || type == typeof(object);
                case LuaTypes.LUA_TBOOLEAN: return type == typeof(bool) || type == typeof(object);
                case LuaTypes.LUA_TFUNCTION: return type == typeof(object) || typeof(LuaBase).IsAssignableFrom(type) && type.IsAssignableFrom(typeof(LuaFunction)) || typeof(Delegate).IsAssignableFrom(type);
                case LuaTypes.LUA_TTABLE: return !type.IsPrimitive && type != typeof(string);
                case LuaTypes.LUA_TLIGHTUSERDATA: return type == typeof(IntPtr) || type == typeof(object);
                case LuaTypes.LUA_TUSERDATA:
                    object o = FastGetCSObj(L, index);
                    return o != null && type.IsInstanceOfType(o);
            }
            return false;
        }

        static bool IsNumeric(Type t)
        {
            t = Nullable.GetUnderlyingType(t) ?? t;
            return t.IsPrimitive && t != typeof(bool) && t != typeof(IntPtr) && t != typeof(UIntPtr) || t == typeof(decimal);
        }

        static object ConvertNumber(object n, Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type == typeof(object) || type.IsInstanceOfType(n) && type != typeof(ValueType)) return n;
            if (type.IsEnum) return Enum.ToObject(type, Convert.ToInt64(n));
            if (type == typeof(string)) return n is double d ? d.ToString("R", System.Globalization.CultureInfo.InvariantCulture) : n.ToString();
            if (n is long l)
            {
                // Lua integers wrap into unsigned C# types the way the C API casts them.
                if (type == typeof(ulong)) return unchecked((ulong)l);
                if (type == typeof(uint)) return unchecked((uint)l);
                if (type == typeof(int)) return unchecked((int)l);
            }
            if (n is double dd && (type == typeof(int) || type == typeof(long) || type == typeof(uint) || type == typeof(short) || type == typeof(ushort) || type == typeof(byte) || type == typeof(sbyte) || type == typeof(ulong)))
                n = Math.Truncate(dd);
            return Convert.ChangeType(n, type, System.Globalization.CultureInfo.InvariantCulture);
        }

        public object GetObject(IntPtr L, int index, Type type)
        {
            if (type == null) type = typeof(object);
            index = LuaAPI.lua_absindex(L, index);
            switch (LuaAPI.lua_type(L, index))
            {
                case LuaTypes.LUA_TNONE:
                case LuaTypes.LUA_TNIL:
                    return null;
                case LuaTypes.LUA_TBOOLEAN:
                    {
                        bool b = LuaAPI.lua_toboolean(L, index);
                        return type == typeof(string) ? (b ? "true" : "false") : b;
                    }
                case LuaTypes.LUA_TNUMBER:
                    {
                        object n = LuaAPI.lua_isinteger(L, index) != 0 ? (object)LuaAPI.lua_toint64(L, index) : LuaAPI.lua_tonumber(L, index);
                        return ConvertNumber(n, type);
                    }
                case LuaTypes.LUA_TSTRING:
                    {
                        if (type == typeof(byte[])) return LuaAPI.lua_tobytes(L, index);
                        string s = LuaAPI.lua_tostring(L, index);
                        if (type == typeof(string) || type == typeof(object)) return s;
                        Type u = Nullable.GetUnderlyingType(type) ?? type;
                        if (u.IsEnum) return Enum.Parse(u, s);
                        if (IsNumeric(u))
                        {
                            double d;
                            if (double.TryParse(s, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d))
                                return ConvertNumber(d, u);
                        }
                        return s;
                    }
                case LuaTypes.LUA_TLIGHTUSERDATA:
                    return LuaAPI.lua_touserdata(L, index);
                case LuaTypes.LUA_TUSERDATA:
                    return FastGetCSObj(L, index);
                case LuaTypes.LUA_TFUNCTION:
                    {
                        if (typeof(Delegate).IsAssignableFrom(type)) return CreateDelegate(L, index, type);
                        LuaAPI.lua_pushvalue(L, index);
                        return new LuaFunction(LuaAPI.luaL_ref(L), luaEnv);
                    }
                case LuaTypes.LUA_TTABLE:
                    return GetTable(L, index, type);
            }
            return null;
        }

        object GetTable(IntPtr L, int index, Type type)
        {
            if (type == typeof(object) || type == typeof(LuaTable) || type == typeof(LuaBase))
            {
                LuaAPI.lua_pushvalue(L, index);
                return new LuaTable(LuaAPI.luaL_ref(L), luaEnv);
            }
            if (type.IsArray)
            {
                Type et = type.GetElementType();
                int n = (int)LuaAPI.lua_rawlen(L, index);
                Array arr = Array.CreateInstance(et, n);
                for (int i = 0; i < n; i++)
                {
                    LuaAPI.lua_rawgeti(L, index, i + 1);
                    arr.SetValue(ElementValue(L, et), i);
                    LuaAPI.lua_pop(L, 1);
                }
                return arr;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                Type et = type.GetGenericArguments()[0];
                int n = (int)LuaAPI.lua_rawlen(L, index);
                IList list = (IList)Activator.CreateInstance(type, n);
                for (int i = 0; i < n; i++)
                {
                    LuaAPI.lua_rawgeti(L, index, i + 1);
                    list.Add(ElementValue(L, et));
                    LuaAPI.lua_pop(L, 1);
                }
                return list;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Dictionary<,>))
            {
                Type[] kv = type.GetGenericArguments();
                IDictionary dict = (IDictionary)Activator.CreateInstance(type);
                LuaAPI.lua_pushnil(L);
                while (LuaAPI.lua_next(L, index) != 0)
                {
                    object key = GetObject(L, -2, kv[0]);
                    if (key != null && (kv[0].IsInstanceOfType(key)))
                        dict[key] = ElementValue(L, kv[1]);
                    LuaAPI.lua_pop(L, 1);
                }
                return dict;
            }
            Func<int, LuaEnv, LuaBase> creator;
            if (type.IsInterface && interfaceBridgeCreators.TryGetValue(type, out creator))
            {
                LuaAPI.lua_pushvalue(L, index);
                return creator(LuaAPI.luaL_ref(L), luaEnv);
            }
            if (!type.IsAbstract && !type.IsInterface && !type.IsPrimitive && type != typeof(string)
                && (type.IsValueType || type.GetConstructor(Type.EmptyTypes) != null))
            {
                // A plain class or struct filled from the table's fields of the same names.
                object obj = Activator.CreateInstance(type);
                foreach (FieldInfo f in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    LuaAPI.lua_getfield(L, index, f.Name);
                    if (!LuaAPI.lua_isnil(L, -1)) f.SetValue(obj, ElementValue(L, f.FieldType));
                    LuaAPI.lua_pop(L, 1);
                }
                foreach (PropertyInfo p in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
                {
                    if (!p.CanWrite || p.GetIndexParameters().Length != 0) continue;
                    LuaAPI.lua_getfield(L, index, p.Name);
                    if (!LuaAPI.lua_isnil(L, -1)) p.SetValue(obj, ElementValue(L, p.PropertyType));
                    LuaAPI.lua_pop(L, 1);
                }
                return obj;
            }
            return null;
        }

        object ElementValue(IntPtr L, Type type)
        {
            object o = GetObject(L, -1, type);
            if (o == null && type.IsValueType && Nullable.GetUnderlyingType(type) == null) return Activator.CreateInstance(type);
            return o;
        }

        // ---------------- delegates ----------------

        /// <summary>A delegate of delegateType that calls the Lua function at index: through the
        /// program's generated DelegateBridge when it covers the type, else through a LuaFunction.</summary>
        internal Delegate CreateDelegate(IntPtr L, int index, Type delegateType)
        {
            if (delegateBridgeType == null)
            {
                foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
                {
                    Type t = asm.GetType("XLua.DelegateBridge", false);
                    if (t != null && typeof(DelegateBridgeBase).IsAssignableFrom(t)) { delegateBridgeType = t; break; }
                }
            }
            if (delegateBridgeType != null)
            {
                // Each call makes a new bridge and so a new delegate, even for the same Lua
                // function; XLua reuses one bridge per Lua function. Here two delegates obtained
                // from one function have different targets and so compare unequal, and removing a
                // handler with -= only succeeds when the same delegate instance is passed back.
                LuaAPI.lua_pushvalue(L, index);
                var bridge = (DelegateBridgeBase)Activator.CreateInstance(delegateBridgeType, LuaAPI.luaL_ref(L), luaEnv);
                Delegate d = bridge.GetDelegateByType(delegateType);
                if (d != null) return d;
                bridge.Dispose();
            }
            // When no generated bridge covers delegateType, this stub still returns a delegate
            // built by LuaFunction.ToDelegate; XLua throws an InvalidCastException naming the type
            // that must be added to CSharpCallLua.
            LuaAPI.lua_pushvalue(L, index);
            var fn = new LuaFunction(LuaAPI.luaL_ref(L), luaEnv);
            return fn.ToDelegate(delegateType);
        }

        /// <summary>Reads the values above oldTop into an array.</summary>
        internal object[] PopValues(IntPtr L, int oldTop)
        {
            int top = LuaAPI.lua_gettop(L);
            if (top <= oldTop) return null;
            object[] values = new object[top - oldTop];
            for (int i = oldTop + 1; i <= top; i++) values[i - oldTop - 1] = GetObject(L, i, typeof(object));
            LuaAPI.lua_settop(L, oldTop);
            return values;
        }
    }

    public partial class ObjectTranslatorPool
    {
        static readonly ObjectTranslatorPool instance = new ObjectTranslatorPool();
        readonly Dictionary<IntPtr, ObjectTranslator> translators = new Dictionary<IntPtr, ObjectTranslator>();

        public static ObjectTranslatorPool Instance { get { return instance; } }

        public void Add(IntPtr L, ObjectTranslator translator)
        {
            lock (translators) translators[L] = translator;
        }

        public void Remove(IntPtr L)
        {
            lock (translators) translators.Remove(L);
        }

        /// <summary>The translator of the state L (or the coroutine L runs on) belongs to.</summary>
        public ObjectTranslator Find(IntPtr L)
        {
            ObjectTranslator t;
            lock (translators)
            {
                if (translators.TryGetValue(L, out t)) return t;
            }
            IntPtr main = LuaAPI.MainThread(L);
            lock (translators)
            {
                translators.TryGetValue(main, out t);
            }
            return t;
        }
    }
}
