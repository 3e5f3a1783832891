/*
 * Decodes protobuf wire data from a ProtoReader straight into Lua tables on the xLua stack. It
 * uses per-message field schemas read from the Lua global MsgDefineTable after requiring the
 * module "Proto.<msgId>". Every reader expects the destination table at the top of the stack,
 * writes into it with raw sets, and restores the stack top before returning. ReadLuaMsg does a
 * full decode and gives sub-messages new tables. SyncReadLuaMsg applies an incremental update that
 * reuses existing sub-tables and map entries, and it can pass the changed member names to the Lua
 * function MessageUtil.DispatchFieldUpdate. Map fields carry a clear flag, an entry count and
 * per-entry add or delete records.
 */
using UnityEngine;
using XLua;
using LuaDLL = XLua.LuaDLL;
using System.Collections.Generic;
using ProtoBuf;

public class LuaProtoUtility
{
    /// <summary>
    /// Field schemas keyed by message id, then by protobuf field number; GetFieldInfo looks here
    /// before asking Lua.
    /// </summary>
    private static Dictionary<uint, Dictionary<int, FieldData>> mMsgFieldDatas = new Dictionary<uint, Dictionary<int, FieldData>>();

    private const string FIELD_UPDATE_CALLBACK_NAME = "_fieldUpdateCallback";
    /// <summary>
    /// Resolved lazily on the first dispatch; while the Lua path yields null it is looked up again
    /// on every later dispatch.
    /// </summary>
    private static XLua.LuaFunction mDispatchFieldUpdateFunc = null;


    /// <summary>
    /// Reads fields until the current message or sub-item ends and stores them into the table on
    /// top of the stack on entry; field numbers without a schema entry are skipped.
    /// </summary>
    public static void SyncReadLuaMsg(System.IntPtr L, ProtoReader reader, ObjectTranslator translator, uint msgId)
    {
        // oldTop is the absolute index of the message table; the raw get, the callback argument
        // and the final settop all refer to it by this index.
        var oldTop = LuaDLL.Lua.lua_gettop(L);

        // 获取当前消息的字段信息
        var fieldDatas = GetFieldInfo(L, msgId);

        #region 支持修改字段的监听回调
        bool needDispatchFieldUpdate = false;
        // Reads table._fieldUpdateCallback with a raw get, so metatables are bypassed; only a
        // table value turns change tracking on.
        LuaDLL.Lua.lua_pushstring(L, FIELD_UPDATE_CALLBACK_NAME);
        LuaDLL.Lua.lua_rawget(L, oldTop);
        if (LuaDLL.Lua.lua_istable(L, -1))
        {
            needDispatchFieldUpdate = true;
        }
        LuaDLL.Lua.lua_pop(L, 1);

        if (needDispatchFieldUpdate)
        {
            // The flags table collects member = true for every field decoded in this pass so the
            // Lua side learns which members changed.
            LuaDLL.Lua.lua_newtable(L);
        }
        // updateFlagsIdx is the flags table when tracking is on, otherwise it equals oldTop; each
        // loop pass resets the stack to it so leftovers from a field read cannot pile up.
        int updateFlagsIdx = LuaDLL.Lua.lua_gettop(L);
        #endregion

        // 遍历协议包里的字段
        while (true)
        {
            LuaDLL.Lua.lua_settop(L, updateFlagsIdx);
            // Zero or less means the end of the current message or sub-item was reached.
            int field = reader.ReadFieldHeader();
            if (field <= 0)
            {
                break;
            }
            FieldData fieldInfo;
            if ((fieldDatas == null) || (!fieldDatas.TryGetValue(field, out fieldInfo)))
            {
                // 不能识的字段
                reader.SkipField();
            }
            else
            {
                // 读字段值，并且赋值到lua table上  ---- lua table[bribetec] = value
                SyncReadField(L, reader, translator, fieldInfo);

                // 用于派发字段修改回调
                if (needDispatchFieldUpdate)
                {
                    // A field that occurs more than once just sets the same key to true again.
                    LuaDLL.Lua.lua_pushstring(L, fieldInfo.member);
                    LuaDLL.Lua.lua_pushboolean(L, true);
                    LuaDLL.Lua.lua_rawset(L, updateFlagsIdx);
                }
            }
        }

        #region 派发字段修改消息
        if (needDispatchFieldUpdate)
        {
            // Drop anything above the flags table so the relative index -4 below resolves as
            // expected.
            LuaDLL.Lua.lua_settop(L, updateFlagsIdx);

            if (mDispatchFieldUpdateFunc == null)
            {
                mDispatchFieldUpdateFunc = LuaManager.Instance.LuaEnv.Global.GetInPath<LuaFunction>("MessageUtil.DispatchFieldUpdate");
            }

            if (mDispatchFieldUpdateFunc != null)
            {
                // load_error_func pushes the error handler and returns its index, so an error
                // raised by the Lua dispatcher goes through that handler inside lua_pcall instead
                // of escaping into C#.
                int errFuncIdx = LuaDLL.Lua.load_error_func(L, LuaManager.Instance.LuaEnv.errorFuncRef);

                mDispatchFieldUpdateFunc.push(L);
                LuaDLL.Lua.lua_pushvalue(L, oldTop);
                // The stack is now flags, handler, function, message table, so -4 is the flags
                // table and the call becomes DispatchFieldUpdate(message, flags).
                LuaDLL.Lua.lua_pushvalue(L, -4);

                LuaDLL.Lua.lua_pcall(L, 2, 0, errFuncIdx);
            }
        }
        #endregion

        // Also discards the handler, the flags table and anything the protected call left behind.
        LuaDLL.Lua.lua_settop(L, oldTop);
    }

