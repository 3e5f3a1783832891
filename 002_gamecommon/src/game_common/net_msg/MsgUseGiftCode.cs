/*
 * Serialises two strings, gift_code in field 1 and gameid in field 2. Read sets them by field
 * number and passes any other field number through LuaProtoUtility into the extend Lua table.
 * Write emits each string only when it isn't empty.
 */
namespace game_common.net_msg
{
	using System;
	using XLua;

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgUseGiftCode")]
	public class MsgUseGiftCode : global::ProtoBuf.Net.Msg
	{
		public global::XLua.LuaTable extend;


		[global::System.ComponentModel.DefaultValue("")]
		  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gift_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
		  public string gift_code = "";

		[global::System.ComponentModel.DefaultValue("")]
		  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"gameid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		  public string gameid = "";

		public MsgUseGiftCode(){
			this.MsgId = 1008413483;
		} 
		public override void Read (global::ProtoBuf.ProtoReader reader)
		{
			// extend is cleared on each read, but gift_code and gameid are not, so a stream
			// without field 2 leaves the earlier gameid in place.
			this.extend = null;
			int field = 0;

			while ((field = reader.ReadFieldHeader()) > 0)
			{
				LuaEnv luaenv;
				switch(field)
				{
                    case 1:
                        this.gift_code = reader.ReadString();
                        break;
                    case 2:
                        this.gameid = reader.ReadString();
                        break;
					// Unknown fields are kept in extend rather than skipped.
					default:
						luaenv = LuaManager.Instance.LuaEnv;
						if(this.extend == null)this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, field);
						break;
				}
			}
			
		}
		
		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
            // Example: an empty gift_code with a non-empty gameid writes only field 2.
            if (this.gift_code != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(this.gift_code,writer);
            }
            if (this.gameid != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(this.gameid,writer);
            }
		}
		
	}
}
