/*
 * Provides copy and merge helpers for several request and response messages, registration of
 * message ids with MsgFactory, and protobuf message classes for carnival guild entries, player
 * manor entries and the requests and responses built from them. Copy overwrites every field of
 * dest from src; Merge overwrites a scalar only when src holds a non-zero value, the same value
 * Write leaves out. The two Register methods pair each type with the same id its constructor
 * stores in MsgId, so an id changed in one place must be changed in the other. The message classes
 * share one pattern: Read loops over field headers, fills known fields and routes unknown numbers
 * into a Lua table in extend; Write emits non-zero scalars and each list element as its own field.
 */
using ProtoBuf;
using ProtoBuf.Net;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using XLua;
namespace game_common.net_msg
{
	/// <summary>
	/// Copy and Merge differ only on zero: with dest.id 5 and src.id 0, Copy leaves dest.id at 0
	/// while Merge keeps 5.
	/// </summary>
	public class MsgRequestTakeOpenServerActivityRewardHelper
	{
		public static void Copy(MsgRequestTakeOpenServerActivityReward dest, MsgRequestTakeOpenServerActivityReward src)
		{
			dest.id = src.id;
		}

		public static void Merge(MsgRequestTakeOpenServerActivityReward dest, MsgRequestTakeOpenServerActivityReward src)
		{
			if(src.id != 0)
				dest.id = src.id;
		}
	}
	
	/// <summary>
	/// Each field is merged on its own; dest (activity_id 3, reward_id 9) merged with src (0, 4)
	/// becomes (3, 4).
	/// </summary>
	public class MsgRequestOpenServiceRewardHelper
	{
		/// <summary>
		/// extend and MsgId are not touched; only the protobuf fields are copied.
		/// </summary>
		public static void Copy(MsgRequestOpenServiceReward dest, MsgRequestOpenServiceReward src)
		{
			dest.activity_id = src.activity_id;
			dest.reward_id = src.reward_id;
		}

		public static void Merge(MsgRequestOpenServiceReward dest, MsgRequestOpenServiceReward src)
		{
			if(src.activity_id != 0)
				dest.activity_id = src.activity_id;
			if(src.reward_id != 0)
				dest.reward_id = src.reward_id;
		}
	}
	
	
	/// <summary>
	/// Field-by-field copy and non-zero merge for a condition entry;
	/// MsgResponseOpenServiceHighDataHelper uses Copy to clone list elements.
	/// </summary>
	public class OpenServiceHighOneDataHelper
	{
		public static void Copy(OpenServiceHighOneData dest, OpenServiceHighOneData src)
		{
			dest.id = src.id;
			dest.reach_limit_num = src.reach_limit_num;
			dest.condition_num = src.condition_num;
		}

		public static void Merge(OpenServiceHighOneData dest, OpenServiceHighOneData src)
		{
			if(src.id != 0)
				dest.id = src.id;
			if(src.reach_limit_num != 0)
				dest.reach_limit_num = src.reach_limit_num;
			if(src.condition_num != 0)
				dest.condition_num = src.condition_num;
		}
	}
	
	public class MsgResponseOpenServiceHighDataHelper
	{
		public static void Copy(MsgResponseOpenServiceHighData dest, MsgResponseOpenServiceHighData src)
		{
			dest.activity_id = src.activity_id;
			// The list is cleared first so dest ends with exactly src's elements rather than old
			// ones followed by new ones.
			dest.rewards.Clear();
			foreach(int i in src.rewards)
				dest.rewards.Add(i);
	
			dest.high_num = src.high_num;
			dest.conditions.Clear();
			// Each condition is cloned into a new instance, so later edits to src's entries do not
			// show up in dest.
			foreach(OpenServiceHighOneData i in src.conditions){
				OpenServiceHighOneData newi = new OpenServiceHighOneData();
				OpenServiceHighOneDataHelper.Copy(newi, i);
				dest.conditions.Add(newi);
			}
		}

		/// <summary>
		/// Scalars follow the non-zero rule, but both lists are replaced outright: an empty list in
		/// src leaves dest's list empty, not unchanged.
		/// </summary>
		public static void Merge(MsgResponseOpenServiceHighData dest, MsgResponseOpenServiceHighData src)
		{
			if(src.activity_id != 0)
				dest.activity_id = src.activity_id;
				
			dest.rewards.Clear();
			foreach(int i in src.rewards)
				dest.rewards.Add(i);
			
			if(src.high_num != 0)
				dest.high_num = src.high_num;
			dest.conditions.Clear();
			foreach(OpenServiceHighOneData i in src.conditions){
				OpenServiceHighOneData newi = new OpenServiceHighOneData();
				OpenServiceHighOneDataHelper.Copy(newi, i);
				dest.conditions.Add(newi);
			}
		}
	}
	