    /// <summary>
    /// 读取同步字段
    /// </summary>
    public static void SyncReadField(System.IntPtr L, ProtoReader reader, ObjectTranslator translator, FieldData fieldInfo)
    {
        // Writes one field into the table on top of the stack. Map and vector fields are
        // length-delimited, so StartSubItem and EndSubItem bracket them and move the reader past
        // the sub-item's end.
        var oldTop = LuaDLL.Lua.lua_gettop(L);

        if (fieldInfo.fieldType == MsgFieldType.SyncMap)
        {
            var token = ProtoReader.StartSubItem(reader);
            SyncReadMap(L, reader, translator, fieldInfo);
            ProtoReader.EndSubItem(token, reader);
        }
        else if (fieldInfo.fieldType == MsgFieldType.SyncVector)
        {
            var token = ProtoReader.StartSubItem(reader);
            SyncReadVector(L, reader, translator, fieldInfo);
            ProtoReader.EndSubItem(token, reader);
        }
        else
        {
            #region 处理repeated 情况下的容器	(创建一个table，放到field值上面)
            // For repeated fields a new array table replaces table[member], so a later,
            // non-adjacent run of the same field number starts a fresh array instead of appending.
            int srcTable = oldTop;
            if (fieldInfo.repeated)
            {
                LuaDLL.Lua.lua_newtable(L);
                LuaDLL.Lua.lua_pushstring(L, fieldInfo.member);
                LuaDLL.Lua.lua_pushvalue(L, -2);
                LuaDLL.Lua.lua_rawset(L, srcTable);
                srcTable = LuaDLL.Lua.lua_gettop(L);
            }
            #endregion

            #region 依次读取repeated字段值
            int repeatedIndex = 0;
            // TryReadFieldHeader consumes the next header only if it carries the same field
            // number, so consecutive unpacked entries land in one array: three entries in a row
            // get indexes 1, 2 and 3.
            do
            {
                // Reset to the container, which is the message table or, for repeated fields, the
                // array, before each element.
                LuaDLL.Lua.lua_settop(L, srcTable);

                #region lua_pushstring(L, fieldInfo.member); lua_rawget(L, srcTable); 如果为空再创建table
                // A sub-message needs its table on the stack before the read, because
                // SyncReadLuaMsg fills whatever table is on top.
                if (fieldInfo.fieldType == ProtoBuf.MsgFieldType.Message)
                {
                    bool needCreateSubMsg = false;
                    if (!fieldInfo.repeated)
                    {
                        // A singular sub-message reuses the existing table[member], so a sync
                        // update changes only the fields it carries and keeps the rest.
                        LuaDLL.Lua.lua_pushstring(L, fieldInfo.member);
                        LuaDLL.Lua.lua_rawget(L, srcTable);
                    }
                    else
                    {
                        needCreateSubMsg = true;
                    }

                    // For repeated fields the top is the array itself, never nil, so nothing is
                    // popped and a new element table is pushed; for a singular field a missing
                    // member's nil is popped first.
                    if (LuaDLL.Lua.lua_isnil(L, -1))
                    {
                        needCreateSubMsg = true;
                        LuaDLL.Lua.lua_pop(L, 1);
                    }

                    if (needCreateSubMsg)
                    {
                        PushMsgTable(L, fieldInfo.msgId);
                    }
                }
                #endregion

                // 读取1个字段值
                SyncReadFieldItem(L, reader, translator, fieldInfo.fieldType, fieldInfo.msgId);

                #region srcTable[member] = ???    (assign)
                // Repeated values go to 1-based integer keys; pushvalue(-2) copies the value above
                // the key because rawset pops both key and value.
                if (fieldInfo.repeated)
                {
                    LuaDLL.Lua.xlua_pushinteger(L, ++repeatedIndex);
                    LuaDLL.Lua.lua_pushvalue(L, -2);
                    LuaDLL.Lua.lua_rawset(L, srcTable);
                }
                else
                {
                    LuaDLL.Lua.lua_pushstring(L, fieldInfo.member);
                    LuaDLL.Lua.lua_pushvalue(L, -2);
                    LuaDLL.Lua.lua_rawset(L, srcTable);
                }
                #endregion

            } while (reader.TryReadFieldHeader(fieldInfo.fieldId));
            #endregion
        }

        // Removes the array, value and key copies pushed above the entry top.
        LuaDLL.Lua.lua_settop(L, oldTop);
    }

