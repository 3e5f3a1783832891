/*
 * Registers ten message types with MsgFactory under numeric ids, and defines those protobuf
 * messages together with static copy and merge helpers. Register pairs each type with the same id
 * that its constructor stores in MsgId. Each message decodes its declared fields by hand in Read
 * and sends any other field number into a lazily created Lua table through LuaProtoUtility. Write
 * encodes the declared fields and skips integers equal to zero. MsgTowerDemonFightResult nests
 * RewardItem entries as length-delimited sub-messages, reading each one with RewardItem.Read
 * between StartSubItem and EndSubItem. Wherever a helper handles a list, it replaces the
 * destination list wholesale.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using XLua;

namespace game_common.net_msg{
   public class TowerDemonMsg_register {
        /// <summary>
        /// Every id listed here equals the MsgId that the named type's constructor assigns, so keep
        /// each pair identical when editing either side. RewardItem is registered like the
        /// top-level messages even though it also appears nested inside MsgTowerDemonFightResult.
        /// </summary>
        public static void Register() {
        	MsgFactory.RegCreator<global::game_common.net_msg.MsgTowerDemonInfoRequest>(2793852188);
        	MsgFactory.RegCreator<global::game_common.net_msg.MsgTowerDemonInfoResponse>(1247266851);
        	MsgFactory.RegCreator<global::game_common.net_msg.MsgTowerDemonFight>(1994602560);
        	MsgFactory.RegCreator<global::game_common.net_msg.RewardItem>(642596824);
        	MsgFactory.RegCreator<global::game_common.net_msg.MsgTowerDemonFightResult>(511297338);
        	MsgFactory.RegCreator<global::game_common.net_msg.MsgTowerDemonBoxPush>(706883068);
        	MsgFactory.RegCreator<global::game_common.net_msg.MsgTowerDemonGetBox>(714766930);
        	MsgFactory.RegCreator<global::game_common.net_msg.MsgTowerDemonRemoveBox>(4202081650);
        	MsgFactory.RegCreator<global::game_common.net_msg.MsgTowerDemonRaid>(1984843975);
        	MsgFactory.RegCreator<global::game_common.net_msg.MsgTowerDemonRaidResponse>(3615207495);
        }
   }
	
	
	
	/// <summary>
	/// Has no declared fields: Write emits nothing and Read does no work, so its extend table is
	/// never filled.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MsgTowerDemonInfoRequest")]
	public class MsgTowerDemonInfoRequest : global::ProtoBuf.Net.Msg
	{
		public LuaTable extend = null;
		
		public MsgTowerDemonInfoRequest()
		{
			this.MsgId = 2793852188;
		}
		
		public override void Read(ProtoReader reader)
		{
		}

		public override void Write(ProtoWriter writer)
		{
		}
	}
	
	
	/// <summary>
	/// Response with three integer counters and a repeated integer list; field 4 is accepted in
	/// both packed and unpacked form when reading.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MsgTowerDemonInfoResponse")]
	public class MsgTowerDemonInfoResponse : global::ProtoBuf.Net.Msg
	{
		public LuaTable extend = null;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="max_tower_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int max_tower_num = (int)0;
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="day_tower_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int day_tower_num = (int)0;
		
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="raid_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int raid_state = (int)0;
		
		/// <summary>
		/// Repeated int32 field 4; Write emits it unpacked, with one header per element, in list
		/// order.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, Name="reward_towers", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> reward_towers = new List<int>();

		public MsgTowerDemonInfoResponse()
		{
			this.MsgId = 1247266851;
		}
		
		public override void Read(ProtoReader reader)
		{
			// Reset at the start of every decode so unknown fields from a previous Read on this
			// instance are not carried over.
			extend = null;
			while(reader.ReadFieldHeader() > 0)
			{
			
				SubItemToken to;
				int field = reader.FieldNumber;
				switch(field)
				{
					case 1:						this.max_tower_num = reader.ReadInt32();
						break;
					case 2:						this.day_tower_num = reader.ReadInt32();
						break;
					case 3:						this.raid_state = reader.ReadInt32();
						break;
					// Wire type String means the elements arrive packed: one length prefix
					// followed by back-to-back varints, all read inside a single sub-item.
					case 4:						if (reader.WireType == global::ProtoBuf.WireType.String)
						{
							to = global::ProtoBuf.ProtoReader.StartSubItem(reader);
							// HasSubValue stays true until the length given by the prefix is used
							// up; a packed body of bytes 03 05, for example, yields 3 and then 5.
							while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
							{	reward_towers.Add(reader.ReadInt32());
							}
							// Returns the reader to the enclosing message, so the outer
							// ReadFieldHeader loop resumes right after the packed block.
							global::ProtoBuf.ProtoReader.EndSubItem(to, reader);
						}
						else
						{
							// Unpacked case: the current element is read, then TryReadFieldHeader
							// consumes further headers only while they carry field 4. Consecutive
							// entries are therefore gathered in one pass, and a header with any
							// other number ends the loop and is left for the outer
							// ReadFieldHeader.
							int field_no = reader.FieldNumber;
							do {	reward_towers.Add(reader.ReadInt32());
							} while (reader.TryReadFieldHeader(field_no));
						}
						break;
					// Field numbers not declared above go to the Lua table, which is created on
					// first use and shared by all later unknown fields.
					default:
						var L = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(L.L, L.translator, MsgId);	
						}
						LuaProtoUtility.ReadFieldItem(L.L, reader, L.translator, extend, MsgId, field);
						break;
				}
			}
		}
		
		public override void Write(ProtoWriter writer)
		{
			// Each integer counter equal to 0 is skipped, matching its declared default, so a
			// fresh reader still sees 0.
			if (this.max_tower_num != (int)0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.max_tower_num, writer);
			}
			if (this.day_tower_num != (int)0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.day_tower_num, writer);
			}
			if (this.raid_state != (int)0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.raid_state, writer);
			}
			// The list is a public field and may be set to null, hence the check. An empty list
			// writes nothing, and Write never produces the packed form that Read also accepts.
			if (this.reward_towers != null)
			{
				foreach (int i in this.reward_towers)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);				
					global::ProtoBuf.ProtoWriter.WriteInt32(i, writer);
				}
			}
		}
	}
	
	
	/// <summary>
	/// Carries a single tower_num as field 1; decoding and encoding follow the one-integer pattern
	/// used throughout this file.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MsgTowerDemonFight")]
	public class MsgTowerDemonFight : global::ProtoBuf.Net.Msg
	{
		public LuaTable extend = null;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="tower_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int tower_num = (int)0;

		public MsgTowerDemonFight()
		{
			this.MsgId = 1994602560;
		}
		
		public override void Read(ProtoReader reader)
		{
			extend = null;
			while(reader.ReadFieldHeader() > 0)
			{
			
				int field = reader.FieldNumber;
				switch(field)
				{
					case 1:						this.tower_num = reader.ReadInt32();
						break;
					default:
						var L = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(L.L, L.translator, MsgId);	
						}
						LuaProtoUtility.ReadFieldItem(L.L, reader, L.translator, extend, MsgId, field);
						break;
				}
			}
		}
		
		public override void Write(ProtoWriter writer)
		{
			if (this.tower_num != (int)0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.tower_num, writer);
			}
		}
	}
	
	
	/// <summary>
	/// Item id and count pair used as the element type of MsgTowerDemonFightResult.items; it is
	/// also a standalone message with its own MsgId and its own extend table.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="RewardItem")]
	public class RewardItem : global::ProtoBuf.Net.Msg
	{
		public LuaTable extend = null;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="itemid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int itemid = (int)0;
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int num = (int)0;

		public RewardItem()
		{
			this.MsgId = 642596824;
		}
		
		public override void Read(ProtoReader reader)
		{
			extend = null;
			while(reader.ReadFieldHeader() > 0)
			{
			
				int field = reader.FieldNumber;
				switch(field)
				{
					case 1:						this.itemid = reader.ReadInt32();
						break;
					case 2:						this.num = reader.ReadInt32();
						break;
					default:
						var L = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(L.L, L.translator, MsgId);	
						}
						LuaProtoUtility.ReadFieldItem(L.L, reader, L.translator, extend, MsgId, field);
						break;
				}
			}
		}
		
		public override void Write(ProtoWriter writer)
		{
			if (this.itemid != (int)0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.itemid, writer);
			}
			if (this.num != (int)0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.num, writer);
			}
		}
	}
	
	
	/// <summary>
	/// Holds an integer result, a list of nested RewardItem messages in field 2, and a tower_num in
	/// field 3.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MsgTowerDemonFightResult")]
	public class MsgTowerDemonFightResult : global::ProtoBuf.Net.Msg
	{
		public LuaTable extend = null;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int result = (int)0;
		
		/// <summary>
		/// Repeated sub-message field; each element travels as its own length-delimited entry under
		/// field number 2.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name="items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<global::game_common.net_msg.RewardItem> items = new List<global::game_common.net_msg.RewardItem>();
		
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="tower_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int tower_num = (int)0;

		public MsgTowerDemonFightResult()
		{
			this.MsgId = 511297338;
		}
		
		public override void Read(ProtoReader reader)
		{
			extend = null;
			while(reader.ReadFieldHeader() > 0)
			{
			
				int field_no;
				SubItemToken value_token;
				global::game_common.net_msg.RewardItem value_item;
				int field = reader.FieldNumber;
				switch(field)
				{
					case 1:						this.result = reader.ReadInt32();
						break;
					// Field 2 is remembered so the loop below keeps reading elements only while
					// the following headers repeat that number.
					case 2:						field_no = reader.FieldNumber;
						this.items.Clear();
						do {
							// StartSubItem limits the reader to this element's length prefix, so
							// RewardItem.Read's own ReadFieldHeader loop returns 0 at the
							// element's end instead of running into the parent's fields.
							value_token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
							value_item = new global::game_common.net_msg.RewardItem();
							// Unknown fields inside an element land in that RewardItem's own
							// extend table, not in the parent's.
							value_item.Read(reader);
							items.Add(value_item);
							// Restores the parent's limits after the element is consumed;
							// TryReadFieldHeader can only look for the next field 2 once this has
							// run.
							global::ProtoBuf.ProtoReader.EndSubItem(value_token, reader);
						} while (reader.TryReadFieldHeader(field_no));
						break;
					case 3:						this.tower_num = reader.ReadInt32();
						break;
					default:
						var L = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(L.L, L.translator, MsgId);	
						}
						LuaProtoUtility.ReadFieldItem(L.L, reader, L.translator, extend, MsgId, field);
						break;
				}
			}
		}
		
		public override void Write(ProtoWriter writer)
		{
			if (this.result != (int)0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
			}
			if (this.items != null)
			{
				foreach (global::game_common.net_msg.RewardItem items_item in this.items)
				{
					// Sub-messages use wire type String; StartSubItem and EndSubItem around the
					// element's Write produce the length prefix that the reading side depends on.
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
					SubItemToken token_items = global::ProtoBuf.ProtoWriter.StartSubItem(items_item, writer);
					items_item.Write(writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(token_items, writer);
				}
			}
			if (this.tower_num != (int)0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.tower_num, writer);
			}
		}
	}
	
	
	/// <summary>
	/// This class and the three after it share MsgTowerDemonFight's single tower_num layout and
	/// differ only in MsgId.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MsgTowerDemonBoxPush")]
	public class MsgTowerDemonBoxPush : global::ProtoBuf.Net.Msg
	{
		public LuaTable extend = null;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="tower_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int tower_num = (int)0;

		public MsgTowerDemonBoxPush()
		{
			this.MsgId = 706883068;
		}
		
		public override void Read(ProtoReader reader)
		{
			extend = null;
			while(reader.ReadFieldHeader() > 0)
			{
			
				int field = reader.FieldNumber;
				switch(field)
				{
					case 1:						this.tower_num = reader.ReadInt32();
						break;
					default:
						var L = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(L.L, L.translator, MsgId);	
						}
						LuaProtoUtility.ReadFieldItem(L.L, reader, L.translator, extend, MsgId, field);
						break;
				}
			}
		}
		
		public override void Write(ProtoWriter writer)
		{
			if (this.tower_num != (int)0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.tower_num, writer);
			}
		}
	}
	
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MsgTowerDemonGetBox")]
	public class MsgTowerDemonGetBox : global::ProtoBuf.Net.Msg
	{
		public LuaTable extend = null;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="tower_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int tower_num = (int)0;

		public MsgTowerDemonGetBox()
		{
			this.MsgId = 714766930;
		}
		
		public override void Read(ProtoReader reader)
		{
			extend = null;
			while(reader.ReadFieldHeader() > 0)
			{
			
				int field = reader.FieldNumber;
				switch(field)
				{
					case 1:						this.tower_num = reader.ReadInt32();
						break;
					default:
						var L = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(L.L, L.translator, MsgId);	
						}
						LuaProtoUtility.ReadFieldItem(L.L, reader, L.translator, extend, MsgId, field);
						break;
				}
			}
		}
		
		public override void Write(ProtoWriter writer)
		{
			// A tower_num of 0 writes an empty body, which decodes back to the default 0.
			if (this.tower_num != (int)0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.tower_num, writer);
			}
		}
	}
	
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MsgTowerDemonRemoveBox")]
	public class MsgTowerDemonRemoveBox : global::ProtoBuf.Net.Msg
	{
		public LuaTable extend = null;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="tower_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int tower_num = (int)0;

		public MsgTowerDemonRemoveBox()
		{
			this.MsgId = 4202081650;
		}
		
		public override void Read(ProtoReader reader)
		{
			extend = null;
			while(reader.ReadFieldHeader() > 0)
			{
			
				int field = reader.FieldNumber;
				switch(field)
				{
					case 1:						this.tower_num = reader.ReadInt32();
						break;
					default:
						var L = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(L.L, L.translator, MsgId);	
						}
						LuaProtoUtility.ReadFieldItem(L.L, reader, L.translator, extend, MsgId, field);
						break;
				}
			}
		}
		
		public override void Write(ProtoWriter writer)
		{
			if (this.tower_num != (int)0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.tower_num, writer);
			}
		}
	}
	
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MsgTowerDemonRaid")]
	public class MsgTowerDemonRaid : global::ProtoBuf.Net.Msg
	{
		public LuaTable extend = null;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="tower_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int tower_num = (int)0;

		public MsgTowerDemonRaid()
		{
			this.MsgId = 1984843975;
		}
		
		public override void Read(ProtoReader reader)
		{
			extend = null;
			while(reader.ReadFieldHeader() > 0)
			{
			
				int field = reader.FieldNumber;
				switch(field)
				{
					case 1:						this.tower_num = reader.ReadInt32();
						break;
					default:
						var L = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(L.L, L.translator, MsgId);	
						}
						LuaProtoUtility.ReadFieldItem(L.L, reader, L.translator, extend, MsgId, field);
						break;
				}
			}
		}
		
		public override void Write(ProtoWriter writer)
		{
			if (this.tower_num != (int)0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.tower_num, writer);
			}
		}
	}
	
	
	/// <summary>
	/// Response with a tower_num and a repeated int field 2, decoded in the same two ways as
	/// reward_towers above.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MsgTowerDemonRaidResponse")]
	public class MsgTowerDemonRaidResponse : global::ProtoBuf.Net.Msg
	{
		public LuaTable extend = null;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="tower_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int tower_num = (int)0;
		
		[global::ProtoBuf.ProtoMember(2, Name="items", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> items = new List<int>();

		public MsgTowerDemonRaidResponse()
		{
			this.MsgId = 3615207495;
		}
		
		public override void Read(ProtoReader reader)
		{
			extend = null;
			while(reader.ReadFieldHeader() > 0)
			{
			
				SubItemToken to;
				int field = reader.FieldNumber;
				switch(field)
				{
					case 1:						this.tower_num = reader.ReadInt32();
						break;
					// Same packed and unpacked split as field 4 of MsgTowerDemonInfoResponse,
					// appending here to items.
					case 2:						if (reader.WireType == global::ProtoBuf.WireType.String)
						{
							to = global::ProtoBuf.ProtoReader.StartSubItem(reader);
							while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
							{	items.Add(reader.ReadInt32());
							}
							global::ProtoBuf.ProtoReader.EndSubItem(to, reader);
						}
						else
						{
							int field_no = reader.FieldNumber;
							do {	items.Add(reader.ReadInt32());
							} while (reader.TryReadFieldHeader(field_no));
						}
						break;
					default:
						var L = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(L.L, L.translator, MsgId);	
						}
						LuaProtoUtility.ReadFieldItem(L.L, reader, L.translator, extend, MsgId, field);
						break;
				}
			}
		}
		
		public override void Write(ProtoWriter writer)
		{
			if (this.tower_num != (int)0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.tower_num, writer);
			}
			if (this.items != null)
			{
				// Each element gets its own field 2 header, so items [4, 9] writes a header, then
				// 4, then a header, then 9.
				foreach (int i in this.items)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);				
					global::ProtoBuf.ProtoWriter.WriteInt32(i, writer);
				}
			}
		}
	}

	/// <summary>
	/// Both methods are empty because the message declares no fields to transfer.
	/// </summary>
	public class MsgTowerDemonInfoRequestHelper
	{
		public static void Copy(MsgTowerDemonInfoRequest dest, MsgTowerDemonInfoRequest src)
		{
		}
		public static void Merge(MsgTowerDemonInfoRequest dest, MsgTowerDemonInfoRequest src)
		{
		}
	}
	
	
	public class MsgTowerDemonInfoResponseHelper
	{
		/// <summary>
		/// Overwrites all three counters, zeros included, and rebuilds reward_towers from src. Dest
		/// keeps its own list instance, which then holds src's values.
		/// </summary>
		public static void Copy(MsgTowerDemonInfoResponse dest, MsgTowerDemonInfoResponse src)
		{
			dest.max_tower_num = src.max_tower_num;
			dest.day_tower_num = src.day_tower_num;
			dest.raid_state = src.raid_state;
			dest.reward_towers.Clear();
			foreach (int reward_towers_item in src.reward_towers)
			{
				dest.reward_towers.Add(reward_towers_item);
			}
		}
		/// <summary>
		/// Counters keep dest's value wherever src holds 0, but the list is replaced rather than
		/// appended to: dest [1, 2] merged with an empty src list ends up empty.
		/// </summary>
		public static void Merge(MsgTowerDemonInfoResponse dest, MsgTowerDemonInfoResponse src)
		{
			if (src.max_tower_num != (int)0)
			{
				dest.max_tower_num = src.max_tower_num;
			}
			if (src.day_tower_num != (int)0)
			{
				dest.day_tower_num = src.day_tower_num;
			}
			if (src.raid_state != (int)0)
			{
				dest.raid_state = src.raid_state;
			}
			dest.reward_towers.Clear();
			foreach (int reward_towers_item in src.reward_towers)
			{
				dest.reward_towers.Add(reward_towers_item);
			}
		}
	}
	
	
	public class MsgTowerDemonFightHelper
	{
		public static void Copy(MsgTowerDemonFight dest, MsgTowerDemonFight src)
		{
			dest.tower_num = src.tower_num;
		}
		public static void Merge(MsgTowerDemonFight dest, MsgTowerDemonFight src)
		{
			if (src.tower_num != (int)0)
			{
				dest.tower_num = src.tower_num;
			}
		}
	}
	
	
	public class RewardItemHelper
	{
		/// <summary>
		/// Both fields are assigned as they are; extend is not copied.
		/// </summary>
		public static void Copy(RewardItem dest, RewardItem src)
		{
			dest.itemid = src.itemid;
			dest.num = src.num;
		}
		/// <summary>
		/// Each field is merged on its own: src itemid 0, num 3 over dest itemid 10, num 1 gives
		/// itemid 10, num 3.
		/// </summary>
		public static void Merge(RewardItem dest, RewardItem src)
		{
			if (src.itemid != (int)0)
			{
				dest.itemid = src.itemid;
			}
			if (src.num != (int)0)
			{
				dest.num = src.num;
			}
		}
	}
	
	
	public class MsgTowerDemonFightResultHelper
	{
		/// <summary>
		/// Deep-copies items: each element becomes a new RewardItem filled by
		/// RewardItemHelper.Copy, so later edits to src's elements don't reach dest.
		/// </summary>
		public static void Copy(MsgTowerDemonFightResult dest, MsgTowerDemonFightResult src)
		{
			dest.result = src.result;
			dest.items.Clear();
			foreach (global::game_common.net_msg.RewardItem items_item in src.items)
			{
				global::game_common.net_msg.RewardItem objitems_item = new global::game_common.net_msg.RewardItem();
				global::game_common.net_msg.RewardItemHelper.Copy(objitems_item, items_item);
				dest.items.Add(objitems_item);
			}
			dest.tower_num = src.tower_num;
		}
		/// <summary>
		/// Applies the zero-means-unset rule to result and tower_num, but replaces items outright
		/// with fresh copies of src's elements.
		/// </summary>
		public static void Merge(MsgTowerDemonFightResult dest, MsgTowerDemonFightResult src)
		{
			if (src.result != (int)0)
			{
				dest.result = src.result;
			}
			dest.items.Clear();
			foreach (global::game_common.net_msg.RewardItem items_item in src.items)
			{
				global::game_common.net_msg.RewardItem objitems_item = new global::game_common.net_msg.RewardItem();
				global::game_common.net_msg.RewardItemHelper.Copy(objitems_item, items_item);
				dest.items.Add(objitems_item);
			}
			if (src.tower_num != (int)0)
			{
				dest.tower_num = src.tower_num;
			}
		}
	}
	
	
	/// <summary>
	/// This helper and the three after it work like MsgTowerDemonFightHelper: Copy always assigns
	/// tower_num, while Merge assigns it only when src's value is non-zero.
	/// </summary>
	public class MsgTowerDemonBoxPushHelper
	{
		public static void Copy(MsgTowerDemonBoxPush dest, MsgTowerDemonBoxPush src)
		{
			dest.tower_num = src.tower_num;
		}
		public static void Merge(MsgTowerDemonBoxPush dest, MsgTowerDemonBoxPush src)
		{
			if (src.tower_num != (int)0)
			{
				dest.tower_num = src.tower_num;
			}
		}
	}
	
	
	public class MsgTowerDemonGetBoxHelper
	{
		public static void Copy(MsgTowerDemonGetBox dest, MsgTowerDemonGetBox src)
		{
			dest.tower_num = src.tower_num;
		}
		public static void Merge(MsgTowerDemonGetBox dest, MsgTowerDemonGetBox src)
		{
			if (src.tower_num != (int)0)
			{
				dest.tower_num = src.tower_num;
			}
		}
	}
	
	
	public class MsgTowerDemonRemoveBoxHelper
	{
		public static void Copy(MsgTowerDemonRemoveBox dest, MsgTowerDemonRemoveBox src)
		{
			dest.tower_num = src.tower_num;
		}
		public static void Merge(MsgTowerDemonRemoveBox dest, MsgTowerDemonRemoveBox src)
		{
			if (src.tower_num != (int)0)
			{
				dest.tower_num = src.tower_num;
			}
		}
	}
	
	
	public class MsgTowerDemonRaidHelper
	{
		public static void Copy(MsgTowerDemonRaid dest, MsgTowerDemonRaid src)
		{
			dest.tower_num = src.tower_num;
		}
		/// <summary>
		/// A src tower_num of 0 leaves dest unchanged, so this Merge cannot reset the field to 0.
		/// </summary>
		public static void Merge(MsgTowerDemonRaid dest, MsgTowerDemonRaid src)
		{
			if (src.tower_num != (int)0)
			{
				dest.tower_num = src.tower_num;
			}
		}
	}
	
	
}
