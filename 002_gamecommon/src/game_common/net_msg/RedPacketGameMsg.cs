/*
 * Declares further red-packet protobuf messages together with registration methods that bind
 * message types to numeric ids in MsgFactory. TakeRedPacketList describes one packet entry, and
 * RedPacketRecord is a summary holding a repeated list of those entries. MsgRequestSendRedPacket
 * is a send request, and MsgResponseSendRedPacket is a reply without fields. The message classes
 * here use the same Read header loop, Lua extend fallback and default-skipping Write as
 * RedPacketData. The two Helper classes copy or merge these messages field by field, and
 * RedPacketRecordHelper rebuilds info from fresh TakeRedPacketList objects via
 * TakeRedPacketListHelper.Copy, so dest never shares entries with src.
 */
namespace game_common.net_msg
{
	using System.Collections.Generic;
	using XLua;
	using ProtoBuf;
	using System;
	using System.ComponentModel;
	
	public class RedPacketGame_register
	{
		/// <summary>
		/// Each RegCreator call pairs a type with the same number its constructor assigns to MsgId
		/// (for example, TakeRedPacketList with 3440337948). The two numbers are kept equal.
		/// </summary>
		public static void Register()
		{
			MsgFactory.RegCreator<TakeRedPacketList>(3440337948);
			MsgFactory.RegCreator<RedPacketRecord>(2071303267);
		}
	}
	
	[Serializable, ProtoContract(Name = @"TakeRedPacketList")]
	public class TakeRedPacketList : ProtoBuf.Net.Msg
	{
		public TakeRedPacketList()
		{
			this.MsgId = 3440337948u;
		}
		
