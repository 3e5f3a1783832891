/*
 * Defines the StarEquip message, which supplies the values of StarData's equips map, with the same
 * three paths as StarData. Read fills fields from a stream. SyncReadFromStream parses identically
 * but adds each changed field's name to mUpdateFieldFlag and then calls DispatchFieldUpdate. Write
 * emits the fields that are not zero or null. Fields 1 and 4 to 6 are signed 32-bit varints, field
 * 2 is an unsigned varint, and field 3, extendattr, is a SyncMap of StarEquipAttr values keyed by
 * signed ints; unknown field numbers are kept in the extend Lua table.
 */
namespace game_common.net_msg
{
    using ProtoBuf;
    using ProtoBuf.Net;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    [ProtoBuf.ProtoContract(Name="StarEquip"), Serializable]
    public class StarEquip : SyncObject
    {
        [ProtoBuf.ProtoMember(1, IsRequired=false, Name="uid", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int uid;
        [ProtoBuf.ProtoMember(2, IsRequired=false, Name="cid", DataFormat=DataFormat.TwosComplement), DefaultValue((long) 0L)]
        public uint cid;
        [DefaultValue((string) null), ProtoBuf.ProtoMember(3, IsRequired=false, Name="extendattr", DataFormat=DataFormat.Default)]
        public SyncMap extendattr;
        [ProtoBuf.ProtoMember(4, IsRequired=false, Name="exp", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int exp;
        [ProtoBuf.ProtoMember(5, IsRequired=false, Name="lv", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int lv;
        [DefaultValue(0), ProtoBuf.ProtoMember(6, IsRequired=false, Name="type", DataFormat=DataFormat.TwosComplement)]
        public int type;
        /// <summary>
        /// Lua table holding fields whose numbers are not 1 to 6; it is null until one is read,
        /// cleared by Read, and kept across SyncReadFromStream calls.
        /// </summary>
        public XLua.LuaTable extend;

        public StarEquip()
        {
            // StarEquip is registered under the same id in StarEquip_register.Register, and the id
            // is also passed to LuaProtoUtility with extend.
            base.MsgId = 1984278388u;
        }

        public override void Read(ProtoReader reader)
        {
            int num;
            // Only extend is reset, so a StarEquip reused as a StarData.equips value keeps uid,
            // cid, exp, lv, type and its old extendattr entries for any field the new bytes leave
            // out.
            this.extend = null;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        this.uid = reader.ReadInt32();
                        break;

                    case 2:
                        this.cid = reader.ReadUInt32();
                        break;

                    case 3:
                    {
                        // Field 3 is parsed inside its own length-delimited sub-item so that
                        // SyncMap.Read stays within the map's bytes and does not reach fields 4 to
                        // 6.
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        if (this.extendattr == null)
                        {
                            this.extendattr = new SyncMap();
                        }
                        // Each entry's key header is read and discarded, then the key is read as a
                        // signed 32-bit int.
                        READKEY readKey = delegate (ProtoReader subReader) {
                            subReader.ReadFieldHeader();
                            return subReader.ReadInt32();
                        };
                        // Ensures the key exists before indexing, since reading a missing key from
                        // a Dictionary throws. It then reuses a StarEquipAttr already stored under
                        // that key, or creates one, and reads the nested message into it. Example:
                        // key 3 holding attr_value 10, followed by bytes with attr_value 12, ends
                        // with attr_value 12 on the same object.
                        READVALUE readValue = delegate (object map, object key, ProtoReader subReader) {
                            Dictionary<object, object> dictionary = map as Dictionary<object, object>;
                            if (!dictionary.ContainsKey(key))
                            {
                                dictionary[key] = null;
                            }
                            StarEquipAttr msg = dictionary[key] as StarEquipAttr;
                            // Consumes the value's field header; StartSubItem then bounds the
                            // reader to the StarEquipAttr bytes until EndSubItem.
                            subReader.ReadFieldHeader();
                            SubItemToken subToken = ProtoReader.StartSubItem(subReader);
                            if (msg == null)
                            {
                                msg = new StarEquipAttr();
                            }
                            msg.Read(subReader);
                            dictionary[key] = msg;
                            ProtoReader.EndSubItem(subToken, subReader);
                        };
                        // Both delegates are set again on every field-3 read, including when
                        // extendattr already exists from an earlier read.
                        this.extendattr.SetReadKeyFun(readKey);
                        this.extendattr.SetReadValueFun(readValue);
                        this.extendattr.Read(reader);
                        ProtoReader.EndSubItem(token, reader);
                        break;
                    }
                    case 4:
                        this.exp = reader.ReadInt32();
                        break;

                    case 5:
                        this.lv = reader.ReadInt32();
                        break;

                    case 6:
                        this.type = reader.ReadInt32();
                        break;

                    // Unknown numbers use LuaManager.Instance's environment, and extend is created
                    // on the first such field.
                    default:
                    {
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, base.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, base.MsgId, num);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Parses like Read, except that extend is not reset and every field read adds its name to
        /// mUpdateFieldFlag. The StarEquipAttr values in extendattr are parsed with Read, so
        /// changes inside them show only as the single name extendattr.
        /// </summary>
        public override void SyncReadFromStream(ProtoReader reader)
        {
            int num;
            SubItemToken token;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        this.uid = reader.ReadInt32();
                        base.mUpdateFieldFlag.Add("uid");
                        break;

                    case 2:
                        this.cid = reader.ReadUInt32();
                        base.mUpdateFieldFlag.Add("cid");
                        break;

                    case 3:
                    {
                        token = ProtoReader.StartSubItem(reader);
                        if (this.extendattr == null)
                        {
                            this.extendattr = new SyncMap();
                        }
                        READKEY readKey = delegate (ProtoReader subReader) {
                            subReader.ReadFieldHeader();
                            return subReader.ReadInt32();
                        };
                        READVALUE readValue = delegate (object map, object key, ProtoReader subReader) {
                            Dictionary<object, object> dictionary = map as Dictionary<object, object>;
                            if (!dictionary.ContainsKey(key))
                            {
                                dictionary[key] = null;
                            }
                            StarEquipAttr msg = dictionary[key] as StarEquipAttr;
                            subReader.ReadFieldHeader();
                            SubItemToken subToken = ProtoReader.StartSubItem(subReader);
                            if (msg == null)
                            {
                                msg = new StarEquipAttr();
                            }
                            msg.Read(subReader);
                            dictionary[key] = msg;
                            ProtoReader.EndSubItem(subToken, subReader);
                        };
                        this.extendattr.SetReadKeyFun(readKey);
                        this.extendattr.SetReadValueFun(readValue);
                        this.extendattr.Read(reader);
                        ProtoReader.EndSubItem(token, reader);
                        base.mUpdateFieldFlag.Add("extendattr");
                        break;
                    }

                    case 4:
                        this.exp = reader.ReadInt32();
                        base.mUpdateFieldFlag.Add("exp");
                        break;

                    case 5:
                        this.lv = reader.ReadInt32();
                        base.mUpdateFieldFlag.Add("lv");
                        break;

                    case 6:
                        this.type = reader.ReadInt32();
                        base.mUpdateFieldFlag.Add("type");
                        break;

                    default:
                    {
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, base.MsgId);
                        }
                        // The update flag set is passed along with the unknown field, next to
                        // extend and MsgId.
                        LuaProtoUtility.SyncReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, base.MsgId, num, base.mUpdateFieldFlag);
                        break;
                    }
                }
            }
            // Runs once per call, after the loop has collected all names for this stream.
            base.DispatchFieldUpdate();
        }

        public override void Write(ProtoWriter writer)
        {
            // Fields equal to 0 are left out, matching DefaultValue(0); a negative uid, exp, lv or
            // type is written as a ten-byte varint because of the TwosComplement format.
            if (this.uid != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.uid, writer);
            }
            if (this.cid != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.cid, writer);
            }
            if (this.extendattr != null)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                // extendattr is framed as one length-delimited field 3 that holds whatever
                // SyncMap.Write emits.
                SubItemToken token = ProtoWriter.StartSubItem(this.extendattr, writer);
                this.extendattr.Write(writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            if (this.exp != 0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.exp, writer);
            }
            if (this.lv != 0)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.lv, writer);
            }
            if (this.type != 0)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.type, writer);
            }
        }
    }
}
