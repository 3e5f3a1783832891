/*
 * Holds one attribute entry as a protobuf message of five 32-bit integer fields, and can decode it
 * two ways and encode it one way. Read fills the object from a full message. SyncReadFromStream
 * applies an update, records the name of each field it sets in mUpdateFieldFlag, and then calls
 * DispatchFieldUpdate once at the end. Field numbers that the switch does not know go to
 * LuaProtoUtility and are stored in the extend table, which is created only when first needed.
 * Write emits only fields that are not zero, so a decoder starting from a new instance rebuilds
 * the same values.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AttrInfo")]
    public class AttrInfo : SyncObject
    {
        /// <summary>
        /// Holds decoded fields numbered other than 1 to 5. It stays null until such a field
        /// arrives, and Read clears it at the start of each full decode.
        /// </summary>
        public LuaTable extend;
        /// <summary>
        /// Field number 1 here must match case 1 in both readers and the header number passed in
        /// Write; the other four members follow the same pairing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"attr_index", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int attr_index;
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"attr_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int attr_id;
        
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"attr_value", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int attr_value;
        
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"rand_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int rand_id;
        
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"attr_quality", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int attr_quality;

        public AttrInfo()
		{
			// The same id is registered for this type in Equip_register and is passed to every
			// LuaProtoUtility call below.
			MsgId = 773951034u;
		}

        public override  void SyncReadFromStream(ProtoBuf.ProtoReader reader)
        {
            int field = 0;
            // ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the
            // loop; fields absent from the stream keep their previous values.
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                case 1: attr_index = reader.ReadInt32(); mUpdateFieldFlag.Add("attr_index"); break;
                case 2: attr_id = reader.ReadInt32(); mUpdateFieldFlag.Add("attr_id"); break;
                case 3: attr_value = reader.ReadInt32(); mUpdateFieldFlag.Add("attr_value"); break;
                case 4: rand_id = reader.ReadInt32(); mUpdateFieldFlag.Add("rand_id"); break;
                case 5: attr_quality = reader.ReadInt32(); mUpdateFieldFlag.Add("attr_quality"); break;
                default:
                    {
                        LuaEnv env = LuaManager.Instance.LuaEnv;
                        if(extend == null) extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                        LuaProtoUtility.SyncReadFieldItem(env.L, reader, env.translator, extend, MsgId, field, mUpdateFieldFlag);
                    }
                    break;
                }
            }
            DispatchFieldUpdate();
        }

        public override  void Read(global::ProtoBuf.ProtoReader reader)
        {
            // Unlike SyncReadFromStream, a full read discards earlier Lua-side fields, while
            // fields 1 to 5 are still overwritten only when present.
            extend = null;
            int field = 0;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                case 1: attr_index = reader.ReadInt32(); break;
                case 2: attr_id = reader.ReadInt32(); break;
                case 3: attr_value = reader.ReadInt32(); break;
                case 4: rand_id = reader.ReadInt32(); break;
                case 5: attr_quality = reader.ReadInt32(); break;
                default:
                {
                    LuaEnv env = LuaManager.Instance.LuaEnv;
                    if(extend == null) extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                    LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, field);
                }
                break;
                }
            }
        }
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // Zero is skipped. For example, attr_value = 300 is written as header byte 0x18 (field
            // 3, varint) followed by 0xAC 0x02, while a negative value takes ten varint bytes.
            if (attr_index != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(attr_index, writer);
            }
            if (attr_id != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(attr_id, writer);
            }
            if (attr_value != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(attr_value, writer);
            }
            if (rand_id != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(rand_id, writer);
            }
            if (attr_quality != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(attr_quality, writer);
            }
        }
    }
}
