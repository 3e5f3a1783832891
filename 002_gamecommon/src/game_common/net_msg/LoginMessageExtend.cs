/*
 * Encodes and decodes six message types by hand in protocol buffer wire format, and adds static
 * copy and merge helpers for six more message types that are declared elsewhere. Each message
 * class sets its message id in its constructor. Its Read loops over field headers and stores each
 * field it declares, and its Write emits a declared field only when the value differs from its
 * zero or empty default. Read hands any field number the class does not declare to the Lua bridge,
 * which keeps it in a Lua table that each instance creates only when first needed. Each helper's
 * Copy overwrites every field it lists, while Merge takes only the non-default ones.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace game_common.net_msg
{
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name = "MsgReqDbSearchRoleListResp")]
	public class MsgReqDbSearchRoleListResp : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Filled only by Read, with fields whose numbers this class does not declare. It stays
		/// null when every field in the stream is known, and Write does not emit anything from it.
		/// </summary>
		public XLua.LuaTable extend;
		/// <summary>
		/// The default here matches the test in Write, so a host_id of 0 is left off the wire, and
		/// a fresh instance reads it back as 0 because the field starts at 0.
		/// </summary>
		[System.ComponentModel.DefaultValue(default(Int32))]
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"host_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int host_id;

		[System.ComponentModel.DefaultValue("")]
		[ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"username", DataFormat = ProtoBuf.DataFormat.Default)]
		public string username = "";

		[System.ComponentModel.DefaultValue(default(uint))]
		[ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"foreserverid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public uint foreserverid;

		/// <summary>
		/// A repeated field with no DefaultValue. It starts as an empty list rather than null, so
		/// Read can clear and append to it without a null check.
		/// </summary>
		[ProtoBuf.ProtoMember(4, Name = @"rolelist", DataFormat = ProtoBuf.DataFormat.Default)]
		public List<RoleInfo> rolelist = new List<global::game_common.net_msg.RoleInfo>();
		public MsgReqDbSearchRoleListResp()
		{
			// Read passes this id to the Lua bridge along with each unknown field. Every instance
			// of the class carries the same fixed value.
			MsgId = 137554552;
		}

		/// <summary>
		/// Reads until ReadFieldHeader returns 0 at the end of the message. Nothing resets the
		/// declared fields first, so on a reused instance a field missing from the stream keeps its
		/// earlier value. Only extend is cleared.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			// Cleared first so that a table from an earlier Read on this instance does not carry
			// old unknown fields into this result.
			extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch ((int)num)
				{
					case 1: { this.host_id = reader.ReadInt32(); break; }
					case 2: { this.username = reader.ReadString(); break; }
					case 3: { this.foreserverid = reader.ReadUInt32(); break; }
					// Field 4 arrives as one length-delimited RoleInfo per occurrence. The
					// do/while loop drains a run of consecutive occurrences before returning to
					// the outer loop.
					case 4:
						{
							// Keeps the field number so that TryReadFieldHeader continues only
							// while the next header is also field 4. Any other header is left for
							// the outer while loop to read.
							var __key0 = reader.FieldNumber;
							// Drops entries already in the list before the run is read, so the
							// list holds only what this run of field 4 supplies.
							this.rolelist.Clear();
							do
							{
								// The token limits reading to the nested item's bytes until
								// EndSubItem is called with it. This keeps the RoleInfo read
								// inside the item's boundary and then puts the reader back in the
								// outer message.
								var msg5 = ProtoBuf.ProtoReader.StartSubItem(reader);
								var msg6 = new RoleInfo();
								msg6.Read(reader);
								this.rolelist.Add(msg6);
								ProtoBuf.ProtoReader.EndSubItem(msg5, reader);
							} while (reader.TryReadFieldHeader(__key0));
							break;
						}
					// Any field number not matched above lands here.
					default:
						{
							var luaEnv = LuaManager.Instance.LuaEnv;
							// The table is created at most once per Read call, on the first
							// unknown field. A message with no unknown fields therefore leaves
							// extend null and costs no Lua allocation.
							if (extend == null)
							{
								extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
							}
							// The loop asks for the next header right after this call, so this
							// call has to consume the whole payload of field num or the reader
							// would be misaligned.
							LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, this.MsgId, num);
							break;
						}
				}
			}
		}

		/// <summary>
		/// Writes the declared fields in ascending field-number order and skips each default value.
		/// A freshly constructed instance therefore encodes as an empty body.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if (this.host_id != default(Int32))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.host_id, writer);
			}
			// A username of "" is skipped, which matches the empty-string default Read starts
			// from.
			if (this.username != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(this.username, writer);
			}
			if (this.foreserverid != default(uint))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(this.foreserverid, writer);
			}
			// Each element gets its own header with the length-delimited wire type. This is the
			// unpacked repeated form that Read's do/while loop collects. An empty list writes
			// nothing.
			if (this.rolelist != null)
			{

				foreach (var vRolelist in this.rolelist)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
					// StartSubItem and EndSubItem bracket the element so the nested bytes are
					// written as one length-delimited item under field 4.
					var token7 = ProtoBuf.ProtoWriter.StartSubItem(vRolelist, writer);
					vRolelist.Write(writer);
					ProtoBuf.ProtoWriter.EndSubItem(token7, writer);
				}
			}
		}
	}

	/// <summary>
	/// A request carrying a single string field. When that string is empty, Write sends nothing, so
	/// the message body is empty.
	/// </summary>
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name = "MsgAskServerCurVersion")]
	public class MsgAskServerCurVersion : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
		[System.ComponentModel.DefaultValue("")]
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"dummmy", DataFormat = ProtoBuf.DataFormat.Default)]
		public string dummmy = "";

		public MsgAskServerCurVersion()
		{
			MsgId = 1115453103;
		}

		/// <summary>
		/// Follows the same header loop as the other messages, with field 1 as the only declared
		/// number.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch ((int)num)
				{
					case 1: { this.dummmy = reader.ReadString(); break; }
					default:
						{
							var luaEnv = LuaManager.Instance.LuaEnv;
							if (extend == null)
							{
								extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
							}
							LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, this.MsgId, num);
							break;
						}
				}
			}
		}

		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if (this.dummmy != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(this.dummmy, writer);
			}
		}
	}

	/// <summary>
	/// The reply to the version request, carrying a single string field numbered 1.
	/// </summary>
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name = "MsgRespServerCurVersion")]
	public class MsgRespServerCurVersion : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
		[System.ComponentModel.DefaultValue("")]
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"version", DataFormat = ProtoBuf.DataFormat.Default)]
		public string version = "";

		public MsgRespServerCurVersion()
		{
			MsgId = 2739726589;
		}

		/// <summary>
		/// Reads field 1 into version. Any other number goes to extend through the Lua bridge.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch ((int)num)
				{
					case 1: { this.version = reader.ReadString(); break; }
					default:
						{
							var luaEnv = LuaManager.Instance.LuaEnv;
							if (extend == null)
							{
								extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
							}
							LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, this.MsgId, num);
							break;
						}
				}
			}
		}

		/// <summary>
		/// An empty version is not written, so the receiver sees the same thing as an absent field.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if (this.version != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(this.version, writer);
			}
		}
	}

	/// <summary>
	/// Declares fields 1 through 12 and then 14 and 15. Number 13 is not declared, so an incoming
	/// field 13 falls to the default branch in Read and ends up in extend.
	/// </summary>
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name = "MsgRequestNormalIOSLogin")]
	public class MsgRequestNormalIOSLogin : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
		[System.ComponentModel.DefaultValue("")]
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"user_name", DataFormat = ProtoBuf.DataFormat.Default)]
		public string user_name = "";

		[System.ComponentModel.DefaultValue("")]
		[ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"uid", DataFormat = ProtoBuf.DataFormat.Default)]
		public string uid = "";

		[System.ComponentModel.DefaultValue("")]
		[ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"verifytoken", DataFormat = ProtoBuf.DataFormat.Default)]
		public string verifytoken = "";

		[System.ComponentModel.DefaultValue(default(uint))]
		[ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"selplayerid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public uint selplayerid;

		[System.ComponentModel.DefaultValue(default(uint))]
		[ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"foreserverid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public uint foreserverid;

		/// <summary>
		/// Held as a uint and written as a varint. Write sends it only when it is non-zero, so 0
		/// and absence read back the same.
		/// </summary>
		[System.ComponentModel.DefaultValue(default(uint))]
		[ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"justauth", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public uint justauth;

		[System.ComponentModel.DefaultValue("")]
		[ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"packagename", DataFormat = ProtoBuf.DataFormat.Default)]
		public string packagename = "";

		[System.ComponentModel.DefaultValue("")]
		[ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"gameid", DataFormat = ProtoBuf.DataFormat.Default)]
		public string gameid = "";

		[System.ComponentModel.DefaultValue("")]
		[ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"extend1", DataFormat = ProtoBuf.DataFormat.Default)]
		public string extend1 = "";

		[System.ComponentModel.DefaultValue("")]
		[ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"extend2", DataFormat = ProtoBuf.DataFormat.Default)]
		public string extend2 = "";

		[System.ComponentModel.DefaultValue("")]
		[ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"extend3", DataFormat = ProtoBuf.DataFormat.Default)]
		public string extend3 = "";

		[System.ComponentModel.DefaultValue("")]
		[ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"extend4", DataFormat = ProtoBuf.DataFormat.Default)]
		public string extend4 = "";

		/// <summary>
		/// The numbering jumps from 12 to 14 here. The attribute number, the case label in Read and
		/// the header in Write must all use the same value.
		/// </summary>
		[System.ComponentModel.DefaultValue("")]
		[ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"extend5", DataFormat = ProtoBuf.DataFormat.Default)]
		public string extend5 = "";

		[System.ComponentModel.DefaultValue("")]
		[ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"extend6", DataFormat = ProtoBuf.DataFormat.Default)]
		public string extend6 = "";
		public MsgRequestNormalIOSLogin()
		{
			MsgId = 1542495676;
		}

		/// <summary>
		/// Numbers 13 and anything above 15 have no case here, so they go to extend.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch ((int)num)
				{
					case 1: { this.user_name = reader.ReadString(); break; }
					case 2: { this.uid = reader.ReadString(); break; }
					case 3: { this.verifytoken = reader.ReadString(); break; }
					case 4: { this.selplayerid = reader.ReadUInt32(); break; }
					case 5: { this.foreserverid = reader.ReadUInt32(); break; }
					case 6: { this.justauth = reader.ReadUInt32(); break; }
					case 7: { this.packagename = reader.ReadString(); break; }
					case 8: { this.gameid = reader.ReadString(); break; }
					case 9: { this.extend1 = reader.ReadString(); break; }
					case 10: { this.extend2 = reader.ReadString(); break; }
					case 11: { this.extend3 = reader.ReadString(); break; }
					case 12: { this.extend4 = reader.ReadString(); break; }
					case 14: { this.extend5 = reader.ReadString(); break; }
					case 15: { this.extend6 = reader.ReadString(); break; }
					default:
						{
							var luaEnv = LuaManager.Instance.LuaEnv;
							if (extend == null)
							{
								extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
							}
							LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, this.MsgId, num);
							break;
						}
				}
			}
		}

		/// <summary>
		/// Each string is written only when it is not "" and each uint only when it is not 0. For
		/// example, an instance with just uid and justauth set emits exactly fields 2 and 6.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if (this.user_name != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(this.user_name, writer);
			}
			if (this.uid != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(this.uid, writer);
			}
			if (this.verifytoken != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(this.verifytoken, writer);
			}
			if (this.selplayerid != default(uint))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(this.selplayerid, writer);
			}
			if (this.foreserverid != default(uint))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(this.foreserverid, writer);
			}
			if (this.justauth != default(uint))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(this.justauth, writer);
			}
			if (this.packagename != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(this.packagename, writer);
			}
			if (this.gameid != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(this.gameid, writer);
			}
			if (this.extend1 != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(this.extend1, writer);
			}
			if (this.extend2 != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(this.extend2, writer);
			}
			if (this.extend3 != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(this.extend3, writer);
			}
			if (this.extend4 != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(this.extend4, writer);
			}
			// extend5 is written under field 14, not 13, matching its attribute and the case in
			// Read.
			if (this.extend5 != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(this.extend5, writer);
			}
			if (this.extend6 != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(this.extend6, writer);
			}
		}
	}

	/// <summary>
	/// Uses the same numbers and wire types as the iOS login request for fields 1 through 7, then
	/// differs from field 8 onward. Field 8 is timestamp, 9 is isios, 10 is gamename and 11 is
	/// gameid.
	/// </summary>
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name = "MsgRequestAbroadLogin")]
	public class MsgRequestAbroadLogin : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
		[System.ComponentModel.DefaultValue("")]
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"user_name", DataFormat = ProtoBuf.DataFormat.Default)]
		public string user_name = "";

		[System.ComponentModel.DefaultValue("")]
		[ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"uid", DataFormat = ProtoBuf.DataFormat.Default)]
		public string uid = "";

		[System.ComponentModel.DefaultValue("")]
		[ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"verifytoken", DataFormat = ProtoBuf.DataFormat.Default)]
		public string verifytoken = "";

		[System.ComponentModel.DefaultValue(default(uint))]
		[ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"selplayerid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public uint selplayerid;

		[System.ComponentModel.DefaultValue(default(uint))]
		[ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"foreserverid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public uint foreserverid;

		[System.ComponentModel.DefaultValue(default(uint))]
		[ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"justauth", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public uint justauth;

		[System.ComponentModel.DefaultValue("")]
		[ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"packagename", DataFormat = ProtoBuf.DataFormat.Default)]
		public string packagename = "";

		/// <summary>
		/// Carried as a string, so Write omits it only when it is empty, whatever text it holds.
		/// </summary>
		[System.ComponentModel.DefaultValue("")]
		[ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"timestamp", DataFormat = ProtoBuf.DataFormat.Default)]
		public string timestamp = "";

		/// <summary>
		/// A uint rather than a bool. Write sends any non-zero value, so 0 and absence decode to
		/// the same result.
		/// </summary>
		[System.ComponentModel.DefaultValue(default(uint))]
		[ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"isios", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public uint isios;

		[System.ComponentModel.DefaultValue("")]
		[ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"gamename", DataFormat = ProtoBuf.DataFormat.Default)]
		public string gamename = "";

		[System.ComponentModel.DefaultValue("")]
		[ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"gameid", DataFormat = ProtoBuf.DataFormat.Default)]
		public string gameid = "";
		public MsgRequestAbroadLogin()
		{
			MsgId = 3826673821;
		}

		/// <summary>
		/// Same loop as the other messages. Numbers 1 through 11 are declared here, and every other
		/// number goes to extend.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch ((int)num)
				{
					case 1: { this.user_name = reader.ReadString(); break; }
					case 2: { this.uid = reader.ReadString(); break; }
					case 3: { this.verifytoken = reader.ReadString(); break; }
					case 4: { this.selplayerid = reader.ReadUInt32(); break; }
					case 5: { this.foreserverid = reader.ReadUInt32(); break; }
					case 6: { this.justauth = reader.ReadUInt32(); break; }
					case 7: { this.packagename = reader.ReadString(); break; }
					case 8: { this.timestamp = reader.ReadString(); break; }
					case 9: { this.isios = reader.ReadUInt32(); break; }
					case 10: { this.gamename = reader.ReadString(); break; }
					case 11: { this.gameid = reader.ReadString(); break; }
					default:
						{
							var luaEnv = LuaManager.Instance.LuaEnv;
							if (extend == null)
							{
								extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
							}
							LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, this.MsgId, num);
							break;
						}
				}
			}
		}

		/// <summary>
		/// Field 9 is written as a varint and the other fields from 8 onward as length-delimited
		/// strings, matching the reads in Read.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if (this.user_name != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(this.user_name, writer);
			}
			if (this.uid != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(this.uid, writer);
			}
			if (this.verifytoken != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(this.verifytoken, writer);
			}
			if (this.selplayerid != default(uint))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(this.selplayerid, writer);
			}
			if (this.foreserverid != default(uint))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(this.foreserverid, writer);
			}
			if (this.justauth != default(uint))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(this.justauth, writer);
			}
			if (this.packagename != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(this.packagename, writer);
			}
			if (this.timestamp != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(this.timestamp, writer);
			}
			if (this.isios != default(uint))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(this.isios, writer);
			}
			if (this.gamename != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(this.gamename, writer);
			}
			if (this.gameid != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(this.gameid, writer);
			}
		}
	}

	/// <summary>
	/// Three signed 32-bit fields written as varints. Each field is written only when non-zero, so
	/// a receiver cannot tell an explicit 0 from an absent field.
	/// </summary>
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name = "MsgConnectStateChange")]
	public class MsgConnectStateChange : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
		/// <summary>
		/// For example, with NewState 2, OldState 0 and Reason 0, Write emits only field 1 and Read
		/// leaves the other two at their starting value of 0.
		/// </summary>
		[System.ComponentModel.DefaultValue(default(Int32))]
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"NewState", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int NewState;

		[System.ComponentModel.DefaultValue(default(Int32))]
		[ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"OldState", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int OldState;

		[System.ComponentModel.DefaultValue(default(Int32))]
		[ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"Reason", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int Reason;
		public MsgConnectStateChange()
		{
			MsgId = 98133117;
		}

		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch ((int)num)
				{
					case 1: { this.NewState = reader.ReadInt32(); break; }
					case 2: { this.OldState = reader.ReadInt32(); break; }
					case 3: { this.Reason = reader.ReadInt32(); break; }
					default:
						{
							var luaEnv = LuaManager.Instance.LuaEnv;
							if (extend == null)
							{
								extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
							}
							LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, this.MsgId, num);
							break;
						}
				}
			}
		}

		/// <summary>
		/// Writes fields 1 to 3 in order, each behind its own non-zero test.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if (this.NewState != default(Int32))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.NewState, writer);
			}
			if (this.OldState != default(Int32))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.OldState, writer);
			}
			if (this.Reason != default(Int32))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.Reason, writer);
			}
		}
	}
	//MsgRequestLogin
	public class MsgRequestLoginHelper
	{
		/// <summary>
		/// Assigns each field listed here from src to dest with no test, so empty strings and zeros
		/// in src do overwrite dest. Fields not listed keep their values in dest.
		/// </summary>
		static public void Copy(game_common.net_msg.MsgRequestLogin dest, game_common.net_msg.MsgRequestLogin src)
		{
			dest.user_name = src.user_name;
			dest.pwd = src.pwd;
			dest.server_id = src.server_id;
			dest.platform_id = src.platform_id;
			dest.flag = src.flag;
			dest.is_adult = src.is_adult;
			dest.login_ip = src.login_ip;
			dest.login_time = src.login_time;
			dest.code_version = src.code_version;
			dest.selplayerid = src.selplayerid;
			dest.foreserverid = src.foreserverid;
			dest.justauth = src.justauth;
			dest.packagename = src.packagename;

		}

		/// <summary>
		/// Takes a src field only when it is non-empty or non-zero, so defaults in src never clear
		/// dest. For example, with dest.platform_id 3 and src.platform_id 0, dest keeps 3. With
		/// src.user_name "a", dest.user_name becomes "a".
		/// </summary>
		static public void Merge(game_common.net_msg.MsgRequestLogin dest, game_common.net_msg.MsgRequestLogin src)
		{
			if (src.user_name != "") dest.user_name = src.user_name;
			if (src.pwd != "") dest.pwd = src.pwd;
			if (src.server_id != "") dest.server_id = src.server_id;
			if (src.platform_id != 0) dest.platform_id = src.platform_id;
			if (src.flag != "") dest.flag = src.flag;
			if (src.is_adult != 0) dest.is_adult = src.is_adult;
			if (src.login_ip != "") dest.login_ip = src.login_ip;
			if (src.login_time != 0) dest.login_time = src.login_time;
			if (src.code_version != "") dest.code_version = src.code_version;
			if (src.selplayerid != 0) dest.selplayerid = src.selplayerid;
			if (src.foreserverid != 0) dest.foreserverid = src.foreserverid;
			if (src.justauth != 0) dest.justauth = src.justauth;
			if (src.packagename != "") dest.packagename = src.packagename;
		}

	}

	//MsgResponseLogin
	public class MsgResponseLoginHelper
	{
		/// <summary>
		/// Copies all six listed fields unconditionally, including a zero result.
		/// </summary>
		static public void Copy(game_common.net_msg.MsgResponseLogin dest, game_common.net_msg.MsgResponseLogin src)
		{
			dest.result = src.result;
			dest.account_id = src.account_id;
			dest.verifycode = src.verifycode;
			dest.isnew = src.isnew;
			dest.relogincode = src.relogincode;
			dest.logined_server_fore_id = src.logined_server_fore_id;

		}

		/// <summary>
		/// A zero result or id in src leaves dest unchanged, so Merge cannot reset a field to 0.
		/// Copy is needed for that.
		/// </summary>
		static public void Merge(game_common.net_msg.MsgResponseLogin dest, game_common.net_msg.MsgResponseLogin src)
		{
			if (src.result != 0) dest.result = src.result;
			if (src.account_id != 0) dest.account_id = src.account_id;
			if (src.verifycode != 0) dest.verifycode = src.verifycode;
			if (src.isnew != 0) dest.isnew = src.isnew;
			if (src.relogincode != 0) dest.relogincode = src.relogincode;
			if (src.logined_server_fore_id != 0) dest.logined_server_fore_id = src.logined_server_fore_id;
		}

	}

	//MsgRequestCreateRole
	public class MsgRequestCreateRoleHelper
	{
		/// <summary>
		/// Assigns the player name and every numeric field listed here straight from src.
		/// </summary>
		static public void Copy(game_common.net_msg.MsgRequestCreateRole dest, game_common.net_msg.MsgRequestCreateRole src)
		{
			dest.player_name = src.player_name;
			dest.model_id = src.model_id;
			dest.sex = src.sex;
			dest.career = src.career;
			dest.verifycode = src.verifycode;
			dest.h = src.h;
			dest.s = src.s;
			dest.v = src.v;

		}

		/// <summary>
		/// For example, a src that sets only career 4 changes dest.career and leaves dest's name,
		/// sex and the other listed fields as they were.
		/// </summary>
		static public void Merge(game_common.net_msg.MsgRequestCreateRole dest, game_common.net_msg.MsgRequestCreateRole src)
		{
			if (src.player_name != "") dest.player_name = src.player_name;
			if (src.model_id != 0) dest.model_id = src.model_id;
			if (src.sex != 0) dest.sex = src.sex;
			if (src.career != 0) dest.career = src.career;
			if (src.verifycode != 0) dest.verifycode = src.verifycode;
			if (src.h != 0) dest.h = src.h;
			if (src.s != 0) dest.s = src.s;
			if (src.v != 0) dest.v = src.v;
		}

	}

	//MsgResponseCreateRoleResult
	public class MsgResponseCreateRoleResultHelper
	{
		/// <summary>
		/// Overwrites all six listed fields, so an empty player_name in src blanks dest's.
		/// </summary>
		static public void Copy(game_common.net_msg.MsgResponseCreateRoleResult dest, game_common.net_msg.MsgResponseCreateRoleResult src)
		{
			dest.result = src.result;
			dest.player_id = src.player_id;
			dest.verifycode = src.verifycode;
			dest.player_name = src.player_name;
			dest.relogincode = src.relogincode;
			dest.logined_server_fore_id = src.logined_server_fore_id;

		}

		/// <summary>
		/// Same non-default rule as the other Merge helpers. player_name is tested against an empty
		/// string and the numeric fields against 0.
		/// </summary>
		static public void Merge(game_common.net_msg.MsgResponseCreateRoleResult dest, game_common.net_msg.MsgResponseCreateRoleResult src)
		{
			if (src.result != 0) dest.result = src.result;
			if (src.player_id != 0) dest.player_id = src.player_id;
			if (src.verifycode != 0) dest.verifycode = src.verifycode;
			if (src.player_name != "") dest.player_name = src.player_name;
			if (src.relogincode != 0) dest.relogincode = src.relogincode;
			if (src.logined_server_fore_id != 0) dest.logined_server_fore_id = src.logined_server_fore_id;
		}

	}

	//MsgReqDbFindAccount
	public class MsgReqDbFindAccountHelper
	{
		/// <summary>
		/// Copies the eight listed fields directly from src to dest.
		/// </summary>
		static public void Copy(game_common.net_msg.MsgReqDbFindAccount dest, game_common.net_msg.MsgReqDbFindAccount src)
		{
			dest.user_name = src.user_name;
			dest.world_id = src.world_id;
			dest.platform_id = src.platform_id;
			dest.host_id = src.host_id;
			dest.v_user_name = src.v_user_name;
			dest.selplayerid = src.selplayerid;
			dest.foreserverid = src.foreserverid;
			dest.ip = src.ip;

		}

		/// <summary>
		/// Here platform_id is compared with an empty string, while MsgRequestLogin's field of the
		/// same name is compared with 0, so the two messages store it in different types.
		/// </summary>
		static public void Merge(game_common.net_msg.MsgReqDbFindAccount dest, game_common.net_msg.MsgReqDbFindAccount src)
		{
			if (src.user_name != "") dest.user_name = src.user_name;
			if (src.world_id != 0) dest.world_id = src.world_id;
			if (src.platform_id != "") dest.platform_id = src.platform_id;
			if (src.host_id != 0) dest.host_id = src.host_id;
			if (src.v_user_name != "") dest.v_user_name = src.v_user_name;
			if (src.selplayerid != 0) dest.selplayerid = src.selplayerid;
			if (src.foreserverid != 0) dest.foreserverid = src.foreserverid;
			if (src.ip != "") dest.ip = src.ip;
		}

	}

	//MsgReqDbFindAccountByPlayerId
	public class MsgReqDbFindAccountByPlayerIdHelper
	{
		/// <summary>
		/// Overwrites the three listed fields, including zero values.
		/// </summary>
		static public void Copy(game_common.net_msg.MsgReqDbFindAccountByPlayerId dest, game_common.net_msg.MsgReqDbFindAccountByPlayerId src)
		{
			dest.playerid = src.playerid;
			dest.world_id = src.world_id;
			dest.host_id = src.host_id;

		}

		/// <summary>
		/// A src with playerid 0 and host_id 7 updates only host_id in dest.
		/// </summary>
		static public void Merge(game_common.net_msg.MsgReqDbFindAccountByPlayerId dest, game_common.net_msg.MsgReqDbFindAccountByPlayerId src)
		{
			if (src.playerid != 0) dest.playerid = src.playerid;
			if (src.world_id != 0) dest.world_id = src.world_id;
			if (src.host_id != 0) dest.host_id = src.host_id;
		}

	}


}