    /// <summary>
    /// 同步读取某个字段
    /// </summary>
    public static void SyncReadFieldItem(System.IntPtr L, ProtoReader reader, ObjectTranslator translator, LuaTable table, uint msgId, int field, HashSet<string> updateFieldFlag)
    {
        // Looks up the schema for msgId, pushes the given table, decodes one field into it, pops
        // it and records the member name in updateFieldFlag; an unknown field is skipped and not
        // recorded.
        FieldData fieldInfo = null;
        var fieldDatas = GetFieldInfo(L, msgId);
        if ((fieldDatas == null) || (!fieldDatas.TryGetValue(field, out fieldInfo)))
        {
            reader.SkipField();
        }
        else
        {
            table.push(L);
            SyncReadField(L, reader, translator, fieldInfo);
            LuaDLL.Lua.lua_pop(L, 1);
            updateFieldFlag.Add(fieldInfo.member);
        }
    }

    /// <summary>
    /// 读取字段值，压到栈顶
    /// </summary>
    public static void SyncReadFieldItem(System.IntPtr L, ProtoReader reader, ObjectTranslator translator, MsgFieldType fieldType, uint msgId)
    {
        // Pushes exactly one decoded value. For Message the caller must already have pushed the
        // target table; the sub-message is decoded into it and that table stays on top as the
        // result.
        switch (fieldType)
        {
            case MsgFieldType.Uint32:
                LuaDLL.Lua.xlua_pushuint(L, reader.ReadUInt32());
                break;
            case MsgFieldType.Int32:
                LuaDLL.Lua.xlua_pushinteger(L, reader.ReadInt32());
                break;
            case MsgFieldType.Uint64:
                LuaDLL.Lua.lua_pushuint64(L, reader.ReadUInt64());
                break;
            case MsgFieldType.Int64:
                LuaDLL.Lua.lua_pushint64(L, reader.ReadInt64());
                break;
            case MsgFieldType.String:
                LuaDLL.Lua.lua_pushstring(L, reader.ReadString());
                break;
            case MsgFieldType.Float:
                LuaDLL.Lua.lua_pushnumber(L, reader.ReadDouble());
                break;
            case MsgFieldType.Bool:
                LuaDLL.Lua.lua_pushboolean(L, reader.ReadBoolean());
                break;
            case MsgFieldType.Bytes:
                // The byte array is pushed as a Lua string.
                LuaDLL.Lua.lua_pushstring(L, reader.ReadBytes());
                break;
            case MsgFieldType.Double:
                LuaDLL.Lua.lua_pushnumber(L, reader.ReadDouble());
                break;
            case MsgFieldType.Message:
                {
                    var token = ProtoReader.StartSubItem(reader);

                    // Nested messages go through SyncReadLuaMsg, so they check their own
                    // _fieldUpdateCallback and keep fields the update does not carry.
                    SyncReadLuaMsg(L, reader, translator, msgId);

                    ProtoReader.EndSubItem(token, reader);
                }
                break;
            default:
                // Unhandled types are skipped so the reader stays aligned with the next header.
                reader.SkipField();
                break;
        }
    }

