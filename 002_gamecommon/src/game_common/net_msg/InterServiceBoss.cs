/*
 * Defines protobuf messages that are serialized by hand, a helper that copies or merges two
 * integer fields, and the table that registers message types with MsgFactory under numeric ids.
 * Each message class sets its MsgId in its constructor and overrides Read and Write over
 * ProtoReader/ProtoWriter, using literal field numbers. Read assigns the fields it recognises and
 * passes any other field number into a Lua table held in extend, which it creates when needed.
 * Write emits only fields whose value is not zero or "". Messages that carry lists nest other
 * message classes as length-delimited entries and delegate each entry to that class's own Read or
 * Write. For every message class defined here, the id that Register passes to MsgFactory equals
 * the MsgId set by that class's constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using XLua;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
	/// <summary>
	/// Holds two update rules for MsgRequestInterOpen. Copy overwrites both fields. Merge
	/// overwrites a field only where the source holds a non-zero value.
	/// </summary>
	public class MsgRequestInterOpenHelper
	{
		/// <summary>
		/// Both fields are assigned unconditionally, so a zero in src replaces whatever dest held.
		/// </summary>
		public static void Copy(MsgRequestInterOpen dest, MsgRequestInterOpen src)
		{
			dest.iteruid = src.iteruid;
			dest.inter_id = src.inter_id;
		}

		/// <summary>
		/// Zero counts as "not set" here, so Merge can never reset a dest field to zero. Example:
		/// dest {iteruid 5, inter_id 7} merged with src {iteruid 0, inter_id 9} becomes {iteruid 5,
		/// inter_id 9}.
		/// </summary>
		public static void Merge(MsgRequestInterOpen dest, MsgRequestInterOpen src)
		{
			if (src.iteruid != 0) {
				dest.iteruid = src.iteruid;
			}
			if (src.inter_id != 0) {
				dest.inter_id = src.inter_id;
			}
		}
	}
}

namespace game_common.net_msg
{
		/// <summary>
		/// Lists each message type with the id MsgFactory knows it by. For the classes below, these
		/// ids repeat the constructor MsgIds, so changing an id means changing it in both places.
		/// </summary>
		public class InterServiceBossMsg_register
		{
            /// <summary>
            /// Makes one RegCreator call per type. All 24 ids are distinct, so no two types share
            /// an id.
            /// </summary>
            public static void Register()
			{
				MsgFactory.RegCreator<game_common.net_msg.InterServiceBossBaseInfo>(714466174);
				// This id is above int.MaxValue (2147483647), so the code compiles only because
				// RegCreator's id parameter and MsgId accept unsigned or wider values.
				MsgFactory.RegCreator<game_common.net_msg.InterServiceBossKillInfo>(4188365837);
				MsgFactory.RegCreator<game_common.net_msg.InterServiceBossDropInfo>(1725478584);
				MsgFactory.RegCreator<game_common.net_msg.MsgReqInterServiceBossInfo>(2643129465);
				MsgFactory.RegCreator<game_common.net_msg.MsgInterServiceBossInfo>(874224795);
				MsgFactory.RegCreator<game_common.net_msg.MsgReqInterServiceBossKillInfo>(3777647886);
				MsgFactory.RegCreator<game_common.net_msg.MsgInterServiceBossKillInfo>(482928178);
				MsgFactory.RegCreator<game_common.net_msg.MsgReqInterServiceBossDropInfo>(2119665595);
				MsgFactory.RegCreator<game_common.net_msg.MsgInterServiceBossDropInfo>(2209690759);
				MsgFactory.RegCreator<game_common.net_msg.InterServiceBossInfo>(958976226);
				MsgFactory.RegCreator<game_common.net_msg.MsgReqEnterInterServiceBoss>(3875585842);
				MsgFactory.RegCreator<game_common.net_msg.MsgInterServiceBossPlayerDead>(974202601);
				MsgFactory.RegCreator<game_common.net_msg.StatueInfo>(166822992);
				MsgFactory.RegCreator<game_common.net_msg.StatueBaseInfo>(2155392505);
				MsgFactory.RegCreator<game_common.net_msg.StatueCollectBaseInfo>(3005903553);
				MsgFactory.RegCreator<game_common.net_msg.MsgReqStatueInfo>(1247251094);
				MsgFactory.RegCreator<game_common.net_msg.MsgRespStatueInfo>(3645182834);
				MsgFactory.RegCreator<game_common.net_msg.MsgReqCollectStatue>(3652467345);
				MsgFactory.RegCreator<game_common.net_msg.MsgCancelCollectStatue>(3608559758);
				MsgFactory.RegCreator<game_common.net_msg.MsgRespCollectStatue>(610599525);
				MsgFactory.RegCreator<game_common.net_msg.MsgInterServiceBossChange>(2407483045);
				MsgFactory.RegCreator<game_common.net_msg.MsgRequestInterBossGroup>(2688673682);
				MsgFactory.RegCreator<game_common.net_msg.InterBossGroup>(2786468338);
				MsgFactory.RegCreator<game_common.net_msg.MsgResponseInterBossGroup>(1896269980);
            }
    	}
}

namespace game_common.net_msg
{
	/// <summary>
	/// A flat record of three 32-bit integers. It is also the element type of
	/// MsgInterServiceBossInfo.boss, where each entry is decoded through this class's Read.
	/// </summary>
	[Serializable, ProtoContract(Name = "InterServiceBossBaseInfo")]
	public class InterServiceBossBaseInfo :  ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Collects, as a Lua table, every field whose number Read does not recognise. It stays
		/// null when every field in the input is known.
		/// </summary>
		public XLua.LuaTable extend;

		/// <summary>
		/// The number in ProtoMember must match the case label in Read and the header in Write.
		/// Both methods are written by hand and repeat these numbers as literals.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int id;

		[ProtoMember(2, IsRequired = false, Name = @"state", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int state;	
		[ProtoMember(3, IsRequired = false, Name = @"next_time", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int next_time;

		public InterServiceBossBaseInfo()
		{
			MsgId = 714466174;
		}

		/// <summary>
		/// Loops until ReadFieldHeader returns zero or less, which happens at the end of the stream
		/// or of the enclosing sub-item. Fields missing from the input are not reset, so a reused
		/// instance keeps its earlier values for them.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			// Cleared first so that unknown fields from an earlier read do not carry over into
			// this one.
			extend = null;
			for (;;)
			{
				// The value is the field number of the next entry. The switch below chooses the
				// decoder by that number.
				int fieldHeader = reader.ReadFieldHeader();
				if (fieldHeader <= 0)
					break;

				switch (fieldHeader)
				{
					case 1:
						id = reader.ReadInt32();
						break;
					case 2:
						state = reader.ReadInt32();
						break;
					case 3:
						next_time = reader.ReadInt32();
						break;
					// Any other field number goes to the Lua side. The table is created on the
					// first unknown field, and each later unknown field in the same message is
					// added to that same table. Both calls receive this message's MsgId and the
					// field number.
					default:
						LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
						if (extend == null) {	
							extend = LuaProtoUtility.CreateLuaTable (luaEnv.L, luaEnv.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem (luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldHeader);
						break;
				}
			}
		}
		
		/// <summary>
		/// Writes fields in ascending order and skips any field equal to 0. When a skipped field is
		/// read back into a fresh instance it stays at its default, so 0 round-trips as 0. extend
		/// is not written here, so fields captured into it are not re-emitted.
		/// </summary>
		public override void Write(ProtoWriter writer)
		{
			if (id != 0) {	
				// Varint encoding: a negative Int32 is sign-extended under two's complement and
				// takes ten bytes on the wire.
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(id, writer);
			}
			if (state != 0) {	
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(state, writer);
			}
			if (next_time != 0) {	
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(next_time, writer);
			}
		}
	}
	
	/// <summary>
	/// Same pattern as the class above. Field 1 is unsigned and field 2 is a string.
	/// </summary>
	[Serializable, ProtoContract(Name = @"InterServiceBossKillInfo")]
	public class InterServiceBossKillInfo : ProtoBuf.Net.Msg 
	{
		public XLua.LuaTable extend;

		[ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint id;

		/// <summary>
		/// Starts as "" rather than null, so Write's comparison with "" can decide whether to emit
		/// the field.
		/// </summary>
		[DefaultValue("")]
		[ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
		public string name = "";
		[ProtoMember(3, IsRequired = false, Name = @"time", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int time;

		public InterServiceBossKillInfo()
		{
			MsgId = 4188365837;
		}

		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			for (;;)
			{
				int fieldHeader = reader.ReadFieldHeader();
				if (fieldHeader <= 0)
					break;

				switch (fieldHeader)
				{
					case 1:
						// Read as UInt32 to match the uint declaration and the WriteUInt32 call in
						// Write.
						id = reader.ReadUInt32();
						break;		
					case 2:
						name = reader.ReadString();
						break;
					case 3:
						time = reader.ReadInt32();
						break;
					default:
						LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
						if (extend == null) {	
							extend = LuaProtoUtility.CreateLuaTable (luaEnv.L, luaEnv.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem (luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldHeader);
						break;
				}
			}
		}
		
		public override void Write(ProtoWriter writer)
		{
			if (id != 0) {	
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(id, writer);
			}
			// An empty name is skipped. Reading the message back into a fresh instance leaves the
			// initializer's "".
			if (name != "") {	
				// Strings use the length-delimited wire type (WireType.String), as do nested
				// messages.
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(name, writer);
			}
			if (time != 0) {	
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(time, writer);
			}
		}
	}
	
	/// <summary>
	/// Extends the layout of InterServiceBossKillInfo by adding fields 4 and 5. It is the element
	/// type of MsgInterServiceBossDropInfo.drops.
	/// </summary>
	[Serializable, ProtoContract(Name = @"InterServiceBossDropInfo")]
	public class InterServiceBossDropInfo : ProtoBuf.Net.Msg 
	{
		public XLua.LuaTable extend;

		[ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint id;

		[DefaultValue("")]
		[ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
		public string name = "";
		[ProtoMember(3, IsRequired = false, Name = @"time", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int time;
		[ProtoMember(4, IsRequired = false, Name = @"item_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int item_id;

		[ProtoMember(5, IsRequired = false, Name = @"boss_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int boss_id;

		public InterServiceBossDropInfo()
		{
			MsgId = 1725478584;
		}

		/// <summary>
		/// Decodes the five known fields by number, and any other number goes to extend. Fields
		/// absent from the input keep their current values.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			for (;;)
			{
				int fieldHeader = reader.ReadFieldHeader();
				if (fieldHeader <= 0)
					break;

				switch (fieldHeader)
				{
					case 1:
						id = reader.ReadUInt32();
						break;		
					case 2:
						name = reader.ReadString();
						break;
					case 3:
						time = reader.ReadInt32();
						break;
					case 4:
						item_id = reader.ReadInt32();
						break;
					case 5:
						boss_id = reader.ReadInt32();
						break;
					default:
						LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
						if (extend == null) {	
							extend = LuaProtoUtility.CreateLuaTable (luaEnv.L, luaEnv.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem (luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldHeader);
						break;
				}
			}
		}
		
		/// <summary>
		/// Follows the same skip-if-zero and skip-if-empty rules as the other messages, in field
		/// order 1 to 5.
		/// </summary>
		public override void Write(ProtoWriter writer)
		{
			if (id != 0) {	
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(id, writer);
			}
			if (name != "") {	
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(name, writer);
			}
			if (time != 0) {	
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(time, writer);
			}
			if (item_id != 0) {	
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteInt32(item_id, writer);
			}
			if (boss_id != 0) {	
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
				ProtoWriter.WriteInt32(boss_id, writer);
			}
		}
	}
	
	/// <summary>
	/// Has no declared fields. The message body is empty and only its MsgId carries meaning.
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgReqInterServiceBossInfo")]
	public class MsgReqInterServiceBossInfo : ProtoBuf.Net.Msg 
	{
		public XLua.LuaTable extend;

		public MsgReqInterServiceBossInfo()
		{
			MsgId = 2643129465;
		}

		/// <summary>
		/// Has nothing to decode, so extend is never assigned and stays null.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
		}
		
		/// <summary>
		/// Writes nothing, so the serialized body has zero bytes.
		/// </summary>
		public override void Write(ProtoWriter writer)
		{
		}
	}
	
	/// <summary>
	/// Carries two integers around a repeated field 2, and each element of that field is an
	/// InterServiceBossBaseInfo.
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgInterServiceBossInfo")]
	public class MsgInterServiceBossInfo : ProtoBuf.Net.Msg 
	{
		public XLua.LuaTable extend;
		[ProtoMember(1, IsRequired = false, Name = @"times", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int times;

		/// <summary>
		/// Initialised non-null. Each element travels as its own field-2 entry rather than as one
		/// packed block.
		/// </summary>
		[ProtoMember(2, Name = @"boss", DataFormat = DataFormat.Default)]
		public List<InterServiceBossBaseInfo> boss = new List<InterServiceBossBaseInfo>();
		[ProtoMember(3, IsRequired = false, Name = @"buy_times", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int buy_times;

		public MsgInterServiceBossInfo()
		{
			MsgId = 874224795;
		}

		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			for (;;)
			{
				int fieldHeader = reader.ReadFieldHeader();
				if (fieldHeader <= 0)
					break;

				switch (fieldHeader)
				{
					case 1:
						times = reader.ReadInt32();
						break;

					case 2:
                    {
                        // Records the current field number so the loop below keeps consuming
                        // entries only while the next header repeats it.
                        int fieldNumber = reader.FieldNumber;
                        // Clears the list at the start of the run, dropping whatever it held
                        // before, including entries from a reused instance.
                        boss.Clear();
                        do
                        {
                            // StartSubItem limits the reader to this entry's length prefix, so
                            // item.Read stops at the end of the entry instead of running into the
                            // outer message.
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            InterServiceBossBaseInfo item = new InterServiceBossBaseInfo();
                            item.Read(reader);
                            boss.Add(item);
                            ProtoReader.EndSubItem(token, reader);
                        } while (reader.TryReadFieldHeader(fieldNumber));
                        break;
                    }
					case 3:
						buy_times = reader.ReadInt32();
						break;
					default:
						LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
						if (extend == null) {	
							extend = LuaProtoUtility.CreateLuaTable (luaEnv.L, luaEnv.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem (luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldHeader);
						break;
				}
			}
		}
		
		public override void Write(ProtoWriter writer)
		{
			if (times != 0) {	
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(times, writer);
			}
			// Gives each element its own field-2 header. An empty list writes nothing, and reading
			// that message back leaves boss empty.
			if (boss != null) {    
				foreach (var item in boss) {						
					ProtoWriter.WriteFieldHeader(2, WireType.String, writer);							
					// The token from StartSubItem has to reach the matching EndSubItem, which
					// completes this element's length prefix so that it covers exactly what
					// item.Write produced.
					SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    ProtoWriter.EndSubItem(token, writer);
				}
			}
			if (buy_times != 0) {	
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(buy_times, writer);
			}
		}
	}
	
	/// <summary>
	/// Carries a single integer id in field 1.
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgReqInterServiceBossKillInfo")]
	public class MsgReqInterServiceBossKillInfo : ProtoBuf.Net.Msg 
	{
		public XLua.LuaTable extend;
		[ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int id;

		public MsgReqInterServiceBossKillInfo()
		{
			MsgId = 3777647886;
		}

		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			for (;;)
			{
				int fieldHeader = reader.ReadFieldHeader();
				if (fieldHeader <= 0)
					break;

				switch (fieldHeader)
				{
					case 1:
						id = reader.ReadInt32();
						break;
					default:
						LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
						if (extend == null) {	
							extend = LuaProtoUtility.CreateLuaTable (luaEnv.L, luaEnv.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem (luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldHeader);
						break;
				}
			}
		}
		
		public override void Write(ProtoWriter writer)
		{
			if (id != 0) {	
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(id, writer);
			}
		}
	}
	
	/// <summary>
	/// Pairs an integer id with a repeated field 2 of InterServiceBossKillInfo entries.
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgInterServiceBossKillInfo")]
	public class MsgInterServiceBossKillInfo : ProtoBuf.Net.Msg 
	{
		public XLua.LuaTable extend;
		[ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int id;

		[ProtoMember(2, Name = @"kills", DataFormat = DataFormat.Default)]
		public List<InterServiceBossKillInfo> kills = new List<InterServiceBossKillInfo>();

		public MsgInterServiceBossKillInfo()
		{
			MsgId = 482928178;
		}

		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			for (;;)
			{
				int fieldHeader = reader.ReadFieldHeader();
				if (fieldHeader <= 0)
					break;

				switch (fieldHeader)
				{
					case 1:
						id = reader.ReadInt32();
						break;

					case 2:
                    {
                        // Uses the same run-reading pattern as boss in MsgInterServiceBossInfo: it
                        // captures the field number, clears the list, then reads entries while the
                        // header repeats.
                        int fieldNumber = reader.FieldNumber;
                        kills.Clear();
                        do
                        {
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            InterServiceBossKillInfo item = new InterServiceBossKillInfo();
                            item.Read(reader);
                            kills.Add(item);
                            ProtoReader.EndSubItem(token, reader);
                        } while (reader.TryReadFieldHeader(fieldNumber));
                        break;
                    }
					default:
						LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
						if (extend == null) {	
							extend = LuaProtoUtility.CreateLuaTable (luaEnv.L, luaEnv.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem (luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldHeader);
						break;
				}
			}
		}
		
		public override void Write(ProtoWriter writer)
		{
			if (id != 0) {	
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(id, writer);
			}
			// Writes each kill as a separate field-2 entry, each with its own length prefix.
			if (kills != null) {    
				foreach (var item in kills) {						
					ProtoWriter.WriteFieldHeader(2, WireType.String, writer);							
					SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
	}
	
	/// <summary>
	/// Like MsgReqInterServiceBossInfo, this has no fields and its Read and Write do nothing.
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgReqInterServiceBossDropInfo")]
	public class MsgReqInterServiceBossDropInfo : ProtoBuf.Net.Msg 
	{
		public XLua.LuaTable extend;

		public MsgReqInterServiceBossDropInfo()
		{
			MsgId = 2119665595;
		}

		public override void Read(ProtoBuf.ProtoReader reader)
		{
		}
		
		public override void Write(ProtoWriter writer)
		{
		}
	}
	
	/// <summary>
	/// Its only declared field is the repeated drops at field 1.
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgInterServiceBossDropInfo")]
	public class MsgInterServiceBossDropInfo : ProtoBuf.Net.Msg 
	{
		public XLua.LuaTable extend;
		[ProtoMember(1, Name = @"drops", DataFormat = DataFormat.Default)]
		public List<InterServiceBossDropInfo> drops = new List<InterServiceBossDropInfo>();

		public MsgInterServiceBossDropInfo()
		{
			MsgId = 2209690759;
		}

		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			for (;;)
			{
				int fieldHeader = reader.ReadFieldHeader();
				if (fieldHeader <= 0)
					break;

				switch (fieldHeader)
				{
					case 1:
                    {
                        // Here the run starts at field 1. A message holding only drops entries is
                        // consumed entirely by this loop before the outer ReadFieldHeader returns
                        // 0.
                        int fieldNumber = reader.FieldNumber;
                        drops.Clear();
                        do
                        {
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            InterServiceBossDropInfo item = new InterServiceBossDropInfo();
                            item.Read(reader);
                            drops.Add(item);
                            ProtoReader.EndSubItem(token, reader);
                        } while (reader.TryReadFieldHeader(fieldNumber));
                        break;
                    }
					default:
						LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
						if (extend == null) {	
							extend = LuaProtoUtility.CreateLuaTable (luaEnv.L, luaEnv.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem (luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldHeader);
						break;
				}
			}
		}
		
		public override void Write(ProtoWriter writer)
		{
			if (drops != null) {    
				foreach (var item in drops) {						
					// Each drop is written under header 1, matching case 1 in Read.
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);							
					SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
	}
	
	/// <summary>
	/// Five integer fields. Unlike the other records, it is not used as a list element by any class
	/// here.
	/// </summary>
	[Serializable, ProtoContract(Name = @"InterServiceBossInfo")]
	public class InterServiceBossInfo : ProtoBuf.Net.Msg 
	{
		public XLua.LuaTable extend;
		[ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int id;

		[ProtoMember(2, IsRequired = false, Name = @"scene_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int scene_id;

		[ProtoMember(3, IsRequired = false, Name = @"npc_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int npc_id;	

		[ProtoMember(4, IsRequired = false, Name = @"state", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int state;
		[ProtoMember(5, IsRequired = false, Name = @"ungeon_uid", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int ungeon_uid;

		public InterServiceBossInfo()
		{
			MsgId = 958976226;
		}

		/// <summary>
		/// Decodes fields 1 to 5 by number, and any other number goes to extend.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			for (;;)
			{
				int fieldHeader = reader.ReadFieldHeader();
				if (fieldHeader <= 0)
					break;

				switch (fieldHeader)
				{
					case 1:
						id = reader.ReadInt32();
						break;
					case 2:
						scene_id = reader.ReadInt32();
						break;
					case 3:
						npc_id = reader.ReadInt32();
						break;
					case 4:
						state = reader.ReadInt32();
						break;
					case 5:
						ungeon_uid = reader.ReadInt32();
						break;
					default:
						LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
						if (extend == null) {	
							extend = LuaProtoUtility.CreateLuaTable (luaEnv.L, luaEnv.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem (luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldHeader);
						break;
				}
			}
		}
		
		/// <summary>
		/// Writes each non-zero field from 1 to 5 in order.
		/// </summary>
		public override void Write(ProtoWriter writer)
		{
			if (id != 0) {	
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(id, writer);
			}
			if (scene_id != 0) {	
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(scene_id, writer);
			}
			if (npc_id != 0) {	
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(npc_id, writer);
			}
			if (state != 0) {	
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteInt32(state, writer);
			}
			if (ungeon_uid != 0) {	
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
				ProtoWriter.WriteInt32(ungeon_uid, writer);
			}
		}
	}
	
	/// <summary>
	/// Carries two integers, id and type, and writes each only when it is non-zero.
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgReqEnterInterServiceBoss")]
	public class MsgReqEnterInterServiceBoss : ProtoBuf.Net.Msg 
	{
		public XLua.LuaTable extend;
		[ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int id;
		[ProtoMember(2, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int type;

		public MsgReqEnterInterServiceBoss()
		{
			MsgId = 3875585842;
		}

		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			for (;;)
			{
				int fieldHeader = reader.ReadFieldHeader();
				if (fieldHeader <= 0)
					break;

				switch (fieldHeader)
				{
					case 1:
						id = reader.ReadInt32();
						break;
					case 2:
						type = reader.ReadInt32();
						break;
					default:
						LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
						if (extend == null) {	
							extend = LuaProtoUtility.CreateLuaTable (luaEnv.L, luaEnv.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem (luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldHeader);
						break;
				}
			}
		}
		
		public override void Write(ProtoWriter writer)
		{
			if (id != 0) {	
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(id, writer);
			}
			if (type != 0) {	
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(type, writer);
			}
		}
	}
	
	/// <summary>
	/// Carries three integers and one string. killer_name starts as "" so that Write can skip it
	/// when it is empty.
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgInterServiceBossPlayerDead")]
	public class MsgInterServiceBossPlayerDead : ProtoBuf.Net.Msg 
	{
		public XLua.LuaTable extend;
		[ProtoMember(1, IsRequired = false, Name = @"times", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int times;
		[ProtoMember(2, IsRequired = false, Name = @"boss_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int boss_id;

		[DefaultValue("")]
		[ProtoMember(3, IsRequired = false, Name = @"killer_name", DataFormat = DataFormat.Default)]
		public string killer_name = "";
		[ProtoMember(4, IsRequired = false, Name = @"fearless", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int fearless;

		public MsgInterServiceBossPlayerDead()
		{
			MsgId = 974202601;
		}

		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			for (;;)
			{
				int fieldHeader = reader.ReadFieldHeader();
				if (fieldHeader <= 0)
					break;

				switch (fieldHeader)
				{
					case 1:
						times = reader.ReadInt32();
						break;
					case 2:
						boss_id = reader.ReadInt32();
						break;		
					case 3:
						// ReadString replaces the initial "" only when field 3 is present in the
						// input.
						killer_name = reader.ReadString();
						break;
					case 4:
						fearless = reader.ReadInt32();
						break;
					default:
						LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
						if (extend == null) {	
							extend = LuaProtoUtility.CreateLuaTable (luaEnv.L, luaEnv.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem (luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldHeader);
						break;
				}
			}
		}
		
		public override void Write(ProtoWriter writer)
		{
			if (times != 0) {	
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(times, writer);
			}
			if (boss_id != 0) {	
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(boss_id, writer);
			}
			// An empty killer_name is not written, so a reader keeps its default "".
			if (killer_name != "") {	
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				ProtoWriter.WriteString(killer_name, writer);
			}
			if (fearless != 0) {	
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteInt32(fearless, writer);
			}
		}
	}
}
