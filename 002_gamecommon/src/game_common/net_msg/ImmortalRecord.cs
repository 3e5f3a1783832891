/*
 * Defines ImmortalRecord, a synchronised protobuf record of six int fields and a trans map of
 * ImmortalTrans entries keyed by uint; its constructor sets MsgId. SyncReadFromStream applies an
 * update in place, adding the name of every field it meets to mUpdateFieldFlag and calling
 * DispatchFieldUpdate once at the end. Read decodes the same layout without flags and clears the
 * Lua extend table first. Map entries are decoded by ImmortalTrans.Read, into an existing entry
 * when one is present. Write emits the non-zero ints and the map when it is non-null, and unknown
 * field numbers are stored through LuaProtoUtility.
 */
using Pathfinding;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using XLua;
using ProtoBuf;

namespace game_common.net_msg
{
	[Serializable,ProtoContract(Name = @"ImmortalRecord")]
	 public class ImmortalRecord : ProtoBuf.Net.SyncObject
	{
        /// <summary>
        /// Holds undeclared fields by number. It stays null until one arrives, and Read clears it
        /// at the start.
        /// </summary>
        public LuaTable extend;
					
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int star;
			
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int exp;
			
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"break_lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int break_lv;
			
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"is_show", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int is_show;
			
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"immortal_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int immortal_id;
			
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int score;
			
		/// <summary>
		/// Created on the first decode of field 7 when null, and written whenever non-null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"trans", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public game_common.net_msg.SyncMap trans;

        public ImmortalRecord()
        {
            MsgId = 2067422511;
        }

        /// <summary>
        /// Applies an update: a stream carrying only star = 3 and score = 120 sets those two
        /// members and flags star and score, leaving exp, break_lv and the rest unchanged.
        /// DispatchFieldUpdate then runs once, after ReadFieldHeader returns 0. extend is not reset
        /// here, so an earlier table is reused.
        /// </summary>
        public override void SyncReadFromStream(ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        this.star = reader.ReadInt32();
                        mUpdateFieldFlag.Add("star");
                        break;
                    case 2:
                        this.exp = reader.ReadInt32();
                        mUpdateFieldFlag.Add("exp");
                        break;
                    case 3:
                        this.break_lv = reader.ReadInt32();
                        mUpdateFieldFlag.Add("break_lv");
                        break;
                    case 4:
                        this.is_show = reader.ReadInt32();
                        mUpdateFieldFlag.Add("is_show");
                        break;
                    case 5:
                        this.immortal_id = reader.ReadInt32();
                        mUpdateFieldFlag.Add("immortal_id");
                        break;
                    case 6:
                        this.score = reader.ReadInt32();
                        mUpdateFieldFlag.Add("score");
                        break;
                    // Field 7 is a length-delimited sub-message. EndSubItem must follow trans.Read
                    // so the outer loop continues at the next field of the record. The key and
                    // value readers are set on trans each time before Read.
                    case 7:
                        {
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            if (trans == null)
                            {
                                trans = new SyncMap();
                            }

                            // Keys are read as a field header followed by a uint32, giving uint
                            // keys.
                            READKEY syncREADKEY = delegate(ProtoReader subReader)
                            {
                                subReader.ReadFieldHeader();
                                return subReader.ReadUInt32();
                            };

                            // A null is inserted for an unseen key first, so the indexer read does
                            // not throw KeyNotFoundException. An existing ImmortalTrans is decoded
                            // in place, keeping any fields absent from its bytes; otherwise a new
                            // instance is stored. Because entries use Read, no per-entry names
                            // reach mUpdateFieldFlag.
                            READVALUE syncREADVALUE = delegate(object map, object key, ProtoReader subReader)
                            {
                                Dictionary<object, object> kmap = map as Dictionary<object, object>;
                                if (!kmap.ContainsKey(key))
                                {
                                    kmap[key] = null;
                                }

                                ImmortalTrans value = kmap[key] as ImmortalTrans;
                                subReader.ReadFieldHeader();
                                SubItemToken _token = ProtoReader.StartSubItem(subReader);
                                if (value == null)
                                {
                                    value = new ImmortalTrans();
                                }

                                value.Read(subReader);
                                kmap[key] = value;
                                ProtoReader.EndSubItem(_token, subReader);

                                return;
                            };

                            trans.SetReadKeyFun(syncREADKEY);
                            trans.SetReadValueFun(syncREADVALUE);
                            trans.Read(reader);
                            ProtoReader.EndSubItem(token, reader);

                            // One trans flag covers the whole map, whichever entries were touched.
                            mUpdateFieldFlag.Add("trans");
                            break;
                        }
                    // Any number other than 1 to 7 goes to the Lua table, with mUpdateFieldFlag
                    // passed along as well.
                    default:
                        {
                            LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                            }

                            LuaProtoUtility.SyncReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num, mUpdateFieldFlag);
                            break;
                        }
                }
            }

            DispatchFieldUpdate();
        }
        
        /// <summary>
        /// Silent decode of the same layout: no flags and no DispatchFieldUpdate. Only extend is
        /// reset, so ints missing from the stream keep their old values and the existing map is
        /// reused.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        this.star = reader.ReadInt32();
                        break;
                    case 2:
                        this.exp = reader.ReadInt32();
                        break;
                    case 3:
                        this.break_lv = reader.ReadInt32();
                        break;
                    case 4:
                        this.is_show = reader.ReadInt32();
                        break;
                    case 5:
                        this.immortal_id = reader.ReadInt32();
                        break;
                    case 6:
                        this.score = reader.ReadInt32();
                        break;
                    case 7:
                        {
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            if (trans == null)
                            {
                                trans = new SyncMap();
                            }

                            READKEY generalREADKEY = delegate(ProtoReader subReader)
                            {
                                subReader.ReadFieldHeader();
                                return subReader.ReadUInt32();
                            };

                            READVALUE generalREADVALUE = delegate(object map, object key, ProtoReader subReader)
                            {
                                Dictionary<object, object> kmap = map as Dictionary<object, object>;
                                if (!kmap.ContainsKey(key))
                                {
                                    kmap[key] = null;
                                }

                                ImmortalTrans value = kmap[key] as ImmortalTrans;
                                subReader.ReadFieldHeader();
                                SubItemToken _token = ProtoReader.StartSubItem(subReader);
                                if (value == null)
                                {
                                    value = new ImmortalTrans();
                                }

                                value.Read(subReader);
                                kmap[key] = value;
                                ProtoReader.EndSubItem(_token, subReader);

                                return;
                            };

                            trans.SetReadKeyFun(generalREADKEY);
                            trans.SetReadValueFun(generalREADVALUE);
                            trans.Read(reader);
                            ProtoReader.EndSubItem(token, reader);
                            break;
                        }
                    default:
                        {
                            LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                            }

                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// The six ints are written in field order 1 to 6, each only when non-zero. A record with
        /// only score = 120 therefore writes field 6 alone, plus field 7 if trans is non-null.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (this.star != default(int))
            {
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.star, writer);
            }
            if (this.exp != default(int))
            {
                ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.exp, writer);
            }
            if (this.break_lv != default(int))
            {
                ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.break_lv, writer);
            }
            if (this.is_show != default(int))
            {
                ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.is_show, writer);
            }
            if (this.immortal_id != default(int))
            {
                ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.immortal_id, writer);
            }
            if (this.score != default(int))
            {
                ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.score, writer);
            }
            // Written even when the map is empty, since only null is checked. StartSubItem and
            // EndSubItem around trans.Write produce the length prefix for field 7.
            if (this.trans != null)
            {
                ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(trans, writer);
                trans.Write(writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
	}
}
