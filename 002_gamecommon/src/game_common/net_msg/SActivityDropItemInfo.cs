/*
 * Protobuf message with three int fields, item_id (1), item_num (2) and is_bind (3), plus an
 * extend Lua table for other field numbers. Read loops until ReadFieldHeader reports the end,
 * storing known fields and routing unknown ones through LuaProtoUtility. Write emits each known
 * field only when it is non-zero, in number order. The MsgId matches the id ActivityMsg_register
 * passes to MsgFactory.
 */
namespace game_common.net_msg
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;
    using XLua;
    
    
    [Serializable, ProtoContract(Name="SActivityDropItemInfo")]
    public class SActivityDropItemInfo : ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        [ProtoMember(1, IsRequired=false, Name="item_id", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int item_id;
        [ProtoMember(2, IsRequired=false, Name="item_num", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int item_num;
        /// <summary>
        /// Sent as an int rather than a bool, and like the other fields, a value of 0 is not
        /// written.
        /// </summary>
        [ProtoMember(3, IsRequired=false, Name="is_bind", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int is_bind;
        
        public SActivityDropItemInfo()
        {
            this.MsgId = 1739832629u;
            return;
        }

        public override void Read(ProtoReader reader)
        {
            // extend is reset on each Read but the item fields are not, so a field missing from
            // the stream keeps its prior value.
            this.extend = null;
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        this.item_id = reader.ReadInt32();
                        break;
                    
                    case 2:
                        this.item_num = reader.ReadInt32();
                        break;
                    
                    case 3:
                        this.is_bind = reader.ReadInt32();
                        break;
                    
                    default:
                        // Creating the table requires LuaManager.Instance.LuaEnv to exist. The
                        // table is built once per Read and reused for later unknown fields.
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, field);
                        break;
                }
            }
        }

        public override void Write(ProtoWriter writer)
        {
            // Example: item_id 1001, item_num 0, is_bind 1 writes fields 1 and 3 only, and Read of
            // that stream leaves item_num as it was.
            if (this.item_id != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.item_id, writer);
            }
            if (this.item_num != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.item_num, writer);
            }
            if (this.is_bind != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.is_bind, writer);
            }
            return;
        }
    }
}
