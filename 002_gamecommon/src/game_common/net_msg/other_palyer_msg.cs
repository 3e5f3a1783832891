/*
 * Registers creators for five player-lookup message ids with MsgFactory, and defines three of
 * those messages with hand-written protobuf Read and Write. Each message class stamps its id in
 * its constructor, decodes known field numbers into typed fields, and sends unrecognised ones to a
 * Lua table in extend. On Write, each class emits only fields holding non-default values, with
 * nested messages as length-delimited sub-items.
 */
using System;
using XLua;
using ProtoBuf;
using ProtoBuf.Meta;
using System.ComponentModel;

namespace game_common.net_msg
{
	public class OtherPlayerMsg_register
	{
		/// <summary>
		/// Each id passed to RegCreator equals the MsgId that the type's constructor sets, as the
		/// three classes below show; keep the two in step when changing either.
		/// </summary>
		public static void Register()
		{
			MsgFactory.RegCreator<MsgOtherPlayerDataRequest>(1968007102);
			MsgFactory.RegCreator<MsgOtherPlayerDataResponse>(1918681421);
			MsgFactory.RegCreator<MsgOtherPlayerNameRequest>(332121578);
			MsgFactory.RegCreator<MsgOtherPlayerNameResponse>(507302402);
			MsgFactory.RegCreator<GetMySelfData>(24116179);
		}
	}
	#region MsgOtherPlayerDataRequest
	[global::System.Serializable, ProtoContract(Name = @"MsgOtherPlayerDataRequest")]
	public partial class MsgOtherPlayerDataRequest : global::ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Receives the fields Read does not recognise; it is reset to null at the start of each
		/// Read and is not written back by Write.
		/// </summary>
		public global::XLua.LuaTable extend;
		public MsgOtherPlayerDataRequest()
		{
			MsgId = 1968007102;
		}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int playerid;

		/// <summary>
		/// Only field 1 is known. Any other number goes through LuaProtoUtility into extend, which
		/// is created on first use.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			while(true)
			{
				int num = reader.ReadFieldHeader();
				if(num <=0)
					break;
				switch (num)
				{
					case 1:
						playerid = reader.ReadInt32();
						break;
					default:
						var luaenv36 = LuaManager.Instance.LuaEnv;       
						if(extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(luaenv36.L, luaenv36.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(luaenv36.L, reader, luaenv36.translator, extend, MsgId, num);
						break;
				}
			}
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			// playerid 0 is omitted, so a request for id 0 is encoded as an empty body and read
			// back as 0.
			if(playerid != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(playerid, writer);
			}
		}
	}
	#endregion // MsgOtherPlayerDataRequest

	#region MsgOtherPlayerDataResponse
	[global::System.Serializable, ProtoContract(Name = @"MsgOtherPlayerDataResponse")]
	public partial class MsgOtherPlayerDataResponse : global::ProtoBuf.Net.Msg
	{
		public global::XLua.LuaTable extend;
		public MsgOtherPlayerDataResponse()
		{
			MsgId = 1918681421;
		}
		
