// Stand-in for the XLua runtime's Utils: what the generated wraps call to publish a C# type to Lua.
// BeginObjectRegister leaves [metatable, methods, getters, setters] on the stack, BeginClassRegister
// [class table, class metatable, static getters, static setters]; RegisterFunc/RegisterObject fill one
// of them by its index, and End*Register turns them into __index/__newindex and pops them.
using System;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public static partial class Utils
    {
        public const int OBJ_META_IDX = -4;
        public const int METHOD_IDX = -3;
        public const int GETTER_IDX = -2;
        public const int SETTER_IDX = -1;

        public const int CLS_IDX = -4;
        public const int CLS_GETTER_IDX = -2;
        public const int CLS_SETTER_IDX = -1;
        /// <summary>Static functions: they live on the class table.</summary>
        public const int CLS_GLOBAL_IDX = CLS_IDX;

        public static void BeginObjectRegister(Type type, IntPtr L, ObjectTranslator translator, int meta_count, int method_count,
            int getter_count, int setter_count, int type_id = -1)
        {
            LuaAPI.lua_createtable(L, 0, meta_count + 4);
            LuaAPI.lua_createtable(L, 0, method_count);
            LuaAPI.lua_createtable(L, 0, getter_count);
            LuaAPI.lua_createtable(L, 0, setter_count);
        }

        public static void EndObjectRegister(Type type, IntPtr L, ObjectTranslator translator, LuaDLL.lua_CFunction csIndexer,
            LuaDLL.lua_CFunction csNewIndexer, Type base_type, LuaDLL.lua_CFunction arrayIndexer, LuaDLL.lua_CFunction arrayNewIndexer)
        {
            int top = LuaAPI.lua_gettop(L);
            int meta = top - 3, methods = top - 2, getters = top - 1, setters = top;
            translator.SetObjectMetaFields(L, meta);

            // The base type's index functions answer what this type's tables don't hold.
            Type baseType = base_type ?? type.BaseType;
            bool hasBase = baseType != null && baseType != typeof(object);
            if (hasBase) translator.PushTypeMetatable(L, baseType);
            else LuaAPI.lua_pushnil(L);
            int baseMeta = LuaAPI.lua_gettop(L);

            LuaAPI.lua_getref(L, translator.luaEnv.helpersRef);
            LuaAPI.lua_getfield(L, -1, "index");
            LuaAPI.lua_pushvalue(L, methods);
            LuaAPI.lua_pushvalue(L, getters);
            PushBaseField(L, baseMeta, "__index");
            LuaAPI.lua_pushvalue(L, meta);
            LuaAPI.lua_pcall(L, 4, 1, 0);
            LuaAPI.lua_setfield(L, meta, "__index");

            LuaAPI.lua_getfield(L, -1, "newindex");
            LuaAPI.lua_pushvalue(L, setters);
            PushBaseField(L, baseMeta, "__newindex");
            LuaAPI.lua_pcall(L, 2, 1, 0);
            LuaAPI.lua_setfield(L, meta, "__newindex");

            LuaAPI.lua_pushvalue(L, meta);
            translator.SetTypeMetatable(type, LuaAPI.luaL_ref(L));
            LuaAPI.lua_settop(L, top - 4);
        }

        static void PushBaseField(IntPtr L, int baseMeta, string field)
        {
            if (LuaAPI.lua_istable(L, baseMeta)) LuaAPI.lua_getfield(L, baseMeta, field);
            else LuaAPI.lua_pushnil(L);
            if (!LuaAPI.lua_isfunction(L, -1)) { LuaAPI.lua_pop(L, 1); LuaAPI.lua_pushnil(L); }
        }

        public static void BeginClassRegister(Type type, IntPtr L, LuaDLL.lua_CFunction creator, int class_field_count,
            int static_getter_count, int static_setter_count)
        {
            // XLua also puts an UnderlyingSystemType field holding the C# Type into the class
            // table at this point. This stub leaves the class table empty apart from what the
            // generated wrap registers.
            LuaAPI.lua_createtable(L, 0, class_field_count);
            LuaAPI.lua_createtable(L, 0, 3);
            if (creator != null)
            {
                LuaAPI.lua_pushstdcallcfunction(L, creator);
                LuaAPI.lua_setfield(L, -2, "__call");
            }
            LuaAPI.lua_createtable(L, 0, static_getter_count);
            LuaAPI.lua_createtable(L, 0, static_setter_count);
        }

        public static void EndClassRegister(Type type, IntPtr L, ObjectTranslator translator)
        {
            int top = LuaAPI.lua_gettop(L);
            int cls = top - 3, clsMeta = top - 2, getters = top - 1, setters = top;
            LuaAPI.lua_getref(L, translator.luaEnv.helpersRef);
            LuaAPI.lua_getfield(L, -1, "clsindex");
            LuaAPI.lua_pushvalue(L, getters);
            LuaAPI.lua_pcall(L, 1, 1, 0);
            LuaAPI.lua_setfield(L, clsMeta, "__index");
            LuaAPI.lua_getfield(L, -1, "clsnewindex");
            LuaAPI.lua_pushvalue(L, setters);
            LuaAPI.lua_pcall(L, 1, 1, 0);
            LuaAPI.lua_setfield(L, clsMeta, "__newindex");
            LuaAPI.lua_pushvalue(L, clsMeta);
            LuaAPI.lua_setmetatable(L, cls);
            LuaAPI.lua_pushvalue(L, cls);
            // The class table is only recorded in classRefs, where LoadTypeByName finds it by full
            // name; XLua also stores it under the type's namespace path in the CS table here.
            translator.classRefs[type] = LuaAPI.luaL_ref(L);
            LuaAPI.lua_settop(L, top - 4);
        }

        public static void RegisterFunc(IntPtr L, int idx, string name, LuaDLL.lua_CFunction func)
        {
            idx = LuaAPI.lua_absindex(L, idx);
            LuaAPI.lua_pushstring(L, name);
            LuaAPI.lua_pushstdcallcfunction(L, func);
            LuaAPI.lua_rawset(L, idx);
        }

        public static void RegisterObject(IntPtr L, ObjectTranslator translator, int idx, string name, object obj)
        {
            idx = LuaAPI.lua_absindex(L, idx);
            LuaAPI.lua_pushstring(L, name);
            translator.PushAny(L, obj);
            LuaAPI.lua_rawset(L, idx);
        }
    }
}
