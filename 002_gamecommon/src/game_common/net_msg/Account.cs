/*
 * Holds one account row as a protobuf message and converts it to and from the wire by hand. Read
 * walks field headers until none are left. It stores tags 1 to 13 into the matching public fields
 * and passes any other positive tag to a Lua table kept in extend. Write emits the same thirteen
 * fields in tag order and skips each one still at zero, "" or null, so a fresh instance that
 * decodes the output sees those at their initial values. The MsgId set in the constructor is the
 * value DB_register passes to MsgFactory.RegCreator for Account.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using XLua;
namespace game_common.net_msg
{
    /// <summary>
    /// 用户账号表
    /// </summary>
    [System.Serializable]
    [ProtoContract(Name = @"Account")]
    public class Account : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Lua table for tags above 13, which have no case in Read; it stays null until Read meets
        /// the first such tag, and each Read starts by clearing it.
        /// </summary>
        public LuaTable extend;

        /// <summary>
        /// Sets MsgId on each new instance; Read later passes this same id to LuaProtoUtility
        /// whenever it builds or fills extend.
        /// </summary>
        public Account()
        {
            MsgId = 708923515u;
        }
        
        /// <summary>
        /// Each member pairs a ProtoMember tag with a field, and its DefaultValue is the zero, ""
        /// or null value that Write skips. TwosComplement means a plain varint: 300 takes two
        /// bytes, while a negative int such as -1 is sign-extended to 64 bits and takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"table_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int table_id;
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"account_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint account_id;
        
        /// <summary>
        /// Strings start as "" so that the empty-string test in Write skips them on a fresh
        /// instance.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string user_name = "";
        
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"platform_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string platform_id = "";
        
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"world_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int world_id;
        
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"permit_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int permit_time;
        
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"v_user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string v_user_name = "";
        
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"has_role", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int has_role;
        
        /// <summary>
        /// Raw bytes with null as the unset value; Write tests only for null, so an empty array set
        /// here is still written, as a header followed by a zero length.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"gm_opera_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] gm_opera_data;
        
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"removeflag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint removeflag;
        
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"markremovetime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint markremovetime;
        
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"fromforeid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint fromforeid;
        
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"lastlogintime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint lastlogintime;

        /// <summary>
        /// Fills this instance in place. Only extend is reset, so a known field absent from the
        /// input keeps whatever value it already had, including a value left by an earlier Read on
        /// the same object.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            while(true)
            {
                // Returns the next field's tag number; the reader keeps that field's wire type for
                // the typed read in the matching case.
                int fieldTag = reader.ReadFieldHeader();
                
                // A tag of zero or less marks the end of the message and is the loop's normal
                // exit.
                if(fieldTag <= 0)
                    break;
                
                switch(fieldTag)
                {
                    
                // Although default is listed first, C# matches case labels by value, so this
                // branch runs only for tags other than 1 to 13.
                default:
                    LuaEnv lua = LuaManager.Instance.LuaEnv;
                    // The table is built at most once per Read, on the first unknown tag, so a
                    // message holding only known tags never reaches LuaManager.
                    if(this.extend == null)
                    {
                        this.extend = (LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, this.MsgId));
                    }
                
                    // The reader sits just past the header; ReadFieldItem must consume the whole
                    // field payload, because the next ReadFieldHeader expects to start at a
                    // header.
                    LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator,this.extend, MsgId, fieldTag);
                    break;
                        
                case 1:
                        
                    table_id = reader.ReadInt32();
                    break;
                        
                case 2:
                        
                    account_id = reader.ReadUInt32();
                    break;
                        
                case 3:
                        
                    user_name = reader.ReadString();
                    break;
                        
                case 4:
                        
                    platform_id = reader.ReadString();
                    break;
                        
                case 5:
                        
                    world_id = reader.ReadInt32();
                    break;
                        
                case 6:
                        
                    permit_time = reader.ReadInt32();
                    break;
                        
                case 7:
                        
                    v_user_name = reader.ReadString();
                    break;
                        
                case 8:
                        
                    has_role = reader.ReadInt32();
                    break;
                        
                case 9:
                        
                    // The assignment replaces any array already held; a second tag-9 field in the
                    // same input overwrites the first rather than appending to it.
                    gm_opera_data = reader.ReadBytes();
                    break;
                        
                case 10:
                        
                    removeflag = reader.ReadUInt32();
                    break;
                        
                case 11:
                        
                    markremovetime = reader.ReadUInt32();
                    break;
                        
                case 12:
                        
                    fromforeid = reader.ReadUInt32();
                    break;
                        
                case 13:
                        
                    lastlogintime = reader.ReadUInt32();
                    break;
                }
            }
        }
        
        /// <summary>
        /// Emits each set field as a header plus a value, in ascending tag order. The header is the
        /// tag shifted left three bits joined with the wire type: tag 13 with Variant (0) gives 13
        /// × 8 = 104 in one byte, and tag 3 with String (2) gives 26.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            
            // Zero counts as unset and produces no bytes; a fresh instance decodes the missing
            // field back to 0, so the value survives the round trip.
            if(table_id != 0)
            {
                
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                
                ProtoBuf.ProtoWriter.WriteInt32(table_id, writer);
            }
            
            if(account_id != 0)
            {
                
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                
                ProtoBuf.ProtoWriter.WriteUInt32(account_id, writer);
            }
            
            // Strings use wire type String, which is a byte-length prefix followed by UTF-8 bytes;
            // "" is skipped in the same way that 0 is for numbers.
            if(user_name != "")
            {
                
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                
                ProtoBuf.ProtoWriter.WriteString(user_name, writer);
            }
            
            if(platform_id != "")
            {
                
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                
                ProtoBuf.ProtoWriter.WriteString(platform_id, writer);
            }
            
            if(world_id != 0)
            {
                
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                
                ProtoBuf.ProtoWriter.WriteInt32(world_id, writer);
            }
            
            if(permit_time != 0)
            {
                
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
                
                ProtoBuf.ProtoWriter.WriteInt32(permit_time, writer);
            }
            
            if(v_user_name != "")
            {
                
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
                
                ProtoBuf.ProtoWriter.WriteString(v_user_name, writer);
            }
            
            if(has_role != 0)
            {
                
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
                
                ProtoBuf.ProtoWriter.WriteInt32(has_role, writer);
            }
            
            // Only null suppresses this field, so the empty-array case described at the field
            // declaration still produces output here.
            if(gm_opera_data != null)
            {
                
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
                
                ProtoBuf.ProtoWriter.WriteBytes(gm_opera_data, writer);
            }
            
            if(removeflag != 0)
            {
                
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
                
                ProtoBuf.ProtoWriter.WriteUInt32(removeflag, writer);
            }
            
            if(markremovetime != 0)
            {
                
                ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
                
                ProtoBuf.ProtoWriter.WriteUInt32(markremovetime, writer);
            }
            
            if(fromforeid != 0)
            {
                
                ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
                
                ProtoBuf.ProtoWriter.WriteUInt32(fromforeid, writer);
            }
            
            // Last field, tag 13; a uint above int.MaxValue such as 3000000000 is still a positive
            // varint and takes five bytes.
            if(lastlogintime != 0)
            {
                
                ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, writer);
                
                ProtoBuf.ProtoWriter.WriteUInt32(lastlogintime, writer);
            }
        }
    }
}
