/*
 * Protobuf message with a single int field, gettype (number 1), and an extend Lua table for
 * unrecognised fields. Read loops over headers, storing field 1 and forwarding any other number to
 * LuaProtoUtility. Write emits gettype only when it is non-zero. The MsgId matches the one
 * ActivityMsg_register uses.
 */
namespace game_common.net_msg
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;
    using XLua;
    
    
    [Serializable, ProtoContract(Name="MsgRequestActivityGetWeeklyDoubleValue")]
    public class MsgRequestActivityGetWeeklyDoubleValue : ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        [ProtoMember(1, IsRequired=false, Name="gettype", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int gettype;
        
        public MsgRequestActivityGetWeeklyDoubleValue()
        {
            this.MsgId = 2526938903u;
            return;
        }

        public override void Read(ProtoReader reader)
        {
            // Cleared at the start of Read, but gettype itself is not reset, so the previous value
            // stays if field 1 is absent.
            this.extend = null;
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        this.gettype = reader.ReadInt32();
                        break;
                    
                    default:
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
            // A gettype of 0 produces an empty message body, which Read decodes as having no field
            // 1.
            if (this.gettype != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.gettype, writer);
            }
            return;
        }
    }
}
