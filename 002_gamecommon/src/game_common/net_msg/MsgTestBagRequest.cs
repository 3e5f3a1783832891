/*
 * Defines a test request message that carries a single player id, using the same read loop and the
 * same Lua fallback for unknown tags as the bag messages.
 */
using System;
using ProtoBuf;
using XLua;
using XLua.LuaDLL;
using UnityEngine;

namespace game_common.net_msg
{
	[Serializable, ProtoContract(Name = @"MsgTestBagRequest")]
	public class MsgTestBagRequest : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int playerid;

		public MsgTestBagRequest()
		{
			MsgId = 1219065686u;
		}

		public override void Read(ProtoReader reader)
		{
			extend = null;
			// Any tag other than 1 lands in extend, which is created on first use.
			while (reader.ReadFieldHeader() > 0)
			{
				int tag = reader.FieldNumber;
				switch (tag)
				{
					case 1:
						this.playerid = (int)reader.ReadInt32();
						break;
					default:
						var luaenv = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, tag);
						break;
				}
			}
		}

		public override void Write(ProtoWriter writer)
		{
			// A playerid of 0 is not written, so the receiver sees 0 only through its own default.
			if(playerid != default(int))
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32((int)playerid, writer);
			}
		}
	}
}
