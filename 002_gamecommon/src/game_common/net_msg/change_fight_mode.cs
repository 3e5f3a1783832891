/*
 * Defines a request and a response with fight_mode fields, each encoded by hand with protobuf-net.
 * The request carries an unsigned fight_mode as field 1; the response carries fight_mode as field
 * 1 and an unsigned result as field 2. In both, Read loops until ReadFieldHeader returns zero or
 * less, reads known fields with ReadUInt32 and passes any other field number to
 * LuaProtoUtility.ReadFieldItem, which fills a Lua table in extend. Write emits each non-zero
 * field in field order.
 */
namespace game_common.net_msg
{
    using System;
    using System.ComponentModel;
    using ProtoBuf;
    using ProtoBuf.Net;
    using XLua;

    [ProtoContract(Name="MsgRequestChangeFightMode")]
    [Serializable]
    public class MsgRequestChangeFightMode : Msg
    {
        /// <summary>
        /// Null until Read meets a field other than 1. The table is created once per Read and
        /// reused for later unknown fields.
        /// </summary>
        public LuaTable extend = null;

        [DefaultValue(0u), ProtoMember(1, IsRequired=false, Name="fight_mode", DataFormat=DataFormat.TwosComplement)]
        public uint fight_mode;

        public MsgRequestChangeFightMode()
        {
            this.MsgId = 3624553297u;
        }

        public override void Read(ProtoReader reader)
        {
            this.extend = null;
            while (true)
            {
                int num = reader.ReadFieldHeader();
                if (num <= 0)
                {
                    break;
                }
                if (num == 1)
                {
                    this.fight_mode = reader.ReadUInt32();
                }
                else
                {
                    LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                    if (this.extend == null)
                    {
                        this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                    }
                    LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, num);
                }
            }
        }

        public override void Write(ProtoWriter writer)
        {
            // Zero is not written. A fight_mode of 2 goes out as bytes 0x08 0x02.
            if (this.fight_mode != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.fight_mode, writer);
            }
        }
    }

    [ProtoContract(Name="MsgResponseChangeFightMode")]
    [Serializable]
    public class MsgResponseChangeFightMode : Msg
    {
        /// <summary>
        /// Filled only for field numbers other than 1 and 2.
        /// </summary>
        public LuaTable extend = null;
        [DefaultValue(0u), ProtoMember(1, IsRequired=false, Name="fight_mode", DataFormat=DataFormat.TwosComplement)]
        public uint fight_mode;
        [ProtoMember(2, IsRequired=false, Name="result", DataFormat=DataFormat.TwosComplement), DefaultValue(0u)]
        public uint result;

        public MsgResponseChangeFightMode()
        {
            this.MsgId = 1063461241u;
        }

        public override void Read(ProtoReader reader)
        {
            // Cleared first so unknown fields from an earlier decode into this instance do not
            // carry over.
            this.extend = null;
            while (true)
            {
                int num = reader.ReadFieldHeader();
                if (num <= 0)
                {
                    break;
                }
                // break leaves the switch, not the while loop, so decoding moves on to the next
                // header.
                switch (num)
                {
                    case 1:
                        this.fight_mode = reader.ReadUInt32();
                        break;

                    case 2:
                        this.result = reader.ReadUInt32();
                        break;

                    // Any field number other than 1 and 2, such as 3, is handed to ReadFieldItem
                    // with the MsgId and that number.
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
            if (this.fight_mode != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.fight_mode, writer);
            }
            // With fight_mode 0 and result 1 the output is just 0x10 0x01: the header for field 2
            // as a varint, then the value.
            if (this.result != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.result, writer);
            }
        }
    }
}
