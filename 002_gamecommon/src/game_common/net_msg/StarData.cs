/*
 * Defines the StarData message and its protobuf encoding: cid, is_fight and score are unsigned
 * varints under field numbers 1, 2 and 4, and equips is a SyncMap of StarEquip values keyed by
 * 32-bit ints under field 3. Read fills the fields from a stream. SyncReadFromStream parses the
 * same way but also adds each changed field's name to the inherited mUpdateFieldFlag set, then
 * calls DispatchFieldUpdate. Write emits the known fields that are not zero or null. Any other
 * field number is stored in the extend Lua table, which LuaProtoUtility creates on first use under
 * this message's MsgId.
 */
namespace game_common.net_msg
{
    using ProtoBuf;
    using ProtoBuf.Net;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    [ProtoBuf.ProtoContract(Name="StarData"), Serializable]
    public class StarData : SyncObject
    {
        [ProtoBuf.ProtoMember(1, IsRequired=false, Name="cid", DataFormat=DataFormat.TwosComplement), DefaultValue((long) 0L)]
        public uint cid;
        [DefaultValue((long) 0L), ProtoBuf.ProtoMember(2, IsRequired=false, Name="is_fight", DataFormat=DataFormat.TwosComplement)]
        public uint is_fight;
        [ProtoBuf.ProtoMember(3, IsRequired=false, Name="equips", DataFormat=DataFormat.Default), DefaultValue((string) null)]
        public SyncMap equips;
        [ProtoBuf.ProtoMember(4, IsRequired=false, Name="score", DataFormat=DataFormat.TwosComplement), DefaultValue((long) 0L)]
        public uint score;
        /// <summary>
        /// Fields numbered outside 1 to 4 are kept here as a Lua table; it stays null until one
        /// arrives, is reset by Read but not by SyncReadFromStream, and is never emitted by Write.
        /// </summary>
        public XLua.LuaTable extend;

        public StarData()
        {
            // The same id is registered for StarData in StarEquip_register.Register, and it is
            // passed to LuaProtoUtility whenever extend is created or filled.
            base.MsgId = 635365744u;
        }

        public override void Read(ProtoReader reader)
        {
            int num;
            // Only extend is reset: cid, is_fight, score and the existing equips entries keep
            // their values when the stream omits them, so reading into a reused object lays the
            // new data over the old.
            this.extend = null;
            // ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item,
            // which ends the loop.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        this.cid = reader.ReadUInt32();
                        break;

                    case 2:
                        this.is_fight = reader.ReadUInt32();
                        break;

                    case 3:
                    {
                        // StartSubItem limits the reader to field 3's length-delimited bytes so
                        // the map parse stops at their end; EndSubItem afterwards returns the
                        // reader to the outer message.
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        if (this.equips == null)
                        {
                            this.equips = new SyncMap();
                        }
                        // Skips the entry key's field header without checking its number, then
                        // reads the key as a signed 32-bit int.
                        READKEY readKey = delegate (ProtoReader subReader) {
                            subReader.ReadFieldHeader();
                            return subReader.ReadInt32();
                        };
                        // If the key is absent it is first given a null value, because the
                        // Dictionary indexer throws on a missing key. A StarEquip already stored
                        // under that key is then read in place; otherwise a new one is made.
                        // Example: key 7 holding lv 5, followed by a value carrying only exp 20,
                        // ends with lv 5 and exp 20.
                        READVALUE readValue = delegate (object map, object key, ProtoReader subReader) {
                            Dictionary<object, object> dictionary = map as Dictionary<object, object>;
                            if (!dictionary.ContainsKey(key))
                            {
                                dictionary[key] = null;
                            }
                            StarEquip msg = dictionary[key] as StarEquip;
                            // The value's own field header is consumed before StartSubItem enters
                            // the nested StarEquip bytes.
                            subReader.ReadFieldHeader();
                            SubItemToken subToken = ProtoReader.StartSubItem(subReader);
                            if (msg == null)
                            {
                                msg = new StarEquip();
                            }
                            msg.Read(subReader);
                            dictionary[key] = msg;
                            ProtoReader.EndSubItem(subToken, subReader);
                        };
                        this.equips.SetReadKeyFun(readKey);
                        this.equips.SetReadValueFun(readValue);
                        this.equips.Read(reader);
                        ProtoReader.EndSubItem(token, reader);
                        break;
                    }
                    case 4:
                        this.score = reader.ReadUInt32();
                        break;

                    // LuaManager.Instance is touched only when an unknown field number appears;
                    // ReadFieldItem then stores that field into extend.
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
        /// Parses like Read but records what changed. Field 3 adds the single name equips for the
        /// whole map, because the StarEquip values inside are parsed with Read and add no names of
        /// their own.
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
                        this.cid = reader.ReadUInt32();
                        base.mUpdateFieldFlag.Add("cid");
                        break;

                    case 2:
                        this.is_fight = reader.ReadUInt32();
                        base.mUpdateFieldFlag.Add("is_fight");
                        break;

                    case 3:
                    {
                        token = ProtoReader.StartSubItem(reader);
                        if (this.equips == null)
                        {
                            this.equips = new SyncMap();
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
                            StarEquip msg = dictionary[key] as StarEquip;
                            subReader.ReadFieldHeader();
                            SubItemToken subToken = ProtoReader.StartSubItem(subReader);
                            if (msg == null)
                            {
                                msg = new StarEquip();
                            }
                            msg.Read(subReader);
                            dictionary[key] = msg;
                            ProtoReader.EndSubItem(subToken, subReader);
                        };
                        this.equips.SetReadKeyFun(readKey);
                        this.equips.SetReadValueFun(readValue);
                        this.equips.Read(reader);
                        ProtoReader.EndSubItem(token, reader);
                        base.mUpdateFieldFlag.Add("equips");
                        break;
                    }

                    case 4:
                        this.score = reader.ReadUInt32();
                        base.mUpdateFieldFlag.Add("score");
                        break;

                    default:
                    {
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, base.MsgId);
                        }
                        LuaProtoUtility.SyncReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, base.MsgId, num, base.mUpdateFieldFlag);
                        break;
                    }
                }
            }
            // Called once after the stream is consumed, so every name added during this pass is
            // already in mUpdateFieldFlag.
            base.DispatchFieldUpdate();
        }

        public override void Write(ProtoWriter writer)
        {
            // Zero values are not written, matching the DefaultValue attributes; for example, cid
            // 0 produces no bytes at all for field 1.
            if (this.cid != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.cid, writer);
            }
            if (this.is_fight != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.is_fight, writer);
            }
            if (this.equips != null)
            {
                // The map goes out as one length-delimited field, so a non-null map with no
                // entries still writes the field header.
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(this.equips, writer);
                this.equips.Write(writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            if (this.score != 0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.score, writer);
            }
        }
    }
}
