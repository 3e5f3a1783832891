/*
 * Holds a MsgResponseGuildRewardAccept and encodes it with protobuf-net, field 1 being result and
 * field 2 reason. Read walks field headers until the stream ends, filling the two known fields and
 * sending any other field number into a Lua table through LuaProtoUtility. Write emits only
 * nonzero fields, which matches the DefaultValue(0) on each member.
 */
namespace game_common.net_msg
{
    using System;
    using System.ComponentModel;
    using ProtoBuf;
    using ProtoBuf.Net;
    using XLua;

    [Serializable, ProtoContract(Name="MsgResponseGuildRewardAccept")]
    public class MsgResponseGuildRewardAccept : Msg
    {
        /// <summary>
        /// Extend receives fields other than 1 and 2 during Read. It stays null when none arrive,
        /// and neither Write nor the helper copies it.
        /// </summary>
        public LuaTable extend;
        [ProtoMember(1, IsRequired=false, Name="result", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int result;
        [ProtoMember(2, IsRequired=false, Name="reason", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int reason;

        public MsgResponseGuildRewardAccept()
        {
            // MsgId is set here so that it is already in place when Read passes it to
            // LuaProtoUtility.
            base.MsgId = 346052128u;
        }

        public override void Read(ProtoReader reader)
        {
            // Only extend is reset. result and reason are assigned only when their field header
            // appears, so a reused object keeps earlier values for absent fields.
            this.extend = null;
            int field = 0;
            // ReadFieldHeader returns the next field number and 0 at the end of the message, which
            // ends the loop.
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                LuaEnv luaEnv;
                int num = field;
                switch (num)
                {
                    case 1:
                        this.result = reader.ReadInt32();
                        break;

                    case 2:
                        this.reason = reader.ReadInt32();
                        break;

                    // The table is created lazily on the first unknown field, and every later
                    // unknown field is read into that same table.
                    default:
                        luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, base.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, base.MsgId, field);
                        break;
                }
            }
        }

        public override void Write(ProtoWriter writer)
        {
            // A zero value writes nothing. For example, result 5 writes tag 8 (field 1 shifted
            // left 3, wire type 0) and then the varint 5, while a negative int32 takes ten varint
            // bytes.
            if (this.result != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.result, writer);
            }
            if (this.reason != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.reason, writer);
            }
        }
    }
}
