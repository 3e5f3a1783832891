/*
 * Registers and serializes TrumpData, a synced object holding lv, exp, trump_id, state and an
 * int-to-int map named changer. Register ties the type to its id in MsgFactory. There are two read
 * paths: Read fills fields plainly, while SyncReadFromStream also records the name of each field
 * it reads in mUpdateFieldFlag and calls DispatchFieldUpdate once, after the whole stream is
 * consumed. Write skips zero ints and a null map and writes the map as a length-delimited
 * sub-item. Field numbers without a case, such as 4, 6 or anything above 7, go to a Lua table in
 * extend.
 */
using ProtoBuf;
using System.ComponentModel;
using System;
using System.Collections.Generic;
using XLua;
namespace game_common.net_msg
{
    public class Trump_register
    {
        public static void Register()
        {
            // The same number is assigned to MsgId in the TrumpData constructor.
            MsgFactory.RegCreator<TrumpData>((uint)2510142350);
        }

    }

    [global::System.Serializable, ProtoContract(Name = @"TrumpData")]
    public class TrumpData : ProtoBuf.Net.SyncObject
    {
        public LuaTable extend;
        [DefaultValue(0)]
        [ProtoMember(1, IsRequired = false, Name = @"lv", DataFormat = DataFormat.TwosComplement)]
        public int lv;
        [DefaultValue(0)]
        [ProtoMember(2, IsRequired = false, Name = @"exp", DataFormat = DataFormat.TwosComplement)]
        public int exp;
        [DefaultValue(0)]
        [ProtoMember(3, IsRequired = false, Name = @"trump_id", DataFormat = DataFormat.TwosComplement)]
        public int trump_id;
        /// <summary>
        /// Null means field 5 is left out on write; both read paths create the map only when it is
        /// null and otherwise reuse the existing instance.
        /// </summary>
        [DefaultValue((string)null)]
        [ProtoMember(5, IsRequired = false, Name = @"changer", DataFormat = DataFormat.Default)]
        public SyncMap changer;
        [DefaultValue(0)]
        [ProtoMember(7, IsRequired = false, Name = @"state", DataFormat = DataFormat.TwosComplement)]
        public int state;

        public TrumpData() 
        { 
        MsgId = 2510142350; 
        }
        /// <summary>
        /// Serves incremental updates: only fields present in the stream are assigned and flagged,
        /// and the rest keep their values. For example, a stream holding only fields 1 and 7 sets
        /// lv and state, flags "lv" and "state", and leaves exp, trump_id and changer untouched.
        /// </summary>
        public override void SyncReadFromStream(global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        lv = reader.ReadInt32();
                        mUpdateFieldFlag.Add("lv");
                        continue;
                    case 2:
                        exp = reader.ReadInt32();
                        mUpdateFieldFlag.Add("exp");
                        continue;
                    case 3:
                        trump_id = reader.ReadInt32();
                        mUpdateFieldFlag.Add("trump_id");
                        continue;
                    case 5:
                        {
                            // StartSubItem bounds the reader to the map's length-delimited bytes;
                            // the matching EndSubItem is needed so reading resumes right after
                            // them.
                            var start = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            if (changer == null)
                            {
                                changer = new SyncMap();
                            }
                            // Each key and each value is preceded by its own field header, which
                            // is read and discarded before the int itself is read.
                            READKEY rk = (subReader) =>
                            {
                                subReader.ReadFieldHeader();
                                return subReader.ReadInt32();
                            };

                            READVALUE rv = (map, key, subReader) =>
                            {
                                // The as cast gives null for any other map type, so this reader
                                // only works when map is a Dictionary<object, object>; the keys
                                // and values it stores are boxed ints.
                                var t = map as Dictionary<System.Object, System.Object>;

                                subReader.ReadFieldHeader();
                                t[key] = subReader.ReadInt32();
                            };

                            // Both reader functions are set before changer.Read, the call that
                            // consumes the map's bytes.
                            changer.SetReadKeyFun(rk);
                            changer.SetReadValueFun(rv);
                            changer.Read(reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(start, reader);
                        }
                        // Flagged once per field-5 occurrence, after that whole map sub-item has
                        // been read.
                        mUpdateFieldFlag.Add("changer");
                        continue;
                    case 7:
                        state = reader.ReadInt32();
                        mUpdateFieldFlag.Add("state");
                        continue;
                    default:
                        var luaenv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        }
                        {
                            // Unknown fields go through the sync variant, which is also handed
                            // mUpdateFieldFlag.
                            LuaProtoUtility.SyncReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, num, mUpdateFieldFlag);
                        }
                        continue;
                }
            }
            // Runs once after the loop, so it sees every field from this stream already applied
            // and flagged.
            DispatchFieldUpdate();
        }

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // Unlike SyncReadFromStream, Read clears extend and records no update flags.
            extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        lv = reader.ReadInt32();
                        continue;
                    case 2:
                        exp = reader.ReadInt32();
                        continue;
                    case 3:
                        trump_id = reader.ReadInt32();
                        continue;
                    case 5:
                        {
                            var start = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            if (changer == null)
                            {
                                changer = new SyncMap();
                            }
                            READKEY rk = (subReader) =>
                            {
                                subReader.ReadFieldHeader();
                                return subReader.ReadInt32();
                            };

                            READVALUE rv = (map, key, subReader) =>
                            {
                                var t = map as Dictionary<System.Object, System.Object>;

                                subReader.ReadFieldHeader();
                                t[key] = subReader.ReadInt32();
                            };

                            changer.SetReadKeyFun(rk);
                            changer.SetReadValueFun(rv);
                            changer.Read(reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(start, reader);
                        }
                        continue;
                    case 7:
                        state = reader.ReadInt32();
                        continue;
                    default:
                        var luaenv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        }
                        {
                            LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, num);
                        }
                        continue;
                }
            }
        }
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (lv != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(lv, writer);
            }
            if (exp != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(exp, writer);
            }
            if (trump_id != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(trump_id, writer);
            }
            // A non-null but empty map still writes a field 5 header and a sub-item.
            if (changer != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(changer, writer);
                changer.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            if (state != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(state, writer);
            }
        }
    }

}
