/*
 * Holds one pet's synchronised state: several int fields plus a `trans` map from uint keys to
 * PetTrans entries, serialised with protobuf-net. SyncReadFromStream applies an incoming update,
 * records the name of each field it touches in mUpdateFieldFlag, then calls DispatchFieldUpdate
 * once at the end. Read decodes the same fields without that tracking. Write emits the non-default
 * fields. Unknown field numbers are collected in a Lua table through LuaProtoUtility.
 * PetTransHelper and PetSyncRecordHelper copy or merge objects field by field, and their merge
 * treats zero or null in the source as "no change".
 */
#pragma warning disable 1591

#region Designer generated code

using pb = global::ProtoBuf;
using scg = global::System.Collections.Generic;

namespace game_common.net_msg
{
    /// <summary>
    /// Derives from SyncObject, which supplies mUpdateFieldFlag and DispatchFieldUpdate used in the
    /// incremental read.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PetSyncRecord")]
    [global::System.Serializable]
    public class PetSyncRecord : ProtoBuf.Net.SyncObject
    {
        /// <summary>
        /// Collects fields that this class does not declare as a Lua table. SyncReadFromStream adds
        /// to an existing table, while Read starts a new one.
        /// </summary>
        public XLua.LuaTable extend;

        public PetSyncRecord() {MsgId = 3841944597;
        }
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
      public int lv;

      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
      public int exp;

      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"section", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
      public int section;

      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
      public int star;