		/// <summary>
		/// Null until Read meets a field number outside 1 to 6; Read resets it to null on every
		/// call.
		/// </summary>
		public LuaTable extend;
		[ProtoMember(1, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string name = "";
		[ProtoMember(2, IsRequired = false, Name = @"red_pactet_type", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int red_pactet_type;
		[ProtoMember(3, IsRequired = false, Name = @"silver", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int silver;
		[ProtoMember(4, IsRequired = false, Name = @"time", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int time;
		[ProtoMember(5, IsRequired = false, Name = @"red_packet_num", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int red_packet_num;
		[ProtoMember(6, IsRequired = false, Name = @"take_num", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int take_num;

		/// <summary>
		/// Reads six scalar fields. A field missing from the input keeps its previous value, and
		/// unhandled numbers go to the Lua extend table.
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
						name = reader.ReadString();
						break;
					}
					case 2:
					{
						red_pactet_type = reader.ReadInt32();
						break;
					}
					case 3:
					{
						silver = reader.ReadInt32();
						break;
					}
					case 4:
					{
						time = reader.ReadInt32();
						break;
					}
					case 5:
					{
						red_packet_num = reader.ReadInt32();
						break;
					}
					case 6:
					{
						take_num = reader.ReadInt32();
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
		/// Omits name when it is "" and each int when it is 0. For example, an instance with only
		/// silver = 50 set encodes as a single field-3 varint.
		/// </summary>
		public override void Write(ProtoWriter writer)
		{
			if (name != "")
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				ProtoWriter.WriteString(name, writer);
			}
			if (red_pactet_type != 0)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(red_pactet_type, writer);
			}
			if (silver != 0)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(silver, writer);
			}
			if (time != 0)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteInt32(time, writer);
			}
			if (red_packet_num != 0)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
				ProtoWriter.WriteInt32(red_packet_num, writer);
			}
			if (take_num != 0)
			{
				ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
				ProtoWriter.WriteInt32(take_num, writer);
			}
		}
	}
	
	[Serializable, ProtoContract(Name = @"RedPacketRecord")]
	public class RedPacketRecord : ProtoBuf.Net.Msg
	{
		public RedPacketRecord()
		{
			this.MsgId = 2071303267u;
		}
		
		public LuaTable extend;
		[ProtoMember(1, IsRequired = false, Name = @"total_silver", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int total_silver;
		[ProtoMember(2, IsRequired = false, Name = @"total_num", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int total_num;
		[ProtoMember(3, IsRequired = false, Name = @"most_speed", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int most_speed;
		[ProtoMember(4, IsRequired = false, Name = @"most_luck", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int most_luck;
		/// <summary>
		/// Repeated nested entries, each written as a separate length-delimited field 5 carrying a
		/// full TakeRedPacketList.
		/// </summary>
		[ProtoMember(5, Name = @"info", DataFormat = DataFormat.Default)]
		public List<TakeRedPacketList> info = new List<TakeRedPacketList>();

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
						total_silver = reader.ReadInt32();
						break;
					}
					case 2:
					{
						total_num = reader.ReadInt32();
						break;
					}
					case 3:
					{
						most_speed = reader.ReadInt32();
						break;
					}
					case 4:
					{
						most_luck = reader.ReadInt32();
						break;
					}
					case 5:
					{
						// Clears info before reading the consecutive field-5 entries. Each entry
						// is bounded by StartSubItem so TakeRedPacketList.Read stops at the
						// entry's end, and TryReadFieldHeader(5) keeps the loop going while the
						// next header is also field 5.
						int atNumber = reader.FieldNumber;
						info.Clear();
						do
						{
							SubItemToken to5at6 = ProtoReader.StartSubItem(reader);
							var newelem = new TakeRedPacketList();
							newelem.Read(reader);
							info.Add(newelem);
							ProtoReader.EndSubItem(to5at6, reader);
						} while (reader.TryReadFieldHeader(atNumber));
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
		/// The four totals are skipped when 0. The info entries follow in list order, each framed
		/// as its own sub-item, and a null info writes nothing.
		/// </summary>
		public override void Write(ProtoWriter writer)
		{
			if (total_silver != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(total_silver, writer);
			}
			if (total_num != 0)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(total_num, writer);
			}
			if (most_speed != 0)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(most_speed, writer);
			}
			if (most_luck != 0)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteInt32(most_luck, writer);
			}
			if (info != null)
			{
				foreach (var elem in info)
				{
					ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
					var token4 = ProtoWriter.StartSubItem(elem, writer);
					elem.Write(writer);
					ProtoWriter.EndSubItem(token4, writer);
				}
			}
		}
	}
	
	public class RedPacketGameMsg_register
	{
		/// <summary>
		/// Has an empty body, so calling it registers no creators.
		/// </summary>
		public static void Register()
		{
		}
	}
	
	public class TakeRedPacketListHelper
	{
		/// <summary>
		/// Assigns all six fields unconditionally, so zeros and empty strings in src overwrite
		/// dest; extend is not copied.
		/// </summary>
		public static void Copy(TakeRedPacketList dest, TakeRedPacketList src)
		{
			dest.name = src.name;
			dest.red_pactet_type = src.red_pactet_type;
			dest.silver = src.silver;
			dest.time = src.time;
			dest.red_packet_num = src.red_packet_num;
			dest.take_num = src.take_num;
		}
		
		/// <summary>
		/// Copies only non-default fields: a src value of 0 or "" leaves dest's value unchanged.
		/// For example, dest.silver 100 merged with src.silver 0 and src.take_num 2 gives silver
		/// 100 and take_num 2.
		/// </summary>
		public static void Merge(TakeRedPacketList dest, TakeRedPacketList src)
		{
			if (src.name != "")
			{
				dest.name = src.name;
			}
			if (src.red_pactet_type != 0)
			{
				dest.red_pactet_type = src.red_pactet_type;
			}
			if (src.silver != 0)
			{
				dest.silver = src.silver;
			}
			if (src.time != 0)
			{
				dest.time = src.time;
			}
			if (src.red_packet_num != 0)
			{
				dest.red_packet_num = src.red_packet_num;
			}
			if (src.take_num != 0)
			{
				dest.take_num = src.take_num;
			}
		}
	}
	
	public class RedPacketRecordHelper
	{
		/// <summary>
		/// Deep copy. The scalars are assigned directly, and info is cleared and rebuilt from new
		/// TakeRedPacketList instances, so later edits to src's entries do not appear in dest.
		/// </summary>
		public static void Copy(RedPacketRecord dest, RedPacketRecord src)
		{
			dest.total_silver = src.total_silver;
			dest.total_num = src.total_num;
			dest.most_speed = src.most_speed;
			dest.most_luck = src.most_luck;
			dest.info.Clear();
			foreach (var elem in src.info)
			{
				var newelem = new TakeRedPacketList();
				TakeRedPacketListHelper.Copy(newelem, elem);
				dest.info.Add(newelem);
			}
		}
		
		/// <summary>
		/// The scalars merge only when they are non-zero. info, by contrast, is always cleared and
		/// replaced with copies of src.info, so an empty src.info leaves dest.info empty even when
		/// dest had entries.
		/// </summary>
		public static void Merge(RedPacketRecord dest, RedPacketRecord src)
		{
			if (src.total_silver != 0)
			{
				dest.total_silver = src.total_silver;
			}
			if (src.total_num != 0)
			{
				dest.total_num = src.total_num;
			}
			if (src.most_speed != 0)
			{
				dest.most_speed = src.most_speed;
			}
			if (src.most_luck != 0)
			{
				dest.most_luck = src.most_luck;
			}
			dest.info.Clear();
			foreach (var elem in src.info)
			{
				var newelem = new TakeRedPacketList();
				TakeRedPacketListHelper.Copy(newelem, elem);
				dest.info.Add(newelem);
			}
		}
	}
	
	public class RedPacketMsg_register
	{
		/// <summary>
		/// Registers twelve request, response and notice types for sending, listing, showing,
		/// opening, taking and detailing red packets. Each type is paired with the id its
		/// constructor is expected to set as MsgId.
		/// </summary>
		public static void Register()
		{
			MsgFactory.RegCreator<MsgRequestSendRedPacket>(1093435347);
			MsgFactory.RegCreator<MsgResponseSendRedPacket>(3177480311);
			MsgFactory.RegCreator<RedPacketShow>(3034142600);
			MsgFactory.RegCreator<MsgRequestRedPacketList>(594282964);
			MsgFactory.RegCreator<MsgResponseRedPacketList>(3743741552);
			MsgFactory.RegCreator<MsgNoticeRedPacket>(662935651);
			MsgFactory.RegCreator<MsgRequestOpenRedPacket>(3475631507);
			MsgFactory.RegCreator<MsgResponseOpenRedPacket>(861999671);
			MsgFactory.RegCreator<MsgRequestTakeRedPacket>(2714535304);
			MsgFactory.RegCreator<MsgResponseTakeRedPacket>(1568963116);
			MsgFactory.RegCreator<MsgRequestRedPacketDetail>(2213757695);
			MsgFactory.RegCreator<MsgResponseRedPacketDetail>(1687824599);
		}
	}
	
	/// <summary>
	/// Request carrying packet_type, money_type, money_num, num and message. Each of the five is
	/// left off the wire when it is 0 or "".
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgRequestSendRedPacket")]
	public class MsgRequestSendRedPacket : ProtoBuf.Net.Msg
	{
		public MsgRequestSendRedPacket()
		{
			this.MsgId = 1093435347u;
		}
		
		public LuaTable extend;
		[ProtoMember(1, IsRequired = false, Name = @"packet_type", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int packet_type;
		[ProtoMember(2, IsRequired = false, Name = @"money_type", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int money_type;
		[ProtoMember(3, IsRequired = false, Name = @"money_num", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int money_num;
		[ProtoMember(4, IsRequired = false, Name = @"num", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int num;
		[ProtoMember(5, IsRequired = false, Name = @"message", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string message = "";

		/// <summary>
		/// Same header loop as the other messages. Fields 1 to 5 fill the members, and any other
		/// number is handed to the Lua helpers along with this message's MsgId.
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
						packet_type = reader.ReadInt32();
						break;
					}
					case 2:
					{
						money_type = reader.ReadInt32();
						break;
					}
					case 3:
					{
						money_num = reader.ReadInt32();
						break;
					}
					case 4:
					{
						num = reader.ReadInt32();
						break;
					}
					case 5:
					{
						message = reader.ReadString();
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
		/// Writes fields in number order. A request built with only num = 5 and message "hi"
		/// encodes just fields 4 and 5.
		/// </summary>
		public override void Write(ProtoWriter writer)
		{
			if (packet_type != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(packet_type, writer);
			}
			if (money_type != 0)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(money_type, writer);
			}
			if (money_num != 0)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(money_num, writer);
			}
			if (num != 0)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteInt32(num, writer);
			}
			if (message != "")
			{
				ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
				ProtoWriter.WriteString(message, writer);
			}
		}
	}
	
	/// <summary>
	/// Reply with no declared fields. Read has an empty body and takes nothing from the reader,
	/// Write emits no bytes, and extend is never assigned, so instances differ only by MsgId.
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgResponseSendRedPacket")]
	public class MsgResponseSendRedPacket : ProtoBuf.Net.Msg
	{
		public MsgResponseSendRedPacket()
		{
			this.MsgId = 3177480311u;
		}
		
		public LuaTable extend;
		public override void Read(ProtoReader reader)
		{
		}
		
		public override void Write(ProtoWriter writer)
		{
		}
	}
}
