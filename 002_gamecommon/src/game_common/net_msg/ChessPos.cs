/*
 * Protobuf message with three ints, posx, posy and code, the same first three fields as ChessInfo
 * without the chessmen counts. Read decodes them by field number and sends unknown numbers into a
 * Lua table; Write emits each field only when it is non-zero.
 */
using System;

using ProtoBuf;
using XLua;
using ProtoBuf.Net;

#pragma warning disable 1591, 0612, 3021

namespace game_common.net_msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChessPos")]
  	public class ChessPos : Msg
  {

  	public ChessPos()
  	{
  		// Must equal the id 1295036458 registered for ChessPos in ChessMsg_register.
  		MsgId = 1295036458;
  	}

  	/// <summary>
  	/// Stays null unless Read meets a field number other than 1 to 3.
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

  	public override void Read(ProtoReader reader)
  	{
  		// Known fields are not reset, so reading into a reused instance keeps old values for any
  		// fields the stream omits.
  		extend = null;
  		int field;
  		while((field = reader.ReadFieldHeader()) > 0)
  		{
  			switch(field)
  			{
  				case 1: posx = reader.ReadInt32(); break;
  				case 2: posy = reader.ReadInt32(); break;
  				case 3: code = reader.ReadInt32(); break;
  				// Any field number other than 1, 2 or 3 lands here and is stored in the Lua table
  				// created for this MsgId.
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

  	public override void Write(ProtoWriter writer)
  	{
  		// A posx of 0 is not written; the receiver keeps its default 0, so the value still
  		// survives the round trip.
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
  	}
  }
}

#pragma warning restore 1591, 0612, 3021