    /// <summary>
    /// 读取map
    /// </summary>
    public static void SyncReadMap(System.IntPtr L, ProtoReader reader, ObjectTranslator translator, FieldData fieldInfo)
    {
        // Decodes a map sub-item into table[member], with the table on top on entry. The order is
        // a clear flag, an entry count, then the entries; the header numbers are read but not
        // checked, so the fields must arrive in exactly this order.
        var oldTop = LuaDLL.Lua.lua_gettop(L);

        reader.ReadFieldHeader();
        // True means the entries that follow replace the whole map.
        bool isClear = reader.ReadBoolean();

        // 如果是clear标志为真，清理table
        if (isClear)
        {
            // The new table replaces table[member], which drops every old entry at once.
            LuaDLL.Lua.lua_newtable(L);

            LuaDLL.Lua.lua_pushstring(L, fieldInfo.member);
            LuaDLL.Lua.lua_pushvalue(L, -2);
            LuaDLL.Lua.lua_rawset(L, oldTop);

            int newTopIdx = LuaDLL.Lua.lua_gettop(L);

            reader.ReadFieldHeader();
            uint newCount = reader.ReadUInt32();


            // Clear-mode entries are a key followed by a value, with no presence flag.
            for (int i = 0; i < newCount; ++i)
            {
                LuaDLL.Lua.lua_settop(L, newTopIdx);

                // read key
                reader.ReadFieldHeader();
                // ReadKey pushes the key and returns its absolute index; after settop(newTopIdx)
                // that is newTopIdx + 1, and the value then lands at newTopIdx + 2.
                int key = ReadKey(L, reader, fieldInfo.keyType);

                // create table
                if (fieldInfo.valueType == MsgFieldType.Message)
                {
                    PushMsgTable(L, fieldInfo.msgId);
                }

                // read value
                reader.ReadFieldHeader();
                SyncReadFieldItem(L, reader, translator, fieldInfo.valueType, fieldInfo.msgId);

                // assign
                LuaDLL.Lua.lua_pushvalue(L, key);
                // The stack is map, key, value, key copy; -2 is the value, so rawset stores
                // map[key] = value and pops the two copies.
                LuaDLL.Lua.lua_pushvalue(L, -2);
                LuaDLL.Lua.lua_rawset(L, newTopIdx);
            }
        }
        else
        {
            // Without the clear flag the existing map is kept and patched; it is created only when
            // table[member] is nil.
            LuaDLL.Lua.lua_pushstring(L, fieldInfo.member);
            LuaDLL.Lua.lua_rawget(L, oldTop);
            if (LuaDLL.Lua.lua_isnil(L, -1))
            {
                LuaDLL.Lua.lua_pop(L, 1);

                LuaDLL.Lua.lua_newtable(L);

                LuaDLL.Lua.lua_pushstring(L, fieldInfo.member);
                LuaDLL.Lua.lua_pushvalue(L, -2);
                LuaDLL.Lua.lua_rawset(L, oldTop);

            }
            int newTopIdx = LuaDLL.Lua.lua_gettop(L);


            reader.ReadFieldHeader();
            uint newCount = reader.ReadUInt32();

            // Delta entries are a presence flag, then the key, then the value only when the flag
            // is true.
            for (int i = 0; i < newCount; ++i)
            {
                LuaDLL.Lua.lua_settop(L, newTopIdx);

                reader.ReadFieldHeader();
                bool hasValue = reader.ReadBoolean();

                reader.ReadFieldHeader();
                System.Int32 key = ReadKey(L, reader, fieldInfo.keyType);

                if (hasValue)
                {
                    // A message value reuses the existing entry for that key, so an update merges
                    // into it; a missing entry gets a new table tagged with the msgId.
                    if (fieldInfo.valueType == MsgFieldType.Message)
                    {
                        LuaDLL.Lua.lua_pushvalue(L, key);
                        LuaDLL.Lua.lua_rawget(L, newTopIdx);
                        if (LuaDLL.Lua.lua_isnil(L, -1))
                        {
                            LuaDLL.Lua.lua_pop(L, 1);

                            PushMsgTable(L, fieldInfo.msgId);
                        }
                    }

                    reader.ReadFieldHeader();
                    SyncReadFieldItem(L, reader, translator, fieldInfo.valueType, fieldInfo.msgId);


                    LuaDLL.Lua.lua_pushvalue(L, key);
                    LuaDLL.Lua.lua_pushvalue(L, -2);
                    LuaDLL.Lua.lua_rawset(L, newTopIdx);
                }
                else // 删除键
                {
                    // A false presence flag deletes the key by storing nil.
                    LuaDLL.Lua.lua_pushvalue(L, key);
                    LuaDLL.Lua.lua_pushnil(L);
                    LuaDLL.Lua.lua_rawset(L, newTopIdx);
                }
            }
        }

        // Drops the map table and any leftover key or value.
        LuaDLL.Lua.lua_settop(L, oldTop);
    }

