/*
 * Defines the protobuf messages that carry buffs: BuffsSyncData holds a SyncMap of BuffSync values
 * keyed by int, while Buff and SaveBuffData are plain messages with hand-written Read and Write.
 * Each Read loops over field headers until the reader returns a tag of zero or less. Known tags
 * are decoded into fields, and every other tag goes into a Lua table in extend, built on first use
 * for the message's MsgId. Write emits only fields that differ from their declared defaults, so a
 * newly constructed object on the reading side rebuilds the same values. BuffsSyncData also has
 * SyncReadFromStream, which reads like Read but records each updated field and then dispatches the
 * updates.
 */
using UnityEngine;
using UnityEngine.Events;
using XLua;
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf.Meta;

namespace game_common.net_msg
{
    /// <summary>
    /// Sync object whose only known field is the buffs map; it is the one class here that derives
    /// from SyncObject and so has the field-update path in SyncReadFromStream.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"BuffsSyncData")]
    public class BuffsSyncData : ProtoBuf.Net.SyncObject
    {
        /// <summary>
        /// Key reader handed to the SyncMap: it consumes one field header without checking its
        /// number, then returns the following value as an Int32 key.
        /// </summary>
        private static READKEY mReadK1 = (subReader) => {
            subReader.ReadFieldHeader();
            return subReader.ReadInt32();
        };

        /// <summary>
        /// Value reader handed to the SyncMap: it reads into the BuffSync already stored under the
        /// key when there is one, and creates a new BuffSync otherwise.
        /// </summary>
        private static READVALUE mReadV1 = (map, key, subReader) => {
            var dic = map as Dictionary<object, object>;
            // Adds the key with a null value first, so the indexer read below cannot throw for a
            // key seen for the first time.
            if (!dic.ContainsKey(key))
            {
                dic[key] = null;
            }
            // The as-cast yields null both for a new key and for a stored value that is not a
            // BuffSync; either case gets a new BuffSync below.
            var syncObj = dic[key] as BuffSync;
            subReader.ReadFieldHeader();
            // StartSubItem limits the reader to this length-delimited value so BuffSync.Read stops
            // at its end; EndSubItem must follow to move the reader past it.
            SubItemToken sub = ProtoReader.StartSubItem(subReader);
            if (syncObj == null)
            {
                syncObj = new BuffSync();
            }
            syncObj.Read(subReader);
            // Stores the object back, which replaces the null placeholder when the key was new.
            dic[key] = syncObj;
            ProtoReader.EndSubItem(sub, subReader);
        };

        /// <summary>
        /// Lua table for fields whose tags this class does not decode; stays null until the first
        /// such tag is read.
        /// </summary>
        public LuaTable extend = null;

        /// <summary>
        /// Map of BuffSync values keyed by int; null means the field is absent, and Write then
        /// omits it.
        /// </summary>
        [DefaultValue(null), ProtoMember(1, IsRequired = false, Name = @"buffs", DataFormat = DataFormat.Default)]
        public SyncMap buffs;
      
        /// <summary>
        /// The id set here is also passed when the Lua extension table is created, so unknown
        /// fields are decoded against this message type.
        /// </summary>
        public BuffsSyncData():base()
        {
            MsgId = 0xE107724E;
        }

        /// <summary>
        /// Incremental read for sync updates: unlike Read, it keeps extend across calls, adds each
        /// decoded field name to mUpdateFieldFlag, and calls DispatchFieldUpdate once after the
        /// whole message has been read.
        /// </summary>
        public override void SyncReadFromStream(ProtoReader reader)
        {
            int tag;
            // ReadFieldHeader returns zero at the end of the current message, which ends the loop.
            while ((tag = reader.ReadFieldHeader()) > 0)
            {
                switch (tag)
                {
                    
                    case 1:
                        var sub_1 = ProtoReader.StartSubItem(reader);
                        // An existing map is reused rather than replaced; a new one is created
                        // only when none exists yet.
                        if (buffs == null)
                        {
                            buffs = new SyncMap();
                        }
                        // The key and value readers are set on every read, so a map that was
                        // created or assigned elsewhere still decodes with them.
                        buffs.SetReadKeyFun(mReadK1);
                        
                        buffs.SetReadValueFun(mReadV1);
                        
                        buffs.Read(reader);    
                        ProtoReader.EndSubItem(sub_1, reader);
                        // Only the known field is recorded by name here; for unknown tags, the Lua
                        // helper below receives mUpdateFieldFlag and records them itself.
                        mUpdateFieldFlag.Add("buffs");
                        break;
                    
                    default:
                    {
                        // Unknown tags are decoded through the shared Lua environment from
                        // LuaManager, which must already exist when such a tag arrives.
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null) {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }

                        LuaProtoUtility.SyncReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, tag, mUpdateFieldFlag);
                        break;
                    }
                }
                    
            }

