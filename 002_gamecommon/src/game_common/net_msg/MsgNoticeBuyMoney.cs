/*
 * Decodes and encodes a message carrying one signed integer, money_type, as protobuf field 1. Read
 * walks field headers until the reader reports none left. It stores field 1 and hands every other
 * field number to LuaProtoUtility, which fills a Lua table kept in extend. Write emits field 1
 * alone.
 */
namespace game_common.net_msg
{
    using System;
    using System.ComponentModel;
    using ProtoBuf;
    using ProtoBuf.Net;
    using XLua;

    [ProtoContract(Name="MsgNoticeBuyMoney")]
    [Serializable]
    public class MsgNoticeBuyMoney : Msg
    {
        /// <summary>
        /// Stays null unless Read meets a field number other than 1. The Lua table is then made
        /// once per Read and reused for later such fields.
        /// </summary>
        public LuaTable extend = null;
        [ProtoMember(1, IsRequired=false, Name="money_type", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int money_type;

        public MsgNoticeBuyMoney()
        {
            this.MsgId = 3496723217u;
        }

        public override void Read(ProtoReader reader)
        {
            this.extend = null;
            while (true)
            {
                int num = reader.ReadFieldHeader();
                if (num <= 0)
                {
                    return;
                }
                if (num != 1)
                {
                    LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                    if (this.extend == null)
                    {
                        this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                    }
                    LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, num);
                    continue;
                }
                this.money_type = reader.ReadInt32();
            }
        }

        public override void Write(ProtoWriter writer)
        {
            // Zero is left out, matching DefaultValue(0). A money_type of 3 goes out as header
            // byte 0x08 (field 1, varint) followed by 0x03.
            if (this.money_type != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.money_type, writer);
            }
        }
    }
}
