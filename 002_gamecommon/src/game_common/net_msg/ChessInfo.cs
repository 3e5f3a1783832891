/*
 * Protobuf message holding five ints (posx, posy, code, chessmen, kill_chessmen), with
 * hand-written Read and Write in place of reflection. Read stores field numbers 1 to 5 directly
 * and routes any other field number into a Lua table through LuaProtoUtility. Write emits only the
 * five known fields, and only when they are non-zero. The MsgId set in the constructor is the
 * number ChessMsg_register binds to this type.
 */
using System;

using ProtoBuf;
using XLua;
using ProtoBuf.Net;

#pragma warning disable 1591, 0612, 3021

namespace game_common.net_msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChessInfo")]
  	public class ChessInfo : Msg
  {

  	/// <summary>
  	/// Setting MsgId here ties every instance to its registered id before any read or write.
  	/// </summary>
  	public ChessInfo()
  	{
  		MsgId = 3483368980;
  	}

  	/// <summary>
  	/// Stays null until Read meets a field number it does not know; it then holds those unknown
  	/// fields for Lua code.
  	/// </summary>
  	public XLua.LuaTable extend;

      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"posx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
  		public int posx;

      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"posy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
  		public int posy;

      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
  		public int code;

      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"chessmen", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
  		public int chessmen;

      [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"kill_chessmen", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
  		public int kill_chessmen;

  	public override void Read(ProtoReader reader)
  	{
  		// Only extend is reset, so a known field absent from the stream keeps whatever value the
  		// instance already had.
  		extend = null;
  		int field;
  		// ReadFieldHeader returns 0 at the end of the message, which ends the loop.
  		while((field = reader.ReadFieldHeader()) > 0)
  		{
  			switch(field)
  			{
  				case 1: posx = reader.ReadInt32(); break;
  				case 2: posy = reader.ReadInt32(); break;
  				case 3: code = reader.ReadInt32(); break;
  				case 4: chessmen = reader.ReadInt32(); break;
  				case 5: kill_chessmen = reader.ReadInt32(); break;
  				// The Lua environment is fetched only here, so messages holding only known fields
  				// never touch it.
  				default:
  				{
  					var luaEnv = LuaManager.Instance.LuaEnv;
  					if(extend == null) extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
  					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, this.MsgId, field);
  					break;
  				}
  			}
  		}
  	}

  	/// <summary>
  	/// A zero field is skipped, and a reader then sees the default 0. Anything held in extend is
  	/// not written.
  	/// </summary>
  	public override void Write(ProtoWriter writer)
  	{
  		if(posx != default(int))
  		{
  			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(posx, writer);
      }
  		if(posy != default(int))
  		{
  			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(posy, writer);
      }
  		if(code != default(int))
  		{
  			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(code, writer);
      }
  		if(chessmen != default(int))
  		{
  			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(chessmen, writer);
      }
  		if(kill_chessmen != default(int))
  		{
  			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(kill_chessmen, writer);
      }
  	}
  }
}

#pragma warning restore 1591, 0612, 3021