    /// <summary>
    /// 读取vector
    /// </summary>
    public static void SyncReadVector(System.IntPtr L, ProtoReader reader, ObjectTranslator translator, FieldData fieldInfop)
    {
    }

    //===============================================Reader==============================================================
    // 反序列化时，生成的lua格式
    // 1. <field, value>
    // 2. <field, {<index, value>, <index, value>}>

    /// <summary>
    /// 反序列化消息
    /// </summary>
	public static void ReadLuaMsg(System.IntPtr L, ProtoReader reader, ObjectTranslator translator, uint msgId)
    {
        // Full-decode counterpart of SyncReadLuaMsg: the same field loop on the table on top,
        // without change tracking or callbacks.
        var oldTop = LuaDLL.Lua.lua_gettop(L);

        var fieldDatas = GetFieldInfo(L, msgId);

        while (true)
        {
            LuaDLL.Lua.lua_settop(L, oldTop);
            int field = reader.ReadFieldHeader();
            if (field <= 0)
            {
                break;
            }
            FieldData fieldInfo = null;
            if ((fieldDatas == null) || (!fieldDatas.TryGetValue(field, out fieldInfo)))
            {
                reader.SkipField();
            }
            else
            {
                ReadField(L, reader, translator, fieldInfo);
            }
        }

        LuaDLL.Lua.lua_settop(L, oldTop);
    }

    /// <summary>
    /// 字段读取
    /// </summary>
    public static void ReadField(System.IntPtr L, ProtoReader reader, ObjectTranslator translator, FieldData fieldInfo)
    {
        // Same steps as SyncReadField, except that every sub-message gets a new table, so an
        // existing sub-table is replaced, not merged.
        var oldTop = LuaDLL.Lua.lua_gettop(L);

        if (fieldInfo.fieldType == MsgFieldType.SyncMap)
        {
            var token = ProtoReader.StartSubItem(reader);
            SyncReadMap(L, reader, translator, fieldInfo);
            ProtoReader.EndSubItem(token, reader);
        }
        else if (fieldInfo.fieldType == MsgFieldType.SyncVector)
        {
            var token = ProtoReader.StartSubItem(reader);
            SyncReadVector(L, reader, translator, fieldInfo);
            ProtoReader.EndSubItem(token, reader);
        }
        else
        {
            #region 处理repeated 情况下的容器	(创建一个table，放到field值上面)
            int srcTable = oldTop;
            // repeated字段是一个容器，存储若干值
            if (fieldInfo.repeated)
            {
                LuaDLL.Lua.lua_newtable(L);
                #region  table[fieldInfo.member] = new table  -- 先创建一个数组(repeated 字段）
                LuaDLL.Lua.lua_pushstring(L, fieldInfo.member);
                LuaDLL.Lua.lua_pushvalue(L, -2);
                LuaDLL.Lua.lua_rawset(L, srcTable);
                #endregion
                srcTable = LuaDLL.Lua.lua_gettop(L);
            }
            #endregion

            #region 依次读取repeated字段值
            int repeatedIndex = 0;
            do
            {
                LuaDLL.Lua.lua_settop(L, srcTable);

                #region 处理消息类型，创建相应的消息table，后续读取再赋值
                // Always a new table here, even when table[member] already holds one.
                if (fieldInfo.fieldType == MsgFieldType.Message)
                {
                    PushMsgTable(L, fieldInfo.msgId);
                }
                #endregion

                // 读字段值，压到栈顶
                ReadFieldItem(L, reader, translator, fieldInfo.fieldType, fieldInfo.msgId);

                #region srcTable[member] = ???
                // 如果是repeated类型，使用数字作为索引赋值
                if (fieldInfo.repeated)
                {
                    LuaDLL.Lua.xlua_pushinteger(L, ++repeatedIndex);
                    LuaDLL.Lua.lua_pushvalue(L, -2);
                    LuaDLL.Lua.lua_rawset(L, srcTable);
                }
                else
                {
                    LuaDLL.Lua.lua_pushstring(L, fieldInfo.member);
                    LuaDLL.Lua.lua_pushvalue(L, -2);
                    LuaDLL.Lua.lua_rawset(L, srcTable);
                }
                #endregion

            } while (reader.TryReadFieldHeader(fieldInfo.fieldId));
            #endregion
        }

        LuaDLL.Lua.lua_settop(L, oldTop);
    }

