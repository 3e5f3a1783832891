/*
 * Decodes and encodes a request carrying one signed integer, head_id, as protobuf field 1. Read
 * uses an if/else in its header loop: field 1 sets head_id, and every other field number goes to
 * LuaProtoUtility.ReadFieldItem with the Lua table in extend. A header of zero or less ends the
 * loop. Write sends head_id only when it is non-zero.
 */
namespace game_common.net_msg
{
    using System;
    using System.ComponentModel;
    using ProtoBuf;
    using ProtoBuf.Net;
    using XLua;

    [ProtoContract(Name="MsgRequestChangeHeadId")]
    [Serializable]
    public class MsgRequestChangeHeadId : Msg
    {
        /// <summary>
        /// Null after Read unless the input held a field numbered other than 1.
        /// </summary>
        public LuaTable extend = null;

        [DefaultValue(0), ProtoMember(1, IsRequired=false, Name="head_id", DataFormat=DataFormat.TwosComplement)]
        public int head_id;

        public MsgRequestChangeHeadId()
        {
            this.MsgId = 2243853696u;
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
                    this.head_id = reader.ReadInt32();
                }
                else
                {
                    LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                    if (this.extend == null)
                    {
                        this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                    }
                    // Each call carries the MsgId and the field number; this is the same MsgId
                    // that was used to create the table.
                    LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, num);
                }
            }
        }

        public override void Write(ProtoWriter writer)
        {
            if (this.head_id != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.head_id, writer);
            }
        }
    }
}
