/*
 * Protobuf message carrying one int, result, as field 1, with the same Read and Write pattern as
 * the other chess messages; its MsgId matches the one ChessMsg_register uses.
 */
using System;

using ProtoBuf;
using XLua;
using ProtoBuf.Net;

#pragma warning disable 1591, 0612, 3021

namespace game_common.net_msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgMatchChessResponse")]
  	public class MsgMatchChessResponse : Msg
  {

  	public MsgMatchChessResponse()
  	{
  		MsgId = 3144352647;
  	}

  	public XLua.LuaTable extend;

      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
  		public int result;

  	public override void Read(ProtoReader reader)
  	{
  		// extend is cleared first so a reused instance drops unknown fields from an earlier read;
  		// result itself is not reset.
  		extend = null;
  		int field;
  		while((field = reader.ReadFieldHeader()) > 0)
  		{
  			switch(field)
  			{
  				case 1: result = reader.ReadInt32(); break;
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
  		// A zero result is omitted, so a reader that finds no field 1 sees 0.
  		if(result != default(int))
  		{
  			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(result, writer);
      }
  	}
  }
}

#pragma warning restore 1591, 0612, 3021
