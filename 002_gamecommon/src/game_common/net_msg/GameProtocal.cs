/*
 * Defines protobuf messages for an opening-service reward request, a "high data" request and its
 * response, and a condition entry nested in that response, each encoding and decoding itself
 * through ProtoReader and ProtoWriter. Every Read walks field headers until the reader reports the
 * end of the current message, fills known fields by number, and hands any other field number to
 * LuaProtoUtility, which stores it in a Lua table held in extend. Every Write emits only non-zero
 * scalars, so a receiver cannot tell zero from absent. MsgResponseOpenServiceHighData nests
 * OpenServiceHighOneData entries as length-delimited sub-messages and calls that type's own Read
 * and Write for each one.
 */
using ProtoBuf;
using ProtoBuf.Net;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using XLua;
namespace game_common.net_msg
{
	[Serializable, ProtoContract(Name="MsgRequestOpenServiceReward")]
	public class MsgRequestOpenServiceReward : Msg
	{
		/// <summary>
		/// Holds fields whose numbers this class has no case for; it stays null unless Read meets
		/// one, and Read resets it first so values from an earlier decode are not kept.
		/// </summary>
		public LuaTable extend = null;
		
		[ProtoMember(1, IsRequired = false, Name="activity_id", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int activity_id;
		[ProtoMember(2, IsRequired = false, Name="reward_id", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int reward_id;

		public MsgRequestOpenServiceReward() { 
			// The constructor stamps the type's fixed id, so every instance carries it, including
			// ones created while decoding.
			this.MsgId = 4273201552u; 
		}

		public override void Read(ProtoReader reader)
		{
			this.extend = null;
			int field_num = 0;
			// ReadFieldHeader returns 0 at the end of the buffer or of the enclosing sub-item,
			// which is what ends this loop.
			while((field_num = reader.ReadFieldHeader()) > 0)
			{
				switch(field_num)
				{
				case 1:
					this.activity_id = reader.ReadInt32();
					break;
				case 2:
					this.reward_id = reader.ReadInt32();
					break;
				default:
					// Unknown field numbers are not dropped: the table is created, keyed by MsgId,
					// on the first unknown field only, and each such field is passed with it to
					// LuaProtoUtility.ReadFieldItem.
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
			// Zero is the default and is left out; for example activity_id 0 and reward_id 7 write
			// only field 2.
			if(this.activity_id != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.activity_id, writer);
			}
			if(this.reward_id != 0)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.reward_id, writer);
			}
		}
		
	}
	
	
	/// <summary>
	/// A single condition entry; it appears as a length-delimited element of the conditions list in
	/// MsgResponseOpenServiceHighData and is read and written there as a sub-message.
	/// </summary>
	[Serializable, ProtoContract(Name="OpenServiceHighOneData")]
	public class OpenServiceHighOneData : Msg
	{
		public LuaTable extend = null;
		
		[ProtoMember(1, IsRequired = false, Name="id", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int id;
		[ProtoMember(2, IsRequired = false, Name="reach_limit_num", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int reach_limit_num;
		[ProtoMember(3, IsRequired = false, Name="condition_num", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int condition_num;

		public OpenServiceHighOneData() { 
			this.MsgId = 633275612u; 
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
					this.id = reader.ReadInt32();
					break;
				case 2:
					this.reach_limit_num = reader.ReadInt32();
					break;
				case 3:
					this.condition_num = reader.ReadInt32();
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
			if(this.id != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.id, writer);
			}
			if(this.reach_limit_num != 0)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.reach_limit_num, writer);
			}
			if(this.condition_num != 0)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.condition_num, writer);
			}
		}
		
	}
	
	/// <summary>
	/// Response that carries scalar totals plus two repeated fields: rewards as plain ints and
	/// conditions as nested OpenServiceHighOneData messages.
	/// </summary>
	[Serializable, ProtoContract(Name="MsgResponseOpenServiceHighData")]
	public class MsgResponseOpenServiceHighData : Msg
	{
		public LuaTable extend = null;
		
		[ProtoMember(1, IsRequired = false, Name="activity_id", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int activity_id;
		[ProtoMember(2, Name="rewards", DataFormat = DataFormat.TwosComplement)]
		public List<int> rewards = new List<int>();
		[ProtoMember(3, IsRequired = false, Name="high_num", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int high_num;
		[ProtoMember(4, Name="conditions", DataFormat = DataFormat.Default)]
		public List<OpenServiceHighOneData> conditions = new List<OpenServiceHighOneData>();

		public MsgResponseOpenServiceHighData() { 
			this.MsgId = 3413276029u; 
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
					this.activity_id = reader.ReadInt32();
					break;
				case 2:
					// Repeated ints can arrive unpacked (one Variant per element) or packed (one
					// length-delimited block, WireType.String); both are accepted here.
					if(reader.WireType != WireType.String)
					{
						// Despite the name this holds the current field number; TryReadFieldHeader
						// consumes the next header only when it has this same number, so the loop
						// collects a run of consecutive unpacked entries.
						int length2 = reader.FieldNumber;
						do {
							this.rewards.Add(reader.ReadInt32());
						} while(reader.TryReadFieldHeader(length2));
					}
					else {
						SubItemToken token2 = ProtoReader.StartSubItem(reader);
						// Packed form: values are read until the sub-item's declared length is
						// used up.
						while(ProtoReader.HasSubValue(WireType.Variant, reader)) {
							this.rewards.Add(reader.ReadInt32());
						}
						ProtoReader.EndSubItem(token2, reader); 
					}
					break;
				case 3:
					this.high_num = reader.ReadInt32();
					break;
				case 4:
					// Each element is its own length-delimited sub-message; StartSubItem limits
					// the reader to it so item4.Read stops at its end, and EndSubItem returns to
					// the outer message.
					int length4 = reader.FieldNumber;
					// The list is emptied before a run of entries is read.
					this.conditions.Clear();
					do {
						SubItemToken token4 = ProtoReader.StartSubItem(reader);
							
						OpenServiceHighOneData item4 = new OpenServiceHighOneData();
						item4.Read(reader);
						this.conditions.Add(item4);
							
						ProtoReader.EndSubItem(token4, reader);
					} while(reader.TryReadFieldHeader(length4));
					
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
			if(this.activity_id != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.activity_id, writer);
			}	
			// Written unpacked, one header per element, which the first branch of Read accepts; an
			// empty list writes nothing.
			if(this.rewards != null)
			{
				
				foreach(int val1 in this.rewards)
				{
					ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
					ProtoWriter.WriteInt32(val1, writer);
				}
			}
			if(this.high_num != 0)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.high_num, writer);
			}	
			if(this.conditions != null)
			{
				foreach(OpenServiceHighOneData msg in this.conditions)
				{
					// WireType.String marks a length-delimited payload; StartSubItem and
					// EndSubItem around msg.Write supply its length prefix.
					ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(msg, writer);
					msg.Write(writer);
					ProtoWriter.EndSubItem(token, writer);					
				}
			}	
		}
		
	}
	
	/// <summary>
	/// Request carrying only activity_id; with activity_id 0, Write emits no bytes.
	/// </summary>
	[Serializable, ProtoContract(Name="MsgRequestOpenServiceHighData")]
	public class MsgRequestOpenServiceHighData : Msg
	{
		public LuaTable extend = null;
		
		[ProtoMember(1, IsRequired = false, Name="activity_id", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int activity_id;

		public MsgRequestOpenServiceHighData() { 
			this.MsgId = 1642404719u; 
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
					this.activity_id = reader.ReadInt32();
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
			if(this.activity_id != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.activity_id, writer);
			}
		}
		
	}
}
