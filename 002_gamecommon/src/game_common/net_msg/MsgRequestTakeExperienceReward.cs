/*
 * Defines a request message with one int field, id, along with its own protobuf Read and Write.
 * Read walks the field headers, keeps field 1 in id and hands every other field number to
 * LuaProtoUtility, which stores it in the lazily created extend table. Write emits id only.
 */
using System;
using System.ComponentModel;
using XLua;
using ProtoBuf;
namespace game_common.net_msg
{
    [global::System.Serializable, ProtoContract(Name = @"MsgRequestTakeExperienceReward")]
    public class MsgRequestTakeExperienceReward: ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend = null;

        [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int id;

        public MsgRequestTakeExperienceReward()
        {
            MsgId = 635045769u;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Cleared first so that extension data from an earlier Read on this instance does not
            // mix with the new message.
            extend = null;
            int field = 0;
            // ReadFieldHeader returns 0 at the end of the input, which ends the loop.
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        this.id = reader.ReadInt32();
                        break;
                    default:
                        var L = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(L.L, L.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(L.L, reader, L.translator, extend, MsgId, field);
                        break;
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // Zero is left out of the output, which matches the DefaultValue attribute. For id = 5
            // the bytes are 0x08 (field 1, varint) followed by 0x05.
            if (id != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(id, writer);
            }
        }
    }
}
