/*
 * Defines network messages that decode and encode themselves by hand through protobuf-net's
 * ProtoReader and ProtoWriter, plus static helper classes that move field values between two
 * instances of the same message type. Each Read walks field headers until the reader reports no
 * more fields, stores the known field numbers in typed fields, and passes any other field to a Lua
 * table that is created on demand from the LuaManager environment. Each Write emits a field only
 * when its value differs from the declared default, so a field left at its default is absent from
 * the wire and the receiver keeps its own initializer value. Helper Copy methods assign the fields
 * each one lists, while Merge methods overwrite only with source values that differ from the
 * defaults.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

#region Messages
namespace game_common.net_msg {

	/// <summary>
	/// Carries two unsigned counters, field 1 for a player id and field 2 for a count, both encoded
	/// as varints.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = @"MsgBroadcastServerUseWorldCelebrateRep")]
	[global::System.Serializable]
	public class MsgBroadcastServerUseWorldCelebrateRep : global::ProtoBuf.Net.Msg {
		public MsgBroadcastServerUseWorldCelebrateRep()
		{
			// MsgId is fixed per message type and set in the constructor, so every instance
			// carries it before Read or Write runs. Read also passes it to the Lua helpers when it
			// builds the table for unknown fields.
			this.MsgId = (uint)1653856538;			
		}

		public override void Read(ProtoBuf.ProtoReader reader)
		{
			// Clears the extension table first so that an instance reused for a second Read does
			// not keep unknown fields from the earlier message.
			this.extend = null;
			int fieldNumber;
			// ReadFieldHeader returns zero once the message is exhausted, which ends the loop. A
			// field that appears twice is simply assigned twice, so the last occurrence wins.
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
					case 1:
						use_player_id = reader.ReadUInt32();
						break;
					case 2:
						effect_player_count = reader.ReadUInt32();
						break;
					default:
						// Any field number not handled above lands here. This path depends on
						// LuaManager.Instance having a live LuaEnv, while messages that contain
						// only known fields never touch Lua.
						var Lua = global::LuaManager.Instance.LuaEnv;
						// The table is created on the first unknown field only, so extend stays
						// null for a message made up entirely of known fields.
						if (this.extend == null)
						{
							this.extend = LuaProtoUtility.CreateLuaTable(Lua.L, Lua.translator, this.MsgId);
						}
						// Hands the reader, now positioned at this field's payload, to the Lua
						// helper together with the field number and MsgId, so that the value is
						// stored in extend.
						LuaProtoUtility.ReadFieldItem(Lua.L, reader, Lua.translator, this.extend, this.MsgId, fieldNumber);
						break;
				}
			}
		}

		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			// Zero is the default, so it is never written. For example, use_player_id 0 produces
			// no bytes and the reader leaves the field at 0, while 5 is written as header 1,
			// Variant, followed by 5.
			if (this.use_player_id != default(uint))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant,writer);
				ProtoBuf.ProtoWriter.WriteUInt32(this.use_player_id, writer);
			}
			if (this.effect_player_count != default(uint))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant,writer);
				ProtoBuf.ProtoWriter.WriteUInt32(this.effect_player_count, writer);
			}
		}
		/// <summary>
		/// Holds fields that Read did not recognise. Write never emits this table, so fields kept
		/// here are not sent back out when the message is written again.
		/// </summary>
		public XLua.LuaTable extend;

		/// <summary>
		/// The field number and TwosComplement format here must agree with the case labels in Read
		/// and the Variant headers in Write. Changing one without the others makes the
		/// attribute-driven and hand-written paths disagree.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"use_player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint use_player_id;

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"effect_player_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint effect_player_count;
	}


	/// <summary>
	/// Carries two text fields, a command in field 1 and its arguments in field 2, both encoded
	/// with the length-prefixed String wire type.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = @"MsgOperateCmd")]
	[global::System.Serializable]
	public class MsgOperateCmd : global::ProtoBuf.Net.Msg {
		public MsgOperateCmd()
		{
			this.MsgId = (uint)3357489537;			
		}

		public override void Read(ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
					case 1:
						cmd = reader.ReadString();
						break;
					case 2:
						args = reader.ReadString();
						break;
					default:
						var Lua = global::LuaManager.Instance.LuaEnv;
						if (this.extend == null)
						{
							this.extend = LuaProtoUtility.CreateLuaTable(Lua.L, Lua.translator, this.MsgId);
						}
						LuaProtoUtility.ReadFieldItem(Lua.L, reader, Lua.translator, this.extend, this.MsgId, fieldNumber);
						break;
				}
			}
		}

		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			// Compares by string value against the empty default, so an instance that still holds
			// its "" initializers writes an empty message.
			if (this.cmd != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String,writer);
				ProtoBuf.ProtoWriter.WriteString(this.cmd, writer);
			}
			if (this.args != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String,writer);
				ProtoBuf.ProtoWriter.WriteString(this.args, writer);
			}
		}
		public XLua.LuaTable extend;

		/// <summary>
		/// Initialised to "" to match DefaultValue, which is the value that Write and the helper's
		/// Merge treat as "not set".
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"cmd", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string cmd = "";

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"args", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string args = "";
	}


	/// <summary>
	/// Carries a server id, a float watermark and a config value whose default is 100 rather than
	/// zero, which changes how Write and Merge treat it.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = @"MsgGGNotifyGameUpdateWaterMark")]
	[global::System.Serializable]
	public class MsgGGNotifyGameUpdateWaterMark : global::ProtoBuf.Net.Msg {
		public MsgGGNotifyGameUpdateWaterMark()
		{
			this.MsgId = (uint)493359784;			
		}

		public override void Read(ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
					case 1:
						serverid = reader.ReadUInt32();
						break;
					case 2:
						// Field 2 is read as a fixed 32-bit float, which matches the Fixed32
						// header and FixedSize format used for it elsewhere.
						watermark = reader.ReadSingle();
						break;
					case 3:
						configload = reader.ReadUInt32();
						break;
					default:
						var Lua = global::LuaManager.Instance.LuaEnv;
						if (this.extend == null)
						{
							this.extend = LuaProtoUtility.CreateLuaTable(Lua.L, Lua.translator, this.MsgId);
						}
						LuaProtoUtility.ReadFieldItem(Lua.L, reader, Lua.translator, this.extend, this.MsgId, fieldNumber);
						break;
				}
			}
		}

		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if (this.serverid != default(uint))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant,writer);
				ProtoBuf.ProtoWriter.WriteUInt32(this.serverid, writer);
			}
			// The float is compared with 0. Because -0.0 compares equal to 0, negative zero is not
			// written either, and the receiver reads 0.
			if (this.watermark != default(float))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32,writer);
				ProtoBuf.ProtoWriter.WriteSingle(this.watermark, writer);
			}
			// The default here is 100, not zero. A configload of 100 is omitted and the reader
			// keeps its initializer of 100, while a value of 0 is written explicitly as header 3
			// followed by 0.
			if (this.configload != 100)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant,writer);
				ProtoBuf.ProtoWriter.WriteUInt32(this.configload, writer);
			}
		}
		public XLua.LuaTable extend;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"serverid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint serverid;

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"watermark", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float watermark;

		/// <summary>
		/// The initializer of 100 is what an absent field 3 decodes to, and it must stay equal to
		/// the 100 tested in Write and in the helper's Merge.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"configload", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(100L)]
		public uint configload = (uint)100;
	}


	/// <summary>
	/// Carries a player id, a map id and signed x and y coordinates, using field numbers 1 to 4.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = @"MsgGameRequestGGFlowRouter")]
	[global::System.Serializable]
	public class MsgGameRequestGGFlowRouter : global::ProtoBuf.Net.Msg {
		public MsgGameRequestGGFlowRouter()
		{
			this.MsgId = (uint)1370555198;			
		}

		public override void Read(ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
					case 1:
						playerid = reader.ReadUInt32();
						break;
					case 2:
						mapid = reader.ReadUInt32();
						break;
					case 3:
						// The coordinates are signed and read with ReadInt32 from plain varints,
						// so negative values arrive intact without zigzag encoding.
						pos_x = reader.ReadInt32();
						break;
					case 4:
						pos_y = reader.ReadInt32();
						break;
					default:
						var Lua = global::LuaManager.Instance.LuaEnv;
						if (this.extend == null)
						{
							this.extend = LuaProtoUtility.CreateLuaTable(Lua.L, Lua.translator, this.MsgId);
						}
						LuaProtoUtility.ReadFieldItem(Lua.L, reader, Lua.translator, this.extend, this.MsgId, fieldNumber);
						break;
				}
			}
		}

		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if (this.playerid != default(uint))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant,writer);
				ProtoBuf.ProtoWriter.WriteUInt32(this.playerid, writer);
			}
			if (this.mapid != default(uint))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant,writer);
				ProtoBuf.ProtoWriter.WriteUInt32(this.mapid, writer);
			}
			// Any non-zero coordinate is written, including negatives. Under protobuf's
			// TwosComplement varint encoding, pos_x = -1 takes ten bytes, while pos_x = 0 takes
			// none.
			if (this.pos_x != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant,writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.pos_x, writer);
			}
			if (this.pos_y != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant,writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.pos_y, writer);
			}
		}
		public XLua.LuaTable extend;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint playerid;

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"mapid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint mapid;

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"pos_x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int pos_x;

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"pos_y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int pos_y;
	}


	/// <summary>
	/// Carries a player id and a target scene id as two varint fields.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = @"MsgCrossLoginToScene")]
	[global::System.Serializable]
	public class MsgCrossLoginToScene : global::ProtoBuf.Net.Msg {
		public MsgCrossLoginToScene()
		{
			this.MsgId = (uint)2002836956;			
		}

		public override void Read(ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
					case 1:
						playerid = reader.ReadUInt32();
						break;
					case 2:
						tosceneid = reader.ReadUInt32();
						break;
					default:
						var Lua = global::LuaManager.Instance.LuaEnv;
						if (this.extend == null)
						{
							this.extend = LuaProtoUtility.CreateLuaTable(Lua.L, Lua.translator, this.MsgId);
						}
						LuaProtoUtility.ReadFieldItem(Lua.L, reader, Lua.translator, this.extend, this.MsgId, fieldNumber);
						break;
				}
			}
		}

		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if (this.playerid != default(uint))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant,writer);
				ProtoBuf.ProtoWriter.WriteUInt32(this.playerid, writer);
			}
			if (this.tosceneid != default(uint))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant,writer);
				ProtoBuf.ProtoWriter.WriteUInt32(this.tosceneid, writer);
			}
		}
		public XLua.LuaTable extend;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint playerid;

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"tosceneid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint tosceneid;
	}


	/// <summary>
	/// Carries a single varint field, number 1. A zero value makes Write produce an empty body.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = @"MsgCrossServerStartUp")]
	[global::System.Serializable]
	public class MsgCrossServerStartUp : global::ProtoBuf.Net.Msg {
		public MsgCrossServerStartUp()
		{
			this.MsgId = (uint)3431885382;			
		}

		public override void Read(ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
					case 1:
						foreid = reader.ReadUInt32();
						break;
					default:
						var Lua = global::LuaManager.Instance.LuaEnv;
						if (this.extend == null)
						{
							this.extend = LuaProtoUtility.CreateLuaTable(Lua.L, Lua.translator, this.MsgId);
						}
						LuaProtoUtility.ReadFieldItem(Lua.L, reader, Lua.translator, this.extend, this.MsgId, fieldNumber);
						break;
				}
			}
		}

		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if (this.foreid != default(uint))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant,writer);
				ProtoBuf.ProtoWriter.WriteUInt32(this.foreid, writer);
			}
		}
		public XLua.LuaTable extend;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"foreid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint foreid;
	}

	// helper

	public class MsgResiterGameStartHelper
	{
		/// <summary>
		/// Replaces the destination list with the source's elements, adding them one at a time. The
		/// destination keeps its own list object rather than sharing the source's, although the
		/// elements themselves are added as they are.
		/// </summary>
		public static void Copy(MsgResiterGameStart dest, MsgResiterGameStart src)
		{
			dest.serverid = src.serverid;
			dest.playerlist.Clear();
			foreach (var v in src.playerlist)
			{
				dest.playerlist.Add(v);
			}
			dest.server_bak = src.server_bak;
		}

		/// <summary>
		/// Scalars are overwritten only when the source value is non-zero, but playerlist is
		/// cleared and refilled unconditionally. For example, merging a source with an empty list
		/// empties the destination's list even though the destination's serverid is kept.
		/// </summary>
		public static void Merge(MsgResiterGameStart dest, MsgResiterGameStart src)
		{
			if (src.serverid != default(int))
				dest.serverid = src.serverid;
			dest.playerlist.Clear();
			foreach (var v in src.playerlist)
			{
				dest.playerlist.Add(v);
			}
			if (src.server_bak != default(int))
				dest.server_bak = src.server_bak;
		}
	}

	/// <summary>
	/// Copy assigns both ids, and Merge keeps the destination's values wherever the source holds
	/// zero.
	/// </summary>
	public class MsgResponseGameStartHelper
	{
		public static void Copy(MsgResponseGameStart dest, MsgResponseGameStart src)
		{
			dest.serverid = src.serverid;
			dest.server_bak = src.server_bak;
		}

		public static void Merge(MsgResponseGameStart dest, MsgResponseGameStart src)
		{
			if (src.serverid != default(int))
				dest.serverid = src.serverid;
			if (src.server_bak != default(int))
				dest.server_bak = src.server_bak;
		}
	}

	/// <summary>
	/// Handles one field, serverid, with Copy always assigning it and Merge assigning it only when
	/// the source's value is non-zero.
	/// </summary>
	public class MsgNotifyGGGameDownHelper
	{
		public static void Copy(MsgNotifyGGGameDown dest, MsgNotifyGGGameDown src)
		{
			dest.serverid = src.serverid;
		}

		public static void Merge(MsgNotifyGGGameDown dest, MsgNotifyGGGameDown src)
		{
			if (src.serverid != default(int))
				dest.serverid = src.serverid;
		}
	}

	public class MsgOrderGameToRegisterHelper
	{
		/// <summary>
		/// Both bodies are empty, so calling Copy or Merge leaves dest unchanged.
		/// </summary>
		public static void Copy(MsgOrderGameToRegister dest, MsgOrderGameToRegister src)
		{
		}

		public static void Merge(MsgOrderGameToRegister dest, MsgOrderGameToRegister src)
		{
		}
	}

	public class MsgPlayerLoginCheckHelper
	{
		public static void Copy(MsgPlayerLoginCheck dest, MsgPlayerLoginCheck src)
		{
			dest.playerid = src.playerid;
			dest.destserverid = src.destserverid;
		}

		/// <summary>
		/// Merge cannot reset a field to zero. With a source playerid of 0, the destination keeps,
		/// for example, 42, whereas Copy would set it to 0.
		/// </summary>
		public static void Merge(MsgPlayerLoginCheck dest, MsgPlayerLoginCheck src)
		{
			if (src.playerid != default(uint))
				dest.playerid = src.playerid;
			if (src.destserverid != default(uint))
				dest.destserverid = src.destserverid;
		}
	}

	public class MsgPlayerJoinSceneHelper
	{
		public static void Copy(MsgPlayerJoinScene dest, MsgPlayerJoinScene src)
		{
			dest.playerid = src.playerid;
		}

		public static void Merge(MsgPlayerJoinScene dest, MsgPlayerJoinScene src)
		{
			if (src.playerid != default(uint))
				dest.playerid = src.playerid;
		}
	}

	public class MsgNotifyGlGLoginSceneSuscessHelper
	{
		public static void Copy(MsgNotifyGlGLoginSceneSuscess dest, MsgNotifyGlGLoginSceneSuscess src)
		{
			dest.playerid = src.playerid;
			dest.serverid = src.serverid;
		}

		public static void Merge(MsgNotifyGlGLoginSceneSuscess dest, MsgNotifyGlGLoginSceneSuscess src)
		{
			if (src.playerid != default(uint))
				dest.playerid = src.playerid;
			if (src.serverid != default(uint))
				dest.serverid = src.serverid;
		}
	}

	/// <summary>
	/// Follows the same pattern for two uint fields: Copy always assigns them, and Merge skips zero
	/// source values.
	/// </summary>
	public class MsgNotifyGlGPlayerOfflineHelper
	{
		public static void Copy(MsgNotifyGlGPlayerOffline dest, MsgNotifyGlGPlayerOffline src)
		{
			dest.playerid = src.playerid;
			dest.serverid = src.serverid;
		}

		public static void Merge(MsgNotifyGlGPlayerOffline dest, MsgNotifyGlGPlayerOffline src)
		{
			if (src.playerid != default(uint))
				dest.playerid = src.playerid;
			if (src.serverid != default(uint))
				dest.serverid = src.serverid;
		}
	}

	/// <summary>
	/// Handles handle_state the same way as playerid, so a zero state in the source is never merged
	/// into the destination.
	/// </summary>
	public class MsgNotifyPlayerDisconnectHelper
	{
		public static void Copy(MsgNotifyPlayerDisconnect dest, MsgNotifyPlayerDisconnect src)
		{
			dest.playerid = src.playerid;
			dest.handle_state = src.handle_state;
		}

		public static void Merge(MsgNotifyPlayerDisconnect dest, MsgNotifyPlayerDisconnect src)
		{
			if (src.playerid != default(uint))
				dest.playerid = src.playerid;
			if (src.handle_state != default(uint))
				dest.handle_state = src.handle_state;
		}
	}

	public class MsgNotifyPlayerChangeLineHelper
	{
		public static void Copy(MsgNotifyPlayerChangeLine dest, MsgNotifyPlayerChangeLine src)
		{
			dest.playerid = src.playerid;
			dest.serverid = src.serverid;
			dest.destsceneid = src.destsceneid;
			dest.verifycode = src.verifycode;
			// A null source point makes the destination null. Otherwise the destination's own
			// Point3 is reused, or allocated if missing, and then filled by Point3Helper.Copy, so
			// dest does not end up holding src's Point3 reference.
			if (src.pos == null)
			{
				dest.pos = null;
			}
			else
			{
				if (dest.pos == null)
					dest.pos = new Point3();
				Point3Helper.Copy(dest.pos, src.pos);
			}
		}

		public static void Merge(MsgNotifyPlayerChangeLine dest, MsgNotifyPlayerChangeLine src)
		{
			if (src.playerid != default(uint))
				dest.playerid = src.playerid;
			if (src.serverid != default(uint))
				dest.serverid = src.serverid;
			if (src.destsceneid != default(uint))
				dest.destsceneid = src.destsceneid;
			if (src.verifycode != default(uint))
				dest.verifycode = src.verifycode;
			// Unlike Copy, a null source point leaves the destination's point as it is. A non-null
			// source point is merged field by field into the destination's Point3, which is
			// created first if needed.
			if (src.pos != null)
			{
				if (dest.pos == null)
					dest.pos = new Point3();
				Point3Helper.Merge(dest.pos, src.pos);
			}
		}
	}

	public class MsgPlayerRequestChangeLineJoinHelper
	{
		public static void Copy(MsgPlayerRequestChangeLineJoin dest, MsgPlayerRequestChangeLineJoin src)
		{
			dest.playerid = src.playerid;
			dest.destsceneid = src.destsceneid;
			dest.verifycode = src.verifycode;
			if (src.pos == null)
			{
				dest.pos = null;
			}
			else
			{
				if (dest.pos == null)
					dest.pos = new Point3();
				Point3Helper.Copy(dest.pos, src.pos);
			}
			// Assigned after the point block, and independent of whether pos was null.
			dest.dest_map_id = src.dest_map_id;
		}

		public static void Merge(MsgPlayerRequestChangeLineJoin dest, MsgPlayerRequestChangeLineJoin src)
		{
			if (src.playerid != default(uint))
				dest.playerid = src.playerid;
			if (src.destsceneid != default(uint))
				dest.destsceneid = src.destsceneid;
			if (src.verifycode != default(uint))
				dest.verifycode = src.verifycode;
			if (src.pos != null)
			{
				if (dest.pos == null)
					dest.pos = new Point3();
				Point3Helper.Merge(dest.pos, src.pos);
			}
			if (src.dest_map_id != default(uint))
				dest.dest_map_id = src.dest_map_id;
		}
	}

	/// <summary>
	/// Handles three uint fields the same way: Copy assigns them outright, and Merge keeps the
	/// destination's value when the source holds zero.
	/// </summary>
	public class MsgPlayerJumpLineHelper
	{
		public static void Copy(MsgPlayerJumpLine dest, MsgPlayerJumpLine src)
		{
			dest.playerid = src.playerid;
			dest.destplayerid = src.destplayerid;
			dest.verifycode = src.verifycode;
		}

		public static void Merge(MsgPlayerJumpLine dest, MsgPlayerJumpLine src)
		{
			if (src.playerid != default(uint))
				dest.playerid = src.playerid;
			if (src.destplayerid != default(uint))
				dest.destplayerid = src.destplayerid;
			if (src.verifycode != default(uint))
				dest.verifycode = src.verifycode;
		}
	}

	public class MsgPlayerWillChangeLineHelper
	{
		public static void Copy(MsgPlayerWillChangeLine dest, MsgPlayerWillChangeLine src)
		{
			dest.playerid = src.playerid;
			dest.toserverid = src.toserverid;
			dest.toplayerid = src.toplayerid;
		}

		public static void Merge(MsgPlayerWillChangeLine dest, MsgPlayerWillChangeLine src)
		{
			if (src.playerid != default(uint))
				dest.playerid = src.playerid;
			if (src.toserverid != default(uint))
				dest.toserverid = src.toserverid;
			if (src.toplayerid != default(uint))
				dest.toplayerid = src.toplayerid;
		}
	}

	/// <summary>
	/// Handles only playerid, with Merge skipping a zero source value.
	/// </summary>
	public class MsgClientDirectReloginHelper
	{
		public static void Copy(MsgClientDirectRelogin dest, MsgClientDirectRelogin src)
		{
			dest.playerid = src.playerid;
		}

		public static void Merge(MsgClientDirectRelogin dest, MsgClientDirectRelogin src)
		{
			if (src.playerid != default(uint))
				dest.playerid = src.playerid;
		}
	}

	public class MsgNotfiyGGSecurityLoginHelper
	{
		public static void Copy(MsgNotfiyGGSecurityLogin dest, MsgNotfiyGGSecurityLogin src)
		{
			dest.playerid = src.playerid;
		}

		public static void Merge(MsgNotfiyGGSecurityLogin dest, MsgNotfiyGGSecurityLogin src)
		{
			if (src.playerid != default(uint))
				dest.playerid = src.playerid;
		}
	}

	public class MsgNoticeServerBeBakHelper
	{
		public static void Copy(MsgNoticeServerBeBak dest, MsgNoticeServerBeBak src)
		{
			dest.bak_server_id = src.bak_server_id;
		}

		public static void Merge(MsgNoticeServerBeBak dest, MsgNoticeServerBeBak src)
		{
			if (src.bak_server_id != default(uint))
				dest.bak_server_id = src.bak_server_id;
		}
	}

	public class MsgRequestPayHelper
	{
		/// <summary>
		/// Copies every listed payment field, including empty strings and zero amounts, so the
		/// destination matches the source field for field.
		/// </summary>
		public static void Copy(MsgRequestPay dest, MsgRequestPay src)
		{
			dest.orderid = src.orderid;
			dest.playerid = src.playerid;
			dest.username = src.username;
			dest.summoney = src.summoney;
			dest.sumgamemoney = src.sumgamemoney;
			dest.sign = src.sign;
			dest.product_id = src.product_id;
			dest.call_back_info = src.call_back_info;
			dest.pay_money = src.pay_money;
			dest.is_first_buy_product = src.is_first_buy_product;
		}

		/// <summary>
		/// Strings count as unset when empty and numbers when zero. For example, a source with
		/// orderid "" and summoney 300 keeps the destination's orderid and sets summoney to 300.
		/// </summary>
		public static void Merge(MsgRequestPay dest, MsgRequestPay src)
		{
			if (src.orderid != @"")
				dest.orderid = src.orderid;
			if (src.playerid != default(uint))
				dest.playerid = src.playerid;
			if (src.username != @"")
				dest.username = src.username;
			if (src.summoney != default(uint))
				dest.summoney = src.summoney;
			if (src.sumgamemoney != default(uint))
				dest.sumgamemoney = src.sumgamemoney;
			if (src.sign != @"")
				dest.sign = src.sign;
			if (src.product_id != default(int))
				dest.product_id = src.product_id;
			if (src.call_back_info != @"")
				dest.call_back_info = src.call_back_info;
			if (src.pay_money != default(int))
				dest.pay_money = src.pay_money;
			if (src.is_first_buy_product != default(int))
				dest.is_first_buy_product = src.is_first_buy_product;
		}
	}

	public class MsgRelyPayHelper
	{
		public static void Copy(MsgRelyPay dest, MsgRelyPay src)
		{
			dest.orderid = src.orderid;
			dest.playerid = src.playerid;
			dest.product_id = src.product_id;
			dest.user_name = src.user_name;
		}

		/// <summary>
		/// Applies the same rule as above: empty strings and zero numbers in the source leave the
		/// destination's fields unchanged.
		/// </summary>
		public static void Merge(MsgRelyPay dest, MsgRelyPay src)
		{
			if (src.orderid != @"")
				dest.orderid = src.orderid;
			if (src.playerid != default(uint))
				dest.playerid = src.playerid;
			if (src.product_id != default(uint))
				dest.product_id = src.product_id;
			if (src.user_name != @"")
				dest.user_name = src.user_name;
		}
	}

	public class MsgTellPayServerPlayerJoinHelper
	{
		public static void Copy(MsgTellPayServerPlayerJoin dest, MsgTellPayServerPlayerJoin src)
		{
			dest.username = src.username;
			dest.playerid = src.playerid;
			dest.sumgamemoney = src.sumgamemoney;
		}

		/// <summary>
		/// Merges a name, an id and a total only where the source holds non-empty or non-zero
		/// values.
		/// </summary>
		public static void Merge(MsgTellPayServerPlayerJoin dest, MsgTellPayServerPlayerJoin src)
		{
			if (src.username != @"")
				dest.username = src.username;
			if (src.playerid != default(uint))
				dest.playerid = src.playerid;
			if (src.sumgamemoney != default(uint))
				dest.sumgamemoney = src.sumgamemoney;
		}
	}

	public class MsgBroadcastServerTimeHelper
	{
		public static void Copy(MsgBroadcastServerTime dest, MsgBroadcastServerTime src)
		{
			dest.server_sec = src.server_sec;
			dest.server_mill = src.server_mill;
		}

		/// <summary>
		/// server_mill is a 64-bit field and is compared against a 64-bit zero, so any non-zero
		/// millisecond value is merged.
		/// </summary>
		public static void Merge(MsgBroadcastServerTime dest, MsgBroadcastServerTime src)
		{
			if (src.server_sec != default(uint))
				dest.server_sec = src.server_sec;
			if (src.server_mill != default(ulong))
				dest.server_mill = src.server_mill;
		}
	}

	public class MsgBroadcastServerUseWorldCelebrateHelper
	{
		public static void Copy(MsgBroadcastServerUseWorldCelebrate dest, MsgBroadcastServerUseWorldCelebrate src)
		{
			dest.use_player_id = src.use_player_id;
			dest.buff_id = src.buff_id;
			dest.effect_map_id = src.effect_map_id;
			dest.use_player_name = src.use_player_name;
		}

		/// <summary>
		/// Covers four fields, including a name that is merged only when it is non-empty.
		/// </summary>
		public static void Merge(MsgBroadcastServerUseWorldCelebrate dest, MsgBroadcastServerUseWorldCelebrate src)
		{
			if (src.use_player_id != default(uint))
				dest.use_player_id = src.use_player_id;
			if (src.buff_id != default(int))
				dest.buff_id = src.buff_id;
			if (src.effect_map_id != default(uint))
				dest.effect_map_id = src.effect_map_id;
			if (src.use_player_name != @"")
				dest.use_player_name = src.use_player_name;
		}
	}

	public class MsgBroadcastServerUseWorldCelebrateRepHelper
	{
		/// <summary>
		/// Copies the two counters of the reply message defined at the top of this namespace.
		/// </summary>
		public static void Copy(MsgBroadcastServerUseWorldCelebrateRep dest, MsgBroadcastServerUseWorldCelebrateRep src)
		{
			dest.use_player_id = src.use_player_id;
			dest.effect_player_count = src.effect_player_count;
		}

		public static void Merge(MsgBroadcastServerUseWorldCelebrateRep dest, MsgBroadcastServerUseWorldCelebrateRep src)
		{
			if (src.use_player_id != default(uint))
				dest.use_player_id = src.use_player_id;
			if (src.effect_player_count != default(uint))
				dest.effect_player_count = src.effect_player_count;
		}
	}

	public class MsgOperateCmdHelper
	{
		public static void Copy(MsgOperateCmd dest, MsgOperateCmd src)
		{
			dest.cmd = src.cmd;
			dest.args = src.args;
		}

		/// <summary>
		/// An empty cmd or args in the source keeps the destination's text, so Merge cannot clear
		/// either field.
		/// </summary>
		public static void Merge(MsgOperateCmd dest, MsgOperateCmd src)
		{
			if (src.cmd != @"")
				dest.cmd = src.cmd;
			if (src.args != @"")
				dest.args = src.args;
		}
	}

	public class MsgGGNotifyGameUpdateWaterMarkHelper
	{
		public static void Copy(MsgGGNotifyGameUpdateWaterMark dest, MsgGGNotifyGameUpdateWaterMark src)
		{
			dest.serverid = src.serverid;
			dest.watermark = src.watermark;
			dest.configload = src.configload;
		}

		/// <summary>
		/// Uses the same defaults as Write. serverid and watermark are skipped at zero, and
		/// configload is skipped at 100.
		/// </summary>
		public static void Merge(MsgGGNotifyGameUpdateWaterMark dest, MsgGGNotifyGameUpdateWaterMark src)
		{
			if (src.serverid != default(uint))
				dest.serverid = src.serverid;
			if (src.watermark != default(float))
				dest.watermark = src.watermark;
			// With a source configload of 100 the destination keeps, say, 7. With a source value
			// of 0 the destination becomes 0, because only 100 counts as unset.
			if (src.configload != 100)
				dest.configload = src.configload;
		}
	}

	public class MsgGameRequestGGFlowRouterHelper
	{
		public static void Copy(MsgGameRequestGGFlowRouter dest, MsgGameRequestGGFlowRouter src)
		{
			dest.playerid = src.playerid;
			dest.mapid = src.mapid;
			dest.pos_x = src.pos_x;
			dest.pos_y = src.pos_y;
		}

		/// <summary>
		/// Signed coordinates are merged whenever they are non-zero, so a source pos_x of -3
		/// overwrites the destination, while a source value of 0 leaves the destination's
		/// coordinate in place.
		/// </summary>
		public static void Merge(MsgGameRequestGGFlowRouter dest, MsgGameRequestGGFlowRouter src)
		{
			if (src.playerid != default(uint))
				dest.playerid = src.playerid;
			if (src.mapid != default(uint))
				dest.mapid = src.mapid;
			if (src.pos_x != default(int))
				dest.pos_x = src.pos_x;
			if (src.pos_y != default(int))
				dest.pos_y = src.pos_y;
		}
	}

	public class MsgCrossLoginToSceneHelper
	{
		public static void Copy(MsgCrossLoginToScene dest, MsgCrossLoginToScene src)
		{
			dest.playerid = src.playerid;
			dest.tosceneid = src.tosceneid;
		}

		/// <summary>
		/// Merges playerid and tosceneid independently, so a source that sets only tosceneid keeps
		/// the destination's playerid.
		/// </summary>
		public static void Merge(MsgCrossLoginToScene dest, MsgCrossLoginToScene src)
		{
			if (src.playerid != default(uint))
				dest.playerid = src.playerid;
			if (src.tosceneid != default(uint))
				dest.tosceneid = src.tosceneid;
		}
	}


	#endregion
}
#endregion
#pragma warning restore 1591, 0612, 3021