      [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"star_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
      public int star_exp;

      [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"is_show", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
      public int is_show;

      [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"fight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
      public int fight;

      [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"pet_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
      public int pet_id;

      /// <summary>
      /// Length-delimited map field whose keys are decoded as uint and whose values are decoded as
      /// PetTrans by the delegates installed in the read methods.
      /// </summary>
      [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"trans", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValueAttribute(null)]
      public SyncMap trans;

      [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"is_enable", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
      public int is_enable;

        /// <summary>
        /// Applies a partial update in place: only the fields present in the stream change, and
        /// `extend` is not cleared first, unlike in Read.
        /// </summary>
        public override void SyncReadFromStream(global::ProtoBuf.ProtoReader reader)
        {
            int field_num;
            while ((field_num = reader.ReadFieldHeader()) > 0)
            {
                switch (field_num)
                {
                    case 1:{this.lv = reader.ReadInt32();
                        // Each decoded field adds its name to mUpdateFieldFlag so that
                        // DispatchFieldUpdate can report exactly what changed. Field 1 adds "lv",
                        // for example.
                        mUpdateFieldFlag.Add("lv");
                    }break;
                    case 2:{this.exp = reader.ReadInt32();
                        mUpdateFieldFlag.Add("exp");
                    }break;
                    case 3:{this.section = reader.ReadInt32();
                        mUpdateFieldFlag.Add("section");
                    }break;
                    case 4:{this.star = reader.ReadInt32();
                        mUpdateFieldFlag.Add("star");
                    }break;
                    case 5:{this.star_exp = reader.ReadInt32();
                        mUpdateFieldFlag.Add("star_exp");
                    }break;
                    case 6:{this.is_show = reader.ReadInt32();
                        mUpdateFieldFlag.Add("is_show");
                    }break;
                    case 7:{this.fight = reader.ReadInt32();
                        mUpdateFieldFlag.Add("fight");
                    }break;
                    case 8:{this.pet_id = reader.ReadInt32();
                        mUpdateFieldFlag.Add("pet_id");
                    }break;
                    // Opens the map's length-delimited sub-item; the matching EndSubItem below
                    // must use this token and reader so that reading resumes after the map.
                    case 9:var subBuilder = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // An existing map is kept rather than replaced, so the stream's entries
                        // are applied on top of the entries already held.
                        if (this.trans == null)
                            this.trans = new SyncMap();
                        // The key is read as one field header followed by a UInt32, so every key
                        // is stored boxed as uint. Lookups with a boxed int of the same value do
                        // not match in the object-keyed dictionary.
                        READKEY read_key = delegate(global::ProtoBuf.ProtoReader subReader)
                        {
                            
                            subReader.ReadFieldHeader();
                            return subReader.ReadUInt32();
                        };
                        // Requires that SyncMap passes its storage as Dictionary<object, object>;
                        // with any other type the `as` cast yields null and ContainsKey throws.
                        READVALUE read_value = delegate(object map, object key, global::ProtoBuf.ProtoReader subReader)
                        {
                            var dic_map = map as scg.Dictionary<object, object>;
                            // Ensures the indexer read below finds the key. A missing key, or a
                            // stored value that is not a PetTrans, leaves val null.
                            if (!dic_map.ContainsKey(key))
                                dic_map[key] = null;
                            PetTrans val = dic_map[key] as PetTrans;
                            subReader.ReadFieldHeader();
                            var val_subBuilder = global::ProtoBuf.ProtoReader.StartSubItem(subReader);
                            // An existing PetTrans for the key is decoded into in place, so fields
                            // absent from this entry keep their old values; only new keys get a
                            // fresh object.
                            if (val == null)
                                val = new PetTrans();
                            // Reads the PetTrans fields inside the value's own sub-item, which is
                            // bounded by val_subBuilder and closed right after the value is stored
                            // back.
                            val.Read(subReader);
                            dic_map[key] = val;
                            global::ProtoBuf.ProtoReader.EndSubItem(val_subBuilder, subReader);
                        };
                        // The delegates are installed on every read because trans.Read relies on
                        // them to decode each entry.
                        this.trans.SetReadKeyFun(read_key);
                        this.trans.SetReadValueFun(read_value);
                        this.trans.Read(reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(subBuilder, reader);
                        // The whole map is flagged as changed as soon as field 9 is present, even
                        // if no entry differs.
                        mUpdateFieldFlag.Add("trans");
                        break;
                    
                    case 10:{this.is_enable = reader.ReadInt32();
                        mUpdateFieldFlag.Add("is_enable");
                    }break;
                    // Unknown fields go through SyncReadFieldItem, which also receives
                    // mUpdateFieldFlag, unlike the plain ReadFieldItem used in Read.
                    default:
                        {
                        var lua_manager = LuaManager.Instance;
                        var lua_env = lua_manager.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(lua_env.L, lua_env.translator, MsgId);
                        }
                        LuaProtoUtility.SyncReadFieldItem(lua_env.L, reader, lua_env.translator, this.extend, MsgId, field_num, mUpdateFieldFlag);
                        break;
                        }
                }
            }
            // Runs once after every field in the update is decoded, so listeners see a consistent
            // object, not one field at a time.
            DispatchFieldUpdate();
        }

        /// <summary>
        /// Decodes without recording updated field names and without calling DispatchFieldUpdate.
        /// </summary>
        public  override void Read(global::ProtoBuf.ProtoReader reader)
        {
          // Clears extension data from any earlier decode before the unknown fields of this
          // payload are collected.
          extend = null;
            int field_num;
            while ((field_num = reader.ReadFieldHeader()) > 0)
            {
                switch (field_num)
                {
                    case 1:
                        this.lv = reader.ReadInt32();
                        break;
                    case 2:
                        this.exp = reader.ReadInt32();
                        break;
                    case 3:
                        this.section = reader.ReadInt32();
                        break;
                    case 4:
                        this.star = reader.ReadInt32();
                        break;
                    case 5:
                        this.star_exp = reader.ReadInt32();
                        break;
                    case 6:
                        this.is_show = reader.ReadInt32();
                        break;
                    case 7:
                        this.fight = reader.ReadInt32();
                        break;
                    case 8:
                        this.pet_id = reader.ReadInt32();
                        break;
                    case 9:
          // Uses the same map decoding as SyncReadFromStream: the existing SyncMap is kept and
          // entries with known keys are decoded into in place.
          var trans_subBuilder = global::ProtoBuf.ProtoReader.StartSubItem(reader);
          if (this.trans == null)
            this.trans = new SyncMap();
          READKEY trans_read_key = delegate(global::ProtoBuf.ProtoReader subReader)
          {
            subReader.ReadFieldHeader();
            return subReader.ReadUInt32();
          };
          READVALUE trans_read_value = delegate(object map, object key, global::ProtoBuf.ProtoReader subReader)
          {
            var dic_map = map as scg.Dictionary<object, object>;
            if (!dic_map.ContainsKey(key))
              dic_map[key] = null;
            PetTrans val = dic_map[key] as PetTrans;
            subReader.ReadFieldHeader();
            var val_subBuilder = global::ProtoBuf.ProtoReader.StartSubItem(subReader);
            if (val == null)
              val = new PetTrans();
            val.Read(subReader);
            dic_map[key] = val;
            global::ProtoBuf.ProtoReader.EndSubItem(val_subBuilder, subReader);
          };
          this.trans.SetReadKeyFun(trans_read_key);
          this.trans.SetReadValueFun(trans_read_value);
          this.trans.Read(reader);
          global::ProtoBuf.ProtoReader.EndSubItem(trans_subBuilder, reader);
                        break;
          case 10:
                        this.is_enable = reader.ReadInt32();
                        break;
                    default:
                        var lua_manager = LuaManager.Instance;
                        var lua_env = lua_manager.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(lua_env.L, lua_env.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(lua_env.L, reader, lua_env.translator, this.extend, MsgId, field_num);
                        break;
                }
            }
        }
        
        /// <summary>
        /// Writes the fields in number order from 1 to 10. Zero ints are skipped, and the map is
        /// skipped only when it is null.
        /// </summary>
        public override void Write(pb::ProtoWriter writer)
        {
                if (lv != default(int))
            {
                pb::ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                pb::ProtoWriter.WriteInt32(this.lv, writer);
            }
            if (exp != default(int))
            {
                pb::ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                pb::ProtoWriter.WriteInt32(this.exp, writer);
            }
            if (section != default(int))
            {
                pb::ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                pb::ProtoWriter.WriteInt32(this.section, writer);
            }
            if (star != default(int))
            {
                pb::ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                pb::ProtoWriter.WriteInt32(this.star, writer);
            }
            if (star_exp != default(int))
            {
                pb::ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                pb::ProtoWriter.WriteInt32(this.star_exp, writer);
            }
            if (is_show != default(int))
            {
                pb::ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
                pb::ProtoWriter.WriteInt32(this.is_show, writer);
            }
            if (fight != default(int))
            {
                pb::ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
                pb::ProtoWriter.WriteInt32(this.fight, writer);
            }
            if (pet_id != default(int))
            {
                pb::ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
                pb::ProtoWriter.WriteInt32(this.pet_id, writer);
            }
            // A non-null but empty map is still written, as a header with a zero-length sub-item.
            if (trans != null)
            {
                    // The String wire type marks the map as length-delimited; StartSubItem and
                    // EndSubItem handle the length prefix around the entries that trans.Write
                    // produces.
                    pb::ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
                    var _subBuilder_ = pb::ProtoWriter.StartSubItem(this.trans, writer);
                    this.trans.Write(writer);
                    pb::ProtoWriter.EndSubItem(_subBuilder_, writer);

            }
            if (is_enable != default(int))
            {
                pb::ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
                pb::ProtoWriter.WriteInt32(this.is_enable, writer);
            }
        }
    }

    /// <summary>
    /// Field-level copy and merge for PetTrans values.
    /// </summary>
    public class PetTransHelper
    {
        /// <summary>
        /// Overwrites both fields unconditionally, including with zero.
        /// </summary>
        public static void Copy(PetTrans dest, PetTrans src)
        {
            dest.pet_id = src.pet_id;
            dest.lv = src.lv;
        }

        /// <summary>
        /// Only non-zero source values are applied. For example, with src.lv = 0 and dest.lv = 5,
        /// dest.lv stays 5, so Merge cannot reset a field to 0.
        /// </summary>
        public static void Merge(PetTrans dest, PetTrans src)
        {
            if (src.pet_id != default(int))
                dest.pet_id = src.pet_id;
            if (src.lv != default(int))
                dest.lv = src.lv;
        }
    }
    
    /// <summary>
    /// Copy and merge for whole PetSyncRecord objects, using SyncMapHelper for the map field.
    /// </summary>
    public class PetSyncRecordHelper
    {
        /// <summary>
        /// Overwrites every declared field, including zeros, and makes `trans` mirror the source's
        /// null or non-null state.
        /// </summary>
        public static void Copy(PetSyncRecord dest, PetSyncRecord src)
        {
            dest.lv = src.lv;
            dest.exp = src.exp;
            dest.section = src.section;
            dest.star = src.star;
            dest.star_exp = src.star_exp;
            dest.is_show = src.is_show;
            dest.fight = src.fight;
            dest.pet_id = src.pet_id;
            // A null source map clears the destination map, which differs from Merge, where a null
            // source map leaves the destination untouched.
            if (src.trans == null)
                dest.trans = null;
            else
            {
                // Reuses the destination map when there is one and fills it through
                // SyncMapHelper.Copy; only a null destination gets a new SyncMap.
                if (dest.trans == null)
                    dest.trans = new SyncMap();
                SyncMapHelper.Copy(dest.trans, src.trans);
            }
            dest.is_enable = src.is_enable;
        }

        /// <summary>
        /// Applies only source fields that are non-zero or non-null. With src.fight = 0 and
        /// src.star = 3, only dest.star changes.
        /// </summary>
        public static void Merge(PetSyncRecord dest, PetSyncRecord src)
        {
            if (src.lv != default(int))
                dest.lv = src.lv;
            if (src.exp != default(int))
                dest.exp = src.exp;
            if (src.section != default(int))
                dest.section = src.section;
            if (src.star != default(int))
                dest.star = src.star;
            if (src.star_exp != default(int))
                dest.star_exp = src.star_exp;
            if (src.is_show != default(int))
                dest.is_show = src.is_show;
            if (src.fight != default(int))
                dest.fight = src.fight;
            if (src.pet_id != default(int))
                dest.pet_id = src.pet_id;
            // A non-null source map is merged entry-wise into the destination map, and the
            // destination map is created first if it is null.
            if (src.trans != null)
            {
                if (dest.trans == null)
                    dest.trans = new SyncMap();
                SyncMapHelper.Merge(dest.trans, src.trans);
            }
            // is_enable follows the same rule as the other ints: a source value of 0 never turns a
            // destination value back to 0.
            if (src.is_enable != default(int))
                dest.is_enable = src.is_enable;
        }
    }
}
#endregion
