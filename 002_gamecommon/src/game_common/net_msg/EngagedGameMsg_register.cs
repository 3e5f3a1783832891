/*
 * Defines hand-encoded protobuf messages for proposals, marriage status, ring purchase and
 * divorce, and registers a numeric id for each type with MsgFactory. Register must run before any
 * of these ids are decoded. Each constructor writes into MsgId the same number that Register pairs
 * with its type, so the two must be changed together. Write emits only fields that differ from
 * their defaults. Read loops over field headers, fills typed fields for known numbers, and sends
 * any other field number into a Lua table kept in extend, which it creates through the shared
 * LuaManager.
 */
namespace game_common.net_msg
{
using System;
using XLua;
using ProtoBuf;
using ProtoBuf.Net;
using System.ComponentModel;

/// <summary>
/// Holds only the registration step and keeps no state of its own.
/// </summary>
public class EngagedGameMsg_register
{
/// <summary>
/// Pairs each message type with its numeric id through MsgFactory.RegCreator. Every id here must
/// equal the one that type's constructor stores in MsgId. Otherwise a message built locally carries
/// an id the factory maps to another type, or to none.
/// </summary>
public static void Register()
	{
		// game_common.net_msg.MsgRequestMarrayTeam
		MsgFactory.RegCreator<MsgRequestMarrayTeam>(1661472139);
		// game_common.net_msg.MsgBeRequestMarrayTeam
		MsgFactory.RegCreator<MsgBeRequestMarrayTeam>(2576700656);
		// game_common.net_msg.MsgAnswerMarrayTeam
		MsgFactory.RegCreator<MsgAnswerMarrayTeam>(2638386034);
		// game_common.net_msg.MsgBeAnswerMarrayTeam
		MsgFactory.RegCreator<MsgBeAnswerMarrayTeam>(254184300);
		// game_common.net_msg.MsgCheckMarriageStatusRequest
		MsgFactory.RegCreator<MsgCheckMarriageStatusRequest>(2668913110);
		// game_common.net_msg.MsgCheckMarriageStatusResponse
		MsgFactory.RegCreator<MsgCheckMarriageStatusResponse>(836727073);
		// game_common.net_msg.MsgBuyRingRequest
		MsgFactory.RegCreator<MsgBuyRingRequest>(2395225173);
		// game_common.net_msg.MsgBuyRingResponse
		MsgFactory.RegCreator<MsgBuyRingResponse>(1165980646);
		// game_common.net_msg.MsgCheckDivorceRequest
		MsgFactory.RegCreator<MsgCheckDivorceRequest>(3429533334);
		// game_common.net_msg.MsgCheckDivorceResponse
		MsgFactory.RegCreator<MsgCheckDivorceResponse>(1196445270);
		// game_common.net_msg.MsgDivorceRequest
		MsgFactory.RegCreator<MsgDivorceRequest>(2784324509);
		// game_common.net_msg.MsgDivorceResponse
		MsgFactory.RegCreator<MsgDivorceResponse>(3505063987);
		// game_common.net_msg.MsgCancelDivorceRequest
		MsgFactory.RegCreator<MsgCancelDivorceRequest>(4129579936);
		// game_common.net_msg.MsgCancelDivorceResponse
		MsgFactory.RegCreator<MsgCancelDivorceResponse>(2295371050);
		// game_common.net_msg.MsgAnswerDivorceRequest
		MsgFactory.RegCreator<MsgAnswerDivorceRequest>(1865755033);
		// game_common.net_msg.MsgAnswerDivorceResponse
		MsgFactory.RegCreator<MsgAnswerDivorceResponse>(3612085352);
		// game_common.net_msg.MarriedSkill
		MsgFactory.RegCreator<MarriedSkill>(645986149);
		// game_common.net_msg.MsgCheckMarriedSkillListRequest
		MsgFactory.RegCreator<MsgCheckMarriedSkillListRequest>(2362252954);
		// game_common.net_msg.MsgCheckMarriedSkillListResponse
		MsgFactory.RegCreator<MsgCheckMarriedSkillListResponse>(1319544293);
		// game_common.net_msg.MarriedGift
		MsgFactory.RegCreator<MarriedGift>(514206021);
		// game_common.net_msg.MsgCheckMarriedGiftListRequest
		MsgFactory.RegCreator<MsgCheckMarriedGiftListRequest>(1041625517);
		// game_common.net_msg.MsgCheckMarriedGiftListResponse
		MsgFactory.RegCreator<MsgCheckMarriedGiftListResponse>(4138326021);
		// game_common.net_msg.MsgTakeMarriedGiftRequest
		MsgFactory.RegCreator<MsgTakeMarriedGiftRequest>(609510406);
		// game_common.net_msg.MsgTakeMarriedGiftResponse
		MsgFactory.RegCreator<MsgTakeMarriedGiftResponse>(3082281968);
		// game_common.net_msg.MsgCheckMarriedRequest
		MsgFactory.RegCreator<MsgCheckMarriedRequest>(1051007747);
		// game_common.net_msg.MsgCheckMarriedResponse
		MsgFactory.RegCreator<MsgCheckMarriedResponse>(3351766528);
		// game_common.net_msg.MarriedSkillStatus
		MsgFactory.RegCreator<MarriedSkillStatus>(253296359);
		// game_common.net_msg.MsgSetMarriedSkillStatus
		MsgFactory.RegCreator<MsgSetMarriedSkillStatus>(2460489028);
		// game_common.net_msg.MsgEnterWeddingRequest
		MsgFactory.RegCreator<MsgEnterWeddingRequest>(2180205732);
		// game_common.net_msg.MsgSendCandyRequest
		MsgFactory.RegCreator<MsgSendCandyRequest>(3916870985);
		// game_common.net_msg.MsgTakeCandyRequest
		MsgFactory.RegCreator<MsgTakeCandyRequest>(3351682999);
		// game_common.net_msg.MsgFireworkRequest
		MsgFactory.RegCreator<MsgFireworkRequest>(3082894197);
		// game_common.net_msg.MsgWeddingBlessRequest
		MsgFactory.RegCreator<MsgWeddingBlessRequest>(2938951927);
		// game_common.net_msg.MsgWeddingBlessResponse
		MsgFactory.RegCreator<MsgWeddingBlessResponse>(2105956806);
		// game_common.net_msg.MsgCheckWeddingTimeRequest
		MsgFactory.RegCreator<MsgCheckWeddingTimeRequest>(3358474100);
		// game_common.net_msg.MsgCheckWeddingTimeResponse
		MsgFactory.RegCreator<MsgCheckWeddingTimeResponse>(156273083);
		// game_common.net_msg.MsgRequestGetTakenMarryGift
		MsgFactory.RegCreator<MsgRequestGetTakenMarryGift>(1842965295);
		// game_common.net_msg.MsgResponseGetTakenMarryGift
		MsgFactory.RegCreator<MsgResponseGetTakenMarryGift>(2648943274);
		// game_common.net_msg.MsgRequestTakeMarryGift
		MsgFactory.RegCreator<MsgRequestTakeMarryGift>(1341941916);
		// game_common.net_msg.MsgResponseTakeMarryGift
		MsgFactory.RegCreator<MsgResponseTakeMarryGift>(3014956856);
	}
}

