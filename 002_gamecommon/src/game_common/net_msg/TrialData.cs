/*
 * Holds trial state as twelve typed fields numbered 1 to 12, with an extend Lua table catching any
 * other field number. As a SyncObject it can read a full message through Read. It can also read an
 * incremental update through SyncReadFromStream, which records each field name in mUpdateFieldFlag
 * and calls DispatchFieldUpdate at the end. Write emits nonzero ints and a non-empty challengename
 * in ascending field order. Its field numbers differ from those of SyncTrialData; for example,
 * challengename is field 5 here and field 3 there, so the two encodings are not interchangeable.
 */
using global::System;
using global::System.Collections.Generic;
using global::ProtoBuf;
using global::XLua;
using global::System.Reflection;
using global::System.IO;

namespace game_common.net_msg
{
	[Serializable, ProtoContract(Name=@"TrialData")]
	public class TrialData : global::ProtoBuf.Net.SyncObject
	{
		/// <summary>
		/// Created on the first undeclared field number; Read resets it to null, while
		/// SyncReadFromStream keeps the existing table.
		/// </summary>
		public LuaTable extend;
		
		public TrialData()
		{
			// Equals the id that TrialData_register passes to MsgFactory.RegCreator for this type.
			MsgId = 3878811596;
		}
		
