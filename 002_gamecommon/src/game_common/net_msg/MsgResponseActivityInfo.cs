/*
 * Decodes and encodes a message pairing an activity_id (field 1) with an opaque byte payload, info
 * (field 2). Read copies the bytes out with ReadBytes and passes unknown fields to the Lua extend
 * table. Write emits info only when it is non-null.
 */
using System;
using ProtoBuf;
using UnityEngine;
using XLua;
using game_common;

namespace game_common.net_msg
{
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name = @"MsgResponseActivityInfo")]
	public class MsgResponseActivityInfo : ProtoBuf.Net.Msg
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
		
		/// <summary>
		/// Null by default, and the bytes are not interpreted here. A non-null empty array is still
		/// written as a zero-length field 2.
		/// </summary>
		private byte[] _info;
		[ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"info", DataFormat = ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(default(byte[]))]
		public byte[] info
		{
			get { return _info; }
			set { _info = value; }
		}
		public MsgResponseActivityInfo()
		{
			MsgId = 1391697427;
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
						_activity_id = reader.ReadInt32();
						break;
					}
					case 2:
					{
						// If field 2 repeats, the last occurrence replaces the earlier bytes.
						_info = reader.ReadBytes();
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
			// This checks for null rather than for length, unlike the int field, which checks for
			// 0.
			if (info != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteBytes(info, writer);
			}
		}
	}
}
