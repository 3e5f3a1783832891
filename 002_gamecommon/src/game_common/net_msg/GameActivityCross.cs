/*
 * Protobuf message with two int fields, activity_id (1) and cross_day (2), plus an extend Lua
 * table for unknown fields. Unlike the other messages here, Read first resets both known fields to
 * zero, so a reused instance keeps no stale values when a field is absent. Write omits zero
 * fields, and Read's reset turns that omission back into zero.
 */
namespace game_common.net_msg
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;
    using XLua;
    
    
    [Serializable, ProtoContract(Name="GameActivityCross")]
    public class GameActivityCross : ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        [ProtoMember(1, IsRequired=false, Name="activity_id", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int activity_id;
        [ProtoMember(2, IsRequired=false, Name="cross_day", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int cross_day;
        
        public GameActivityCross()
        {
            this.MsgId = 1377922936u;
            return;
        }

        public override void Read(ProtoReader reader)
        {
            this.extend = null;
            // A sender omits zero values, so an absent field has to decode as zero. This reset
            // makes that hold even on an object that was read before.
            this.activity_id = 0;
            this.cross_day = 0;
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        this.activity_id = reader.ReadInt32();
                        break;
                    
                    case 2:
                        this.cross_day = reader.ReadInt32();
                        break;
                    
                    default:
                        // Unknown field numbers go to a lazily created Lua table built with this
                        // MsgId.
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
            // Under protobuf's TwosComplement format, a negative int32 is sent as a ten-byte
            // varint.
            if (this.activity_id != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.activity_id, writer);
            }
            if (this.cross_day != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.cross_day, writer);
            }
            return;
        }
    }
}
