/*
 * Defines a protobuf message with one signed 32-bit field, event_id, at number 1. It is read and
 * written by hand in the same pattern as MobileInfo, and any unknown field numbers are gathered
 * into the extend Lua table.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using XLua;

namespace game_common.net_msg
{
	[global::ProtoBuf.ProtoContract(Name = @"MsgLogEventRequest")]
	[Serializable]
	public class MsgLogEventRequest : ProtoBuf.Net.Msg
	{
       
        public MsgLogEventRequest() { this.MsgId = 2698386959U; } 
        public global::XLua.LuaTable extend;
        
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"event_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int event_id = default(int);


        /// <summary>
        /// extend is reset before reading, but event_id keeps its prior value if field 1 is absent
        /// from the stream.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        event_id= reader.ReadInt32();
                        break;
                    default:
                        var luaEnv = LuaManager.Instance.LuaEnv;
                        if(extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
                        break;
                }
            }
        }
        /// <summary>
        /// event_id is sent as a varint only when it is non-zero. A value of 0 is left out and
        /// reads back as 0 on a freshly constructed object.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if (this.event_id != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.event_id, writer);
            }
        }
	}
	
}
