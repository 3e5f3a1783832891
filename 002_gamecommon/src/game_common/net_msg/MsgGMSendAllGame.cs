/*
 * Serialises a message of three fields: GmCode as a string in field 1, and playerid and license as
 * ints in fields 2 and 3. Read accepts the fields in any order by switching on the field number,
 * and hands unknown numbers to LuaProtoUtility, which stores them in the extend Lua table. Write
 * emits the fields in number order and skips empty strings and zero ints.
 */
namespace game_common.net_msg
{
	using System;
	using XLua;

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgGMSendAllGame")]
	public class MsgGMSendAllGame : global::ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Left null unless an unknown field is read; Write doesn't include it.
		/// </summary>
		public global::XLua.LuaTable extend;


		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		  public int playerid = default(int);

		[global::System.ComponentModel.DefaultValue(default(int))]
		  [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"license", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		  public int license = default(int);

		[global::System.ComponentModel.DefaultValue("")]
		  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"GmCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
		  public string GmCode = "";

		public MsgGMSendAllGame(){
			this.MsgId = 207719351;
		} 
		public override void Read (global::ProtoBuf.ProtoReader reader)
		{
			// Resetting extend keeps extras from a previous read out of this one; the three fields
			// are overwritten only when present in the stream.
			this.extend = null;
			int field = 0;

			while ((field = reader.ReadFieldHeader()) > 0)
			{
				LuaEnv luaenv;
				switch(field)
				{
                    case 1:
                        this.GmCode = reader.ReadString();
                        break;
                    case 2:
                        this.playerid = reader.ReadInt32();
                        break;
                    case 3:
                        this.license = reader.ReadInt32();
                        break;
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
            // Example: GmCode "", playerid 12 and license 0 write field 2 only.
            if (this.GmCode != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(this.GmCode,writer);
            }
            if (this.playerid != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.playerid, writer);
            }
            if (this.license != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.license, writer);
            }
		}
		
	}
}
