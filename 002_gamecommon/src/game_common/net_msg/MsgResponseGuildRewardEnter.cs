/*
 * Holds a MsgResponseGuildRewardEnter with result as field 1 and reason as field 2, both varint
 * int32. Read loops over field headers, filling known fields and passing any unknown field to
 * LuaProtoUtility, which reads it into a Lua table kept in extend. Write puts out only the fields
 * that are nonzero.
 */
namespace game_common.net_msg
{
    using System;
    using System.ComponentModel;
    using ProtoBuf;
    using ProtoBuf.Net;
    using XLua;

    [ProtoContract(Name="MsgResponseGuildRewardEnter"), Serializable]
    public class MsgResponseGuildRewardEnter : Msg
    {
        /// <summary>
        /// Extend holds the fields other than 1 and 2 found by the last Read. It is null when that
        /// message had none.
        /// </summary>
        public LuaTable extend;
        [ProtoMember(1, IsRequired=false, Name="result", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int result;
        [DefaultValue(0), ProtoMember(2, IsRequired=false, Name="reason", DataFormat=DataFormat.TwosComplement)]
        public int reason;

        public MsgResponseGuildRewardEnter()
        {
            // The id is fixed at construction, since Read hands base.MsgId to both LuaProtoUtility
            // calls for unknown fields.
            base.MsgId = 1592636810u;
        }

        public override void Read(ProtoReader reader)
        {
            // Clearing extend keeps unknown fields from an earlier Read out of this one. result
            // and reason are not reset, so a missing field keeps its old value.
            this.extend = null;
            int field = 0;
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

                    default:
                        luaEnv = LuaManager.Instance.LuaEnv;
                        // Creating the table only when needed means a message with just fields 1
                        // and 2 allocates nothing on the Lua side.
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
            // Zero is the declared default, so it is omitted. A reader then leaves the field at 0
            // on a new object. reason 3 becomes tag 16 (field 2, wire type 0) and the byte 3.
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
