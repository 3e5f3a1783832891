/*
 * Protobuf request carrying a single int, player_id. Read decodes it and stores fields with any
 * other number in the extend Lua table through LuaProtoUtility. Write emits player_id only when it
 * is nonzero, so a zero id produces an empty message body.
 */
using System;
using ProtoBuf;
using XLua;
namespace game_common.net_msg
{
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"MsgMarriageSeekingVisitorListRequest")]
    public partial class MsgMarriageSeekingVisitorListRequest : ProtoBuf.Net.Msg {
        /// <summary>
        /// Null unless the last Read met a field number other than 1.
        /// </summary>
        public LuaTable extend;
        public MsgMarriageSeekingVisitorListRequest() {
            MsgId = 0xAE539E82;
        }

        /// <summary>
        ///被查看的玩家id
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(0)]
        public int player_id;

        public override void Read(ProtoReader reader)
        {
            // Cleared first so each Read starts without unknown fields from an earlier message;
            // player_id is not reset and keeps its old value if field 1 is absent.
            extend = null;
            while (true)
            {
                int fieldNumber = reader.ReadFieldHeader();
                if (fieldNumber <= 0)
                    break;
                switch (fieldNumber)
                {
                    default:
                        LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, fieldNumber);
                        break;
                    case 1: player_id = reader.ReadInt32(); break;
                }
            }
        }

        public override void Write(ProtoWriter writer)
        {
            if (player_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(player_id, writer);
            }
        }
    }
}
