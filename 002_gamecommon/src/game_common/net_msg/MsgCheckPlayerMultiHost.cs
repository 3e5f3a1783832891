/*
 * Holds a single signed playerid as protobuf field 1, read and written by hand through the
 * ProtoReader and ProtoWriter overrides. Read stops at the end of the message and routes unknown
 * field numbers into a Lua table in extend; Write skips playerid when it is 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using game_common.net_msg;

namespace game_common.net_msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "MsgCheckPlayerMultiHost")]
    public partial class MsgCheckPlayerMultiHost : global::ProtoBuf.Net.Msg
    {
        public MsgCheckPlayerMultiHost()
        {
            MsgId = 293412665;
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue((int)0)]
        public int playerid;

        public XLua.LuaTable extend;
        public override void Read(ProtoReader reader)
        {
            // extend goes back to null, so a table from an earlier Read is not kept when this
            // message has no unknown fields.
            extend = null;
            while (true)
            {
                var i = reader.ReadFieldHeader();
                if (i <= 0) break;
                switch (i)
                {
                    case 1:
                        playerid = reader.ReadInt32();
                        continue;
                    default:
                        var lua = LuaManager.Instance.LuaEnv;
                        if (extend == null) extend = (XLua.LuaTable)LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend, MsgId, i);
                        continue;
                }
            }


        }

        public override void Write(ProtoWriter writer)
        {
            // A negative playerid is still written, as a two's-complement varint, which takes ten
            // bytes for any value below zero, such as -1.
            if (playerid != (int)0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(playerid, writer);
            }

            ;
        }
    }
}