            // Runs once per call after all fields have been read, even when the message carried no
            // fields.
            DispatchFieldUpdate();
        }
    
        /// <summary>
        /// Full read: clears extend first so Lua fields from an earlier message do not carry over,
        /// and records no field updates.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            extend = null;
            int tag;
            while ((tag = reader.ReadFieldHeader()) > 0)
            {
                switch (tag)
                {
                    
                    case 1:
                        var sub_2 = ProtoReader.StartSubItem(reader);
                        if (buffs == null)
                        {
                            buffs = new SyncMap();
                        }
                        buffs.SetReadKeyFun(mReadK1);
                        
                        buffs.SetReadValueFun(mReadV1);
                        
                        buffs.Read(reader);    
                        ProtoReader.EndSubItem(sub_2, reader);
                        break;
                    
                    default:
                    {
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null) {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }

                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, tag);
                        break;
                    }
                }
                    
            }
        }

        /// <summary>
        /// Writes buffs as length-delimited field 1 when the map is set; for a null map nothing is
        /// written and the message is empty.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            
            if (buffs != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                // StartSubItem reserves the length prefix, and EndSubItem fills it in after the
                // map's content has been written.
                var sub_3 = ProtoWriter.StartSubItem(buffs, writer);
                buffs.Write(writer);
                ProtoWriter.EndSubItem(sub_3, writer);
            }
        }     
    }

    /// <summary>
    /// Plain buff message with fields 1 to 11; stack_num and need_reset_buff_value default to 1 and
    /// the rest default to zero.
    /// </summary>
    [System.Serializable, ProtoContract(Name = @"Buff")]
    public class Buff : ProtoBuf.Net.Msg
    {
        public LuaTable extend = null;

        [DefaultValue(0), ProtoMember(1, IsRequired = false, Name = @"buff_id", DataFormat = DataFormat.TwosComplement)]
        public int buff_id;

        [DefaultValue(0), ProtoMember(2, IsRequired = false, Name = @"skill_level", DataFormat = DataFormat.TwosComplement)]
        public int skill_level;

        /// <summary>
        /// FixedSize floats travel as 4-byte Fixed32 values, matching the ReadSingle and
        /// WriteSingle calls.
        /// </summary>
        [DefaultValue(0f), ProtoMember(3, IsRequired = false, Name = @"pass_time", DataFormat = DataFormat.FixedSize)]
        public float pass_time;

        [DefaultValue((uint)0), ProtoMember(4, IsRequired = false, Name = @"start_time", DataFormat = DataFormat.TwosComplement)]
        public uint start_time;

        [DefaultValue((uint)0), ProtoMember(5, IsRequired = false, Name = @"add_uid", DataFormat = DataFormat.TwosComplement)]
        public uint add_uid;

        [DefaultValue(0), ProtoMember(6, IsRequired = false, Name = @"src_sub_skill_id", DataFormat = DataFormat.TwosComplement)]
        public int src_sub_skill_id;

        /// <summary>
        /// Defaults to 1 in both the initializer and DefaultValue; Write omits the value 1, so a
        /// reader starting from a new Buff gets 1 back when the field is absent.
        /// </summary>
        [DefaultValue(1), ProtoMember(7, IsRequired = false, Name = @"stack_num", DataFormat = DataFormat.TwosComplement)]
        public int stack_num = 1;

        [DefaultValue(0), ProtoMember(8, IsRequired = false, Name = @"buff_value", DataFormat = DataFormat.TwosComplement)]
        public int buff_value;

        [DefaultValue(0), ProtoMember(9, IsRequired = false, Name = @"effect_count", DataFormat = DataFormat.TwosComplement)]
        public int effect_count;

        [DefaultValue(0f), ProtoMember(10, IsRequired = false, Name = @"real_total_time", DataFormat = DataFormat.FixedSize)]
        public float real_total_time;

        [DefaultValue(1), ProtoMember(11, IsRequired = false, Name = @"need_reset_buff_value", DataFormat = DataFormat.TwosComplement)]
        public int need_reset_buff_value = 1;
  
        public Buff():base()
        {
            MsgId = 0x0AFF6FF0;
        }

        /// <summary>
        /// Fields absent from the stream keep their current values; a new Buff starts from the
        /// declared defaults.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            extend = null;
            int tag;
            while ((tag = reader.ReadFieldHeader()) > 0)
            {
                switch (tag)
                {		            
		            case 1:
			            buff_id = reader.ReadInt32();
			            break;
		            case 2:
			            skill_level = reader.ReadInt32();
			            break;
		            case 3:
			            pass_time = reader.ReadSingle();
			            break;
		            case 4:
			            start_time = reader.ReadUInt32();
			            break;
		            case 5:
			            add_uid = reader.ReadUInt32();
			            break;
		            case 6:
			            src_sub_skill_id = reader.ReadInt32();
			            break;
		            case 7:
			            stack_num = reader.ReadInt32();
			            break;
		            case 8:
			            buff_value = reader.ReadInt32();
			            break;
		            case 9:
			            effect_count = reader.ReadInt32();
			            break;
		            case 10:
			            real_total_time = reader.ReadSingle();
			            break;
		            case 11:
			            need_reset_buff_value = reader.ReadInt32();
			            break;
                    default:
			            LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
			            if (extend == null) {
				            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
			            }
			            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, tag);
			            break;
		            }
            }
        }

        /// <summary>
        /// Each field is written only when it differs from its default. For example, a Buff with
        /// buff_id 5, stack_num 1 and everything else zero writes only field 1 as a varint 5;
        /// setting stack_num to 3 would add field 7.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if (buff_id != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(buff_id, writer);
            }
            if (skill_level != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(skill_level, writer);
            }
            if (pass_time != 0f)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, writer);
                ProtoWriter.WriteSingle(pass_time, writer);
            }
            if (start_time != 0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(start_time, writer);
            }
            if (add_uid != 0)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(add_uid, writer);
            }
            if (src_sub_skill_id != 0)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteInt32(src_sub_skill_id, writer);
            }
            // Compared against 1 rather than 0 to match this field's default;
            // need_reset_buff_value below follows the same rule.
            if (stack_num != 1)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
                ProtoWriter.WriteInt32(stack_num, writer);
            }
            if (buff_value != 0)
            {
                ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
                ProtoWriter.WriteInt32(buff_value, writer);
            }
            if (effect_count != 0)
            {
                ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
                ProtoWriter.WriteInt32(effect_count, writer);
            }
            if (real_total_time != 0f)
            {
                ProtoWriter.WriteFieldHeader(10, WireType.Fixed32, writer);
                ProtoWriter.WriteSingle(real_total_time, writer);
            }
            if (need_reset_buff_value != 1)
            {
                ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
                ProtoWriter.WriteInt32(need_reset_buff_value, writer);
            }
        }     
    }

    /// <summary>
    /// Message holding a repeated list of Buff entries in field 1.
    /// </summary>
    [System.Serializable, ProtoContract(Name = @"SaveBuffData")]
    public class SaveBuffData : ProtoBuf.Net.Msg
    {
        public LuaTable extend = null;

        [ProtoMember(1, Name = @"buffs", DataFormat = DataFormat.Default)]
        public List<Buff> buffs;

        public SaveBuffData():base()
        {
            MsgId = 0xEFC03842;
            // The list is created here so that Read can clear it and add to it without a null
            // check.
            buffs = new List<Buff>();
        }

        public override void Read(ProtoReader reader)
        {
            extend = null;
            int tag;
            while ((tag = reader.ReadFieldHeader()) > 0)
            {
                switch (tag)
                {
                    case 1:
                        // Keeps the current field number so the loop below reads every consecutive
                        // entry that has the same number.
                        int fieldNumber_1 = reader.FieldNumber;
                        // The list is cleared at the start of each run of consecutive field-1
                        // entries, so that run replaces the contents instead of appending to them.
                        buffs.Clear();
                        do
                        {
                            // Each entry is its own length-delimited sub-item, decoded into a new
                            // Buff.
                            SubItemToken sub = ProtoReader.StartSubItem(reader);
                            var val = new Buff();
                            val.Read(reader);
                            buffs.Add(val);                        
                            ProtoReader.EndSubItem(sub, reader);
                        } while (reader.TryReadFieldHeader(fieldNumber_1));
                        break;		
                        
                    default:
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null) {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, tag);
                        break;
                }
            }
        }

        public override void Write(ProtoWriter writer)
        {
                        
            // Each Buff is written as a separate field-1 entry, which is the form Read expects; a
            // null or empty list writes nothing.
            if (buffs != null)
            {
                foreach (var val in buffs)
                {                
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    var sub_1 = ProtoWriter.StartSubItem(val, writer);
                    val.Write(writer);
                    ProtoWriter.EndSubItem(sub_1, writer);
                }
            }
        }
    }
}
