/*
 * Carries one int, result, as protobuf field 1, with any unknown field numbers kept in the extend
 * Lua table through LuaProtoUtility.
 */
namespace game_common.net_msg
{
	using System;
	using XLua;

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseGmComplaints")]
	public class MsgResponseGmComplaints : global::ProtoBuf.Net.Msg
	{
		public global::XLua.LuaTable extend;


		[global::System.ComponentModel.DefaultValue(default(int))]
		  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		  public int result = default(int);

		public MsgResponseGmComplaints(){
			this.MsgId = 3066616649;
		} 
		public override void Read (global::ProtoBuf.ProtoReader reader)
		{
			// Only extend is reset; result keeps its prior value when the stream lacks field 1.
			this.extend = null;
			int field = 0;

			while ((field = reader.ReadFieldHeader()) > 0)
			{
				LuaEnv luaenv;
				switch(field)
				{
                    case 1:
                        this.result = reader.ReadInt32();
                        break;
					default:
						luaenv = LuaManager.Instance.LuaEnv;
						if(this.extend == null)this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
						// The Lua environment is fetched only on this path, so a message holding
						// just result never reaches it.
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, field);
						break;
				}
			}
			
		}
		
		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
            // A result of 0 is not written at all, so a reader filling a fresh instance still ends
            // with 0 from the default.
            if (this.result != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
            }
		}
		
	}
}