		/// <summary>
		///  Read from stream
		/// </summary>
		/// <param name="reader"></param>
		public override void SyncReadFromStream(ProtoReader reader)
		{
			// Only fields present in the update are assigned and flagged, and the rest keep their
			// current values.
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				LuaEnv luaenv;
				switch (fieldNumber)
				{
				case 1:
					this.mission_num = (int)reader.ReadInt32();
					// Each flag string equals the field's ProtoMember Name; for example, field 10
					// adds "refresh_time".
					this.mUpdateFieldFlag.Add("mission_num");
					break;
				case 2:
					this.ishard = (int)reader.ReadInt32();
					this.mUpdateFieldFlag.Add("ishard");
					break;
				case 3:
					this.isfinish = (int)reader.ReadInt32();
					this.mUpdateFieldFlag.Add("isfinish");
					break;
				case 4:
					this.isgetaward = (int)reader.ReadInt32();
					this.mUpdateFieldFlag.Add("isgetaward");
					break;
				case 5:
					// Field 5 is length-delimited text, read with ReadString to match the String
					// wire type that Write uses.
					this.challengename = reader.ReadString();
					this.mUpdateFieldFlag.Add("challengename");
					break;
				case 6:
					this.challengeid = (int)reader.ReadInt32();
					this.mUpdateFieldFlag.Add("challengeid");
					break;
				case 7:
					this.challenmodelid = (int)reader.ReadInt32();
					this.mUpdateFieldFlag.Add("challenmodelid");
					break;
				case 8:
					this.challentype = (int)reader.ReadInt32();
					this.mUpdateFieldFlag.Add("challentype");
					break;
				case 9:
					this.failcount = (int)reader.ReadInt32();
					this.mUpdateFieldFlag.Add("failcount");
					break;
				case 10:
					// refresh_time is a plain int32 read the same way as the counters; nothing
					// here converts it into a time value.
					this.refresh_time = (int)reader.ReadInt32();
					this.mUpdateFieldFlag.Add("refresh_time");
					break;
				case 11:
					this.refresh_count = (int)reader.ReadInt32();
					this.mUpdateFieldFlag.Add("refresh_count");
					break;
				case 12:
					this.isfail = (int)reader.ReadInt32();
					this.mUpdateFieldFlag.Add("isfail");
					break;
				default:
					luaenv =  LuaManager.Instance.LuaEnv;
					if (this.extend == null)
					{
						this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
					}
					// Undeclared fields go to SyncReadFieldItem, which is also handed
					// mUpdateFieldFlag, unlike the ReadFieldItem call in Read.
					LuaProtoUtility.SyncReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, MsgId, fieldNumber, mUpdateFieldFlag);
					break;
				}
			}
			// Called once after the last field, even when the update carried no fields.
			this.DispatchFieldUpdate();
		}
		
		/// <summary>
		///  Read from stream
		/// </summary>
		/// <param name="reader"></param>
		public override void Read(ProtoReader reader)
		{
			// Full-message read: extend is dropped, no update flags are recorded and nothing is
			// dispatched.
			this.extend = null;
			int fieldNumber;
			// Typed fields absent from the stream are not zeroed, so a reused instance keeps its
			// earlier values for them; if a field number repeats in the stream, the later value
			// overwrites the earlier one.
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				LuaEnv luaenv;
				switch (fieldNumber)
				{
				case 1:
					this.mission_num = (int)reader.ReadInt32();
					break;
				case 2:
					this.ishard = (int)reader.ReadInt32();
					break;
				case 3:
					this.isfinish = (int)reader.ReadInt32();
					break;
				case 4:
					this.isgetaward = (int)reader.ReadInt32();
					break;
				case 5:
					this.challengename = reader.ReadString();
					break;
				case 6:
					this.challengeid = (int)reader.ReadInt32();
					break;
				case 7:
					this.challenmodelid = (int)reader.ReadInt32();
					break;
				case 8:
					this.challentype = (int)reader.ReadInt32();
					break;
				case 9:
					this.failcount = (int)reader.ReadInt32();
					break;
				case 10:
					this.refresh_time = (int)reader.ReadInt32();
					break;
				case 11:
					this.refresh_count = (int)reader.ReadInt32();
					break;
				case 12:
					this.isfail = (int)reader.ReadInt32();
					break;
				default:
					luaenv =  LuaManager.Instance.LuaEnv;
					// The null check builds the Lua table at most once per Read, however many
					// undeclared fields follow.
					if (this.extend == null)
					{
						this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, MsgId, fieldNumber);
					break;
				}
			}
		}
		
		/// <summary>
		///  Write to a stream
		/// </summary>
		/// <param name="writer"></param>
		public override void Write(ProtoWriter writer)
		{
			// Each int is written only when nonzero: isfinish 1 and isgetaward 0 produce one
			// field-3 header plus the varint 1, and nothing for field 4.
			if(this.mission_num != 0){
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.mission_num, writer);
			}
			if(this.ishard != 0){
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.ishard, writer);
			}
			if(this.isfinish != 0){
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.isfinish, writer);
			}
			if(this.isgetaward != 0){
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.isgetaward, writer);
			}
			// Omitted when empty, so the "" default never goes on the wire.
			if(this.challengename != ""){
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(this.challengename, writer);
			}
			if(this.challengeid != 0){
				ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.challengeid, writer);
			}
			if(this.challenmodelid != 0){
				ProtoBuf.ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.challenmodelid, writer);
			}
			if(this.challentype != 0){
				ProtoBuf.ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.challentype, writer);
			}
			if(this.failcount != 0){
				ProtoBuf.ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.failcount, writer);
			}
			if(this.refresh_time != 0){
				ProtoBuf.ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.refresh_time, writer);
			}
			if(this.refresh_count != 0){
				ProtoBuf.ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.refresh_count, writer);
			}
			// The field numbers Write uses must match the case labels in both read methods;
			// isfail, for example, is 12 in all three.
			if(this.isfail != 0){
				ProtoBuf.ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.isfail, writer);
			}
		}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mission_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int mission_num;
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ishard", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int ishard;
		
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"isfinish", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int isfinish;
		
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"isgetaward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int isgetaward;
		
		/// <summary>
		/// Starts as "", the value that Write, Merge and DefaultValue all treat as unset.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"challengename", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string challengename = "";
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"challengeid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int challengeid;
		
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"challenmodelid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int challenmodelid;
		
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"challentype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int challentype;
		
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"failcount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int failcount;
		
		/// <summary>
		/// Carried as a TwosComplement int32 varint, like every int field in this type.
		/// </summary>
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"refresh_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int refresh_time;
		
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"refresh_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int refresh_count;
		
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"isfail", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int isfail;
	}
}
