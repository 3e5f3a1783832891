/*
 * Protobuf message carrying one int, status, as field 1, with hand-written Read and Write. Read
 * keeps unknown fields in a Lua table, and Write does not send them back out.
 */
using System;

using ProtoBuf;
using XLua;
using ProtoBuf.Net;

#pragma warning disable 1591, 0612, 3021

namespace game_common.net_msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgMatchChessRequest")]
  	public class MsgMatchChessRequest : Msg
  {

  	public MsgMatchChessRequest()
  	{
  		MsgId = 1320102861;
  	}

  	public XLua.LuaTable extend;

      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
  		public int status;

  	/// <summary>
  	/// Reads until ReadFieldHeader returns 0; any field other than 1 goes to extend, which is
  	/// created on first use.
  	/// </summary>
  	public override void Read(ProtoReader reader)
  	{
  		extend = null;
  		int field;
  		while((field = reader.ReadFieldHeader()) > 0)
  		{
  			switch(field)
  			{
  				case 1: status = reader.ReadInt32(); break;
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
  		// A status of 0 produces an empty message body.
  		if(status != default(int))
  		{
  			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(status, writer);
      }
  	}
  }
}

#pragma warning restore 1591, 0612, 3021