	public class MsgRequestOpenServiceHighDataHelper
	{
		public static void Copy(MsgRequestOpenServiceHighData dest, MsgRequestOpenServiceHighData src)
		{
			dest.activity_id = src.activity_id;
		}

		public static void Merge(MsgRequestOpenServiceHighData dest, MsgRequestOpenServiceHighData src)
		{
			if(src.activity_id != 0)
				dest.activity_id = src.activity_id;
		}
	}
}
namespace game_common.net_msg
{
	/// <summary>
	/// Registers the three carnival message types under the ids their constructors assign.
	/// </summary>
	public class OpenServerCarnival_register
	{
		public static void Register() {
			// Each call binds an id to a type for MsgFactory; the numbers repeat those set in the
			// constructors below and must stay equal to them.
			MsgFactory.RegCreator<ServiceCarnivalGuild>(126118373u);
			MsgFactory.RegCreator<PlayerCarnivalManor>(1043271214u);
			MsgFactory.RegCreator<OpenServerCarnival>(529940488u);
		}
	}

	/// <summary>
	/// Guild entry with an id and a count, carried as an element of
	/// OpenServerCarnival.carnival_guild_list.
	/// </summary>
	[Serializable, ProtoContract(Name="ServiceCarnivalGuild")]
	public class ServiceCarnivalGuild : Msg
	{
		public LuaTable extend = null;
		
		[ProtoMember(1, IsRequired = false, Name="id", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int id;
		[ProtoMember(2, IsRequired = false, Name="take_num", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int take_num;

		public ServiceCarnivalGuild() { 
			this.MsgId = 126118373u; 
		}

		public override void Read(ProtoReader reader)
		{
			// Resets the Lua extension table so a reused instance does not keep unknown fields
			// from a previous decode.
			this.extend = null;
			int field_num = 0;
			while((field_num = reader.ReadFieldHeader()) > 0)
			{
				switch(field_num)
				{
				case 1:
					this.id = reader.ReadInt32();
					break;
				case 2:
					this.take_num = reader.ReadInt32();
					break;
				default:
					// Any field number other than 1 or 2 goes into extend, which is created on the
					// first such field only.
					XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
					
					if (this.extend == null)
						this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
					
					LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, field_num);
					break;
				}
			}
		}
		
		public override void Write(ProtoWriter writer)
		{			
			// Zero values are omitted, so an entry with id 0 and take_num 0 encodes as an empty
			// sub-message.
			if(this.id != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.id, writer);
			}
			if(this.take_num != 0)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.take_num, writer);
			}
		}
		
	}
	
	/// <summary>
	/// Player manor entry carried as an element of OpenServerCarnival.player_manor_list.
	/// </summary>
	[Serializable, ProtoContract(Name="PlayerCarnivalManor")]
	public class PlayerCarnivalManor : Msg
	{
		public LuaTable extend = null;
		
