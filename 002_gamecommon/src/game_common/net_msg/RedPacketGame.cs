/*
 * Defines two protobuf message types for red packets: RedPacketData, which holds one packet's full
 * state including its list of TakePlayer claimers, and RedPacketIdList, which holds a bare list of
 * packet ids. Each constructor stamps a fixed MsgId. Read loops over field headers until the
 * reader reports the end of the message. Write emits the fields in number order and skips default
 * values. Any field number the switch does not handle is passed to LuaProtoUtility together with a
 * Lua table kept in extend, which is built on demand from the LuaManager singleton's environment.
 */
namespace game_common.net_msg
{
	using System.Collections.Generic;
	using XLua;
	using UnityEngine;
	using ProtoBuf;
	using System;
	using System.ComponentModel;
	
	[Serializable, ProtoContract(Name = @"RedPacketData")]
	public class RedPacketData : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// MsgId is fixed at construction. Read also passes it to the Lua helpers when it meets a
		/// field number it does not handle.
		/// </summary>
		public RedPacketData()
		{
			this.MsgId = 723811818u;
		}
		
		/// <summary>
		/// Null unless the last Read met at least one unhandled field number; it is reset to null
		/// at the start of every Read and is not written by Write.
		/// </summary>
		public LuaTable extend;
		[ProtoMember(1, IsRequired = false, Name = @"packet_id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int packet_id;
		[ProtoMember(2, IsRequired = false, Name = @"packet_type", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int packet_type;
		[ProtoMember(3, IsRequired = false, Name = @"head_show", DataFormat = DataFormat.Default)]
		[DefaultValue(default(ServiceMsgHeadShowBase))]
		public ServiceMsgHeadShowBase head_show;
		[ProtoMember(4, IsRequired = false, Name = @"money_type", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int money_type;
		[ProtoMember(5, IsRequired = false, Name = @"money_num", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int money_num;
		[ProtoMember(6, IsRequired = false, Name = @"num", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int num;
		[ProtoMember(7, IsRequired = false, Name = @"time", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int time;
		[ProtoMember(8, IsRequired = false, Name = @"finish_time", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int finish_time;
		[ProtoMember(9, IsRequired = false, Name = @"message", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string message = "";
		/// <summary>
		/// Repeated field without IsRequired or DefaultValue. Write emits one Variant-tagged field
		/// 10 per element, while Read accepts both the packed and the unpacked form.
		/// </summary>
		[ProtoMember(10, Name = @"allot_num", DataFormat = DataFormat.TwosComplement)]
		public List<int> allot_num = new List<int>();
		  
		[ProtoMember(11, Name = @"take_player_list", DataFormat = DataFormat.Default)]
		public List<TakePlayer> take_player_list = new List<TakePlayer>();
		  
		[ProtoMember(12, IsRequired = false, Name = @"guild_name", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string guild_name = "";

		/// <summary>
		/// A field absent from the input leaves the member's current value untouched. Reading into
		/// a reused instance therefore keeps old scalar values for any field the new message omits.
		/// </summary>
		public override void Read(ProtoReader reader)
		{
			extend = null;
			while (reader.ReadFieldHeader() > 0)
			{
				int fieldNumber = reader.FieldNumber;
				switch (fieldNumber)
				{
					case 1:
					{
						packet_id = reader.ReadInt32();
						break;
					}
					case 2:
					{
						packet_type = reader.ReadInt32();
						break;
					}
					case 3:
					{
						// Field 3 is length-delimited. StartSubItem bounds the reader to the
						// nested bytes so head_show.Read stops at their end, and an existing
						// head_show is reused rather than replaced.
						SubItemToken token5 = ProtoReader.StartSubItem(reader);
						if (head_show == null)
							head_show = new ServiceMsgHeadShowBase();
						head_show.Read(reader);
						ProtoReader.EndSubItem(token5, reader);
						break;
					}
					case 4:
					{
						money_type = reader.ReadInt32();
						break;
					}
					case 5:
					{
						money_num = reader.ReadInt32();
						break;
					}
					case 6:
					{
						num = reader.ReadInt32();
						break;
					}
					case 7:
					{
						time = reader.ReadInt32();
						break;
					}
					case 8:
					{
						finish_time = reader.ReadInt32();
						break;
					}
					case 9:
					{
						message = reader.ReadString();
						break;
					}
					case 10:
					{
						// Repeated ints arrive either packed (WireType.String, one length-prefixed
						// block of varints) or unpacked (one header per value). For example,
						// unpacked values 3 and 5 arrive as two field-10 headers: the do-while
						// reads 3, then TryReadFieldHeader(10) consumes the second header and the
						// loop reads 5.
						if (reader.WireType == WireType.String)
						{
							SubItemToken to10at8 = ProtoReader.StartSubItem(reader);
							while (ProtoReader.HasSubValue(WireType.Variant, reader))
							{
								allot_num.Add(reader.ReadInt32());
							}
							ProtoReader.EndSubItem(to10at8, reader);
						}
						else
						{
							int atNumber = reader.FieldNumber;
							do
							{
								allot_num.Add(reader.ReadInt32());
							} while (reader.TryReadFieldHeader(atNumber));
						}
						break;
					}
					case 11:
					{
						int atNumber = reader.FieldNumber;
						// Emptied before the run of consecutive field-11 entries. Each entry is a
						// length-delimited TakePlayer whose Read is bounded by its own sub-item
						// token.
						take_player_list.Clear();
						do
						{
							SubItemToken to11at9 = ProtoReader.StartSubItem(reader);
							var newelem = new TakePlayer();
							newelem.Read(reader);
							take_player_list.Add(newelem);
							ProtoReader.EndSubItem(to11at9, reader);
						} while (reader.TryReadFieldHeader(atNumber));
						break;
					}
					case 12:
					{
						guild_name = reader.ReadString();
						break;
					}
					default:
						// The extend table is created lazily, so a message whose fields are all
						// handled leaves extend null; ReadFieldItem receives the field number and
						// MsgId for the current field.
						LuaEnv LuaEnv_ = LuaManager.Instance.LuaEnv;
						if (extend == null)
							extend = LuaProtoUtility.CreateLuaTable(LuaEnv_.L, LuaEnv_.translator, MsgId);
						LuaProtoUtility.ReadFieldItem(LuaEnv_.L, reader, LuaEnv_.translator, extend, MsgId, fieldNumber);
						break;
				}
			}
		}
		
		/// <summary>
		/// Ints equal to 0 and strings equal to "" are skipped, so a zero value and a missing field
		/// encode identically. Lists are written unpacked with one header per element, and a null
		/// list writes nothing.
		/// </summary>
		public override void Write(ProtoWriter writer)
		{
			if (packet_id != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(packet_id, writer);
			}
			if (packet_type != 0)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(packet_type, writer);
			}
			if (head_show != null)
			{
				// The nested message uses WireType.String. StartSubItem and EndSubItem wrap
				// head_show.Write so that its bytes are framed as one length-delimited field.
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				var token0at9 = ProtoWriter.StartSubItem(head_show, writer);
				head_show.Write(writer);
				ProtoWriter.EndSubItem(token0at9, writer);
			}
			if (money_type != 0)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteInt32(money_type, writer);
			}
			if (money_num != 0)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
				ProtoWriter.WriteInt32(money_num, writer);
			}
			if (num != 0)
			{
				ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
				ProtoWriter.WriteInt32(num, writer);
			}
			if (time != 0)
			{
				ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
				ProtoWriter.WriteInt32(time, writer);
			}
			if (finish_time != 0)
			{
				ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
				ProtoWriter.WriteInt32(finish_time, writer);
			}
			if (message != "")
			{
				ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
				ProtoWriter.WriteString(message, writer);
			}
			if (allot_num != null)
			{
				foreach (var kvp in allot_num)
				{
					ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
					ProtoWriter.WriteInt32(kvp, writer);
				}
			}
			if (take_player_list != null)
			{
				foreach (var elem in take_player_list)
				{
					ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
					var token9 = ProtoWriter.StartSubItem(elem, writer);
					elem.Write(writer);
					ProtoWriter.EndSubItem(token9, writer);
				}
			}
			if (guild_name != "")
			{
				ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
				ProtoWriter.WriteString(guild_name, writer);
			}
		}
	}
	
	[Serializable, ProtoContract(Name = @"RedPacketIdList")]
	public class RedPacketIdList : ProtoBuf.Net.Msg
	{
		public RedPacketIdList()
		{
			this.MsgId = 3614748020u;
		}
		
		public LuaTable extend;
		[ProtoMember(1, Name = @"red_packet_id_list", DataFormat = DataFormat.TwosComplement)]
		public List<int> red_packet_id_list = new List<int>();
		
		/// <summary>
		/// Uses the same header loop and Lua fallback as RedPacketData.Read. Ids arriving packed or
		/// unpacked are both appended to red_packet_id_list.
		/// </summary>
		public override void Read(ProtoReader reader)
		{
			extend = null;
			while (reader.ReadFieldHeader() > 0)
			{
				int fieldNumber = reader.FieldNumber;
				switch (fieldNumber)
				{
					case 1:
					{
						if (reader.WireType == WireType.String)
						{
							SubItemToken to1at8 = ProtoReader.StartSubItem(reader);
							while (ProtoReader.HasSubValue(WireType.Variant, reader))
							{
								red_packet_id_list.Add(reader.ReadInt32());
							}
							ProtoReader.EndSubItem(to1at8, reader);
						}
						else
						{
							int atNumber = reader.FieldNumber;
							do
							{
								red_packet_id_list.Add(reader.ReadInt32());
							} while (reader.TryReadFieldHeader(atNumber));
						}
						break;
					}
					default:
						LuaEnv LuaEnv_ = LuaManager.Instance.LuaEnv;
						if (extend == null)
							extend = LuaProtoUtility.CreateLuaTable(LuaEnv_.L, LuaEnv_.translator, MsgId);
						LuaProtoUtility.ReadFieldItem(LuaEnv_.L, reader, LuaEnv_.translator, extend, MsgId, fieldNumber);
						break;
				}
			}
		}
		
		/// <summary>
		/// Each id is written unpacked as its own field-1 varint, so an empty list produces an
		/// empty message.
		/// </summary>
		public override void Write(ProtoWriter writer)
		{
			if (red_packet_id_list != null)
			{
				foreach (var kvp in red_packet_id_list)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
					ProtoWriter.WriteInt32(kvp, writer);
				}
			}
		}
	}
}
