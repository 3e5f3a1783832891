/*
 * Protobuf message with one int field, relive_tick (number 1), plus an extend Lua table for
 * unknown fields. Read stores field 1 and forwards any other number to LuaProtoUtility. Write
 * emits relive_tick only when it is non-zero. The constructor fixes MsgId for this type.
 */
namespace game_common.net_msg
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;
    using XLua;
    
    
    [Serializable, ProtoContract(Name="MsgResponseActivityBossPlayerDead")]
    public class MsgResponseActivityBossPlayerDead : ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        [ProtoMember(1, IsRequired=false, Name="relive_tick", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int relive_tick;
        
        public MsgResponseActivityBossPlayerDead()
        {
            this.MsgId = 2610551787;
            return;
        }

        public override void Read(ProtoReader reader)
        {
            // extend is dropped on each Read, but relive_tick is not reset, so a reused instance
            // keeps its old value when field 1 is missing.
            this.extend = null;
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        this.relive_tick = reader.ReadInt32();
                        break;
                    
                    default:
                        // Reading an unknown field depends on LuaManager.Instance holding a LuaEnv
                        // at that moment.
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
            if (this.relive_tick != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.relive_tick, writer);
            }
            return;
        }
    }
}