		[ProtoMember(1, IsRequired = false, Name="player_id", DataFormat = DataFormat.TwosComplement), DefaultValue((long)0)]
		public uint player_id;
		[ProtoMember(2, IsRequired = false, Name="reward_id", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int reward_id;
		[ProtoMember(3, IsRequired = false, Name="is_take", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int is_take;

		public PlayerCarnivalManor() { 
			this.MsgId = 1043271214u; 
		}

		public override void Read(ProtoReader reader)
		{
			this.extend = null;
			int field_num = 0;
			while((field_num = reader.ReadFieldHeader()) > 0)
			{
				switch(field_num)
				{
				case 1:
					this.player_id = reader.ReadUInt32();
					break;
				case 2:
					this.reward_id = reader.ReadInt32();
					break;
				case 3:
					this.is_take = reader.ReadInt32();
					break;
				default:
					XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
					
					if (this.extend == null)
						this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
					
					LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, field_num);
					break;
				}
			}
		}
		
		public override void Write(ProtoWriter writer)
		{			
			if(this.player_id != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.player_id, writer);
			}
			if(this.reward_id != 0)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.reward_id, writer);
			}
			if(this.is_take != 0)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.is_take, writer);
			}
		}
		
	}
	
	/// <summary>
	/// Container of two repeated nested messages, fields 1 and 2.
	/// </summary>
	[Serializable, ProtoContract(Name="OpenServerCarnival")]
	public class OpenServerCarnival : Msg
	{
		public LuaTable extend = null;
		
		[ProtoMember(1, Name="carnival_guild_list", DataFormat = DataFormat.Default)]
		public List<ServiceCarnivalGuild> carnival_guild_list = new List<ServiceCarnivalGuild>();
		[ProtoMember(2, Name="player_manor_list", DataFormat = DataFormat.Default)]
		public List<PlayerCarnivalManor> player_manor_list = new List<PlayerCarnivalManor>();

		public OpenServerCarnival() { 
			this.MsgId = 529940488u; 
		}

		public override void Read(ProtoReader reader)
		{
			this.extend = null;
			int field_num = 0;
			while((field_num = reader.ReadFieldHeader()) > 0)
			{
				switch(field_num)
				{
				case 1:
					// Holds the field number, not a length; TryReadFieldHeader with it continues
					// only while the next header is again field 1, so one pass of the loop reads a
					// run of consecutive guild entries.
					int length1 = reader.FieldNumber;
					// The list is cleared when a run of entries begins.
					this.carnival_guild_list.Clear();
					do {
						// Limits the reader to this element's bytes so item1.Read ends at the
						// element boundary; EndSubItem then moves back to the outer message.
						SubItemToken token1 = ProtoReader.StartSubItem(reader);
							
						ServiceCarnivalGuild item1 = new ServiceCarnivalGuild();
						item1.Read(reader);
						this.carnival_guild_list.Add(item1);
							
						ProtoReader.EndSubItem(token1, reader);
					} while(reader.TryReadFieldHeader(length1));
					
					break;
				case 2:
					int length2 = reader.FieldNumber;
					this.player_manor_list.Clear();
					do {
						SubItemToken token2 = ProtoReader.StartSubItem(reader);
							
						PlayerCarnivalManor item2 = new PlayerCarnivalManor();
						item2.Read(reader);
						this.player_manor_list.Add(item2);
							
						ProtoReader.EndSubItem(token2, reader);
					} while(reader.TryReadFieldHeader(length2));
					
					break;
				default:
					XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
					
					if (this.extend == null)
						this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
					
					LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, field_num);
					break;
				}
			}
		}
		
		public override void Write(ProtoWriter writer)
		{			
			// Each element is written as a separate field-1 entry with its own length prefix, the
			// form the do/while loop in Read consumes.
			if(this.carnival_guild_list != null)
			{
				foreach(ServiceCarnivalGuild msg in this.carnival_guild_list)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(msg, writer);
					msg.Write(writer);
					ProtoWriter.EndSubItem(token, writer);					
				}
			}	
			if(this.player_manor_list != null)
			{
				foreach(PlayerCarnivalManor msg in this.player_manor_list)
				{
					ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(msg, writer);
					msg.Write(writer);
					ProtoWriter.EndSubItem(token, writer);					
				}
			}	
		}
		
	}
}
namespace game_common.net_msg
{
	/// <summary>
	/// Registers the five guild request and response types; as above, each id must match the one
	/// its constructor sets.
	/// </summary>
	public class OpenServerCarnivalGame_register
	{
		public static void Register() {
			MsgFactory.RegCreator<MsgRequestCarnivalGuild>(3459320225u);
			MsgFactory.RegCreator<CarnivalGuild>(792884964u);
			MsgFactory.RegCreator<MsgResponseCarnivalGuild>(846853637u);
			MsgFactory.RegCreator<MsgRequestTakeCarnivalGuild>(2759632u);
			MsgFactory.RegCreator<MsgResponseTakeCarnivalGuild>(4027636309u);
		}
	}

	/// <summary>
	/// Message with no fields: Write emits nothing, so the payload is empty and only MsgId
	/// identifies it, and Read does nothing, leaving extend null.
	/// </summary>
	[Serializable, ProtoContract(Name="MsgRequestCarnivalGuild")]
	public class MsgRequestCarnivalGuild : Msg
	{
		public LuaTable extend = null;

		public MsgRequestCarnivalGuild() { 
			this.MsgId = 3459320225u; 
		}

		public override void Read(ProtoReader reader)
		{
		}
		
		public override void Write(ProtoWriter writer)
		{			
		}
		
	}
	
	/// <summary>
	/// Guild entry with id, status and left_num; used as an element of
	/// MsgResponseCarnivalGuild.carnival_guild_list.
	/// </summary>
	[Serializable, ProtoContract(Name="CarnivalGuild")]
	public class CarnivalGuild : Msg
	{
		public LuaTable extend = null;
		
