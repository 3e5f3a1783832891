/*
 * Protobuf message with playerid as field 1 (unsigned) and state as field 2 (signed), both
 * varint-encoded. Read loops over field headers until the stream ends, storing known tags and
 * handing any other tag to LuaProtoUtility, which fills a lazily created Lua table, extend, keyed
 * by MsgId. Write sends each field only when non-zero and does not write extend.
 */
using System;
using System.ComponentModel;

using ProtoBuf;

using ProtoBuf.Net;

using XLua;

namespace game_common.net_msg
{
    [Serializable, ProtoContract(Name = "NoticePlayer")]
    public class NoticePlayer : Msg
    {
        [ProtoMember(1, IsRequired = false, Name = "playerid", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint playerid;

        [ProtoMember(2, IsRequired = false, Name = "state", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int state;
        public LuaTable extend;
        /// <summary>
        /// 1441730914 matches the id TeamPve_register gives NoticePlayer.
        /// </summary>
        public NoticePlayer() { this.MsgId = 1441730914u; }

        public override void Read(ProtoReader reader)
        {
            // extend starts null on each Read so a reused message holds no unknown fields from an
            // earlier decode; playerid and state keep their old values if their tags are absent.
            this.extend = null;
            int tag;
            while ((tag = reader.ReadFieldHeader()) > 0)
                switch (tag)
                {
                    case 1:
                        this.playerid = reader.ReadUInt32();
                        break;
                    case 2:
                        this.state = reader.ReadInt32();
                        break;
                    default:
                        LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, tag);
                        break;
                }
        }
        public override void Write(ProtoWriter writer)
        {
            // Fields are tested separately, so playerid 0 with state 2 sends only field 2.
            if ((this.playerid != default(uint)))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.playerid, writer);
            }
            if ((this.state != default(int)))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.state, writer);
            }
        }
    }
}
