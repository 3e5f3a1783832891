/*
 * Defines a protobuf message holding a 32-bit playerid at field 1 and a nested MobileInfo at field
 * 2, encoded as a length-delimited sub-message. Read and Write hand the nested part to
 * MobileInfo's own Read and Write, between matching start and end sub-item calls. Any other field
 * number is collected into the extend Lua table.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using XLua;

namespace game_common.net_msg
{
	[global::ProtoBuf.ProtoContract(Name = @"MsgLoginLogRequest")]
	[Serializable]
	public class MsgLoginLogRequest : ProtoBuf.Net.Msg
	{
       
        public MsgLoginLogRequest() { this.MsgId = 4292847465U; } 
        public global::XLua.LuaTable extend;
        
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int playerid = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mobile_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public game_common.net_msg.MobileInfo mobile_data = null;


        public override void Read(ProtoReader reader)
        {
            extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        playerid= reader.ReadInt32();
                        break;
                    case 2:
                        {
                            // The token returned by StartSubItem must be passed back to
                            // EndSubItem. An existing mobile_data is reused, so a second field 2
                            // in the same stream is read into the same object instead of replacing
                            // it.
                            var token = ProtoReader.StartSubItem(reader);
                            if(this.mobile_data == null)
                            {
                                this.mobile_data = new MobileInfo();
                            }
                            // The nested Read resets only mobile_data.extend. Its string fields
                            // keep their earlier values when they are absent from this
                            // sub-message.
                            this.mobile_data.Read(reader);
                            ProtoReader.EndSubItem(token, reader);
                            break;
                        }
                        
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
        public override void Write(ProtoWriter writer)
        {
            if (this.playerid != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.playerid, writer);
            }
            // A non-null mobile_data is always written, even when all its strings are empty, which
            // gives a field-2 entry of zero length. A null mobile_data is omitted.
            if (this.mobile_data != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                // StartSubItem and EndSubItem bracket the nested Write so the writer can emit the
                // sub-message's length along with its bytes.
                ProtoBuf.SubItemToken __t = ProtoBuf.ProtoWriter.StartSubItem(this.mobile_data, writer);
                this.mobile_data.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(__t, writer);
            }
        }
	}
	
}
