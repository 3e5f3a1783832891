/*
 * Encodes a message holding one activity_uid in varint field 1. Unknown incoming fields are
 * collected into the Lua table extend, and Write leaves out a zero uid.
 */
using System;
using ProtoBuf;
using UnityEngine;
using XLua;
using game_common;

namespace game_common.net_msg
{
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name = @"MsgRequestSFRewards")]
	public class MsgRequestSFRewards : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
		
		private int _activity_uid;
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"activity_uid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int activity_uid
		{
			get { return _activity_uid; }
			set { _activity_uid = value; }
		}
		public MsgRequestSFRewards()
		{
			MsgId = 3954949196;
		}
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			// Resetting extend keeps a reused instance from carrying unknown fields over from one
			// read to the next.
			extend = null;
			int field_number;
			while ((field_number = reader.ReadFieldHeader()) > 0)
			{
				switch (field_number)
				{
					case 1:
					{
						_activity_uid = reader.ReadInt32();
						break;
					}
					default:
					{
						LuaEnv luaenv = LuaManager.Instance.LuaEnv;
						if(extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
						}
						// Every unrecognised field goes into the same extend table, which was
						// created with this message's MsgId.
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, field_number);
						break;
					}
				}
			}
		}
			
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if (activity_uid != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(activity_uid, writer);
			}
		}
	}
}
