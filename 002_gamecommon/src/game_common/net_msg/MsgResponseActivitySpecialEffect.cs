/*
 * Reports an activity special effect as an int type and an unsigned remain_time, serialized by
 * hand over protobuf. Read loops over field headers until the end of the message, storing fields 1
 * and 2 and passing any other field number to the Lua table in extend, which is created when first
 * needed. Write emits each of the two fields only when it is not zero.
 */
using System;

using ProtoBuf;

namespace game_common.net_msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseActivitySpecialEffect")]
    public class MsgResponseActivitySpecialEffect : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;

		public MsgResponseActivitySpecialEffect() { MsgId = (uint)0x15a8b9dc; }
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
        public int type;

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"remain_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
        public uint remain_time;

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // Only extend is reset here. type and remain_time keep earlier values when the stream
            // leaves them out.
            this.extend = null;
            int field = 0;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        this.type = reader.ReadInt32();
                        break;
                    case 2:
                        // remain_time is read as unsigned, matching the WriteUInt32 call in Write.
                        this.remain_time = reader.ReadUInt32();
                        break;
                    default:
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, MsgId, field);
                        break;
                }
            }
        }

        public override void Write(ProtoWriter writer)
        {
            // For example, type 2 with remain_time 0 writes only 0x08 0x02, and the reader then
            // sees remain_time as 0.
            if (type != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(type, writer);
            }
            // A zero remain_time is not written, so it cannot be told apart from an absent one.
            if (remain_time != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(remain_time, writer);
            }
        }
    }

}
