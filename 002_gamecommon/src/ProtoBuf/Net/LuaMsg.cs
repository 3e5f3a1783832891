/*
 * Bridges Lua tables and protobuf wire data in both directions. Functions registered as the Lua
 * library LuaMsg let scripts turn a table into a typed C# message, send it over the network, or
 * turn a C# message back into a table. Encoding goes through Write, which walks the Lua table at
 * the top of the stack using per-message FieldData looked up by message id, and recurses for
 * nested messages. Decoding is split: Read only keeps the ProtoReader, and ReadLuaMsgReal later
 * pulls fields from it into the table at the stack top. The Lua state, writer and reader live in
 * instance fields, so mLuaState must be set before serialization and the reader before
 * ReadLuaMsgReal.
 */
using ProtoBuf;
using ProtoBuf.Net;
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.IO;
using XLua;
using XLua.LuaDLL;
using AOT;
using LuaDLL = XLua.LuaDLL.Lua;

/// <summary>
/// Describes how one protobuf field maps onto a key of a Lua message table; ReadLuaMsgReal and
/// WriteLuaMsg look these up by field number through LuaProtoUtility.GetFieldInfo.
/// </summary>
public class FieldData
{
    /// <summary>
    /// Protobuf field number written in each field header and used as the key of the lookup
    /// dictionary.
    /// </summary>
    public int fieldId;
    /// <summary>
    /// Message id of the nested type, consulted only when fieldType is Message to recurse into a
    /// sub-table.
    /// </summary>
    public uint msgId;
    /// <summary>
    /// Key of the value in the Lua table, read and written with raw access so metatables are
    /// bypassed.
    /// </summary>
    public string member;
    /// <summary>
    /// When set, the Lua value is an array-style table indexed from 1, and each element is encoded
    /// as its own field entry.
    /// </summary>
    public bool repeated;
    public MsgFieldType fieldType;
    public MsgFieldType keyType;
    public MsgFieldType valueType;
}

namespace ProtoBuf.Net
{
    public class LuaMsg : Msg
    {
        #region 注册lua函数

        /// <summary>
        /// Shared instance behind ToCSharpMsg, SendMsg and SendFightMsg; each call overwrites its
        /// Lua state and MsgId, so values left from one call remain until the next one replaces
        /// them.
        /// </summary>
        private static LuaMsg sDefaultMsg = new LuaMsg();

        private ProtoReader mReader;
        private ProtoWriter mWriter;
        /// <summary>
        /// Lua state whose stack top holds the table that Write encodes; set by the *Real entry
        /// methods before serialization.
        /// </summary>
        private IntPtr mLuaState;
        private LuaTable mExtend;

        public static void Register()
        {
            // Each name is the key scripts use on the LuaMsg library; the paired delegate is the
            // static callback below, marked for AOT callback marshalling.
            var methods = new List<KeyValuePair<string, lua_CSFunction>>()
            {
                new KeyValuePair<string, lua_CSFunction>("ToCSharpMsg", ToCSharpMsg),
                new KeyValuePair<string, lua_CSFunction>("SendMsg", SendMsg),
                new KeyValuePair<string, lua_CSFunction>("SendFightMsg", SendFightMsg),
                new KeyValuePair<string, lua_CSFunction>("ToLuaMsg", ToLuaMsg),
                new KeyValuePair<string, lua_CSFunction>("ReadLuaMsg", ReadLuaMsg)
            };

            LuaManager.Instance.RegisterLib("LuaMsg", methods.ToArray());
        }

        /// <summary>
        /// Expects the message table as the top stack value and returns the decoded C# Msg as one
        /// value; it returns nothing when no translator exists or conversion fails, so the script
        /// sees nil.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int ToCSharpMsg(IntPtr L)
        {
            var translator = ObjectTranslatorPool.Instance.Find(L);
            if (translator == null)
            {
                return 0;
            }
            
            Msg msg = sDefaultMsg.ToCSharpMsgReal(L);
            if (msg == null)
            {
                return 0;
            }

            translator.Push(L, msg);
            return 1;
        }

