/*
 * Protobuf message carrying one signed int, isagree, as field 1. Read walks the field headers
 * until the stream ends, storing tag 1 and passing every other tag to LuaProtoUtility, which fills
 * a Lua table, extend, created on first use from the shared Lua environment. Write emits isagree
 * only when it is non-zero and never writes extend.
 */
using System;
using System.ComponentModel;

using ProtoBuf;

using ProtoBuf.Net;

using XLua;

namespace game_common.net_msg
{
    [Serializable, ProtoContract(Name = "EnterDungeonRequest")]
    public class EnterDungeonRequest : Msg
    {
        [ProtoMember(1, IsRequired = false, Name = "isagree", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int isagree;
        public LuaTable extend;
        /// <summary>
        /// 282908101 is the id TeamPve_register gives this type, and it also keys the Lua table
        /// built for unknown fields.
        /// </summary>
        public EnterDungeonRequest() { this.MsgId = 282908101u; }
        public override void Read(ProtoReader reader)
        {
            this.extend = null;
            int tag;
            while ((tag = reader.ReadFieldHeader()) > 0)
                switch (tag)
                {
                    case 1:
                        this.isagree = reader.ReadInt32();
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
            // A zero isagree is left off the wire, so the reader sees no field 1 and keeps
            // whatever value it already held.
            if ((this.isagree != default(int)))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.isagree, writer);
            }
        }
    }
}