		/// <summary>
		/// Field numbers skip 1 to 4, 6 and 9; any of those that arrive fall to Read's default case
		/// and land in extend.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"fightpoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int fightpoint;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"isonline", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int isonline;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"guild_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int guild_id;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"teamid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int teamid;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"teamnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int teamnum;
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"can_ob", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int can_ob;
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"show_home", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int show_home;
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"achievement_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int achievement_point;
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"head_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int head_id;
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"transfer_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int transfer_level;
		/// <summary>
		/// The nested message defaults to null; Read creates it only when field 18 appears, and
		/// Write skips it while it is null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue((string)null)]
		public MsgGameCommonPlayerBase data;
		[global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"head_frame", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int head_frame;
		/// <summary>
		/// Declared last but numbered 17; Read and Write go by field number, not by declaration
		/// order.
		/// </summary>
		[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"mate_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mate_name = "";

		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			while(true)
			{
				int num = reader.ReadFieldHeader();
				if(num <=0)
					break;
				switch (num)
				{
					case 5:
						fightpoint = reader.ReadInt32();
						break;
					case 7:
						isonline = reader.ReadInt32();
						break;
					case 8:
						guild_id = reader.ReadInt32();
						break;
					case 10:
						teamid = reader.ReadInt32();
						break;
					case 11:
						teamnum = reader.ReadInt32();
						break;
					case 12:
						can_ob = reader.ReadInt32();
						break;
					case 13:
						show_home = reader.ReadInt32();
						break;
					case 14:
						achievement_point = reader.ReadInt32();
						break;
					case 15:
						head_id = reader.ReadInt32();
						break;
					case 16:
						transfer_level = reader.ReadInt32();
						break;
					case 17:
						mate_name = reader.ReadString();
						break;
					case 18:
						// An existing data object is reused and read into rather than replaced, so
						// on a reused instance field 18 is decoded into the object already held.
						global::ProtoBuf.SubItemToken subie1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        if(data == null)
						{
							data = new MsgGameCommonPlayerBase();
						}
						data.Read(reader);
						global::ProtoBuf.ProtoReader.EndSubItem(subie1, reader);
						break;
					case 19:
						head_frame = reader.ReadInt32();
						break;
					default:
						var luaenv29 = LuaManager.Instance.LuaEnv;       
						if(extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(luaenv29.L, luaenv29.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(luaenv29.L, reader, luaenv29.translator, extend, MsgId, num);
						break;
				}
			}
		}
		
		/// <summary>
		/// Fields go out in number order from 5 to 19, which puts mate_name (17) before data (18)
		/// even though they are declared the other way round.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if(fightpoint != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(fightpoint, writer);
			}
			if(isonline != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(isonline, writer);
			}
			if(guild_id != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(guild_id, writer);
			}
			if(teamid != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(teamid, writer);
			}
			if(teamnum != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(teamnum, writer);
			}
			if(can_ob != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(can_ob, writer);
			}
			if(show_home != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(show_home, writer);
			}
			if(achievement_point != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(achievement_point, writer);
			}
			if(head_id != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(head_id, writer);
			}
			if(transfer_level != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(transfer_level, writer);
			}
			if(mate_name != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(17, WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(mate_name, writer);
			}
			// data is written only when non-null, as a length-delimited sub-message bracketed by
			// StartSubItem and EndSubItem.
			if(data != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(18, WireType.String, writer);
				global::ProtoBuf.SubItemToken sub;
				sub = ProtoBuf.ProtoWriter.StartSubItem(data, writer);
				data.Write(writer);
				ProtoBuf.ProtoWriter.EndSubItem(sub, writer);
			}
			if(head_frame != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(19, WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(head_frame, writer);
			}
		}
	}
	#endregion // MsgOtherPlayerDataResponse

	#region MsgOtherPlayerNameRequest
	[global::System.Serializable, ProtoContract(Name = @"MsgOtherPlayerNameRequest")]
	public partial class MsgOtherPlayerNameRequest : global::ProtoBuf.Net.Msg
	{
		public global::XLua.LuaTable extend;
		public MsgOtherPlayerNameRequest()
		{
			// The same shape as MsgOtherPlayerDataRequest, with its own id; the two are told apart
			// only by MsgId.
			MsgId = 332121578;
		}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int playerid;

		/// <summary>
		/// Identical in structure to MsgOtherPlayerDataRequest.Read: field 1 goes to playerid, and
		/// every other number goes to extend.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			while(true)
			{
				int num = reader.ReadFieldHeader();
				if(num <=0)
					break;
				switch (num)
				{
					case 1:
						playerid = reader.ReadInt32();
						break;
					default:
						var luaenv42 = LuaManager.Instance.LuaEnv;       
						if(extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(luaenv42.L, luaenv42.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(luaenv42.L, reader, luaenv42.translator, extend, MsgId, num);
						break;
				}
			}
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			// A zero playerid is skipped, so the message body is empty in that case.
			if(playerid != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(playerid, writer);
			}
		}
	}
	#endregion // MsgOtherPlayerNameRequest
}