        /// <summary>
        /// Reads the table at the stack top through sDefaultMsg and returns no values to Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int SendMsg(IntPtr L)
        {
            sDefaultMsg.SendMsgReal(L);
            return 0;
        }

        /// <summary>
        /// Same as SendMsg except for the NetManager send path used.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int SendFightMsg(IntPtr L)
        {
            sDefaultMsg.SendFightMsgReal(L);
            return 0;
        }

        /// <summary>
        /// Converts a C# Msg given as the first argument into a Lua table by a round trip. The
        /// message is serialized with its own schema and re-read as a LuaMsg. Its fields are then
        /// copied into a table pushed for the same message id, which is the single return value.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int ToLuaMsg(IntPtr L)
        {
            var translator = ObjectTranslatorPool.Instance.Find(L);
            if(translator == null)
            {
                return 0;
            }

            Msg msg = translator.GetObject(L, 1) as Msg;
            if(msg == null)
            {
                return 0;
            }

            MemoryStream kMemStream = MsgSerializer.Serialize(msg);
            if (kMemStream == null)
            {
                return 0;
            }

            LuaMsg luaMsg = MsgSerializer.UnserializeToLuaMsg(msg.MsgId, kMemStream);

            // PushMsgTable must come first because ReadLuaMsgReal fills whatever table is at the
            // stack top; if the reader is missing, that table is still returned without decoded
            // fields.
            LuaProtoUtility.PushMsgTable(L, msg.MsgId);
            luaMsg.ReadLuaMsgReal(L, msg.MsgId);
            return 1;
        }

        /// <summary>
        /// Fills the value at the top of the stack, i.e. the last argument, from the LuaMsg's
        /// pending reader; nothing is returned, so the caller sees the result through that table.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int ReadLuaMsg(IntPtr L)
        {
            var translator = ObjectTranslatorPool.Instance.Find(L);
            if (translator == null)
            {
                return 0;
            }

            LuaMsg luaMsg = translator.GetObject(L, 1) as LuaMsg;
            if (luaMsg != null)
            {
                luaMsg.ReadLuaMsgReal(L, luaMsg.MsgId);
            }

            return 0;
        }
        #endregion

        /// <summary>
        /// Called by the serializer; it encodes the table at the top of mLuaState's stack, so
        /// mLuaState and MsgId must already be set, as the *Real methods do.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            mWriter = writer;
            WriteLuaMsg(mLuaState, MsgId);
        }

