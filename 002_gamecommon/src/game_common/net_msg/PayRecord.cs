/*
 * Carries one payment record as a protobuf message with eighteen fields, most of them strings, and
 * encodes it by hand. Read loops over field headers and assigns tags 1 to 18 to the matching
 * public fields. It routes any higher tag into a Lua table in extend, which is built on first use.
 * Write outputs the fields in tag order and omits each one still at 0 or "". The constructor's
 * MsgId is the id DB_register uses to register PayRecord with MsgFactory, and Read also passes it
 * to LuaProtoUtility when it handles extend.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using XLua;
namespace game_common.net_msg
{
    /// <summary>
    /// 充值记录表
    /// </summary>
    [System.Serializable]
    [ProtoContract(Name = @"PayRecord")]
    public class PayRecord : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Lua table for tags above 18; it stays null after a Read in which every tag had its own
        /// case.
        /// </summary>
        public LuaTable extend;
        /// <summary>
        /// Field initialisers run before this constructor body, so every string member is already
        /// "" when MsgId is set here.
        /// </summary>
        public PayRecord()
        {
            MsgId = 2978148912u;
        }
        
        /// <summary>
        /// String members start as "" to match their DefaultValue attribute and the empty checks in
        /// Write; numeric members start at the language default of 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"orderid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string orderid = "";
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint playerid;
        
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string username = "";
        
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"game_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string game_id = "";
        
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"server_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string server_id = "";
        
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"fnpid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string fnpid = "";
        
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string uid = "";
        
        /// <summary>
        /// money and gamemoney are unsigned varints. WriteUInt32 never sign-extends, so 4294967295
        /// costs five bytes, whereas an int field holding -1 costs ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint money;
        
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"gamemoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint gamemoney;
        
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"pay_way", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string pay_way = "";
        
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"callback_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string callback_info = "";
        
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint state;
        
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"order_status", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string order_status = "";
        
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"failed_desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string failed_desc = "";
        
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"sign", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string sign = "";
        
        /// <summary>
        /// utime, product_id and is_order_do are signed ints; a negative value is still written, as
        /// a sign-extended ten-byte varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"utime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int utime;
        
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"product_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int product_id;
        
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"is_order_do", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int is_order_do;

        /// <summary>
        /// Decodes into this instance without clearing its known fields, so a field missing from
        /// the input keeps its current value. Tags may arrive in any order and may repeat; because
        /// each case is a plain assignment, a repeated tag overwrites the earlier value.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Drops any table left by an earlier Read, so unknown fields from two different
            // messages never end up in one table.
            this.extend = null;
            while(true)
            {
                // Reads the next header and returns its tag; the wire type stays on the reader for
                // the typed read in the case below.
                int fieldTag = reader.ReadFieldHeader();
                
                // A non-positive tag signals the end of this message's fields.
                if(fieldTag <= 0)
                    break;
                
                switch(fieldTag)
                {
                    
                // Listed first, but it is reached only for tags with no case here, because switch
                // labels are matched by value.
                default:
                    LuaEnv lua = LuaManager.Instance.LuaEnv;
                    // The table is created lazily through LuaProtoUtility with this message's
                    // MsgId; a message whose tags all lie between 1 and 18 never builds one.
                    if(this.extend == null)
                    {
                        this.extend = (LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, this.MsgId));
                    }
                
                    // The reader is left just after the header, and ReadFieldItem receives the
                    // reader, the tag and MsgId. It must consume the whole field, or the next
                    // header read lands in the middle of that field's payload.
                    LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator,this.extend, MsgId, fieldTag);
                    break;
                        
                case 1:
                        
                    orderid = reader.ReadString();
                    break;
                        
                case 2:
                        
                    playerid = reader.ReadUInt32();
                    break;
                        
                case 3:
                        
                    username = reader.ReadString();
                    break;
                        
                case 4:
                        
                    game_id = reader.ReadString();
                    break;
                        
                case 5:
                        
                    server_id = reader.ReadString();
                    break;
                        
                case 6:
                        
                    fnpid = reader.ReadString();
                    break;
                        
                case 7:
                        
                    uid = reader.ReadString();
                    break;
                        
                case 8:
                        
                    // Each case uses the read call that pairs with its Write call. The uint fields
                    // use ReadUInt32, so 3000000000 comes back intact rather than as a negative
                    // int.
                    money = reader.ReadUInt32();
                    break;
                        
                case 9:
                        
                    gamemoney = reader.ReadUInt32();
                    break;
                        
                case 10:
                        
                    pay_way = reader.ReadString();
                    break;
                        
                case 11:
                        
                    callback_info = reader.ReadString();
                    break;
                        
                case 12:
                        
                    state = reader.ReadUInt32();
                    break;
                        
                case 13:
                        
                    order_status = reader.ReadString();
                    break;
                        
                case 14:
                        
                    failed_desc = reader.ReadString();
                    break;
                        
                case 15:
                        
                    sign = reader.ReadString();
                    break;
                        
                case 16:
                        
                    utime = reader.ReadInt32();
                    break;
                        
                case 17:
                        
                    product_id = reader.ReadInt32();
                    break;
                        
                case 18:
                        
                    is_order_do = reader.ReadInt32();
                    break;
                }
            }
        }
        
        /// <summary>
        /// Serialises the set fields in ascending tag order, one header and one value each. A field
        /// equal to 0 or "" writes nothing, and a fresh instance decodes that absence back to the
        /// same value.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            
            if(orderid != "")
            {
                
                // String fields use wire type String (2), so the header for tag 1 is 1 × 8 + 2 =
                // 10. The UTF-8 byte length and then the bytes follow it.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                
                ProtoBuf.ProtoWriter.WriteString(orderid, writer);
            }
            
            if(playerid != 0)
            {
                
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                
                ProtoBuf.ProtoWriter.WriteUInt32(playerid, writer);
            }
            
            if(username != "")
            {
                
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                
                ProtoBuf.ProtoWriter.WriteString(username, writer);
            }
            
            if(game_id != "")
            {
                
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                
                ProtoBuf.ProtoWriter.WriteString(game_id, writer);
            }
            
            if(server_id != "")
            {
                
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                
                ProtoBuf.ProtoWriter.WriteString(server_id, writer);
            }
            
            if(fnpid != "")
            {
                
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
                
                ProtoBuf.ProtoWriter.WriteString(fnpid, writer);
            }
            
            if(uid != "")
            {
                
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
                
                ProtoBuf.ProtoWriter.WriteString(uid, writer);
            }
            
            // Numeric fields use Variant (0), so tag 8 gives the header 8 × 8 = 64.
            if(money != 0)
            {
                
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
                
                ProtoBuf.ProtoWriter.WriteUInt32(money, writer);
            }
            
            if(gamemoney != 0)
            {
                
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
                
                ProtoBuf.ProtoWriter.WriteUInt32(gamemoney, writer);
            }
            
            if(pay_way != "")
            {
                
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
                
                ProtoBuf.ProtoWriter.WriteString(pay_way, writer);
            }
            
            if(callback_info != "")
            {
                
                ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
                
                ProtoBuf.ProtoWriter.WriteString(callback_info, writer);
            }
            
            if(state != 0)
            {
                
                ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
                
                ProtoBuf.ProtoWriter.WriteUInt32(state, writer);
            }
            
            if(order_status != "")
            {
                
                ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, writer);
                
                ProtoBuf.ProtoWriter.WriteString(order_status, writer);
            }
            
            if(failed_desc != "")
            {
                
                ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, writer);
                
                ProtoBuf.ProtoWriter.WriteString(failed_desc, writer);
            }
            
            if(sign != "")
            {
                
                ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, writer);
                
                ProtoBuf.ProtoWriter.WriteString(sign, writer);
            }
            
            // From tag 16 on, the header no longer fits in one byte: 16 × 8 + 0 = 128 is written
            // as the two varint bytes 0x80 0x01.
            if(utime != 0)
            {
                
                ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, writer);
                
                ProtoBuf.ProtoWriter.WriteInt32(utime, writer);
            }
            
            if(product_id != 0)
            {
                
                ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Variant, writer);
                
                ProtoBuf.ProtoWriter.WriteInt32(product_id, writer);
            }
            
            // Last field; on the wire, a zero here cannot be told apart from the field being
            // absent.
            if(is_order_do != 0)
            {
                
                ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Variant, writer);
                
                ProtoBuf.ProtoWriter.WriteInt32(is_order_do, writer);
            }
        }
    }
}
