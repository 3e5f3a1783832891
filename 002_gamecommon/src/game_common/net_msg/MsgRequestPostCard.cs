/*
 * Defines the post-card request, a message with one string field and two int fields that reads and
 * writes itself through protobuf-net's ProtoReader and ProtoWriter. Write emits only the fields
 * that differ from their defaults. Read loops over the incoming field headers, fills the known
 * fields, and hands any other field number to LuaProtoUtility, which collects it in the Lua table
 * extend.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using XLua;
using ProtoBuf.Net;

namespace game_common.net_msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestPostCard")]
    public  class MsgRequestPostCard : ProtoBuf.Net.Msg 
    {
        public XLua.LuaTable extend;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"card_content", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string card_content = "";

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int type = 0;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"card_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int card_type = 0;

        public MsgRequestPostCard()
        {
			this.MsgId = (uint)2155052907;
        }
        
        public override void Read(ProtoReader reader)
        {
            // Reset on each Read so that extend holds only the unknown fields of this message; it
            // stays null when every field number is 1, 2 or 3.
            this.extend = null;

            while (true)
            {
				int field = reader.ReadFieldHeader();
				// ReadFieldHeader returns zero at the end of the input, or at the end of the
				// enclosing sub-item when this message is nested, and that ends the loop.
				if (field <= 0)
				{
					break;
				}
                switch (field)
                {
                    case 1:
                        card_content = reader.ReadString();
                        break;
                    case 2:
                        type = (int)reader.ReadInt32();
                        break;
                    case 3:
                        card_type = (int)reader.ReadInt32();
                        break;
                    default:
                        LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, field);
                        break;
                }
            }
        }

        public override void Write(ProtoWriter writer)
        {
            
            // The empty string and zero count as absent and are skipped, which matches the
            // initializers, so a reader falls back to the same defaults. For example, type = 2
            // writes tag byte 0x10 then 0x02, while type = 0 writes nothing.
            if (card_content != "")
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(card_content, writer);
            }   
            if (type != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(type, writer);
            }
            if (card_type != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(card_type, writer);
            }
            
        }
    }

}
