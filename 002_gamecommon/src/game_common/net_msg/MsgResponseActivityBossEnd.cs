/*
 * Protobuf message carrying one int field, kick_out_tick (number 1). Read collects any other field
 * numbers into the extend Lua table. Write sends kick_out_tick only when it is non-zero. The
 * constructor sets MsgId to a fixed id for this type.
 */
namespace game_common.net_msg
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;
    using XLua;
    
    
    [Serializable, ProtoContract(Name="MsgResponseActivityBossEnd")]
    public class MsgResponseActivityBossEnd : ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        [ProtoMember(1, IsRequired=false, Name="kick_out_tick", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int kick_out_tick;
        
        public MsgResponseActivityBossEnd()
        {
            this.MsgId = 2519931794;
            return;
        }

        public override void Read(ProtoReader reader)
        {
            // Only extend is reset here; kick_out_tick keeps its old value if the stream has no
            // field 1.
            this.extend = null;
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        this.kick_out_tick = reader.ReadInt32();
                        break;
                    
                    default:
                        // The Lua table is built on the first unknown field and reused by all
                        // later unknown fields in this Read.
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, field);
                        break;
                }
            }
        }

        public override void Write(ProtoWriter writer)
        {
            // Zero is treated as the default and is not written.
            if (this.kick_out_tick != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.kick_out_tick, writer);
            }
            return;
        }
    }
}
