/*
 * Decodes and encodes a protobuf message under field numbers 1 to 4: an unsigned target_id, a
 * repeated list of TeamMatchInfo entries, and two unsigned counts. Read walks field headers until
 * ReadFieldHeader returns 0. It sends each list entry through TeamMatchInfo.Read as a nested
 * sub-item and any unknown number to the Lua table extend. Write emits the scalars only when
 * nonzero, and each list entry as a separate length-delimited field 2.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Net;
using ProtoBuf;
using System.ComponentModel;
using System.Collections.Generic;
using XLua;			  
namespace game_common.net_msg{
	[Serializable, ProtoContract(Name = @"MsgResponseMatchTeamList")]
	public class MsgResponseMatchTeamList : ProtoBuf.Net.Msg 
	{
	public MsgResponseMatchTeamList (){ MsgId = (uint)3885130647;}
		public LuaTable extend = default(LuaTable);
		[ProtoMember(1, IsRequired = false, Name=@"target_id", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint target_id = default(uint);
		[ProtoMember(2, Name=@"teamlist", DataFormat = DataFormat.Default)]
		public  List<game_common.net_msg.TeamMatchInfo> teamlist = new List<game_common.net_msg.TeamMatchInfo>();
		[ProtoMember(3, IsRequired = false, Name=@"leader_num", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint leader_num = default(uint);
		[ProtoMember(4, IsRequired = false, Name=@"teamate_num", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint teamate_num = default(uint);

		public override void Read (ProtoReader reader)
		{
			// Clearing extend here stops unknown fields from a previous Read on this instance from
			// surviving into the new one.
			extend = null;
			int number;
			while ((number = reader.ReadFieldHeader()) > 0)
			{
				switch (number) {
					case (int)1:
					target_id = reader.ReadUInt32();
					break;
					case (int)2:
					{
						// sub_number0 holds 2, the number just read, so the loop keeps pulling
						// consecutive field 2 entries. teamlist is cleared first so it holds only
						// entries from this run.
						int sub_number0 = reader.FieldNumber;
						teamlist.Clear();
						do{
						   SubItemToken token0 = ProtoReader.StartSubItem(reader);
						   game_common.net_msg.TeamMatchInfo sub_item0 = new game_common.net_msg.TeamMatchInfo();
						   sub_item0.Read(reader);
						   teamlist.Add(sub_item0);
						   ProtoReader.EndSubItem(token0, reader);
						} while (reader.TryReadFieldHeader(sub_number0));
					}
					break;
					case (int)3:
					leader_num = reader.ReadUInt32();
					break;
					case (int)4:
					teamate_num = reader.ReadUInt32();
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
			if(target_id != default(uint))
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(target_id, writer);
			}
			if(teamlist != null)
			{
				foreach (game_common.net_msg.TeamMatchInfo i in teamlist) {
					// Each entry gets its own header, so three teams write three field 2 records.
					// Each header byte is 0x12, meaning field 2, length-delimited.
					ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(i, writer);
					i.Write(writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			if(leader_num != default(uint))
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(leader_num, writer);
			}
			if(teamate_num != default(uint))
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(teamate_num, writer);
			}
		}
	} 
}