        /// <summary>
        /// Only keeps the reader; no fields are consumed here, so ReadLuaMsgReal must run while
        /// this reader is still positioned at the message body.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            mReader = reader;
        }

        /// <summary>
        /// Pooled stream attached by SetData; Clear hands it back to
        /// ObjectPoolUtility.MemoryStreamPool.
        /// </summary>
        MemoryStream mMemStream;
        public void SetData(uint msgId, MemoryStream kMemStream)
        {
            MsgId = msgId;
            mMemStream = kMemStream;
        }

        /// <summary>
        /// Serializes this LuaMsg, which reads the table at the stack top through Write. It then
        /// deserializes the bytes into a typed message under the id taken from the table's msg_id
        /// key.
        /// </summary>
        public Msg ToCSharpMsgReal(IntPtr L)
        {
            mLuaState = L;

            int curLuaTop = LuaDLL.lua_gettop(L);

            // lua_rawget replaces the pushed key with the looked-up value, so the id is read from
            // -1 without invoking metamethods.
            LuaDLL.lua_pushstring(L, "msg_id");
            LuaDLL.lua_rawget(L, curLuaTop);
            MsgId = LuaDLL.xlua_touint(L, -1);
            
            // Popping the id restores the table to the top, which Write relies on when Serialize
            // calls it.
            LuaDLL.lua_settop(L, curLuaTop);

            MemoryStream kMemStream = MsgSerializer.Serialize(this);
            if(kMemStream == null)
            {
                return null;
            }

            Msg msg = MsgSerializer.Unserialize(MsgId, kMemStream);

            ObjectPoolUtility.MemoryStreamPool.Release(kMemStream);

            return msg;
        }

        /// <summary>
        /// Same msg_id extraction as ToCSharpMsgReal, then hands this LuaMsg itself to NetManager,
        /// so its encoding reads the Lua table through Write rather than through a typed message.
        /// </summary>
        public void SendMsgReal(IntPtr L)
        {
            mLuaState = L;

            int curLuaTop = LuaDLL.lua_gettop(L);

            LuaDLL.lua_pushstring(L, "msg_id");
            LuaDLL.lua_rawget(L, curLuaTop);
            MsgId = LuaDLL.xlua_touint(L, -1);

            LuaDLL.lua_settop(L, curLuaTop);

            NetManager.SendMsg(this);
        }

        public void SendFightMsgReal(IntPtr L)
        {
            mLuaState = L;

            int curLuaTop = LuaDLL.lua_gettop(L);

            LuaDLL.lua_pushstring(L, "msg_id");
            LuaDLL.lua_rawget(L, curLuaTop);
            MsgId = LuaDLL.xlua_touint(L, -1);

            LuaDLL.lua_settop(L, curLuaTop);

            NetManager.SendFightMsg(this);
        }

        /// <summary>
        /// Decodes fields from mReader into the table at the stack top until no further header is
        /// found. Unknown field numbers, or every field when the id has no field info, are skipped.
        /// The stack is reset to that table before each field and at the end, so a recursive call
        /// for a nested message leaves its sub-table as the single pushed value.
        /// </summary>
        public void ReadLuaMsgReal(IntPtr L, uint msgId)
        {
            if (mReader == null)
            {
                return;
            }

            Dictionary<int, FieldData> fieldInfo = LuaProtoUtility.GetFieldInfo(L, msgId);

            int tableIndex = LuaDLL.lua_gettop(L);
            while (true)
            {
                LuaDLL.lua_settop(L, tableIndex);
                // A value of zero or below marks the end of the current message or sub-item.
                int fieldId = mReader.ReadFieldHeader();
                if (fieldId <= 0)
                {
                    break;
                }

                FieldData fieldData = null;
                if (fieldInfo == null || !fieldInfo.TryGetValue(fieldId, out fieldData))
                {
                    mReader.SkipField();
                    continue;
                }

                int readIndex = tableIndex;
                // A repeated field gets a fresh array table stored under member before its
                // elements are read, and readIndex then points at it.
                if (fieldData.repeated)
                {
                    LuaDLL.lua_newtable(L);
                    readIndex = LuaDLL.lua_gettop(L);

                    LuaDLL.lua_pushstring(L, fieldData.member);
                    LuaDLL.lua_pushvalue(L, -2);
                    LuaDLL.lua_rawset(L, tableIndex);
                }

                int index = 0;
                // The body runs once per value; TryReadFieldHeader consumes the next header only
                // if it carries the same field number, so consecutive entries of one field are
                // read together.
                do
                {
                    switch (fieldData.fieldType)
                    {
                        case MsgFieldType.Uint32:
                            LuaDLL.xlua_pushuint(L, mReader.ReadUInt32());
                            break;
                        case MsgFieldType.Int32:
                            LuaDLL.xlua_pushinteger(L, mReader.ReadInt32());
                            break;
                        case MsgFieldType.Uint64:
                            LuaDLL.lua_pushuint64(L, mReader.ReadUInt64());
                            break;
                        case MsgFieldType.Int64:
                            LuaDLL.lua_pushint64(L, mReader.ReadInt64());
                            break;
                        case MsgFieldType.String:
                            LuaDLL.lua_pushstring(L, mReader.ReadString());
                            break;
                        case MsgFieldType.Message:
                            {
                                // Pushes the nested table first so the recursive call treats it as
                                // its target; StartSubItem and EndSubItem confine reading to the
                                // length-prefixed body.
                                LuaProtoUtility.PushMsgTable(L, fieldData.msgId);
                                SubItemToken token = ProtoReader.StartSubItem(mReader);
                                ReadLuaMsgReal(L, fieldData.msgId);
                                ProtoReader.EndSubItem(token, mReader);
                            }
                            break;
                        // protobuf-net's ReadDouble also accepts the Fixed32 wire type that
                        // WriteItem uses for Float, so the single comes back as a Lua number.
                        case MsgFieldType.Float:
                            LuaDLL.lua_pushnumber(L, mReader.ReadDouble()); // 统一使用double读取
                            break;
                        case MsgFieldType.Bool:
                            LuaDLL.lua_pushboolean(L, mReader.ReadBoolean());
                            break;
                        // The raw bytes become a Lua string, matching how WriteItem reads Bytes
                        // back with lua_tolstring.
                        case MsgFieldType.Bytes:
                            LuaDLL.lua_pushstring(L, mReader.ReadBytes());
                            break;
                        case MsgFieldType.Double:
                            LuaDLL.lua_pushnumber(L, mReader.ReadDouble());
                            break;
                        default:
                            mReader.SkipField();
                            break;
                    }

                    // Example: a repeated Uint32 field with consecutive values 5 and 9 gives
                    // member = {5, 9}; a non-repeated field seen twice in a row keeps only the
                    // second value, since each pass overwrites member.
                    if (fieldData.repeated)
                    {
                        LuaDLL.xlua_pushinteger(L, ++index);
                        LuaDLL.lua_pushvalue(L, -2);
                        LuaDLL.lua_rawset(L, readIndex);
                    }
                    else
                    {
                        LuaDLL.lua_pushstring(L, fieldData.member);
                        LuaDLL.lua_pushvalue(L, -2);
                        LuaDLL.lua_rawset(L, tableIndex);
                    }

                } while (mReader.TryReadFieldHeader(fieldId));
            }
            LuaDLL.lua_settop(L, tableIndex);
        }

        /// <summary>
        /// Encodes the table at the stack top field by field, in the dictionary's enumeration
        /// order; with no field info for msgId nothing is written, giving an empty body. Keys are
        /// read with rawget, nil non-repeated values are omitted, and a repeated member that is not
        /// a table is omitted too.
        /// </summary>
        public void WriteLuaMsg(IntPtr L, uint msgId)
        {
            Dictionary<int, FieldData> fieldInfo = LuaProtoUtility.GetFieldInfo(L, msgId);
            if (fieldInfo == null)
            {
                return;
            }

            int tableIndex = LuaDLL.lua_gettop(L);

            foreach (FieldData fieldData in fieldInfo.Values)
            {
                LuaDLL.lua_settop(L, tableIndex);

                LuaDLL.lua_pushstring(L, fieldData.member);
                LuaDLL.lua_rawget(L, tableIndex);

                if (fieldData.repeated)
                {
                    if (LuaDLL.lua_istable(L, -1))
                    {
                        int newTableIndex = LuaDLL.lua_gettop(L);
                        // Elements 1..len are written as separate entries, each with its own
                        // header; for example {10, 20} on Uint32 field 4 becomes two varint
                        // entries for field 4. Resetting to newTableIndex after each element keeps
                        // the array table on top for the next rawget.
                        uint len = LuaDLL.xlua_objlen(L, -1);

                        for (int i = 1; i <= len; ++i)
                        {
                            LuaDLL.xlua_pushinteger(L, i);
                            LuaDLL.lua_rawget(L, newTableIndex);
                            WriteItem(L, fieldData);
                            LuaDLL.lua_settop(L, newTableIndex);
                        }
                    }
                }
                else
                {
                    LuaDLL.lua_gettop(L);
                    if (!LuaDLL.lua_isnil(L, -1))
                    {
                        WriteItem(L, fieldData);
                    }
                }
            }

            LuaDLL.lua_settop(L, tableIndex);
        }

        /// <summary>
        /// Writes the value at the stack top as one field entry, using the wire type that fits
        /// fieldType; field types without a case write nothing, and resetting the stack is left to
        /// the caller.
        /// </summary>
        void WriteItem(IntPtr L, FieldData fieldData)
        {
            int fieldId = fieldData.fieldId;

            switch (fieldData.fieldType)
            {
                case MsgFieldType.Uint32:
                    ProtoWriter.WriteFieldHeader(fieldId, WireType.Variant, mWriter);
                    ProtoWriter.WriteUInt32(LuaDLL.xlua_touint(L, -1), mWriter);
                    break;
                case MsgFieldType.Int32:
                    ProtoWriter.WriteFieldHeader(fieldId, WireType.Variant, mWriter);
                    ProtoWriter.WriteInt32(LuaDLL.xlua_tointeger(L, -1), mWriter);
                    break;
                case MsgFieldType.Uint64:
                    ProtoWriter.WriteFieldHeader(fieldId, WireType.Variant, mWriter);
                    ProtoWriter.WriteUInt64(LuaDLL.lua_touint64(L, -1), mWriter);
                    break;
                case MsgFieldType.Int64:
                    ProtoWriter.WriteFieldHeader(fieldId, WireType.Variant, mWriter);
                    ProtoWriter.WriteInt64(LuaDLL.lua_toint64(L, -1), mWriter);
                    break;
                case MsgFieldType.String:
                    ProtoWriter.WriteFieldHeader(fieldId, WireType.String, mWriter);
                    ProtoWriter.WriteString(LuaDLL.lua_tostring(L, -1), mWriter);
                    break;
                // A non-table value writes no entry at all. For a table, StartSubItem opens a
                // length-prefixed body, and the recursive WriteLuaMsg encodes the sub-table, which
                // sits at the top and so becomes its target.
                case MsgFieldType.Message:
                    if (LuaDLL.lua_istable(L, -1))
                    {
                        ProtoWriter.WriteFieldHeader(fieldId, WireType.String, mWriter);
                        SubItemToken token = ProtoWriter.StartSubItem(null, mWriter);
                        WriteLuaMsg(L, fieldData.msgId);
                        ProtoWriter.EndSubItem(token, mWriter);
                    }
                    break;
                // Lua numbers are doubles, and the cast narrows them to 32 bits, so e.g. 0.1 is
                // stored as the nearest single.
                case MsgFieldType.Float:
                    ProtoWriter.WriteFieldHeader(fieldId, WireType.Fixed32, mWriter);
                    ProtoWriter.WriteSingle((float)LuaDLL.lua_tonumber(L, -1), mWriter);
                    break;
                case MsgFieldType.Bool:
                    ProtoWriter.WriteFieldHeader(fieldId, WireType.Variant, mWriter);
                    ProtoWriter.WriteBoolean(LuaDLL.lua_toboolean(L, -1), mWriter);
                    break;
                case MsgFieldType.Bytes:
                    // 只是在客户端之间传播的字符串, 可以用bytes存储数据
                    // https://developers.google.com/protocol-buffers/docs/encoding?hl=zh-CN#strings
                    {
                        // lua_tolstring returns a pointer and an explicit length, so the copy
                        // keeps embedded zero bytes; an empty string writes no entry, leaving the
                        // field absent.
                        IntPtr len;
                        IntPtr buffer = LuaDLL.lua_tolstring(L, -1, out len);
                        int byteCount = len.ToInt32();
                        if (byteCount > 0)
                        {
                            byte[] bytes = new byte[byteCount];
                            Marshal.Copy(buffer, bytes, 0, byteCount);
                            ProtoWriter.WriteFieldHeader(fieldId, WireType.String, mWriter);
                            ProtoWriter.WriteBytes(bytes, mWriter);
                        }
                    }
                    break;
                case MsgFieldType.Double:
                    ProtoWriter.WriteFieldHeader(fieldId, WireType.Fixed64, mWriter);
                    ProtoWriter.WriteDouble(LuaDLL.lua_tonumber(L, -1), mWriter);
                    break;
            }
        }

        #region 释放引用

        // 不是真正的clear, 只是释放lua中的一些引用而已
        public void Clear()
        {
            // The pooled stream from SetData is returned once and the field is nulled, so a second
            // Clear does nothing with it.
            if(mMemStream != null)
            {
                ObjectPoolUtility.MemoryStreamPool.Release(mMemStream);
                mMemStream = null;
            }

            // With the reader reset, a later ReadLuaMsgReal returns at once until Read supplies a
            // new reader; mLuaState is not touched.
            MsgId = 0;
            mReader = null;
            mWriter = null;
        }
        #endregion
    }
}
