/*
 * Protobuf message carrying one signed int, dungeonid, as field 1, encoded as a varint. Read sends
 * known tag 1 to the field and any other tag into a lazily created Lua table, extend, through
 * LuaProtoUtility. Write sends dungeonid only when it is non-zero and leaves extend out.
 */
using System;
using System.ComponentModel;

using ProtoBuf;

using ProtoBuf.Net;

using XLua;

namespace game_common.net_msg
{
    [Serializable, ProtoContract(Name = "LeaderEnterDungeonRequest")]
    public class LeaderEnterDungeonRequest : Msg
    {
        [ProtoMember(1, IsRequired = false, Name = "dungeonid", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int dungeonid;
        public LuaTable extend;
        /// <summary>
        /// 404431730 equals the id TeamPve_register registers for LeaderEnterDungeonRequest.
        /// </summary>
        public LeaderEnterDungeonRequest() { this.MsgId = 404431730u; }

        public override void Read(ProtoReader reader)
        {
            // Only extend is reset per decode; dungeonid keeps its previous value when the stream
            // has no field 1, so a reused instance can carry an old id.
            this.extend = null;
            int tag;
            while ((tag = reader.ReadFieldHeader()) > 0)
                switch (tag)
                {
                    case 1:
                        this.dungeonid = reader.ReadInt32();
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
            if ((this.dungeonid != default(int)))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.dungeonid, writer);
            }
        }
    }
}
