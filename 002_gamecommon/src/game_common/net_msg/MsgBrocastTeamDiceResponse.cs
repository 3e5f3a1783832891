/*
 * Decodes and encodes a protobuf message that holds a repeated list of TeamerDiceData entries
 * under field 1. Any other field number is handed to Lua and stored in the extend table. Read
 * fills the list by reading each entry as a nested sub-item through TeamerDiceData.Read. Write
 * emits each entry as its own length-delimited field 1 record.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Net;
using ProtoBuf;
using System.Collections.Generic;
using XLua;			  
namespace game_common.net_msg{
	[Serializable, ProtoContract(Name = @"MsgBrocastTeamDiceResponse")]
	public class MsgBrocastTeamDiceResponse : ProtoBuf.Net.Msg 
	{
	public MsgBrocastTeamDiceResponse (){ MsgId = (uint)2721775169;}
		public LuaTable extend = default(LuaTable);
		[ProtoMember(1, Name=@"dice_list", DataFormat = DataFormat.Default)]
		public  List<game_common.net_msg.TeamerDiceData> dice_list = new List<game_common.net_msg.TeamerDiceData>();

		public override void Read (ProtoReader reader)
		{
			// extend is reset on every Read, so a reused instance does not carry unknown fields
			// over from an earlier message.
			extend = null;
			int number;
			while ((number = reader.ReadFieldHeader()) > 0)
			{
				switch (number) {
					case (int)1:
					{
						int sub_number0 = reader.FieldNumber;
						// Clearing first means the list holds only entries from this Read.
						// TryReadFieldHeader then consumes each further consecutive field 1
						// header.
						dice_list.Clear();
						do{
						   SubItemToken token0 = ProtoReader.StartSubItem(reader);
						   game_common.net_msg.TeamerDiceData sub_item0 = new game_common.net_msg.TeamerDiceData();
						   sub_item0.Read(reader);
						   dice_list.Add(sub_item0);
						   ProtoReader.EndSubItem(token0, reader);
						} while (reader.TryReadFieldHeader(sub_number0));
					}
					break;
					default:
					{	
						LuaEnv l_env = LuaManager.Instance.LuaEnv;
						if (extend == null) {
							extend = LuaProtoUtility.CreateLuaTable(l_env.L, l_env.translator ,MsgId);
						}
						LuaProtoUtility.ReadFieldItem(l_env.L,reader,l_env.translator,extend,MsgId,number);
						break;
					}
				}
            }
		}

		public override void Write (ProtoWriter writer)
		{
			if(dice_list != null)
			{
				foreach (game_common.net_msg.TeamerDiceData i in dice_list) {
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(i, writer);
					i.Write(writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
	} 
}