    /// <summary>
    /// 读取某个子消息
    /// </summary>
    public static void ReadFieldItem(System.IntPtr L, ProtoReader reader, ObjectTranslator translator, LuaTable table, uint msgId, int field)
    {
        // Pushes the table, decodes one field into it and pops it again; unknown fields are
        // skipped. Unlike the sync overload, no set of changed members is kept.
        FieldData fieldInfo = null;
        var fieldDatas = GetFieldInfo(L, msgId);
        if ((fieldDatas == null) || (!fieldDatas.TryGetValue(field, out fieldInfo)))
        {
            reader.SkipField();
        }
        else
        {
            table.push(L);
            ReadField(L, reader, translator, fieldInfo);
            LuaDLL.Lua.lua_pop(L, 1);
        }
    }

    /// <summary>
    /// 读取字段值，压到栈顶
    /// </summary>
    public static void ReadFieldItem(System.IntPtr L, ProtoReader reader, ObjectTranslator translator, MsgFieldType fieldType, uint msgId)
    {
        // Same value mapping as the sync overload; only Message differs, recursing into ReadLuaMsg
        // instead.
        switch (fieldType)
        {
            case MsgFieldType.Uint32:
                LuaDLL.Lua.xlua_pushuint(L, reader.ReadUInt32());
                break;
            case MsgFieldType.Int32:
                LuaDLL.Lua.xlua_pushinteger(L, reader.ReadInt32());
                break;
            case MsgFieldType.Uint64:
                LuaDLL.Lua.lua_pushuint64(L, reader.ReadUInt64());
                break;
            case MsgFieldType.Int64:
                LuaDLL.Lua.lua_pushint64(L, reader.ReadInt64());
                break;
            case MsgFieldType.String:
                LuaDLL.Lua.lua_pushstring(L, reader.ReadString());
                break;
            case MsgFieldType.Float:
                LuaDLL.Lua.lua_pushnumber(L, reader.ReadDouble());
                break;
            case MsgFieldType.Bool:
                LuaDLL.Lua.lua_pushboolean(L, reader.ReadBoolean());
                break;
            case MsgFieldType.Bytes:
                LuaDLL.Lua.lua_pushstring(L, reader.ReadBytes());
                break;
            case MsgFieldType.Double:
                LuaDLL.Lua.lua_pushnumber(L, reader.ReadDouble());
                break;
            case MsgFieldType.Message:
                {
                    var token = ProtoReader.StartSubItem(reader);

                    ReadLuaMsg(L, reader, translator, msgId);

                    ProtoReader.EndSubItem(token, reader);
                }
                break;
            default:
                reader.SkipField();
                break;
        }
    }