		[ProtoMember(1, IsRequired = false, Name="id", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int id;
		[ProtoMember(2, IsRequired = false, Name="status", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int status;
		[ProtoMember(3, IsRequired = false, Name="left_num", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int left_num;

		public CarnivalGuild() { 
			this.MsgId = 792884964u; 
		}

		public override void Read(ProtoReader reader)
		{
			// Cleared first so extend holds only unknown fields from this decode.
			this.extend = null;
			int field_num = 0;
			while((field_num = reader.ReadFieldHeader()) > 0)
			{
				switch(field_num)
				{
				case 1:
					this.id = reader.ReadInt32();
					break;
				case 2:
					this.status = reader.ReadInt32();
					break;
				case 3:
					this.left_num = reader.ReadInt32();
					break;
				default:
					XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
					
					if (this.extend == null)
						this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
					
					LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, field_num);
					break;
				}
			}
		}
		
		public override void Write(ProtoWriter writer)
		{			
			// Each of the three ints is written only when non-zero.
			if(this.id != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.id, writer);
			}
			if(this.status != 0)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.status, writer);
			}
			if(this.left_num != 0)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.left_num, writer);
			}
		}
		
	}
	
	/// <summary>
	/// Response listing guild entries as nested CarnivalGuild sub-messages under field 1.
	/// </summary>
	[Serializable, ProtoContract(Name="MsgResponseCarnivalGuild")]
	public class MsgResponseCarnivalGuild : Msg
	{
		public LuaTable extend = null;
		
		[ProtoMember(1, Name="carnival_guild_list", DataFormat = DataFormat.Default)]
		public List<CarnivalGuild> carnival_guild_list = new List<CarnivalGuild>();

		public MsgResponseCarnivalGuild() { 
			this.MsgId = 846853637u; 
		}

		public override void Read(ProtoReader reader)
		{
			this.extend = null;
			int field_num = 0;
			while((field_num = reader.ReadFieldHeader()) > 0)
			{
				switch(field_num)
				{
				case 1:
					// Field number for TryReadFieldHeader; the loop keeps reading while the next
					// header is again field 1.
					int length1 = reader.FieldNumber;
					this.carnival_guild_list.Clear();
					do {
						// Each CarnivalGuild is a length-delimited sub-message; StartSubItem
						// bounds item1.Read, which returns when its header loop reaches the
						// sub-item's end.
						SubItemToken token1 = ProtoReader.StartSubItem(reader);
							
						CarnivalGuild item1 = new CarnivalGuild();
						item1.Read(reader);
						this.carnival_guild_list.Add(item1);
							
						ProtoReader.EndSubItem(token1, reader);
					} while(reader.TryReadFieldHeader(length1));
					
					break;
				default:
					XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
					
					if (this.extend == null)
						this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
					
					LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, field_num);
					break;
				}
			}
		}
		
		public override void Write(ProtoWriter writer)
		{			
			if(this.carnival_guild_list != null)
			{
				// One field-1 header and length-prefixed sub-message per element; an empty list
				// writes nothing.
				foreach(CarnivalGuild msg in this.carnival_guild_list)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(msg, writer);
					msg.Write(writer);
					ProtoWriter.EndSubItem(token, writer);					
				}
			}	
		}
		
	}
	
	/// <summary>
	/// Request naming one guild entry by id; with id 0 the payload is empty.
	/// </summary>
	[Serializable, ProtoContract(Name="MsgRequestTakeCarnivalGuild")]
	public class MsgRequestTakeCarnivalGuild : Msg
	{
		public LuaTable extend = null;
		
		[ProtoMember(1, IsRequired = false, Name="id", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int id;

		public MsgRequestTakeCarnivalGuild() { 
			this.MsgId = 2759632u; 
		}

		public override void Read(ProtoReader reader)
		{
			this.extend = null;
			int field_num = 0;
			while((field_num = reader.ReadFieldHeader()) > 0)
			{
				switch(field_num)
				{
				case 1:
					// Field 1 is the only known field; anything else goes to extend.
					this.id = reader.ReadInt32();
					break;
				default:
					XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
					
					if (this.extend == null)
						this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
					
					LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, field_num);
					break;
				}
			}
		}
		
		public override void Write(ProtoWriter writer)
		{			
			// Zero is omitted, like every scalar in these messages.
			if(this.id != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.id, writer);
			}
		}
		
	}
}
