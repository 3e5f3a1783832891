/*
 * Carries one player id and one picture URL over the protobuf wire, with hand-written Read and
 * Write methods that encode each field directly. Read walks field headers until the current
 * message or sub-item ends. It stores fields 1 and 2 and passes any other field number to
 * LuaProtoUtility, which collects it into the Lua table held in extend. Write emits only fields
 * that differ from their defaults, so a zero id together with an empty URL produces no bytes at
 * all.
 */
using System;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg
{
    /* message FamousMasterData {
    optional int32 player_id = 1; // 师父的id
	optional string pic_url = 2;			// 师父的头像地址
} */
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"FamousMasterData")]
    public class FamousMasterData : Msg
    {

        /// <summary>
        /// Lua table of the fields with unrecognised numbers from the most recent Read, or null if
        /// that read saw none; Write does not emit it.
        /// </summary>
        public LuaTable extend;

        [global::System.ComponentModel.DefaultValue(default(int)), global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int player_id;

        [global::System.ComponentModel.DefaultValue(""), global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"pic_url", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string pic_url = "";

        public FamousMasterData()
        {
            // The inherited MsgId is a fixed per-type value, and it is handed to the Lua helpers
            // with every unknown field this type reads.
            this.MsgId = (uint)1824294668;
        }
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Reset first so a reused instance drops unknown fields from an earlier read; the
            // table is then created lazily, only when the first unknown field arrives.
            this.extend = null;
            int num;
            // ReadFieldHeader returns 0 at the end of the stream or of the enclosing sub-item,
            // which ends the loop; a repeated known field simply overwrites the earlier value.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                LuaEnv luaenv;
                switch (num)
                {
                    case 1:
                        this.player_id = reader.ReadInt32();
                        break;
                    case 2:
                        this.pic_url = reader.ReadString();
                        break;
                    default:
                        luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, num);
                        break;
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (this.player_id != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.player_id, writer);
            }
            if (this.pic_url != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.pic_url, writer);
            }
        }
    }
}
