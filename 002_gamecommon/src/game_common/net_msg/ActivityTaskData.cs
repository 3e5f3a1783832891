/*
 * Carries one id and num pair as a protobuf message, and serves as the element type of the
 * task_data list in MsgResponseRecallActivityBinderData. Read walks field headers, stores fields 1
 * and 2, and hands any other field number to a Lua table in extend. Write emits only the fields
 * whose value is not zero.
 */
using System;
using ProtoBuf;
using UnityEngine;
using XLua;
using game_common;

namespace game_common.net_msg
{
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name = @"ActivityTaskData")]
	public class ActivityTaskData : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Holds fields this type does not know. It stays null unless Read meets such a field.
		/// </summary>
		public XLua.LuaTable extend;
		
		private int _id;
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		
		private int _num;
		[ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"num", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int num
		{
			get { return _num; }
			set { _num = value; }
		}
		public ActivityTaskData()
		{
			// The same MsgId is passed to LuaProtoUtility when unknown fields are decoded.
			MsgId = 2547063150;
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
						_id = reader.ReadInt32();
						break;
					}
					case 2:
					{
						_num = reader.ReadInt32();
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
			// Zero is skipped, so id 0 with num 5 writes only field 2, and a fresh reader then
			// sees id at its default 0.
			if (id != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(id, writer);
			}
			if (num != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(num, writer);
			}
		}
	}
}
