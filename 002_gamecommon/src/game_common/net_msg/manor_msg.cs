/*
 * Defines four guild manor messages with hand-written protobuf Read and Write methods, whose ids
 * match those registered in GuildManor_register. GuildManor carries string lists and a list of
 * GuildManorCity entries, each read and written as a nested sub-message, and ManorTemple nests a
 * ServicePlayerShow. Members are public fields, not properties, and the strings and lists start
 * out initialised, so a fresh instance writes nothing for them. Unknown field numbers go into the
 * Lua table extend, and zero or empty values are left off the wire.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using game_common.net_msg;
using ProtoBuf.Net;

namespace game_common.net_msg{
	#region Message Class
	
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name = @"GuildManorCity")]
	public class GuildManorCity: ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Reset at the start of every Read; collects any field number outside 1 to 5.
		/// </summary>
		public XLua.LuaTable extend;
		public GuildManorCity()
		{
			MsgId = 3928411;
		}
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id;
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"city_state", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int city_state;
		
		/// <summary>
		/// Initialised to "" rather than null, so Write's test against "" skips it on a new
		/// instance.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"owner", DataFormat = ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string owner = "";
		
		/// <summary>
		/// Repeated string field 4. Elements are not filtered, so an empty string in the list is
		/// still sent under its own header.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, Name=@"fight_list", DataFormat = ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<string> fight_list = new System.Collections.Generic.List<string>();
		
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"state_time", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int state_time;
		
	
		/// <summary>
		/// Scalars absent from the stream keep their previous values; only extend is cleared before
		/// the loop.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
	        int fieldId = 0;
	        while ((fieldId = reader.ReadFieldHeader()) > 0)
	        {
		        switch (fieldId)
		        {
				case 1:
					id = reader.ReadInt32();
					break;
				case 2:
					city_state = reader.ReadInt32();
					break;
				case 3:
					owner = reader.ReadString();
					break;
				case 4:
					{
						// Same contiguous-run reading as the other repeated fields. Example:
						// headers 4, 4, 5, 4 leave fight_list holding only the final string.
						var newFieldId = reader.FieldNumber;
						fight_list.Clear();
						do
						{
							fight_list.Add(reader.ReadString());
						}while (reader.TryReadFieldHeader(newFieldId));
					}
					break;
				case 5:
					state_time = reader.ReadInt32();
					break;
				default:
				    {
						var luaEnv = LuaManager.Instance.LuaEnv;
						if (extend == null) { extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId); }
						LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldId);
						break;
					}
		        }
	        }
	
		}
	
		/// <summary>
		/// Fields are written in number order 1 to 5, with zero ints and an empty owner omitted.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if (id != (int)0)
			{
		        ProtoBuf.ProtoWriter.WriteFieldHeader(1,
		            ProtoBuf.WireType.Variant, writer);
		        ProtoBuf.ProtoWriter.WriteInt32(id, writer);
			}
			if (city_state != (int)0)
			{
		        ProtoBuf.ProtoWriter.WriteFieldHeader(2,
		            ProtoBuf.WireType.Variant, writer);
		        ProtoBuf.ProtoWriter.WriteInt32(city_state, writer);
			}
			if (owner != "")
			{
		        ProtoBuf.ProtoWriter.WriteFieldHeader(3,
		            ProtoBuf.WireType.String, writer);
		        ProtoBuf.ProtoWriter.WriteString(owner, writer);
			}
		    if (fight_list != null)
		    {
		        foreach(string elem in fight_list)
				{
		            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
		            ProtoBuf.ProtoWriter.WriteString(elem, writer);
				}
		    }
			if (state_time != (int)0)
			{
		        ProtoBuf.ProtoWriter.WriteFieldHeader(5,
		            ProtoBuf.WireType.Variant, writer);
		        ProtoBuf.ProtoWriter.WriteInt32(state_time, writer);
			}
		}
	}
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name = @"GuildManor")]
	public class GuildManor: ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Collects any field number outside 1 to 8.
		/// </summary>
		public XLua.LuaTable extend;
		public GuildManor()
		{
			MsgId = 1499634983;
		}
		[global::ProtoBuf.ProtoMember(1, Name=@"sign_up_list", DataFormat = ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<string> sign_up_list = new System.Collections.Generic.List<string>();
		/// <summary>
		/// Each entry is a complete GuildManorCity, nested as its own length-delimited sub-message.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name=@"city_list", DataFormat = ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<GuildManorCity> city_list = new System.Collections.Generic.List<GuildManorCity>();
		
		/// <summary>
		/// Like the other scalars here, a value of 0 is never written, so it cannot be told apart
		/// from a missing field.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"manor_state", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int manor_state;
		
		[global::ProtoBuf.ProtoMember(4, Name=@"fight_guild_list", DataFormat = ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<string> fight_guild_list = new System.Collections.Generic.List<string>();
		
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"today_fight_cnt", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int today_fight_cnt;
		
		[global::ProtoBuf.ProtoMember(6, Name=@"lose_guild_list", DataFormat = ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<string> lose_guild_list = new System.Collections.Generic.List<string>();
		
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"match_cnt", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int match_cnt;
		
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"max_fight_cnt", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int max_fight_cnt;
		
	
		/// <summary>
		/// Lists are cleared at the first element of each run and then refilled. The two string
		/// lists and the city list each follow this rule independently.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
	        int fieldId = 0;
	        while ((fieldId = reader.ReadFieldHeader()) > 0)
	        {
		        switch (fieldId)
		        {
				case 1:
					{
						var newFieldId = reader.FieldNumber;
						sign_up_list.Clear();
						do
						{
							sign_up_list.Add(reader.ReadString());
						}while (reader.TryReadFieldHeader(newFieldId));
					}
					break;
				case 2:
					{
						// Each city is a new GuildManorCity filled by its own Read between
						// StartSubItem and EndSubItem. When a new run clears the list, earlier
						// city objects are dropped from it, not modified.
						var newFieldId = reader.FieldNumber;
						city_list.Clear();
						do
						{
							var subItem = ProtoBuf.ProtoReader.StartSubItem( reader );
							var newEntry = new GuildManorCity();
							newEntry.Read(reader);
							city_list.Add(newEntry);
							ProtoBuf.ProtoReader.EndSubItem( subItem, reader );
						}while (reader.TryReadFieldHeader(newFieldId));
					}
					break;
				case 3:
					manor_state = reader.ReadInt32();
					break;
				case 4:
					{
						var newFieldId = reader.FieldNumber;
						fight_guild_list.Clear();
						do
						{
							fight_guild_list.Add(reader.ReadString());
						}while (reader.TryReadFieldHeader(newFieldId));
					}
					break;
				case 5:
					today_fight_cnt = reader.ReadInt32();
					break;
				case 6:
					{
						var newFieldId = reader.FieldNumber;
						lose_guild_list.Clear();
						do
						{
							lose_guild_list.Add(reader.ReadString());
						}while (reader.TryReadFieldHeader(newFieldId));
					}
					break;
				case 7:
					match_cnt = reader.ReadInt32();
					break;
				case 8:
					max_fight_cnt = reader.ReadInt32();
					break;
				default:
				    {
						var luaEnv = LuaManager.Instance.LuaEnv;
						if (extend == null) { extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId); }
						LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldId);
						break;
					}
		        }
	        }
	
		}
	
		/// <summary>
		/// Lists and scalars are interleaved in field-number order. A city with every field at
		/// default still writes a header and an empty body, so the number of cities is kept.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		    if (sign_up_list != null)
		    {
		        foreach(string elem in sign_up_list)
				{
		            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
		            ProtoBuf.ProtoWriter.WriteString(elem, writer);
				}
		    }
		    if (city_list != null)
		    {
		        foreach(GuildManorCity elem in city_list)
				{
		            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
		            var subItem = ProtoBuf.ProtoWriter.StartSubItem(elem, writer);
		            elem.Write(writer);
		            ProtoBuf.ProtoWriter.EndSubItem(subItem, writer);
				}
		    }
			if (manor_state != (int)0)
			{
		        ProtoBuf.ProtoWriter.WriteFieldHeader(3,
		            ProtoBuf.WireType.Variant, writer);
		        ProtoBuf.ProtoWriter.WriteInt32(manor_state, writer);
			}
		    // Written one header per element, like the other string lists in this message.
		    if (fight_guild_list != null)
		    {
		        foreach(string elem in fight_guild_list)
				{
		            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
		            ProtoBuf.ProtoWriter.WriteString(elem, writer);
				}
		    }
			if (today_fight_cnt != (int)0)
			{
		        ProtoBuf.ProtoWriter.WriteFieldHeader(5,
		            ProtoBuf.WireType.Variant, writer);
		        ProtoBuf.ProtoWriter.WriteInt32(today_fight_cnt, writer);
			}
		    if (lose_guild_list != null)
		    {
		        foreach(string elem in lose_guild_list)
				{
		            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
		            ProtoBuf.ProtoWriter.WriteString(elem, writer);
				}
		    }
			if (match_cnt != (int)0)
			{
		        ProtoBuf.ProtoWriter.WriteFieldHeader(7,
		            ProtoBuf.WireType.Variant, writer);
		        ProtoBuf.ProtoWriter.WriteInt32(match_cnt, writer);
			}
			if (max_fight_cnt != (int)0)
			{
		        ProtoBuf.ProtoWriter.WriteFieldHeader(8,
		            ProtoBuf.WireType.Variant, writer);
		        ProtoBuf.ProtoWriter.WriteInt32(max_fight_cnt, writer);
			}
		}
	}
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name = @"ManorTemple")]
	public class ManorTemple: ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Collects any field number outside 1 to 4.
		/// </summary>
		public XLua.LuaTable extend;
		public ManorTemple()
		{
			MsgId = 1750374027;
		}
		/// <summary>
		/// Nested ServicePlayerShow; null means absent, and Read fills an existing instance in
		/// place instead of allocating a new one.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_show", DataFormat = ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue((string)null)]
		public ServicePlayerShow player_show;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"guild_name", DataFormat = ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string guild_name = "";
		
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"win_cnt", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int win_cnt;
		
		/// <summary>
		/// Unsigned, so it is read and written with the UInt32 calls.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"player_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint player_id;
		
	
		/// <summary>
		/// player_show is read as a sub-message. guild_name and the two numbers are plain fields
		/// that keep their old values when missing from the stream.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
	        int fieldId = 0;
	        while ((fieldId = reader.ReadFieldHeader()) > 0)
	        {
		        switch (fieldId)
		        {
				case 1:
					{
						var subItem = ProtoBuf.ProtoReader.StartSubItem(reader);
						if (player_show == null)
							player_show = new ServicePlayerShow();
						player_show.Read(reader);
						ProtoBuf.ProtoReader.EndSubItem( subItem, reader );
						break;
					}
				case 2:
					guild_name = reader.ReadString();
					break;
				case 3:
					win_cnt = reader.ReadInt32();
					break;
				case 4:
					player_id = reader.ReadUInt32();
					break;
				default:
				    {
						var luaEnv = LuaManager.Instance.LuaEnv;
						if (extend == null) { extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId); }
						LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldId);
						break;
					}
		        }
	        }
	
		}
	
		/// <summary>
		/// player_show goes out as a length-delimited sub-item; guild_name is skipped when "", and
		/// the numbers when 0.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if (player_show != null)
		    {
		        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
		        var subItem = ProtoBuf.ProtoWriter.StartSubItem(player_show, writer);
		        player_show.Write(writer);
		        ProtoBuf.ProtoWriter.EndSubItem(subItem, writer);
		    }
			if (guild_name != "")
			{
		        ProtoBuf.ProtoWriter.WriteFieldHeader(2,
		            ProtoBuf.WireType.String, writer);
		        ProtoBuf.ProtoWriter.WriteString(guild_name, writer);
			}
			if (win_cnt != (int)0)
			{
		        ProtoBuf.ProtoWriter.WriteFieldHeader(3,
		            ProtoBuf.WireType.Variant, writer);
		        ProtoBuf.ProtoWriter.WriteInt32(win_cnt, writer);
			}
			if (player_id != (uint)0)
			{
		        ProtoBuf.ProtoWriter.WriteFieldHeader(4,
		            ProtoBuf.WireType.Variant, writer);
		        ProtoBuf.ProtoWriter.WriteUInt32(player_id, writer);
			}
		}
	}
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name = @"MsgNoticeManorPrepare")]
	public class MsgNoticeManorPrepare: ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Collects any field number other than 1.
		/// </summary>
		public XLua.LuaTable extend;
		public MsgNoticeManorPrepare()
		{
			MsgId = 4190536374;
		}
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"fight_cnt", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int fight_cnt;
		
	
		/// <summary>
		/// Only fight_cnt is recognised; it keeps its old value if the stream omits it.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
	        int fieldId = 0;
	        while ((fieldId = reader.ReadFieldHeader()) > 0)
	        {
		        switch (fieldId)
		        {
				case 1:
					fight_cnt = reader.ReadInt32();
					break;
				default:
				    {
						var luaEnv = LuaManager.Instance.LuaEnv;
						if (extend == null) { extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId); }
						LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldId);
						break;
					}
		        }
	        }
	
		}
	
		/// <summary>
		/// A fight_cnt of 0 produces an empty message body.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if (fight_cnt != (int)0)
			{
		        ProtoBuf.ProtoWriter.WriteFieldHeader(1,
		            ProtoBuf.WireType.Variant, writer);
		        ProtoBuf.ProtoWriter.WriteInt32(fight_cnt, writer);
			}
		}
	}

	#endregion
}
