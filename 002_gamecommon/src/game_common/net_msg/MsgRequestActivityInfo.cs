/*
 * Encodes and decodes a message that carries a single activity_id as protobuf field 1, with a zero
 * value left off the wire. Fields with any other number are decoded into a lazily created Lua
 * table in extend rather than dropped.
 */
using System;
using ProtoBuf;
using UnityEngine;
using XLua;
using game_common;

namespace game_common.net_msg
{
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name = @"MsgRequestActivityInfo")]
	public class MsgRequestActivityInfo : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
		
		private int _activity_id;
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"activity_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int activity_id
		{
			get { return _activity_id; }
			set { _activity_id = value; }
		}
		public MsgRequestActivityInfo()
		{
			MsgId = 2743354952;
		}
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			// Clearing extend first keeps unknown fields from an earlier Read of the same instance
			// out of this one. activity_id itself is not reset, so it keeps its old value if field
			// 1 is absent.
			extend = null;
			int field_number;
			while ((field_number = reader.ReadFieldHeader()) > 0)
			{
				switch (field_number)
				{
					case 1:
					{
						_activity_id = reader.ReadInt32();
						break;
					}
					default:
					{
						LuaEnv luaenv = LuaManager.Instance.LuaEnv;
						if(extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, field_number);
						break;
					}
				}
			}
		}
			
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if (activity_id != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(activity_id, writer);
			}
		}
	}
}
