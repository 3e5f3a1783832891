/*
 * Defines the request to take a marriage gift, carrying gift_id as protobuf field 1. Read and
 * Write are hand-written. Fields other than 1 go into the Lua table extend through
 * LuaProtoUtility, with this message's MsgId passed along.
 */
using UnityEngine;
using System;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg
{
	[Serializable, ProtoContract(Name = @"MsgRequestTakeMarryGift")]
	public class MsgRequestTakeMarryGift : ProtoBuf.Net.Msg
	{

		public LuaTable extend;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"gift_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int gift_id;

		public MsgRequestTakeMarryGift()
		{
			MsgId=1341941916;
		}


		public override  void  Read (ProtoBuf.ProtoReader reader)
		{
			extend = null;

			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{

				switch (num)
				{

					case 1:gift_id=reader.ReadInt32();break;
					default:
						{
							var env = LuaManager.Instance.LuaEnv;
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

		/// <summary>
		/// Write skips gift_id when it is 0, so no field 1 is sent. Read does not reset gift_id, so
		/// a reused instance keeps its old id when field 1 is missing.
		/// </summary>
		public override  void  Write (ProtoBuf.ProtoWriter writer)
		{


			//val 1
			if(gift_id != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(gift_id, writer);
			}
		}
	}
}