    /// <summary>
    /// 读取map
    /// </summary>
	public static void ReadMap(System.IntPtr L, ProtoReader reader, ObjectTranslator translator, FieldData fieldInfo)
    {
        // Full-decode variant of SyncReadMap with the same wire order; values go through
        // ReadFieldItem, so nested messages are decoded by ReadLuaMsg.
        var oldTop = LuaDLL.Lua.lua_gettop(L);

        reader.ReadFieldHeader();
        bool isClear = reader.ReadBoolean();

        // 如果是clear标志为真，清理table
        if (isClear)
        {
            LuaDLL.Lua.lua_newtable(L);

            LuaDLL.Lua.lua_pushstring(L, fieldInfo.member);
            LuaDLL.Lua.lua_pushvalue(L, -2);
            LuaDLL.Lua.lua_rawset(L, oldTop);

            int newTopIdx = LuaDLL.Lua.lua_gettop(L);

            reader.ReadFieldHeader();
            uint newCount = reader.ReadUInt32();


            for (int i = 0; i < newCount; ++i)
            {
                LuaDLL.Lua.lua_settop(L, newTopIdx);

                // read key
                reader.ReadFieldHeader();
                int key = ReadKey(L, reader, fieldInfo.keyType);

                // create table
                if (fieldInfo.valueType == MsgFieldType.Message)
                {
                    PushMsgTable(L, fieldInfo.msgId);
                }

                // read value
                reader.ReadFieldHeader();
                ReadFieldItem(L, reader, translator, fieldInfo.valueType, fieldInfo.msgId);

                // assign
                LuaDLL.Lua.lua_pushvalue(L, key);
                LuaDLL.Lua.lua_pushvalue(L, -2);
                LuaDLL.Lua.lua_rawset(L, newTopIdx);
            }
        }
        else
        {
            LuaDLL.Lua.lua_pushstring(L, fieldInfo.member);
            LuaDLL.Lua.lua_rawget(L, oldTop);
            if (LuaDLL.Lua.lua_isnil(L, -1))
            {
                LuaDLL.Lua.lua_pop(L, 1);

                LuaDLL.Lua.lua_newtable(L);

                LuaDLL.Lua.lua_pushstring(L, fieldInfo.member);
                LuaDLL.Lua.lua_pushvalue(L, -2);
                LuaDLL.Lua.lua_rawset(L, oldTop);

            }
            int newTopIdx = LuaDLL.Lua.lua_gettop(L);


            reader.ReadFieldHeader();
            uint newCount = reader.ReadUInt32();

            for (int i = 0; i < newCount; ++i)
            {
                LuaDLL.Lua.lua_settop(L, newTopIdx);

                reader.ReadFieldHeader();
                bool hasValue = reader.ReadBoolean();

                reader.ReadFieldHeader();
                System.Int32 key = ReadKey(L, reader, fieldInfo.keyType);

                if (hasValue)
                {
                    if (fieldInfo.valueType == MsgFieldType.Message)
                    {
                        LuaDLL.Lua.lua_pushvalue(L, key);
                        LuaDLL.Lua.lua_rawget(L, newTopIdx);
                        if (LuaDLL.Lua.lua_isnil(L, -1))
                        {
                            LuaDLL.Lua.lua_pop(L, 1);

                            PushMsgTable(L, fieldInfo.msgId);
                        }
                    }

                    reader.ReadFieldHeader();
                    ReadFieldItem(L, reader, translator, fieldInfo.valueType, fieldInfo.msgId);

                    LuaDLL.Lua.lua_pushvalue(L, key);
                    LuaDLL.Lua.lua_pushvalue(L, -2);
                    LuaDLL.Lua.lua_rawset(L, newTopIdx);
                }
                else // 删除键
                {
                    LuaDLL.Lua.lua_pushvalue(L, key);
                    LuaDLL.Lua.lua_pushnil(L);
                    LuaDLL.Lua.lua_rawset(L, newTopIdx);
                }
            }
        }

        LuaDLL.Lua.lua_settop(L, oldTop);
    }

    /// <summary>
    /// 获取某个消息的字段信息
    /// </summary>
    public static Dictionary<int, FieldData> GetFieldInfo(System.IntPtr L, uint msgId)
    {
        // Null means the message has no definition; the readers then skip every field of it.
        Dictionary<int, FieldData> fieldDatas = null;
        if (!mMsgFieldDatas.TryGetValue(msgId, out fieldDatas))
        {
            fieldDatas = GetMsgFieldInfo(L, msgId);
        }

        return fieldDatas;
    }

