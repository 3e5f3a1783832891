/*
 * Serializes a message holding activity_uid as varint field 1 and recall_code as length-delimited
 * field 2. Read fills both from the stream and routes unknown field numbers to the Lua extend
 * table. Write skips a zero uid and an empty code.
 */
using System;
using ProtoBuf;
using UnityEngine;
using XLua;
using game_common;

namespace game_common.net_msg
{
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name = @"MsgRequestRecallActivityBind")]
	public class MsgRequestRecallActivityBind : ProtoBuf.Net.Msg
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
		
		/// <summary>
		/// Starts as an empty string, so Write's comparison against "" omits the field until a code
		/// is set.
		/// </summary>
		private string _recall_code = "";
		[ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"recall_code", DataFormat = ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string recall_code
		{
			get { return _recall_code; }
			set { _recall_code = value; }
		}
		public MsgRequestRecallActivityBind()
		{
			MsgId = 2811026679;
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
					case 2:
					{
						_recall_code = reader.ReadString();
						break;
					}
					default:
					{
						LuaEnv luaenv = LuaManager.Instance.LuaEnv;
						if(extend == null)
						{
							// The table is created only on the first unknown field, so a message
							// with none leaves extend null.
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
			if (activity_uid != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(activity_uid, writer);
			}
			// A reader that sees no field 2 leaves recall_code at its initial empty string.
			if (recall_code != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(recall_code, writer);
			}
		}
	}
}
