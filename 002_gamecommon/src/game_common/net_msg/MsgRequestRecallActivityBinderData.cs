/*
 * Wraps a message whose only known field is activity_uid, field 1, encoded as a varint. Read stops
 * when ReadFieldHeader returns zero at the end of the message and sends unrecognised fields to the
 * Lua extend table. Write omits a uid of 0.
 */
using System;
using ProtoBuf;
using UnityEngine;
using XLua;
using game_common;

namespace game_common.net_msg
{
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name = @"MsgRequestRecallActivityBinderData")]
	public class MsgRequestRecallActivityBinderData : ProtoBuf.Net.Msg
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
		public MsgRequestRecallActivityBinderData()
		{
			MsgId = 2034693691;
		}
		public override void Read(ProtoBuf.ProtoReader reader)
		{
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
						// LuaManager.Instance.LuaEnv is only touched when an unknown field
						// arrives.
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
			// With activity_uid 0 nothing at all is written, giving an empty body that decodes
			// back to uid 0.
			if (activity_uid != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(activity_uid, writer);
			}
		}
	}
}
