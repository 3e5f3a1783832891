/*
 * Defines the reply listing gift ids as repeated int32 field 1, with a hand-written Read and
 * Write. Field numbers other than 1 go into the Lua table extend through LuaProtoUtility.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg
{
	[Serializable, ProtoContract(Name = @"MsgResponseGetTakenMarryGift")]
	public class MsgResponseGetTakenMarryGift : ProtoBuf.Net.Msg
	{

		public LuaTable extend;

		[global::ProtoBuf.ProtoMember(1, Name = @"gift_id_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> gift_id_list = new List<int>();

		public MsgResponseGetTakenMarryGift()
		{
			MsgId=2648943274;
		}


		public override  void  Read (ProtoBuf.ProtoReader reader)
		{
			// The list is cleared here, so decoding into a reused instance starts from no ids.
			gift_id_list?.Clear();
			extend = null;

			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{

				switch (num)
				{

					case 1:
						// Field 1 may arrive packed or unpacked. Packed, it is one
						// length-delimited item read as varints until it ends, so ids 3 and 5
						// share one header. Unpacked, each id has its own header, and
						// TryReadFieldHeader keeps reading while the next header is field 1 again.
						if(reader.WireType == ProtoBuf.WireType.String)
						{
							var token = ProtoBuf.ProtoReader.StartSubItem(reader);
							while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
							{
								gift_id_list.Add(reader.ReadInt32());
							}
							ProtoBuf.ProtoReader.EndSubItem(token, reader);
						}
						else
						{
							var id = reader.FieldNumber;
							do {
								gift_id_list.Add(reader.ReadInt32());
							} while (reader.TryReadFieldHeader(id));
						};break;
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

		public override  void  Write (ProtoBuf.ProtoWriter writer)
		{


			//val 1
			if(gift_id_list != null)
			{
				var list = gift_id_list;
				foreach(var val in list)
				{
					// Each id, including 0, is written with its own header, so Write produces the
					// unpacked form.
					ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32(val, writer);
				}
			}
		}
	}
}
