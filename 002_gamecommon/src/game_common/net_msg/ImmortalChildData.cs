/*
 * Defines two synchronised protobuf records for child entries, with hand-written decode and encode
 * and field-by-field copy and merge helpers. Register hands MsgFactory each record type paired
 * with the numeric id that the type's constructor also stores in MsgId. A record is filled either
 * by Read, a plain decode that first clears the Lua extend table, or by SyncReadFromStream, which
 * also adds the name of each field it meets to mUpdateFieldFlag and calls DispatchFieldUpdate once
 * the stream ends. ImmortalChildRecord nests a map of ImmortalChildTrans entries keyed by uint,
 * and each entry is decoded through ImmortalChildTrans.Read. Field numbers with no C# member are
 * handed to LuaProtoUtility and kept in extend.
 */
using Pathfinding;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using XLua;
using ProtoBuf;

namespace game_common.net_msg
{
    public class ImmortalChildData_register
    {
      /// <summary>
      /// Each id here is repeated as a literal in the matching constructor, so changing one without
      /// the other leaves the registered id and the instance's MsgId out of step.
      /// </summary>
      public static void Register()
      {
		MsgFactory.RegCreator<ImmortalChildTrans>(150689313);
		MsgFactory.RegCreator<ImmortalChildRecord>(1660263094);
      }
    }
	[Serializable,ProtoContract(Name = @"ImmortalChildTrans")]
	 public class ImmortalChildTrans : ProtoBuf.Net.SyncObject
	{
        /// <summary>
        /// Holds values for field numbers not declared below. It stays null until the first such
        /// field is decoded, and Read sets it back to null before decoding.
        /// </summary>
        public LuaTable extend;
					
		/// <summary>
		/// The field numbers in these attributes are repeated literally in both readers' case
		/// labels and in Write, so renumbering a field means editing all three places.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"child_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int child_id;
			
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int lv;
			
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int exp;

        public ImmortalChildTrans()
        {
            MsgId = 150689313;
        }