    /// <summary>
    /// 从lua中获取指定消息的定义信息
    /// </summary>
	private static Dictionary<int, FieldData> GetMsgFieldInfo(System.IntPtr L, uint msgId)
    {
        // Loads the Lua module named after the id: msgId 1001 requires "Proto.1001". If loading
        // fails, the error is logged and null is returned.
        if (!LuaManager.Instance.RequireLuaFile("Proto." + msgId.ToString()))
        {
            Debug.LogError("Can't find lua file Proto." + msgId);
            return null;
        }

        var oldTop = LuaDLL.Lua.lua_gettop(L);

        LuaDLL.Lua.xlua_getglobal(L, "MsgDefineTable"); // msgDef

        LuaDLL.Lua.xlua_pushuint(L, msgId);     // msgId , msgDef
        // The lookup runs through xlua_pgettable; afterwards the stack holds MsgDefineTable and
        // the entry for msgId.
        LuaDLL.Lua.xlua_pgettable(L, -2);       // msgDefTable, msgDef

        if (!LuaDLL.Lua.lua_istable(L, -1))     // 没有定义该消息
        {
            // Restore the stack before returning null so the caller's stack stays balanced.
            LuaDLL.Lua.lua_settop(L, oldTop);
            return null;
        }

        var fieldDatas = new Dictionary<int, FieldData>();

        LuaDLL.Lua.lua_pushnil(L);                              
        // loopTop holds the iteration key. lua_next(L, -2) pops it and pushes the next key and
        // value, so the key sits at loopTop and the descriptor at loopTop + 1; after the reset
        // below, -2 again points at the definition table.
        int loopTop = LuaDLL.Lua.lua_gettop(L);                     // nil
        while (LuaDLL.Lua.lua_next(L, -2) > 0)
        {
            // Each descriptor supplies Id, MsgId, Member, Repeated, FieldType, KeyType and
            // ValueType; each rawget result stays on the stack until the reset at the end of the
            // pass.
            FieldData fieldInfo = new FieldData();
            var msgTop = LuaDLL.Lua.lua_gettop(L);

            LuaDLL.Lua.lua_pushstring(L, "Id");
            LuaDLL.Lua.lua_rawget(L, msgTop);
            fieldInfo.fieldId = LuaDLL.Lua.xlua_tointeger(L, -1);

            LuaDLL.Lua.lua_pushstring(L, "MsgId");
            LuaDLL.Lua.lua_rawget(L, msgTop);
            fieldInfo.msgId = LuaDLL.Lua.xlua_touint(L, -1);

            LuaDLL.Lua.lua_pushstring(L, "Member");
            LuaDLL.Lua.lua_rawget(L, msgTop);
            fieldInfo.member = LuaDLL.Lua.lua_tostring(L, -1);

            LuaDLL.Lua.lua_pushstring(L, "Repeated");
            LuaDLL.Lua.lua_rawget(L, msgTop);
            fieldInfo.repeated = LuaDLL.Lua.lua_toboolean(L, -1);

            LuaDLL.Lua.lua_pushstring(L, "FieldType");
            LuaDLL.Lua.lua_rawget(L, msgTop);
            fieldInfo.fieldType = (MsgFieldType)LuaDLL.Lua.xlua_touint(L, -1);

            LuaDLL.Lua.lua_pushstring(L, "KeyType");
            LuaDLL.Lua.lua_rawget(L, msgTop);
            fieldInfo.keyType = (MsgFieldType)LuaDLL.Lua.xlua_touint(L, -1);;

            LuaDLL.Lua.lua_pushstring(L, "ValueType");
            LuaDLL.Lua.lua_rawget(L, msgTop);
            fieldInfo.valueType = (MsgFieldType)LuaDLL.Lua.xlua_touint(L, -1);;

            // Keyed by protobuf field number; if two descriptors share an Id, only the later one
            // is kept.
            fieldDatas[fieldInfo.fieldId] = fieldInfo;

            // Leaves only the key on top so lua_next can continue from it.
            LuaDLL.Lua.lua_settop(L, loopTop);
        }

        LuaDLL.Lua.lua_settop(L, oldTop);

        return fieldDatas;
    }

    public static void PushMsgTable(System.IntPtr L, uint msgId)
    {
        // Leaves a new table tagged with msg_id = msgId on top; rawset at -3 targets the table
        // below the key and value.
        LuaDLL.Lua.lua_newtable(L);

        LuaDLL.Lua.lua_pushstring(L, "msg_id");
        LuaDLL.Lua.xlua_pushuint(L, msgId);
        LuaDLL.Lua.lua_rawset(L, -3);
    }

    /// <summary>
    /// 为消息创建lua table
    /// </summary>
    public static LuaTable CreateLuaTable(System.IntPtr L, ObjectTranslator translator, uint msgId)
    {
        PushMsgTable(L, msgId);
        // The table stays on the stack and the returned LuaTable refers to it.
        return (LuaTable)translator.GetObject(L, -1);
    }

    /// <summary>
    /// 读取map的key，并且压在栈顶
    /// </summary>
	public static int ReadKey(System.IntPtr L, ProtoReader reader, MsgFieldType keyType)
    {
        // Pushes one map key and returns its absolute stack index so callers can copy it with
        // lua_pushvalue after more values are pushed; Int32, Uint32, Int64, Uint64 and String keys
        // are read.
        switch (keyType)
        {
            case MsgFieldType.Int32:
                LuaDLL.Lua.xlua_pushinteger(L, reader.ReadInt32());
                break;
            case MsgFieldType.Uint32:
                LuaDLL.Lua.xlua_pushuint(L, reader.ReadUInt32());
                break;
            case MsgFieldType.Int64:
                LuaDLL.Lua.lua_pushint64(L, reader.ReadInt64());
                break;
            case MsgFieldType.Uint64:
                LuaDLL.Lua.lua_pushuint64(L, reader.ReadUInt64());
                break;
            case MsgFieldType.String:
                LuaDLL.Lua.lua_pushstring(L, reader.ReadString());
                break;
            default:
                Debug.LogError("Unknown key type");
                reader.SkipField();
                break;
        }

        return LuaDLL.Lua.lua_gettop(L);
    }

}
