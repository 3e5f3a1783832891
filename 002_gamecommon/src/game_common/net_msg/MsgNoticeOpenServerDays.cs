/*
 * Decodes and encodes a message with one signed integer, days, as protobuf field 1. Read consumes
 * headers until ReadFieldHeader returns zero or less and sets days from field 1. Any other field
 * number goes to LuaProtoUtility.ReadFieldItem, which stores it in the Lua table held by extend.
 * Write puts out days only.
 */
namespace game_common.net_msg
{
    using System;
    using System.ComponentModel;
    using ProtoBuf;
    using ProtoBuf.Net;
    using XLua;

    [ProtoContract(Name="MsgNoticeOpenServerDays")]
    [Serializable]
    public class MsgNoticeOpenServerDays : Msg
    {
        public LuaTable extend = null;
        [ProtoMember(1, IsRequired=false, Name="days", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int days;

        public MsgNoticeOpenServerDays()
        {
            this.MsgId = 3422501109u;
        }

        public override void Read(ProtoReader reader)
        {
            // Reset before decoding, so the table holds only the unknown fields of this message.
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
                this.days = reader.ReadInt32();
            }
        }

        public override void Write(ProtoWriter writer)
        {
            // A negative days is written as a ten-byte varint, because int32 varints are
            // sign-extended to 64 bits.
            if (this.days != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.days, writer);
            }
        }
    }
}
