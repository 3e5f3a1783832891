/*
 * Defines network messages for kill records, enemy lists and following or unfollowing enemies,
 * plus copy and merge helpers for several friend-related requests. Each message class sets a fixed
 * MsgId in its constructor and hand-codes Read and Write against protobuf-net's ProtoReader and
 * ProtoWriter, so the switch cases and WriteFieldHeader numbers must match the ProtoMember
 * attributes. Write omits fields that hold their default value, and Read leaves unsent fields as
 * they are. Read passes any field number it does not recognise to LuaProtoUtility and stores it in
 * the instance's extend Lua table, using LuaManager's shared LuaEnv.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using game_common;

namespace game_common.net_msg
{
	/// <summary>
	/// One kill record: who did the killing, their profile values, when, on which map, and online
	/// state. It is sent on its own under its MsgId and also nested as the elements of
	/// MsgResponseKillEnemies.kill_me_list.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PlayerBeKillData")]
	public class PlayerBeKillData : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Holds field numbers this class has no member for, as collected by Read's default branch.
		/// It stays null until such a field arrives, and Read resets it to null first, so a reused
		/// instance never keeps leftovers from an earlier message.
		/// </summary>
		public XLua.LuaTable extend;
		
		/// <summary>
		/// Read with ReadUInt32 and written as a varint. A value of 0 is never written, so a
		/// receiver cannot tell 0 from absent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(0L)]
		public uint playerid;
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string name = "";
		
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int sex;
		
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int career;
		
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"lvl", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int lvl;
		
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"head_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int head_id;
		
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"guild_name", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string guild_name = "";
		
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"kill_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(0L)]
		public uint kill_time;
		
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"map_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int map_id;
		
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"is_online", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int is_online;
		
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"client_server_id", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string client_server_id = "";
		
		
		
		/// <summary>
		/// The MsgId set here is the value this type is sent and received under; keep it unchanged
		/// or the two sides will no longer match.
		/// </summary>
		public PlayerBeKillData(){
			MsgId = 3533487872;
		}
		
		/// <summary>
		/// Reads field headers until ReadFieldHeader returns 0, which marks the end of the message
		/// or of the enclosing sub-item. Each known number overwrites its member. Fields that never
		/// appear keep their current values, which are the defaults only on a new instance.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader) {
			extend = null;
			int i;
			while ((i = reader.ReadFieldHeader()) > 0)
			{
				switch (i)
				{
						
					case 1:
					    playerid = reader.ReadUInt32();
					    break;
						
					case 2:
					    name = reader.ReadString();
					    break;
						
					case 3:
					    sex = reader.ReadInt32();
					    break;
						
					case 4:
					    career = reader.ReadInt32();
					    break;
						
					case 5:
					    lvl = reader.ReadInt32();
					    break;
						
					case 6:
					    head_id = reader.ReadInt32();
					    break;
						
					case 7:
					    guild_name = reader.ReadString();
					    break;
						
					case 8:
					    kill_time = reader.ReadUInt32();
					    break;
						
					case 9:
					    map_id = reader.ReadInt32();
					    break;
						
					case 10:
					    is_online = reader.ReadInt32();
					    break;
						
					case 11:
					    client_server_id = reader.ReadString();
					    break;
					
					// Unknown field numbers take this path. The Lua table is created on the first
					// one, using this.MsgId. ReadFieldItem then consumes the field's value, so the
					// loop stays aligned on the next header.
					default:
						XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
						if(extend == null) extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, this.MsgId, i);
						break;
						
				}
			}
			
			
		}
		
		/// <summary>
		/// Writes only non-default fields, in field-number order. For example, with lvl = 0 and
		/// map_id = 12, field 5 is skipped and field 9 is written as a varint, so reading it back
		/// leaves lvl at 0 on a new instance.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer) {
			
			if(playerid != default(uint)){
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(playerid, writer);
			}
			
			// Compared to "" so an empty string is omitted, matching the "" DefaultValue and the
			// "" initialiser. Read then leaves name at "".
			if(name != ""){
				
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(name, writer);
			}
			
			if(sex != default(int)){
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(sex, writer);
			}
			
			if(career != default(int)){
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(career, writer);
			}
			
			if(lvl != default(int)){
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(lvl, writer);
			}
			
			if(head_id != default(int)){
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(head_id, writer);
			}
			
			if(guild_name != ""){
				
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(guild_name, writer);
			}
			
			if(kill_time != default(uint)){
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(kill_time, writer);
			}
			
			if(map_id != default(int)){
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(map_id, writer);
			}
			
			if(is_online != default(int)){
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(is_online, writer);
			}
			
			if(client_server_id != ""){
				
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(client_server_id, writer);
			}
			
		}
		
	}

	/// <summary>
	/// Request for a page of kill records. The list of map type ids may narrow them.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestKillEnemies")]
	public class MsgRequestKillEnemies : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"page", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int page;
		
		/// <summary>
		/// Repeated int field. Read accepts both the packed and the one-value-per-header form.
		/// Write always emits the one-value-per-header form.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name = @"map_type_id_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> map_type_id_list = new List<int>();
		
		
		public MsgRequestKillEnemies(){
			MsgId = 759750694;
		}
		
		public override void Read(ProtoBuf.ProtoReader reader) {
			extend = null;
			int i;
			while ((i = reader.ReadFieldHeader()) > 0)
			{
				switch (i)
				{
						
						
					case 1:
					    page = reader.ReadInt32();
					    break;
						
					case 2:
					// A length-delimited wire type means the values are packed in one block. Any
					// other wire type means each value has its own field-2 header.
					if (reader.WireType != global::ProtoBuf.WireType.String) {
						var seekto = reader.FieldNumber;
						// Reads the current value, then keeps going while the next header is also
						// field 2. TryReadFieldHeader consumes the header only when the number
						// matches, so a different field is left for the outer loop.
						do {
							// The list is not cleared before reading, so reading into an instance
							// that already holds ids appends to them.
							map_type_id_list.Add(reader.ReadInt32());
						} while (reader.TryReadFieldHeader(seekto));
					} else {
						// Packed form: opens the length-delimited block and reads varints until
						// HasSubValue reports the block is used up. EndSubItem then returns the
						// reader to the outer message.
						global::ProtoBuf.SubItemToken st_12 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
						   map_type_id_list.Add(reader.ReadInt32());
						
						global::ProtoBuf.ProtoReader.EndSubItem(st_12, reader);
					}
					break;
					
					default:
						XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
						if(extend == null) extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, this.MsgId, i);
						break;
						
				}
			}
			
			
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer) {
			
			if(page != default(int)){
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(page, writer);
			}
			
			if(map_type_id_list != null)
			{
				// Each id gets its own header. For the list [3, 7], this writes two field-2
				// varints, 3 and then 7. An empty list writes nothing.
				foreach (int item in map_type_id_list)
				{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(item, writer);
				}
			}
			
		}
		
	}

	/// <summary>
	/// One page of kill records with page, all_page and last_request_time values. Each record is a
	/// nested PlayerBeKillData.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseKillEnemies")]
	public class MsgResponseKillEnemies : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"page", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int page;
		
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"all_page", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int all_page;
		
		/// <summary>
		/// Uses field number 1 even though it is declared third. Write emits it first because Write
		/// goes in field-number order.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name = @"kill_me_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<PlayerBeKillData> kill_me_list = new List<PlayerBeKillData>();
		
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"last_request_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int last_request_time;
		
		
		public MsgResponseKillEnemies(){
			MsgId = 2389899767;
		}
		
		public override void Read(ProtoBuf.ProtoReader reader) {
			extend = null;
			int i;
			while ((i = reader.ReadFieldHeader()) > 0)
			{
				switch (i)
				{
						
					case 1:
						
						var seekto = reader.FieldNumber;
						// Clear runs each time a run of field-1 headers begins. The list then
						// holds only the records from the most recent consecutive run.
						kill_me_list.Clear();
						do{
							// Each record is a length-delimited sub-item. StartSubItem limits the
							// reader to that record's bytes, so item.Read stops at its end rather
							// than consuming the outer message's fields.
							global::ProtoBuf.SubItemToken st_1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
							PlayerBeKillData item = new PlayerBeKillData();
							// A new PlayerBeKillData is filled per record. Its own default branch
							// handles unknown inner fields, into that record's extend table.
							item.Read(reader);
							kill_me_list.Add(item);
							global::ProtoBuf.ProtoReader.EndSubItem(st_1, reader);
						} while (reader.TryReadFieldHeader(seekto));
										
						break;
						
					case 2:
					    page = reader.ReadInt32();
					    break;
						
					case 3:
					    all_page = reader.ReadInt32();
					    break;
						
					case 4:
					    last_request_time = reader.ReadInt32();
					    break;
					
					default:
						XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
						if(extend == null) extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, this.MsgId, i);
						break;
						
				}
			}
			
			
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer) {
			
			if(kill_me_list != null)
			{
				foreach (PlayerBeKillData item in kill_me_list)
				{
				// Every record gets its own field-1 header with the String wire type. StartSubItem
				// and EndSubItem bracket item.Write so protobuf-net can write the record's length
				// prefix. Null entries in the list are not checked here.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
				item.Write(writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
				}
			}
			
			if(page != default(int)){
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(page, writer);
			}
			
			if(all_page != default(int)){
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(all_page, writer);
			}
			
			if(last_request_time != default(int)){
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(last_request_time, writer);
			}
			
		}
		
	}

	/// <summary>
	/// Has no fields: Read consumes nothing and Write emits an empty body. Unlike the other Read
	/// methods, Read here does not reset extend.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestUpdateKills")]
	public class MsgRequestUpdateKills : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
		
		public MsgRequestUpdateKills(){
			MsgId = 1759982517;
		}
		
		public override void Read(ProtoBuf.ProtoReader reader) {
			
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer) {
			
		}
		
	}

	/// <summary>
	/// Reply holding a single int count, field 1, which is omitted when 0.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseUpdateKills")]
	public class MsgResponseUpdateKills : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int num;
		
		
		public MsgResponseUpdateKills(){
			MsgId = 3420269156;
		}
		
		public override void Read(ProtoBuf.ProtoReader reader) {
			extend = null;
			int i;
			while ((i = reader.ReadFieldHeader()) > 0)
			{
				switch (i)
				{
						
					case 1:
					    num = reader.ReadInt32();
					    break;
					
					default:
						XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
						if(extend == null) extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, this.MsgId, i);
						break;
						
				}
			}
			
			
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer) {
			
			if(num != default(int)){
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
			}
			
		}
		
	}

	/// <summary>
	/// Carries one player id, field 1. Read and Write follow the same pattern as
	/// PlayerBeKillData.playerid, so an id of 0 is not sent.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgAddEnemiesRequest")]
	public class MsgAddEnemiesRequest : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(0L)]
		public uint playerid;
		
		public MsgAddEnemiesRequest(){
			MsgId = 863167577;
		}
		
		public override void Read(ProtoBuf.ProtoReader reader) {
			extend = null;
			int i;
			while ((i = reader.ReadFieldHeader()) > 0)
			{
				switch (i)
				{
					case 1:
					    playerid = reader.ReadUInt32();
					    break;
					
					default:
						XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
						if(extend == null) extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, this.MsgId, i);
						break;
						
				}
			}
			
			
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer) {
			
			if(playerid != default(uint)){
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(playerid, writer);
			}
			
		}
		
	}

	/// <summary>
	/// Same single playerid layout as MsgAddEnemiesRequest, distinguished only by its MsgId.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgDeleteEnemiesRequest")]
	public class MsgDeleteEnemiesRequest : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(0L)]
		public uint playerid;
		
		public MsgDeleteEnemiesRequest(){
			MsgId = 3083073248;
		}
		
		public override void Read(ProtoBuf.ProtoReader reader) {
			extend = null;
			int i;
			while ((i = reader.ReadFieldHeader()) > 0)
			{
				switch (i)
				{
					case 1:
					    playerid = reader.ReadUInt32();
					    break;
					
					default:
						XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
						if(extend == null) extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, this.MsgId, i);
						break;
						
				}
			}
			
			
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer) {
			
			if(playerid != default(uint)){
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(playerid, writer);
			}
			
		}
		
	}

	/// <summary>
	/// Has no fields, and both Read and Write are empty, so the body carries nothing.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgEnemiesRequest")]
	public class MsgEnemiesRequest : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
		
		public MsgEnemiesRequest(){
			MsgId = 1893937479;
		}
		
		public override void Read(ProtoBuf.ProtoReader reader) {
			
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer) {
			
		}
		
	}

	/// <summary>
	/// Reply with an int op and a list of FriendStruct entries, each nested as a sub-item.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgEnemiesResponse")]
	public class MsgEnemiesResponse : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"op", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int op;
		
		[global::ProtoBuf.ProtoMember(2, Name = @"enemies", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<FriendStruct> enemies = new List<FriendStruct>();
		
		
		public MsgEnemiesResponse(){
			MsgId = 3057132963;
		}
		
		public override void Read(ProtoBuf.ProtoReader reader) {
			extend = null;
			int i;
			while ((i = reader.ReadFieldHeader()) > 0)
			{
				switch (i)
				{
						
						
					case 1:
					    op = reader.ReadInt32();
					    break;
						
					case 2:
						
						var seekto = reader.FieldNumber;
						// As in MsgResponseKillEnemies, the list is cleared at the start of each
						// consecutive run of field-2 entries. Each entry is then filled by
						// FriendStruct.Read inside its own sub-item.
						enemies.Clear();
						do{
							global::ProtoBuf.SubItemToken st_2 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
							FriendStruct item = new FriendStruct();
							item.Read(reader);
							enemies.Add(item);
							global::ProtoBuf.ProtoReader.EndSubItem(st_2, reader);
						} while (reader.TryReadFieldHeader(seekto));
										
						break;
					
					default:
						XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
						if(extend == null) extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, this.MsgId, i);
						break;
						
				}
			}
			
			
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer) {
			
			if(op != default(int)){
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(op, writer);
			}
			
			if(enemies != null)
			{
				foreach (FriendStruct item in enemies)
				{
				// Each FriendStruct is written under its own field-2 header inside a sub-item, so
				// the receiver's Read loop can take them back one entry at a time.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
				item.Write(writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
				}
			}
			
		}
		
	}

	/// <summary>
	/// Single playerid message, with the same field layout as the add and delete enemy requests.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestFollowEnemies")]
	public class MsgRequestFollowEnemies : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(0L)]
		public uint playerid;
		
		public MsgRequestFollowEnemies(){
			MsgId = 2003676758;
		}
		
		public override void Read(ProtoBuf.ProtoReader reader) {
			extend = null;
			int i;
			while ((i = reader.ReadFieldHeader()) > 0)
			{
				switch (i)
				{
					case 1:
					    playerid = reader.ReadUInt32();
					    break;
					
					default:
						XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
						if(extend == null) extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, this.MsgId, i);
						break;
						
				}
			}
			
			
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer) {
			
			if(playerid != default(uint)){
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(playerid, writer);
			}
			
		}
		
	}

	/// <summary>
	/// Single playerid message; only the MsgId sets it apart from MsgRequestFollowEnemies.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestCancelFollowEnemies")]
	public class MsgRequestCancelFollowEnemies : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(0L)]
		public uint playerid;
		
		public MsgRequestCancelFollowEnemies(){
			MsgId = 120812608;
		}
		
		public override void Read(ProtoBuf.ProtoReader reader) {
			extend = null;
			int i;
			while ((i = reader.ReadFieldHeader()) > 0)
			{
				switch (i)
				{
					case 1:
					    playerid = reader.ReadUInt32();
					    break;
					
					default:
						XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
						if(extend == null) extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, this.MsgId, i);
						break;
						
				}
			}
			
			
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer) {
			
			if(playerid != default(uint)){
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(playerid, writer);
			}
			
		}
		
	}
	
	
	/// <summary>
	/// Carries only a list of map type ids, field 1, using the same packed-or-unpacked reading as
	/// MsgRequestKillEnemies.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgDelEnemiesKillLogByMap")]
	public class MsgDelEnemiesKillLogByMap : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
		
		[global::ProtoBuf.ProtoMember(1, Name = @"map_type_id_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> map_type_id_list = new List<int>();
		
		
		public MsgDelEnemiesKillLogByMap(){
			MsgId = 2861720182;
		}
		
		public override void Read(ProtoBuf.ProtoReader reader) {
			extend = null;
			int i;
			while ((i = reader.ReadFieldHeader()) > 0)
			{
				switch (i)
				{
						
					case 1:
					// Here the repeated ids are field 1 rather than field 2, so the
					// TryReadFieldHeader loop continues while headers are field 1.
					if (reader.WireType != global::ProtoBuf.WireType.String) {
						var seekto = reader.FieldNumber;
						do {
							map_type_id_list.Add(reader.ReadInt32());
						} while (reader.TryReadFieldHeader(seekto));
					} else {
						global::ProtoBuf.SubItemToken st_12 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
						   map_type_id_list.Add(reader.ReadInt32());
						
						global::ProtoBuf.ProtoReader.EndSubItem(st_12, reader);
					}
					break;
					
					default:
						XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
						if(extend == null) extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, this.MsgId, i);
						break;
						
				}
			}
			
			
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer) {
			
			
			// Writes one field-1 varint per id. An empty list produces an empty body.
			if(map_type_id_list != null)
			{
				foreach (int item in map_type_id_list)
				{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(item, writer);
				}
			}
			
		}
		
	}

 
	/// <summary>
	/// Both methods have empty bodies, so calling them leaves dest unchanged.
	/// </summary>
	public class MsgFriendListRequestHelper
	{
		public static void Copy(MsgFriendListRequest dest, MsgFriendListRequest src)
		{
		}
		
		public static void Merge(MsgFriendListRequest dest, MsgFriendListRequest src)
		{
		}
	}
	public class MsgAddFriendRequestHelper
	{
		/// <summary>
		/// Copy assigns every field from src, including zero.
		/// </summary>
		public static void Copy(MsgAddFriendRequest dest, MsgAddFriendRequest src)
		{
			dest.playerid = src.playerid;
		}
		
		/// <summary>
		/// Merge only takes non-default values from src. With dest.playerid = 42, a src.playerid of
		/// 0 keeps 42, while Copy would set it to 0.
		/// </summary>
		public static void Merge(MsgAddFriendRequest dest, MsgAddFriendRequest src)
		{
			if (src.playerid != default(uint))
			{
				dest.playerid = src.playerid;
			}
		}
	}
	public class MsgDeleteFriendRequestHelper
	{
		public static void Copy(MsgDeleteFriendRequest dest, MsgDeleteFriendRequest src)
		{
			dest.playerid = src.playerid;
		}
		
		public static void Merge(MsgDeleteFriendRequest dest, MsgDeleteFriendRequest src)
		{
			if (src.playerid != default(uint))
			{
				dest.playerid = src.playerid;
			}
		}
	}
	public class MsgAddBlackRequestHelper
	{
		public static void Copy(MsgAddBlackRequest dest, MsgAddBlackRequest src)
		{
			dest.playerid = src.playerid;
		}
		
		public static void Merge(MsgAddBlackRequest dest, MsgAddBlackRequest src)
		{
			if (src.playerid != default(uint))
			{
				dest.playerid = src.playerid;
			}
		}
	}
	public class MsgDeleteBlackRequestHelper
	{
		public static void Copy(MsgDeleteBlackRequest dest, MsgDeleteBlackRequest src)
		{
			dest.playerid = src.playerid;
		}
		
		public static void Merge(MsgDeleteBlackRequest dest, MsgDeleteBlackRequest src)
		{
			if (src.playerid != default(uint))
			{
				dest.playerid = src.playerid;
			}
		}
	}
	/// <summary>
	/// Same Copy and Merge pattern, applied to the string field playerinfo.
	/// </summary>
	public class MsgSearchRequsetHelper
	{
		public static void Copy(MsgSearchRequset dest, MsgSearchRequset src)
		{
			dest.playerinfo = src.playerinfo;
		}
		
		public static void Merge(MsgSearchRequset dest, MsgSearchRequset src)
		{
			// An empty src string counts as unset, so Merge keeps dest's existing text. Copy would
			// overwrite it with "".
			if (src.playerinfo != "")
			{
				dest.playerinfo = src.playerinfo;
			}
		}
	}
	/// <summary>
	/// Both methods rebuild dest.gifts from src instead of sharing items. Each gift is a new
	/// FriendGiftStruct filled by FriendGiftStructHelper.Copy, so later edits to src items do not
	/// reach dest.
	/// </summary>
	public class MsgSendItemRequestHelper
	{
		public static void Copy(MsgSendItemRequest dest, MsgSendItemRequest src)
		{
			dest.gifts.Clear();
			foreach (FriendGiftStruct gifts_src in src.gifts)
			{
				FriendGiftStruct gifts_dest_item = new FriendGiftStruct();
				FriendGiftStructHelper.Copy(gifts_dest_item, gifts_src);
				dest.gifts.Add(gifts_dest_item);
			}
			dest.playerid = src.playerid;
		}
		
		public static void Merge(MsgSendItemRequest dest, MsgSendItemRequest src)
		{
			// Unlike the scalar fields, Merge replaces the gift list outright. If src.gifts is
			// empty, dest.gifts ends up empty too.
			dest.gifts.Clear();
			foreach (FriendGiftStruct gifts_src in src.gifts)
			{
				FriendGiftStruct gifts_dest_item = new FriendGiftStruct();
				FriendGiftStructHelper.Copy(gifts_dest_item, gifts_src);
				dest.gifts.Add(gifts_dest_item);
			}
			if (src.playerid != default(uint))
			{
				dest.playerid = src.playerid;
			}
		}
	}
	public class MsgSendGiftRequestHelper
	{
		public static void Copy(MsgSendGiftRequest dest, MsgSendGiftRequest src)
		{
			dest.playerid = src.playerid;
			dest.context = src.context;
			dest.itemid = src.itemid;
			dest.num = src.num;
		}
		
		/// <summary>
		/// Each of the four fields is taken from src only when it is non-default. For example, with
		/// src.num = 0 and src.itemid = 9, dest keeps its num and gets itemid 9.
		/// </summary>
		public static void Merge(MsgSendGiftRequest dest, MsgSendGiftRequest src)
		{
			if (src.playerid != default(uint))
			{
				dest.playerid = src.playerid;
			}
			if (src.context != "")
			{
				dest.context = src.context;
			}
			if (src.itemid != default(int))
			{
				dest.itemid = src.itemid;
			}
			if (src.num != default(int))
			{
				dest.num = src.num;
			}
		}
	}
	public class MsgSendGiftAutoBuyRequestHelper
	{
		/// <summary>
		/// Shaped like MsgSendGiftRequestHelper, but with shopid in place of itemid. Copy takes all
		/// four fields as they are.
		/// </summary>
		public static void Copy(MsgSendGiftAutoBuyRequest dest, MsgSendGiftAutoBuyRequest src)
		{
			dest.playerid = src.playerid;
			dest.context = src.context;
			dest.shopid = src.shopid;
			dest.num = src.num;
		}
		
		public static void Merge(MsgSendGiftAutoBuyRequest dest, MsgSendGiftAutoBuyRequest src)
		{
			if (src.playerid != default(uint))
			{
				dest.playerid = src.playerid;
			}
			if (src.context != "")
			{
				dest.context = src.context;
			}
			if (src.shopid != default(int))
			{
				dest.shopid = src.shopid;
			}
			if (src.num != default(int))
			{
				dest.num = src.num;
			}
		}
	}
	/// <summary>
	/// Both methods have empty bodies, so Copy and Merge leave dest as it was.
	/// </summary>
	public class MsgRecommendedRequsetHelper
	{
		public static void Copy(MsgRecommendedRequset dest, MsgRecommendedRequset src)
		{
		}
		
		public static void Merge(MsgRecommendedRequset dest, MsgRecommendedRequset src)
		{
		}
	}
    
}
