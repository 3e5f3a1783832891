/*
 * Defines the wedding time reply and its hand-written protobuf encoding. Read decodes field 1 into
 * wedding_time and hands any other field number, with MsgId, to LuaProtoUtility, which stores it
 * in the Lua table extend. Write emits field 1 only when wedding_time is not 0.
 */
using UnityEngine;
using System;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg
{
	[Serializable, ProtoContract(Name = @"MsgCheckWeddingTimeResponse")]
	public class MsgCheckWeddingTimeResponse : ProtoBuf.Net.Msg
	{

		public LuaTable extend;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"wedding_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int wedding_time;

		public MsgCheckWeddingTimeResponse()
		{
			MsgId=156273083;
		}


		public override  void  Read (ProtoBuf.ProtoReader reader)
		{
			extend = null;

			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{

				switch (num)
				{

					case 1:wedding_time=reader.ReadInt32();break;
					default:
						{
							var env = LuaManager.Instance.LuaEnv;
							// The Lua table is made on the first unknown field only, so a message
							// carrying nothing but field 1 keeps extend null.
							if(extend == null)
							{
								extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator,MsgId);
							}
							LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend,MsgId,num);
							break;
						}
				}


			}
		}

		public override  void  Write (ProtoBuf.ProtoWriter writer)
		{


			//val 1
			if(wedding_time != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(wedding_time, writer);
			}
		}
	}
}
