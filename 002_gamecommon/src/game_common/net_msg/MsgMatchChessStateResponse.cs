/*
 * Protobuf message carrying two ints: result as field 1 and chess_uid as field 2. Read stores
 * those directly and hands any other field number to LuaProtoUtility, which fills the lazily
 * created extend table. Write sends only the non-zero fields.
 */
using System;

using ProtoBuf;
using XLua;
using ProtoBuf.Net;

#pragma warning disable 1591, 0612, 3021

namespace game_common.net_msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgMatchChessStateResponse")]
  	public class MsgMatchChessStateResponse : Msg
  {

  	public MsgMatchChessStateResponse()
  	{
  		MsgId = 1449203753;
  	}

  	public XLua.LuaTable extend;

      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
  		public int result;

      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"chess_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
  		public int chess_uid;

  	public override void Read(ProtoReader reader)
  	{
  		// Only extend is reset here; result and chess_uid keep their old values if the stream
  		// omits them.
  		extend = null;
  		int field;
  		while((field = reader.ReadFieldHeader()) > 0)
  		{
  			switch(field)
  			{
  				case 1: result = reader.ReadInt32(); break;
  				case 2: chess_uid = reader.ReadInt32(); break;
  				// Reached for any field number other than 1 or 2.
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
  		// Each field is checked separately, so result 0 with chess_uid 12 writes only field 2.
  		if(result != default(int))
  		{
  			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(result, writer);
      }
  		if(chess_uid != default(int))
  		{
  			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(chess_uid, writer);
      }
  	}
  }
}

#pragma warning restore 1591, 0612, 3021
