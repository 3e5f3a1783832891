/*
 * Defines a request with signed fields src_money_type, desc_money_type and num as fields 1 to 3,
 * and a response with a signed result as field 1. Both Reads loop until ReadFieldHeader returns
 * zero or less and switch on the field number to assign known fields. Any other number goes to
 * LuaProtoUtility.ReadFieldItem, which fills a Lua table in extend created on first need. Both
 * Writes emit non-zero fields in field order.
 */
namespace game_common.net_msg
{
    using System;
    using System.ComponentModel;
    using ProtoBuf;
    using ProtoBuf.Net;
    using XLua;

    [ProtoContract(Name="MsgRequestMoneyExchange")]
    [Serializable]
    public class MsgRequestMoneyExchange : Msg
    {
        /// <summary>
        /// Null after Read unless a field number outside 1 to 3 turned up.
        /// </summary>
        public LuaTable extend = null;
        [ProtoMember(1, IsRequired=false, Name="src_money_type", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int src_money_type;
        [ProtoMember(2, IsRequired=false, Name="desc_money_type", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int desc_money_type;
        [ProtoMember(3, IsRequired=false, Name="num", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int num;

        public MsgRequestMoneyExchange()
        {
            this.MsgId = 674136342u;
        }
	
		
        public override void Read(ProtoReader reader)
        {
            this.extend = null;
            while (true)
            {
                // This local num shadows the num field, which is why case 3 must write this.num to
                // reach the field.
                int num = reader.ReadFieldHeader();
                if (num <= 0)
                {
                    break;
                    
                }
                // break leaves the switch, not the loop, so the next header is read.
                switch (num)
                {
                    case 1:
                        this.src_money_type = reader.ReadInt32();
                        break;

                    case 2:
                        this.desc_money_type = reader.ReadInt32();
                        break;

                    case 3:
                        this.num = reader.ReadInt32();
                        break;

                    // Field numbers outside 1 to 3, for example 4, go to ReadFieldItem with the
                    // MsgId and that number.
                    default:
                    {
                        LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, num);
                        break;
                    }
                }
            }
        }

        public override void Write(ProtoWriter writer)
        {
            // A src_money_type of 1, desc_money_type of 2 and num of 10 encode as 0x08 0x01 0x10
            // 0x02 0x18 0x0A.
            if (this.src_money_type != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.src_money_type, writer);
            }
            if (this.desc_money_type != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.desc_money_type, writer);
            }
            // A num of 0 is not sent, and a negative num takes ten bytes as a sign-extended
            // varint.
            if (this.num != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.num, writer);
            }
        }
    }

    [ProtoContract(Name="MsgResponseMoneyExchange")]
    [Serializable]
    public class MsgResponseMoneyExchange : Msg
    {
        /// <summary>
        /// Holds fields other than field 1, and is null when none arrive.
        /// </summary>
        public LuaTable extend = null;
        [ProtoMember(1, IsRequired=false, Name="result", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int result;

        public MsgResponseMoneyExchange()
        {
            this.MsgId = 3563486898u;
        }

        public override void Read(ProtoReader reader)
        {
            // Cleared first so unknown fields from an earlier decode do not remain.
            this.extend = null;
            while (true)
            {
                int num = reader.ReadFieldHeader();
                if (num <= 0)
                {
                    break;
                    
                }
                switch (num)
                {
                    // This is the single known case; every other number falls to default and the
                    // Lua table.
                    case 1:
                        this.result = reader.ReadInt32();
                        break;

                    default:
                    {
                        LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, num);
                        break;
                    }
                }
            }
        }

        public override void Write(ProtoWriter writer)
        {
            // A zero result writes nothing, leaving the message body empty; a result of 1 gives
            // 0x08 0x01.
            if (this.result != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.result, writer);
            }
        }
    }
}