	// --------- msg define ---------

	// message MsgRequestMarrayTeam
	///<summary>
	///求婚
	///游戏服 -> 游戏服
	///</summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestMarrayTeam")]
	public class MsgRequestMarrayTeam : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Sets the id that Register pairs with this type, so a new instance needs no further setup
		/// before it is written.
		/// </summary>
		public MsgRequestMarrayTeam()
		{
			this.MsgId = 1661472139;
		}

		/// <summary>
		/// Gathers field numbers that Read does not recognise into a Lua table. It stays null when
		/// every field read is known. Write never emits it, so unknown fields reach Lua but are
		/// dropped on re-encode.
		/// </summary>
		public LuaTable extend;

		/// <summary>
		/// Field 1 is a plain varint. A target_id of 0 is the default and is never put on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"target_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint target_id;

		/// <summary>
		/// TwosComplement means an ordinary varint. For example, ring_id 3 encodes as header byte
		/// 16 (field 2 shifted left by 3, wire type 0) and then byte 3. A negative ring_id would
		/// take ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ring_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int ring_id;

		/// <summary>
		/// Decodes fields in whatever order they arrive, and a field repeated in the stream
		/// overwrites the earlier value. Typed fields absent from the stream are not reset, so an
		/// instance reused for a second Read keeps their old values.
		/// </summary>
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			// Drops any table left by an earlier Read, so extend reflects only this payload.
			this.extend = null;
			while(true)
			{
			   // Gives the next field number, or 0 at the end of the message or current sub-item,
			   // which ends the loop.
			   int fieldid = reader.ReadFieldHeader();
			   if (fieldid <= 0)
				  break;
			   switch (fieldid)
			   {
				 case 1:
					target_id = reader.ReadUInt32();
					break;
				 case 2:
					ring_id = reader.ReadInt32();
					break;
				  default:
					// The Lua environment is fetched only on this path, so a payload holding just
					// fields 1 and 2 decodes without touching Lua.
					LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
					// Created on the first unknown field only. Later unknown fields in the same
					// payload go into this same table, keyed by MsgId's layout.
					if (this.extend == null)
						this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);

					// The Lua side must consume this field's value from the reader, so that the
					// next ReadFieldHeader starts at a field boundary.
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, MsgId, fieldid);
					break;
			   }
			}
		}

		  /// <summary>
		  /// Writes field 1 and then field 2, each only when non-zero. With both at zero the body
		  /// is zero bytes long and reads back as both zero.
		  /// </summary>
		  public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
			if (this.target_id != default(uint))
			{
				// Field 1 with wire type Variant gives header byte 8.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(this.target_id, writer);
			}
			if (this.ring_id != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.ring_id, writer);
			}
		}
	}

	// message MsgBeRequestMarrayTeam
	///<summary>
	///被求婚
	///游戏服 -> 游戏服
	///</summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgBeRequestMarrayTeam")]
	public class MsgBeRequestMarrayTeam : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Must match the MsgBeRequestMarrayTeam entry in Register.
		/// </summary>
		public MsgBeRequestMarrayTeam()
		{
			this.MsgId = 2576700656;
		}

		public LuaTable extend;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"from_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint from_id;

		/// <summary>
		/// Starts as an empty string, so an unset name equals the default that Write skips and Read
		/// leaves in place.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"from_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string from_name = "";

		/// <summary>
		/// ring_id is field 3 here but field 2 in MsgRequestMarrayTeam. Numbering is per message,
		/// so copying between the two types must go by name.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ring_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int ring_id;

		/// <summary>
		/// Field 2 arrives as a length-prefixed UTF-8 string. An empty string on the wire gives "",
		/// the same as when the field is absent.
		/// </summary>
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			while(true)
			{
			   int fieldid = reader.ReadFieldHeader();
			   if (fieldid <= 0)
				  break;
			   switch (fieldid)
			   {
				 case 1:
					from_id = reader.ReadUInt32();
					break;
				 case 2:
					from_name = reader.ReadString();
					break;
				 case 3:
					ring_id = reader.ReadInt32();
					break;
				  default:
					LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
					if (this.extend == null)
						this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);

					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, MsgId, fieldid);
					break;
			   }
			}
		}

		  public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
			if (this.from_id != default(uint))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(this.from_id, writer);
			}
			// Compares with the same empty string used by the initializer, so "" is left off and
			// the receiver still ends up with "".
			if (this.from_name != "")
			{
				// Wire type String is length-delimited. For field 2 the header byte is 18,
				// followed by the byte length and the UTF-8 bytes, so "ab" becomes 18, 2, 97, 98.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(this.from_name, writer);
			}
			if (this.ring_id != default(int))
			{
				// Field 3 as a varint gives header byte 24.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.ring_id, writer);
			}
		}
	}

	// message MsgAnswerMarrayTeam
	///<summary>
	///求婚回复
	///游戏服 -> 游戏服
	///</summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgAnswerMarrayTeam")]
	public class MsgAnswerMarrayTeam : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Must match the MsgAnswerMarrayTeam entry in Register.
		/// </summary>
		public MsgAnswerMarrayTeam()
		{
			this.MsgId = 2638386034;
		}

		public LuaTable extend;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"from_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint from_id;

		/// <summary>
		/// 0 is never written, so the receiver cannot tell an explicit 0 from a missing field.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"is_agree", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int is_agree;

		/// <summary>
		/// from_id is read as field 1 and is_agree as field 2. Every other number goes to extend.
		/// </summary>
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			while(true)
			{
			   int fieldid = reader.ReadFieldHeader();
			   if (fieldid <= 0)
				  break;
			   switch (fieldid)
			   {
				 case 1:
					from_id = reader.ReadUInt32();
					break;
				 case 2:
					is_agree = reader.ReadInt32();
					break;
				  default:
					LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
					if (this.extend == null)
						this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);

					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, MsgId, fieldid);
					break;
			   }
			}
		}

		  /// <summary>
		  /// Both fields are optional on the wire. For example, from_id 0 with is_agree 1 encodes
		  /// as just 16, 1.
		  /// </summary>
		  public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
			if (this.from_id != default(uint))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(this.from_id, writer);
			}
			if (this.is_agree != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.is_agree, writer);
			}
		}
	}

	// message MsgBeAnswerMarrayTeam
	///<summary>
	///被回复
	///游戏服 -> 游戏服
	///</summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgBeAnswerMarrayTeam")]
	public class MsgBeAnswerMarrayTeam : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Must match the MsgBeAnswerMarrayTeam entry in Register.
		/// </summary>
		public MsgBeAnswerMarrayTeam()
		{
			this.MsgId = 254184300;
		}

		public LuaTable extend;

		/// <summary>
		/// Here is_agree is field 1 and from_name is field 2, unlike MsgAnswerMarrayTeam where
		/// field 1 is from_id. Mapping between them must go by name, not number.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"is_agree", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int is_agree;

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"from_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string from_name = "";

		/// <summary>
		/// A string field and an int field share the loop. A length-delimited field 2 is read whole
		/// by ReadString before the next header.
		/// </summary>
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			while(true)
			{
			   int fieldid = reader.ReadFieldHeader();
			   if (fieldid <= 0)
				  break;
			   switch (fieldid)
			   {
				 case 1:
					is_agree = reader.ReadInt32();
					break;
				 case 2:
					from_name = reader.ReadString();
					break;
				  default:
					LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
					if (this.extend == null)
						this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);

					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, MsgId, fieldid);
					break;
			   }
			}
		}

		  /// <summary>
		  /// Emits is_agree before from_name in field order. Read accepts them in either order.
		  /// </summary>
		  public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
			if (this.is_agree != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.is_agree, writer);
			}
			if (this.from_name != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(this.from_name, writer);
			}
		}
	}

	// message MsgCheckMarriageStatusRequest
	///<summary>
	///查询婚姻状态
	///客户端 -> 游戏服
	///</summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgCheckMarriageStatusRequest")]
	public class MsgCheckMarriageStatusRequest : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Must match the MsgCheckMarriageStatusRequest entry in Register.
		/// </summary>
		public MsgCheckMarriageStatusRequest()
		{
			this.MsgId = 2668913110;
		}

		/// <summary>
		/// Nothing in this class assigns it, so it stays null.
		/// </summary>
		public LuaTable extend;

		/// <summary>
		/// Has no body. It takes nothing from the reader and leaves extend as it was.
		/// </summary>
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
		}

		  /// <summary>
		  /// Writes nothing, so this message's encoded body is always empty.
		  /// </summary>
		  public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
		}
	}

	// message MsgCheckMarriageStatusResponse
	///<summary>
	///查询婚姻状态
	///游戏服 -> 客户端
	///</summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgCheckMarriageStatusResponse")]
	public class MsgCheckMarriageStatusResponse : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Must match the MsgCheckMarriageStatusResponse entry in Register.
		/// </summary>
		public MsgCheckMarriageStatusResponse()
		{
			this.MsgId = 836727073;
		}

		public LuaTable extend;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int status;

		/// <summary>
		/// A nested message carried as length-delimited field 2. Null means absent and is the
		/// default.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"engaged_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public EngagedInfo engaged_info;

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"has_married", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int has_married;

		/// <summary>
		/// Mixes two varint fields with one nested sub-message. Only the sub-message needs start
		/// and end bracketing.
		/// </summary>
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			while(true)
			{
			   int fieldid = reader.ReadFieldHeader();
			   if (fieldid <= 0)
				  break;
			   switch (fieldid)
			   {
				 case 1:
					status = reader.ReadInt32();
					break;
				 case 2:
					// StartSubItem reads the length prefix and limits the reader to that many
					// bytes. Its token must reach EndSubItem after EngagedInfo.Read, so the outer
					// loop resumes right after the nested bytes.
					var tokenengaged_info = ProtoReader.StartSubItem(reader);
					// An existing instance is reused. If field 2 appears twice, or the object is
					// read again, the later sub-message is read into the same EngagedInfo object
					// rather than a new one.
					if (engaged_info == null)
						engaged_info = new EngagedInfo();
					engaged_info.Read(reader);
					ProtoReader.EndSubItem(tokenengaged_info, reader);
					break;
				 case 3:
					has_married = reader.ReadInt32();
					break;
				  default:
					LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
					if (this.extend == null)
						this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);

					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, MsgId, fieldid);
					break;
			   }
			}
		}

		  public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
			if (this.status != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.status, writer);
			}
			// Only a non-null engaged_info is written. Null leaves field 2 off the wire, and Read
			// on the other side then leaves its own value untouched.
			if (this.engaged_info != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
				// StartSubItem and EndSubItem bracket the nested write so the length prefix
				// matches the nested bytes. The token ties the pair together and must not be
				// shared with another sub-item.
				var tokenengaged_info = global::ProtoBuf.ProtoWriter.StartSubItem(this.engaged_info, writer);
				this.engaged_info.Write(writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(tokenengaged_info, writer);
			}
			// has_married is written last as a field 3 varint, with header byte 24.
			if (this.has_married != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.has_married, writer);
			}
		}
	}

	// message MsgBuyRingRequest
	///<summary>
	///购买戒指
	///客户端 -> 游戏服
	///</summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgBuyRingRequest")]
	public class MsgBuyRingRequest : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Must match the MsgBuyRingRequest entry in Register.
		/// </summary>
		public MsgBuyRingRequest()
		{
			this.MsgId = 2395225173;
		}

		public LuaTable extend;

		/// <summary>
		/// A ring_id of 0 is not sent, so the receiver sees 0 either way.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ring_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int ring_id;

		/// <summary>
		/// Only field 1 is known. For example, the bytes 8, 7 give ring_id 7 and leave extend null.
		/// </summary>
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			while(true)
			{
			   int fieldid = reader.ReadFieldHeader();
			   if (fieldid <= 0)
				  break;
			   switch (fieldid)
			   {
				 case 1:
					ring_id = reader.ReadInt32();
					break;
				  default:
					LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
					if (this.extend == null)
						this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);

					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, MsgId, fieldid);
					break;
			   }
			}
		}

		  /// <summary>
		  /// One optional varint. A zero ring_id yields an empty body.
		  /// </summary>
		  public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
			if (this.ring_id != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.ring_id, writer);
			}
		}
	}

	// message MsgBuyRingResponse
	///<summary>
	///购买戒指
	///游戏服 -> 客户端
	///</summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgBuyRingResponse")]
	public class MsgBuyRingResponse : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Must match the MsgBuyRingResponse entry in Register.
		/// </summary>
		public MsgBuyRingResponse()
		{
			this.MsgId = 1165980646;
		}

		public LuaTable extend;

		/// <summary>
		/// A result of 0 leaves the encoded body empty.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int result;

		/// <summary>
		/// An empty body leaves result at whatever it held before Read, which is 0 on a new
		/// instance.
		/// </summary>
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			while(true)
			{
			   int fieldid = reader.ReadFieldHeader();
			   if (fieldid <= 0)
				  break;
			   switch (fieldid)
			   {
				 case 1:
					result = reader.ReadInt32();
					break;
				  default:
					LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
					if (this.extend == null)
						this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);

					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, MsgId, fieldid);
					break;
			   }
			}
		}

		  /// <summary>
		  /// For example, result 2 is written as 8, 2.
		  /// </summary>
		  public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
			if (this.result != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
			}
		}
	}

	// message MsgCheckDivorceRequest
	///<summary>
	///查询离婚状态
	///客户端 -> 游戏服
	///</summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgCheckDivorceRequest")]
	public class MsgCheckDivorceRequest : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Must match the MsgCheckDivorceRequest entry in Register.
		/// </summary>
		public MsgCheckDivorceRequest()
		{
			this.MsgId = 3429533334;
		}

		public LuaTable extend;

		/// <summary>
		/// No fields, and nothing is read or stored in extend.
		/// </summary>
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
		}

		  /// <summary>
		  /// The encoded body is always empty.
		  /// </summary>
		  public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
		}
	}

	// message MsgCheckDivorceResponse
	///<summary>
	///查询离婚状态
	///游戏服 -> 客户端
	///</summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgCheckDivorceResponse")]
	public class MsgCheckDivorceResponse : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Must match the MsgCheckDivorceResponse entry in Register.
		/// </summary>
		public MsgCheckDivorceResponse()
		{
			this.MsgId = 1196445270;
		}

		public LuaTable extend;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"is_divorce", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int is_divorce;

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"divorce_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int divorce_id;

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"divorce_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string divorce_name = "";

		/// <summary>
		/// A signed 32-bit varint. A 0 here is omitted like every other default.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"divorce_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int divorce_time;

		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"mate_logout_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mate_logout_time;

		/// <summary>
		/// Field numbers 1 to 5 are known. Any other number is handed to extend, so a payload that
		/// adds a field 6 still decodes these five.
		/// </summary>
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			while(true)
			{
			   int fieldid = reader.ReadFieldHeader();
			   if (fieldid <= 0)
				  break;
			   switch (fieldid)
			   {
				 case 1:
					is_divorce = reader.ReadInt32();
					break;
				 case 2:
					divorce_id = reader.ReadInt32();
					break;
				 // divorce_name is length-prefixed and independent of divorce_id, so either can
				 // arrive without the other.
				 case 3:
					divorce_name = reader.ReadString();
					break;
				 case 4:
					divorce_time = reader.ReadInt32();
					break;
				 case 5:
					mate_logout_time = reader.ReadInt32();
					break;
				  default:
					LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
					if (this.extend == null)
						this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);

					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, MsgId, fieldid);
					break;
			   }
			}
		}

		  /// <summary>
		  /// Each of the five fields is checked against its own default. For example, is_divorce 1
		  /// with every other field zero or empty encodes as the two bytes 8, 1.
		  /// </summary>
		  public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
			if (this.is_divorce != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.is_divorce, writer);
			}
			if (this.divorce_id != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.divorce_id, writer);
			}
			// divorce_name "" is omitted, and any other string is written with header byte 26.
			if (this.divorce_name != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(this.divorce_name, writer);
			}
			if (this.divorce_time != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.divorce_time, writer);
			}
			// Field 5 as a varint gives header byte 40.
			if (this.mate_logout_time != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.mate_logout_time, writer);
			}
		}
	}

	// message MsgDivorceRequest
	///<summary>
	///申请离婚
	///客户端 -> 游戏服
	///</summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgDivorceRequest")]
	public class MsgDivorceRequest : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Must match the MsgDivorceRequest entry in Register.
		/// </summary>
		public MsgDivorceRequest()
		{
			this.MsgId = 2784324509;
		}

		public LuaTable extend;

		/// <summary>
		/// An int rather than a bool. Any non-zero value is written, and 0 is omitted.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"is_use_gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int is_use_gold;

		/// <summary>
		/// Reads is_use_gold as field 1. Other numbers go to extend.
		/// </summary>
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			while(true)
			{
			   int fieldid = reader.ReadFieldHeader();
			   if (fieldid <= 0)
				  break;
			   switch (fieldid)
			   {
				 case 1:
					is_use_gold = reader.ReadInt32();
					break;
				  default:
					LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
					if (this.extend == null)
						this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);

					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, MsgId, fieldid);
					break;
			   }
			}
		}

		  /// <summary>
		  /// For example, is_use_gold 1 encodes as 8, 1, and 0 gives an empty body.
		  /// </summary>
		  public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
			if (this.is_use_gold != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.is_use_gold, writer);
			}
		}
	}

	// message MsgDivorceResponse
	///<summary>
	///申请离婚
	///游戏服 -> 客户端
	///</summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgDivorceResponse")]
	public class MsgDivorceResponse : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Must match the MsgDivorceResponse entry in Register.
		/// </summary>
		public MsgDivorceResponse()
		{
			this.MsgId = 3505063987;
		}

		public LuaTable extend;

		/// <summary>
		/// result shares field 1 and its encoding with the other response types in this namespace.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int result;

		/// <summary>
		/// Reads result as field 1. It is not cleared first, so on a reused instance an empty body
		/// keeps the previous result.
		/// </summary>
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			while(true)
			{
			   int fieldid = reader.ReadFieldHeader();
			   if (fieldid <= 0)
				  break;
			   switch (fieldid)
			   {
				 case 1:
					result = reader.ReadInt32();
					break;
				  default:
					LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
					if (this.extend == null)
						this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);

					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, MsgId, fieldid);
					break;
			   }
			}
		}

		  /// <summary>
		  /// A non-zero result is written as header 8 followed by its varint.
		  /// </summary>
		  public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
			if (this.result != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
			}
		}
	}

	// message MsgCancelDivorceRequest
	///<summary>
	///取消离婚
	///客户端 -> 游戏服
	///</summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgCancelDivorceRequest")]
	public class MsgCancelDivorceRequest : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Must match the MsgCancelDivorceRequest entry in Register.
		/// </summary>
		public MsgCancelDivorceRequest()
		{
			this.MsgId = 4129579936;
		}

		public LuaTable extend;

		/// <summary>
		/// No fields to decode, and extend is left unchanged.
		/// </summary>
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
		}

		  /// <summary>
		  /// Writes nothing. The body is always empty.
		  /// </summary>
		  public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
		}
	}

	// message MsgCancelDivorceResponse
	///<summary>
	///取消离婚
	///游戏服 -> 客户端
	///</summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgCancelDivorceResponse")]
	public class MsgCancelDivorceResponse : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Must match the MsgCancelDivorceResponse entry in Register.
		/// </summary>
		public MsgCancelDivorceResponse()
		{
			this.MsgId = 2295371050;
		}

		public LuaTable extend;

		/// <summary>
		/// 0 is the default and is never put on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int result;

		/// <summary>
		/// result is field 1. Any other field number goes to extend via the Lua environment.
		/// </summary>
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			while(true)
			{
			   int fieldid = reader.ReadFieldHeader();
			   if (fieldid <= 0)
				  break;
			   switch (fieldid)
			   {
				 case 1:
					result = reader.ReadInt32();
					break;
				  default:
					LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
					if (this.extend == null)
						this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);

					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, MsgId, fieldid);
					break;
			   }
			}
		}

		  /// <summary>
		  /// For example, result -1 would need ten varint bytes after header 8, because it is
		  /// written as TwosComplement.
		  /// </summary>
		  public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
			if (this.result != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
			}
		}
	}

	// message MsgAnswerDivorceRequest
	///<summary>
	///回复离婚
	///客户端 -> 游戏服
	///</summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgAnswerDivorceRequest")]
	public class MsgAnswerDivorceRequest : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Must match the MsgAnswerDivorceRequest entry in Register.
		/// </summary>
		public MsgAnswerDivorceRequest()
		{
			this.MsgId = 1865755033;
		}

		public LuaTable extend;

		/// <summary>
		/// An int flag-like field. An explicit 0 and a missing field read back the same.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"is_accept", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int is_accept;

		/// <summary>
		/// Reads is_accept as field 1. Other numbers go to extend.
		/// </summary>
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			while(true)
			{
			   int fieldid = reader.ReadFieldHeader();
			   if (fieldid <= 0)
				  break;
			   switch (fieldid)
			   {
				 case 1:
					is_accept = reader.ReadInt32();
					break;
				  default:
					LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
					if (this.extend == null)
						this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);

					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, MsgId, fieldid);
					break;
			   }
			}
		}

		  /// <summary>
		  /// Only a non-zero is_accept is written, for example 8, 1 for the value 1.
		  /// </summary>
		  public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
			if (this.is_accept != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.is_accept, writer);
			}
		}
	}

	// message MsgAnswerDivorceResponse
	///<summary>
	///回复离婚
	///游戏服 -> 客户端
	///</summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgAnswerDivorceResponse")]
	public class MsgAnswerDivorceResponse : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Must match the MsgAnswerDivorceResponse entry in Register.
		/// </summary>
		public MsgAnswerDivorceResponse()
		{
			this.MsgId = 3612085352;
		}

		public LuaTable extend;

		/// <summary>
		/// Defaults to 0, which Write leaves out.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int result;

		/// <summary>
		/// Same loop shape as the other single-field responses. It ends when ReadFieldHeader
		/// returns 0.
		/// </summary>
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			while(true)
			{
			   int fieldid = reader.ReadFieldHeader();
			   if (fieldid <= 0)
				  break;
			   switch (fieldid)
			   {
				 case 1:
					result = reader.ReadInt32();
					break;
				  default:
					LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
					if (this.extend == null)
						this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);

					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, MsgId, fieldid);
					break;
			   }
			}
		}

		  /// <summary>
		  /// For example, result 5 encodes as 8, 5, and result 0 gives an empty body.
		  /// </summary>
		  public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
			if (this.result != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
			}
		}
	}

}
