/*
 * Holds a role record as a twelve-field protobuf message, encoded and decoded by hand. Read loops
 * over headers, assigns tags 1 to 12 and sends any higher tag to a Lua table in extend, which is
 * created on the first such tag. Write emits the numbers as varints and the strings and two byte
 * arrays as length-delimited fields, skipping 0, "" and null. The constructor's MsgId equals the
 * id DB_register registers PlayerRecord under, and Read passes it along when it builds extend.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using XLua;
namespace game_common.net_msg
{
    /// <summary>
    /// 角色表
    /// </summary>
    [System.Serializable]
    [ProtoContract(Name = @"PlayerRecord")]
    public class PlayerRecord : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Null unless the most recent Read met a tag above 12.
        /// </summary>
        public LuaTable extend;
        public PlayerRecord()
        {
            MsgId = 592973679u;
        }
        
        /// <summary>
        /// player_id is a uint and goes through ReadUInt32 and WriteUInt32; the other ids in this
        /// record are ints and use the Int32 calls.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint player_id;
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"player_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string player_name = "";
        
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"platform_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int platform_id;
        
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"server_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int server_id;
        
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"account_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int account_id;
        
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string user_name = "";
        
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int sex;
        
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int career;
        
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"model_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int model_id;
        
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"reg_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int reg_time;
        
        /// <summary>
        /// Opaque byte blobs where null means unset. Write checks only for null, so an empty array
        /// is sent as a header plus a zero length.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"player_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] player_data;
        
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"activity_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] activity_data;

        /// <summary>
        /// Decodes in place and resets only extend; any of the twelve fields missing from the input
        /// keeps its prior value, so decoding into a new instance is the way to get a record
        /// holding only the input's values.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            while(true)
            {
                // Returns the tag, and the reader keeps the wire type for the typed read below.
                int fieldTag = reader.ReadFieldHeader();
                
                // End of this message's fields.
                if(fieldTag <= 0)
                    break;
                
                switch(fieldTag)
                {
                    
                // Runs only for tags above 12, because lower tags hit their own case and
                // non-positive ones have already left the loop.
                default:
                    LuaEnv lua = LuaManager.Instance.LuaEnv;
                    if(this.extend == null)
                    {
                        this.extend = (LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, this.MsgId));
                    }
                
                    // ReadFieldItem must consume the entire field, including the length-prefixed
                    // payload of a String-typed one, so that the next pass through the loop starts
                    // on a header.
                    LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator,this.extend, MsgId, fieldTag);
                    break;
                        
                case 1:
                        
                    player_id = reader.ReadUInt32();
                    break;
                        
                case 2:
                        
                    player_name = reader.ReadString();
                    break;
                        
                case 3:
                        
                    platform_id = reader.ReadInt32();
                    break;
                        
                case 4:
                        
                    server_id = reader.ReadInt32();
                    break;
                        
                case 5:
                        
                    account_id = reader.ReadInt32();
                    break;
                        
                case 6:
                        
                    user_name = reader.ReadString();
                    break;
                        
                case 7:
                        
                    sex = reader.ReadInt32();
                    break;
                        
                case 8:
                        
                    career = reader.ReadInt32();
                    break;
                        
                case 9:
                        
                    model_id = reader.ReadInt32();
                    break;
                        
                case 10:
                        
                    reg_time = reader.ReadInt32();
                    break;
                        
                case 11:
                        
                    // Both byte fields replace any array already held; nothing is appended.
                    player_data = reader.ReadBytes();
                    break;
                        
                case 12:
                        
                    activity_data = reader.ReadBytes();
                    break;
                }
            }
        }
        
        /// <summary>
        /// Writes the present fields in tag order 1 to 12. Every one of these headers stays below
        /// 128 and so takes one byte; for example, tag 12 as String is 12 × 8 + 2 = 98.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            
            if(player_id != 0)
            {
                
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                
                ProtoBuf.ProtoWriter.WriteUInt32(player_id, writer);
            }
            
            if(player_name != "")
            {
                
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                
                ProtoBuf.ProtoWriter.WriteString(player_name, writer);
            }
            
            if(platform_id != 0)
            {
                
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                
                ProtoBuf.ProtoWriter.WriteInt32(platform_id, writer);
            }
            
            if(server_id != 0)
            {
                
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                
                ProtoBuf.ProtoWriter.WriteInt32(server_id, writer);
            }
            
            if(account_id != 0)
            {
                
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                
                ProtoBuf.ProtoWriter.WriteInt32(account_id, writer);
            }
            
            if(user_name != "")
            {
                
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
                
                ProtoBuf.ProtoWriter.WriteString(user_name, writer);
            }
            
            // sex, career and model_id are plain ints. Zero is skipped, so after a round trip a
            // stored 0 looks the same as an unset field.
            if(sex != 0)
            {
                
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
                
                ProtoBuf.ProtoWriter.WriteInt32(sex, writer);
            }
            
            if(career != 0)
            {
                
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
                
                ProtoBuf.ProtoWriter.WriteInt32(career, writer);
            }
            
            if(model_id != 0)
            {
                
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
                
                ProtoBuf.ProtoWriter.WriteInt32(model_id, writer);
            }
            
            if(reg_time != 0)
            {
                
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
                
                ProtoBuf.ProtoWriter.WriteInt32(reg_time, writer);
            }
            
            // Only null suppresses a blob; an array of any length, zero included, is written.
            if(player_data != null)
            {
                
                ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
                
                ProtoBuf.ProtoWriter.WriteBytes(player_data, writer);
            }
            
            if(activity_data != null)
            {
                
                ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, writer);
                
                ProtoBuf.ProtoWriter.WriteBytes(activity_data, writer);
            }
        }
    }
}