        /// <summary>
        /// Decodes an update in place. Each field present in the stream overwrites its member and
        /// adds its name to mUpdateFieldFlag, while fields absent from the stream keep their
        /// previous values. The loop ends when ReadFieldHeader returns 0. DispatchFieldUpdate runs
        /// only after every field has been applied; for example, a stream with lv and exp flags
        /// both names before that single call.
        /// </summary>
        public override void SyncReadFromStream(ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        this.child_id = reader.ReadInt32();
                        mUpdateFieldFlag.Add("child_id");
                        break;
                    case 2:
                        this.lv = reader.ReadInt32();
                        mUpdateFieldFlag.Add("lv");
                        break;
                    case 3:
                        this.exp = reader.ReadInt32();
                        mUpdateFieldFlag.Add("exp");
                        break;
                    // Unlike Read, this path does not reset extend, so an existing table is reused
                    // across updates. SyncReadFieldItem also receives mUpdateFieldFlag along with
                    // the field number.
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
        /// Plain decode with no flags and no dispatch. Only extend is reset; the int fields are not
        /// zeroed first, so a field missing from the stream keeps the value the instance already
        /// had.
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
                        this.child_id = reader.ReadInt32();
                        break;
                    case 2:
                        this.lv = reader.ReadInt32();
                        break;
                    case 3:
                        this.exp = reader.ReadInt32();
                        break;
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
        /// Writes only non-zero fields, each as a header plus varint, so zero and absent look the
        /// same on the wire: a reader given lv = 0 this way leaves its own lv unchanged. extend is
        /// not written.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (this.child_id != default(int))
            {
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.child_id, writer);
            }
            if (this.lv != default(int))
            {
                ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.lv, writer);
            }
            if (this.exp != default(int))
            {
                ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.exp, writer);
            }
        }
	}
	[Serializable,ProtoContract(Name = @"ImmortalChildRecord")]
	 public class ImmortalChildRecord : ProtoBuf.Net.SyncObject
	{
        public LuaTable extend;
					
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"is_show", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int is_show;
			
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"child_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int child_id;
			
		/// <summary>
		/// Created on the first decode of field 3 if null, and written only when non-null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"trans", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public game_common.net_msg.SyncMap trans;

        public ImmortalChildRecord()
        {
            MsgId = 1660263094;
        }

        public override void SyncReadFromStream(ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        this.is_show = reader.ReadInt32();
                        mUpdateFieldFlag.Add("is_show");
                        break;
                    case 2:
                        this.child_id = reader.ReadInt32();
                        mUpdateFieldFlag.Add("child_id");
                        break;
                    // Field 3 is a length-delimited sub-message. StartSubItem bounds the reader to
                    // it, and EndSubItem must follow trans.Read so the outer loop resumes at the
                    // next outer field. The key and value readers are set on trans each time
                    // before its Read call.
                    case 3:
                        {
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            if (trans == null)
                            {
                                trans = new SyncMap();
                            }

                            // Each key is a field header followed by a uint32, so map keys are
                            // uint values.
                            READKEY syncREADKEY = delegate(ProtoReader subReader)
                            {
                                subReader.ReadFieldHeader();
                                return subReader.ReadUInt32();
                            };

                            // A null is inserted for a new key first, so the indexer read below
                            // cannot throw KeyNotFoundException. An existing ImmortalChildTrans is
                            // reused and decoded in place, so fields absent from this entry's
                            // bytes keep their old values. A missing entry, or one holding another
                            // type, gets a new instance. Entries go through Read rather than
                            // SyncReadFromStream, so no per-entry field names are flagged.
                            READVALUE syncREADVALUE = delegate(object map, object key, ProtoReader subReader)
                            {
                                Dictionary<object, object> kmap = map as Dictionary<object, object>;
                                if (!kmap.ContainsKey(key))
                                {
                                    kmap[key] = null;
                                }

                                ImmortalChildTrans value = kmap[key] as ImmortalChildTrans;
                                subReader.ReadFieldHeader();
                                SubItemToken _token = ProtoReader.StartSubItem(subReader);
                                if (value == null)
                                {
                                    value = new ImmortalChildTrans();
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

                            // Only the single name trans is flagged for the whole map, however
                            // many entries were read.
                            mUpdateFieldFlag.Add("trans");
                            break;
                        }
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
        /// Same layout as SyncReadFromStream but with no flags and no dispatch, and with extend
        /// cleared first. The trans map and its existing entries are reused rather than replaced.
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
                        this.is_show = reader.ReadInt32();
                        break;
                    case 2:
                        this.child_id = reader.ReadInt32();
                        break;
                    case 3:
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

                                ImmortalChildTrans value = kmap[key] as ImmortalChildTrans;
                                subReader.ReadFieldHeader();
                                SubItemToken _token = ProtoReader.StartSubItem(subReader);
                                if (value == null)
                                {
                                    value = new ImmortalChildTrans();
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
        /// is_show and child_id are skipped when zero. trans is written whenever it is non-null,
        /// even if empty, as field 3, with StartSubItem and EndSubItem wrapping trans.Write to
        /// produce the length prefix.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (this.is_show != default(int))
            {
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.is_show, writer);
            }
            if (this.child_id != default(int))
            {
                ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.child_id, writer);
            }
            if (this.trans != null)
            {
                ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(trans, writer);
                trans.Write(writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
	}
    public class ImmortalChildTransHelper
    {
        /// <summary>
        /// Overwrites every field, zeros included, unlike Merge.
        /// </summary>
        public static void Copy(ImmortalChildTrans dest, ImmortalChildTrans src)
        {
            dest.child_id = src.child_id;
            dest.lv = src.lv;
            dest.exp = src.exp;
        }

        /// <summary>
        /// Applies only non-zero source fields. With dest.lv = 5 and src.lv = 0, dest.lv stays 5,
        /// so Merge can never set a field to zero.
        /// </summary>
        public static void Merge(ImmortalChildTrans dest, ImmortalChildTrans src)
        {
            if (src.child_id != default(int))
            {
                dest.child_id = src.child_id;
            }

            if (src.lv != default(int))
            {
                dest.lv = src.lv;
            }

            if (src.exp != default(int))
            {
                dest.exp = src.exp;
            }
        }
    }
    public class ImmortalChildRecordHelper
    {
        /// <summary>
        /// Both ints are copied before the map check, so they are copied even when the early return
        /// is taken. A null source map makes the destination map null; otherwise an existing
        /// destination map is reused and filled by SyncMapHelper.Copy.
        /// </summary>
        public static void Copy(ImmortalChildRecord dest, ImmortalChildRecord src)
        {
            dest.is_show = src.is_show;
            dest.child_id = src.child_id;
            if (src.trans == null)
            {
                dest.trans = null;
                return;
            }
            if (dest.trans == null)
            {
                dest.trans = new SyncMap();
            }

            SyncMapHelper.Copy(dest.trans, src.trans);
        }

        /// <summary>
        /// Zero ints in the source are skipped. A null source map leaves dest.trans untouched; a
        /// non-null one is merged in, with the destination map created first if it is missing.
        /// </summary>
        public static void Merge(ImmortalChildRecord dest, ImmortalChildRecord src)
        {
            if (src.is_show != default(int))
            {
                dest.is_show = src.is_show;
            }

            if (src.child_id != default(int))
            {
                dest.child_id = src.child_id;
            }

            if (src.trans != null)
            {
                if (dest.trans == null)
                {
                    dest.trans = new SyncMap();
                }

                SyncMapHelper.Merge(dest.trans, src.trans);
            }
        }
    }
}
