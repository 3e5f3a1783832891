/*
 * Decodes and encodes a two-field protobuf message, rate_value as field 1 and quality as field 2,
 * by driving protobuf-net's reader and writer directly. Any other field number is handed to
 * LuaProtoUtility and stored in a Lua table. SyncReadFromStream applies an incremental update: it
 * records each field name it reads in mUpdateFieldFlag and calls DispatchFieldUpdate once at the
 * end. Read fills the object from a full message and does neither.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using XLua;

namespace game_common.net_msg
{
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"EquipExtendData")]
    public class EquipExtendData : ProtoBuf.Net.SyncObject
    {
        public EquipExtendData(){
             // Every LuaProtoUtility call in this class receives MsgId, both when the extend table
             // is created and when an unknown field is read into it.
             MsgId = (uint)2906944398;
        }
        public override void SyncReadFromStream(ProtoBuf.ProtoReader reader)
        {
            int num;

            // ReadFieldHeader returns 0 when the message is exhausted, which ends the loop. Fields
            // that are absent from the stream keep the value they already held.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    
                    case 1:
                    rate_value = reader.ReadUInt32();
                    mUpdateFieldFlag.Add("rate_value");
                    break;
                    
                    case 2:
                    quality = reader.ReadUInt32();
                    mUpdateFieldFlag.Add("quality");
                    break;
                    default:
                        LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        // The Lua table is created only on the first unknown field, so extend
                        // stays null when a message carries only fields 1 and 2. This path does
                        // not clear extend, so unknown fields gather across successive updates.
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        }
    
                        LuaProtoUtility.SyncReadFieldItem(luaenv.L, reader, luaenv.translator,
                                this.extend, MsgId, num, mUpdateFieldFlag);
                        break;
                }
            }
            DispatchFieldUpdate();
        }
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Clearing extend first means a full read never keeps unknown fields from an earlier
            // message. The known fields are not reset here, though.
            this.extend = null;
            int num;

            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    
                    case 1:
                    rate_value = reader.ReadUInt32();
                    break;
                    
                    case 2:
                    quality = reader.ReadUInt32();
                    break;
                    default:
                        
                        LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, 
                            luaenv.translator, this.extend, MsgId, num);
                        break;
                }
            }
            
            
        }
        
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            
            
                // A zero value is never written, so a reader cannot tell 0 from an absent field.
                // For example, rate_value 0 with quality 5 writes only tag byte 16, which is (2 <<
                // 3) | 0 for a varint, followed by varint 5.
                if(rate_value!=0)
                {
                      
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(rate_value,writer);
                }
            
                if(quality!=0)
                {
                      
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(quality,writer);
                }
            
        }
      
        
        /// <summary>
        /// The number in each ProtoMember attribute must match the case label in both read methods
        /// and the header number in Write. The switch is hand-written and does not consult these
        /// attributes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rate_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint rate_value;
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint quality;

        public XLua.LuaTable extend;

    }
}
