/*
 * Defines the friend-feature network messages as hand-written protobuf readers and writers, and
 * registers them with MsgFactory under numeric ids. Each message class sets MsgId in its
 * constructor, and Register pairs the same number with that type. Most Read methods loop over
 * field headers and fill known fields by number. Every other field number goes into a Lua table,
 * extend, which is created on demand through LuaProtoUtility and the shared LuaManager
 * environment. Write emits only fields that differ from their defaults, and repeated fields are
 * written with one header per element but read in either packed or unpacked form.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg
{
	/// <summary>
	/// Static holder for the registration call; it keeps no state of its own.
	/// </summary>
	public class FriendMsg_register
	{
		/// <summary>
		/// Registers a creator for each listed type. For each message class defined alongside, the
		/// number passed here equals the MsgId its constructor sets; MsgAddFriendRequest, for
		/// example, uses 2401279940 in both places. Changing one without the other makes the
		/// factory id and the instance id disagree.
		/// </summary>
		public static void Register ()
		{
			// Several ids, such as 4099269864, exceed int.MaxValue (2147483647), so they cannot be
			// held as a signed int.
			MsgFactory.RegCreator<MsgFriendListRequest> (2660559654);
			MsgFactory.RegCreator<MsgAddFriendRequest> (2401279940);
			MsgFactory.RegCreator<MsgDeleteFriendRequest> (2155083991);
			MsgFactory.RegCreator<MsgAddBlackRequest> (3419679306);
			MsgFactory.RegCreator<MsgDeleteBlackRequest> (2554989827);
			MsgFactory.RegCreator<MsgSearchRequset> (2077628879);
			MsgFactory.RegCreator<MsgSendItemRequest> (4099269864);
			MsgFactory.RegCreator<MsgSendGiftRequest> (772461427);
			MsgFactory.RegCreator<MsgSendGiftAutoBuyRequest> (2297295448);
			MsgFactory.RegCreator<MsgRecommendedRequset> (3211961906);
			MsgFactory.RegCreator<MsgFriendTempData> (1243067961);
			MsgFactory.RegCreator<MsgCheckIsFriendRequest> (121702269);
			MsgFactory.RegCreator<MsgGetPlayerListOnlineStateRequest> (1168718084);
			MsgFactory.RegCreator<MsgCreateFriendGroupRequest> (326066716);
			MsgFactory.RegCreator<MsgUpdateFrinedGroupRequest> (3075171659);
			MsgFactory.RegCreator<GroupIndexData> (582246209);
			MsgFactory.RegCreator<MsgSetGroupIndexRequest> (2294822605);
			MsgFactory.RegCreator<MsgDeleteGroupRequest> (481014763);
			MsgFactory.RegCreator<MsgUploadIconRequest> (1522867604);
			MsgFactory.RegCreator<MsgUpdateIconStateRequest> (868417713);
			MsgFactory.RegCreator<MsgDelIconRequest> (3296434171);
			MsgFactory.RegCreator<MsgUpLoadLocationDataRequest> (1659660033);
			MsgFactory.RegCreator<MsgUpdateLocationDataStateRequest> (3446023199);
			MsgFactory.RegCreator<MsgModifyFriendNickName> (519463172);
			MsgFactory.RegCreator<MsgSearchResponse> (948554776);
			MsgFactory.RegCreator<MsgRecommendedResponse> (4215399942);
			MsgFactory.RegCreator<MsgFriendsResponse> (2974634787);
			MsgFactory.RegCreator<MsgBlacksResponse> (379296953);
			MsgFactory.RegCreator<RecevieGift> (1018352350);
			MsgFactory.RegCreator<MsgRecevieGiftResponse> (2234761116);
			MsgFactory.RegCreator<MsgIsFriendResponse> (1292660918);
			MsgFactory.RegCreator<MsgSendGiftRetResponse> (2774173727);
			MsgFactory.RegCreator<MsgSendItemRetResponse> (3038406654);
			MsgFactory.RegCreator<PlayerChatOnlineState> (3702238267);
			MsgFactory.RegCreator<MsgGetPlayerListOnlineStateResponse> (1507360641);
			MsgFactory.RegCreator<MsgFriendGroupListResponse> (59722760);
			MsgFactory.RegCreator<MsgGroupDatasResponse> (3461549602);
			MsgFactory.RegCreator<MsgRecevieItem> (2727814880);
			MsgFactory.RegCreator<MsgReceiveGift> (2061944474);
			MsgFactory.RegCreator<MsgBeAddFriend> (2672377360);
			MsgFactory.RegCreator<PlayerBeKillData> (3533487872);
			MsgFactory.RegCreator<MsgRequestKillEnemies> (759750694);
			MsgFactory.RegCreator<MsgResponseKillEnemies> (2389899767);
			MsgFactory.RegCreator<MsgRequestUpdateKills> (1759982517);
			MsgFactory.RegCreator<MsgResponseUpdateKills> (3420269156);
			MsgFactory.RegCreator<MsgAddEnemiesRequest> (863167577);
			MsgFactory.RegCreator<MsgDeleteEnemiesRequest> (3083073248);
			MsgFactory.RegCreator<MsgEnemiesRequest> (1893937479);
			MsgFactory.RegCreator<MsgEnemiesResponse> (3057132963);
			MsgFactory.RegCreator<MsgRequestFollowEnemies> (2003676758);
			MsgFactory.RegCreator<MsgRequestCancelFollowEnemies> (120812608);
			MsgFactory.RegCreator<MsgDelEnemiesKillLogByMap> (2861720182);
		}
	}
	/// <summary>
	/// Request with no payload fields: Read consumes nothing and Write emits no bytes, so an
	/// instance carries only its MsgId.
	/// </summary>
	[Serializable]
	[ProtoContract (Name = @"MsgFriendListRequest")]
	public class MsgFriendListRequest: Msg
	{
		public MsgFriendListRequest ()
		{
			MsgId = 2660559654;
		}

		/// <summary>
		/// Unlike the other readers, this one does not reset extend, so a value assigned to it
		/// earlier stays after a read.
		/// </summary>
		public override void Read (ProtoReader reader)
		{
		}

		public override void Write (ProtoWriter writer)
		{
		}

		/// <summary>
		/// Lua table for undeclared fields; this class never assigns it, because its Read is empty.
		/// </summary>
		public LuaTable extend;
	}

	/// <summary>
	/// Carries one player id in field 1. The single-id requests that follow repeat this Read/Write
	/// pattern.
	/// </summary>
	[Serializable]
	[ProtoContract (Name = @"MsgAddFriendRequest")]
	public class MsgAddFriendRequest: Msg
	{
		public MsgAddFriendRequest ()
		{
			MsgId = 2401279940;
		}

		/// <summary>
		/// Reads field headers until ReadFieldHeader returns 0 at the end of the message and
		/// dispatches on the field number. If field 1 appears more than once, each read overwrites
		/// playerid, so the last value wins.
		/// </summary>
		public override void Read (ProtoReader reader)
		{
			// Cleared first, so unknown fields left by an earlier read of a reused instance do not
			// carry over into this one.
			extend = null;
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader ()) > 0) {
				switch (fieldNumber) {
				case 1:
					{
						playerid = reader.ReadUInt32 ();
						break;
					}
				// Any field number other than 1 is handed to the Lua helper instead of being
				// dropped, so its value stays reachable through extend.
				default:
					{
						// The Lua environment is looked up only when an unknown field appears, so
						// a message whose fields are all known never touches Lua.
						LuaEnv luaenv = LuaManager.Instance.LuaEnv;
						// The table is created lazily, at most once per Read, on the first unknown
						// field; later unknown fields in the same message go into the same table.
						if (extend == null) {
							extend = LuaProtoUtility.CreateLuaTable (luaenv.L, luaenv.translator, MsgId);
						}
						// The reader is positioned just after the header, and reading the value is
						// left to ReadFieldItem, which receives the message id and field number.
						LuaProtoUtility.ReadFieldItem (luaenv.L, reader, luaenv.translator, extend, MsgId, fieldNumber);
						break;
					}
				}
			}
		}

		/// <summary>
		/// Fields equal to their default are left out. With playerid 0 nothing is written and a
		/// reader keeps 0, so zero and absent look the same. With playerid 300 the bytes are 08 AC
		/// 02: header (1&lt;&lt;3)|0 for a varint, then 300 as a two-byte varint.
		/// </summary>
		public override void Write (ProtoWriter writer)
		{
			if (this.playerid != default (UInt32)) {
				ProtoWriter.WriteFieldHeader (1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32 (this.playerid, writer);
			}
		}

		/// <summary>
		/// Receives values for undeclared field numbers found by Read; Write does not use it.
		/// </summary>
		public LuaTable extend;
		/// <summary>
		/// The member number here matches the field number hard-coded in Read and Write; keep them
		/// in step when renumbering.
		/// </summary>
		[global::ProtoBuf.ProtoMember (1, IsRequired = false, Name = @"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute (default(uint))]
		public uint playerid;
	}

	/// <summary>
	/// Same one-field layout as the add request: player id as a varint in field 1, written only
	/// when non-zero.
	/// </summary>
	[Serializable]
	[ProtoContract (Name = @"MsgDeleteFriendRequest")]
	public class MsgDeleteFriendRequest: Msg
	{
		public MsgDeleteFriendRequest ()
		{
			MsgId = 2155083991;
		}

		public override void Read (ProtoReader reader)
		{
			extend = null;
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader ()) > 0) {
				switch (fieldNumber) {
				case 1:
					{
						playerid = reader.ReadUInt32 ();
						break;
					}
				default:
					{
						LuaEnv luaenv = LuaManager.Instance.LuaEnv;
						if (extend == null) {
							extend = LuaProtoUtility.CreateLuaTable (luaenv.L, luaenv.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem (luaenv.L, reader, luaenv.translator, extend, MsgId, fieldNumber);
						break;
					}
				}
			}
		}

		/// <summary>
		/// For the same player id the payload bytes equal those of MsgAddFriendRequest, so the
		/// payload alone does not tell the two apart.
		/// </summary>
		public override void Write (ProtoWriter writer)
		{
			if (this.playerid != default (UInt32)) {
				ProtoWriter.WriteFieldHeader (1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32 (this.playerid, writer);
			}
		}

		public LuaTable extend;
		[global::ProtoBuf.ProtoMember (1, IsRequired = false, Name = @"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute (default(uint))]
		public uint playerid;
	}

	/// <summary>
	/// Another single player-id request with field 1 as a varint.
	/// </summary>
	[Serializable]
	[ProtoContract (Name = @"MsgAddBlackRequest")]
	public class MsgAddBlackRequest: Msg
	{
		public MsgAddBlackRequest ()
		{
			MsgId = 3419679306;
		}

		public override void Read (ProtoReader reader)
		{
			extend = null;
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader ()) > 0) {
				switch (fieldNumber) {
				case 1:
					{
						playerid = reader.ReadUInt32 ();
						break;
					}
				default:
					{
						LuaEnv luaenv = LuaManager.Instance.LuaEnv;
						if (extend == null) {
							extend = LuaProtoUtility.CreateLuaTable (luaenv.L, luaenv.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem (luaenv.L, reader, luaenv.translator, extend, MsgId, fieldNumber);
						break;
					}
				}
			}
		}

		public override void Write (ProtoWriter writer)
		{
			if (this.playerid != default (UInt32)) {
				ProtoWriter.WriteFieldHeader (1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32 (this.playerid, writer);
			}
		}

		public LuaTable extend;
		[global::ProtoBuf.ProtoMember (1, IsRequired = false, Name = @"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute (default(uint))]
		public uint playerid;
	}

	/// <summary>
	/// Single player-id request, with field 1 holding the id and any other field number going to
	/// extend.
	/// </summary>
	[Serializable]
	[ProtoContract (Name = @"MsgDeleteBlackRequest")]
	public class MsgDeleteBlackRequest: Msg
	{
		public MsgDeleteBlackRequest ()
		{
			MsgId = 2554989827;
		}

		public override void Read (ProtoReader reader)
		{
			extend = null;
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader ()) > 0) {
				switch (fieldNumber) {
				case 1:
					{
						playerid = reader.ReadUInt32 ();
						break;
					}
				default:
					{
						LuaEnv luaenv = LuaManager.Instance.LuaEnv;
						if (extend == null) {
							extend = LuaProtoUtility.CreateLuaTable (luaenv.L, luaenv.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem (luaenv.L, reader, luaenv.translator, extend, MsgId, fieldNumber);
						break;
					}
				}
			}
		}

		public override void Write (ProtoWriter writer)
		{
			if (this.playerid != default (UInt32)) {
				ProtoWriter.WriteFieldHeader (1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32 (this.playerid, writer);
			}
		}

		public LuaTable extend;
		[global::ProtoBuf.ProtoMember (1, IsRequired = false, Name = @"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute (default(uint))]
		public uint playerid;
	}

	/// <summary>
	/// Carries one string, playerinfo, as length-delimited field 1.
	/// </summary>
	[Serializable]
	[ProtoContract (Name = @"MsgSearchRequset")]
	public class MsgSearchRequset: Msg
	{
		public MsgSearchRequset ()
		{
			MsgId = 2077628879;
		}

		public override void Read (ProtoReader reader)
		{
			extend = null;
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader ()) > 0) {
				switch (fieldNumber) {
				case 1:
					{
						// ReadString replaces the initial empty string; if the field is absent,
						// playerinfo stays "".
						playerinfo = reader.ReadString ();
						break;
					}
				default:
					{
						LuaEnv luaenv = LuaManager.Instance.LuaEnv;
						if (extend == null) {
							extend = LuaProtoUtility.CreateLuaTable (luaenv.L, luaenv.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem (luaenv.L, reader, luaenv.translator, extend, MsgId, fieldNumber);
						break;
					}
				}
			}
		}

		public override void Write (ProtoWriter writer)
		{
			// The empty string counts as the default and is skipped. For "ab" the output is 0A 02
			// 61 62: header (1<<3)|2, length 2, then the UTF-8 bytes.
			if (this.playerinfo != @"") {
				ProtoWriter.WriteFieldHeader (1, WireType.String, writer);
				ProtoWriter.WriteString (this.playerinfo, writer);
			}
		}

		public LuaTable extend;
		[global::ProtoBuf.ProtoMember (1, IsRequired = false, Name = @"playerinfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute (@"")]
		public string playerinfo = @"";
	}

	/// <summary>
	/// Carries a repeated nested FriendGiftStruct in field 1 and a player id in field 2.
	/// </summary>
	[Serializable]
	[ProtoContract (Name = @"MsgSendItemRequest")]
	public class MsgSendItemRequest: Msg
	{
		public MsgSendItemRequest ()
		{
			MsgId = 4099269864;
		}

		public override void Read (ProtoReader reader)
		{
			extend = null;
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader ()) > 0) {
				switch (fieldNumber) {
				case 1:
					{
						// Saved so that TryReadFieldHeader keeps consuming headers only while they
						// repeat this same field number.
						int fieldNumeber = reader.FieldNumber;
						// The list is emptied each time a run of consecutive field-1 entries
						// begins, so it ends up holding the entries of the last such run. Write
						// emits all gifts back to back, so its own output forms a single run.
						gifts.Clear ();
						// Loops while the next header is field 1 again; TryReadFieldHeader leaves
						// any other header for the outer while loop.
						do {
							// StartSubItem reads the length prefix and bounds the reader to that
							// many bytes, so gift.Read stops at the end of this gift; EndSubItem
							// then restores the outer bound.
							SubItemToken token = ProtoReader.StartSubItem (reader);
							FriendGiftStruct gift = new FriendGiftStruct ();
							gift.Read (reader);
							gifts.Add (gift);
							ProtoReader.EndSubItem (token, reader);
						} while (reader.TryReadFieldHeader (fieldNumeber));
							
						break;
					}
				case 2:
					{
						playerid = reader.ReadUInt32 ();
						break;
					}
				default:
					{
						LuaEnv luaenv = LuaManager.Instance.LuaEnv;
						if (extend == null) {
							extend = LuaProtoUtility.CreateLuaTable (luaenv.L, luaenv.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem (luaenv.L, reader, luaenv.translator, extend, MsgId, fieldNumber);
						break;
					}
				}
			}
		}

		/// <summary>
		/// Gifts are written first, each with its own header and length prefix, then playerid. An
		/// empty list writes nothing for field 1.
		/// </summary>
		public override void Write (ProtoWriter writer)
		{
			if (this.gifts != null) {
				foreach (var item in this.gifts) {
					// WireType.String marks a length-delimited value; StartSubItem and EndSubItem
					// around item.Write produce the length prefix for this gift's bytes.
					ProtoWriter.WriteFieldHeader (1, WireType.String, writer);
					var token = ProtoWriter.StartSubItem (item, writer);
					item.Write (writer);
					ProtoWriter.EndSubItem (token, writer);
				}
			}
			if (this.playerid != default (UInt32)) {
				ProtoWriter.WriteFieldHeader (2, WireType.Variant, writer);
				ProtoWriter.WriteUInt32 (this.playerid, writer);
			}
		}

		public LuaTable extend;
		/// <summary>
		/// Starts as an empty list, so Read can clear and add without a null check; the same list
		/// object is reused across reads.
		/// </summary>
		[ProtoMember (1, Name = @"gifts", DataFormat = DataFormat.Default)]
		public List<FriendGiftStruct> gifts = new List<FriendGiftStruct> ();
		[ProtoMember (2, IsRequired = false, Name = @"playerid", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute (default(uint))]
		public uint playerid;
	}

	/// <summary>
	/// Four scalar fields: player id, a text context, an item id and a count, each omitted on write
	/// when it holds its default.
	/// </summary>
	[Serializable]
	[ProtoContract (Name = @"MsgSendGiftRequest")]
	public class MsgSendGiftRequest: Msg
	{
		public MsgSendGiftRequest ()
		{
			MsgId = 772461427;
		}

		public override void Read (ProtoReader reader)
		{
			extend = null;
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader ()) > 0) {
				switch (fieldNumber) {
				case 1:
					{
						playerid = reader.ReadUInt32 ();
						break;
					}
				case 2:
					{
						context = reader.ReadString ();
						break;
					}
				case 3:
					{
						// Signed ints are read as plain varints, matching WriteInt32 with
						// WireType.Variant in Write.
						itemid = reader.ReadInt32 ();
						break;
					}
				case 4:
					{
						num = reader.ReadInt32 ();
						break;
					}
				default:
					{
						LuaEnv luaenv = LuaManager.Instance.LuaEnv;
						if (extend == null) {
							extend = LuaProtoUtility.CreateLuaTable (luaenv.L, luaenv.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem (luaenv.L, reader, luaenv.translator, extend, MsgId, fieldNumber);
						break;
					}
				}
			}
		}

		public override void Write (ProtoWriter writer)
		{
			if (this.playerid != default (UInt32)) {
				ProtoWriter.WriteFieldHeader (1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32 (this.playerid, writer);
			}
			if (this.context != @"") {
				ProtoWriter.WriteFieldHeader (2, WireType.String, writer);
				ProtoWriter.WriteString (this.context, writer);
			}
			// Only zero is skipped, so a negative itemid is still written; as an int32 varint a
			// negative value is sign-extended and takes ten bytes.
			if (this.itemid != default (Int32)) {
				ProtoWriter.WriteFieldHeader (3, WireType.Variant, writer);
				ProtoWriter.WriteInt32 (this.itemid, writer);
			}
			// With num 3 this emits 20 03: header (4<<3)|0, then the value.
			if (this.num != default (Int32)) {
				ProtoWriter.WriteFieldHeader (4, WireType.Variant, writer);
				ProtoWriter.WriteInt32 (this.num, writer);
			}
		}

		public LuaTable extend;
		[ProtoMember (1, IsRequired = false, Name = @"playerid", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute (default(uint))]
		public uint playerid;
		[ProtoMember (2, IsRequired = false, Name = @"context", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute (@"")]
		public string context = @"";
		[ProtoMember (3, IsRequired = false, Name = @"itemid", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute (default(int))]
		public int itemid;
		[ProtoMember (4, IsRequired = false, Name = @"num", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute (default(int))]
		public int num;
	}

	/// <summary>
	/// Same field numbers and wire types as MsgSendGiftRequest, except that field 3 lands in
	/// shopid.
	/// </summary>
	[Serializable]
	[ProtoContract (Name = @"MsgSendGiftAutoBuyRequest")]
	public class MsgSendGiftAutoBuyRequest: Msg
	{
		public MsgSendGiftAutoBuyRequest ()
		{
			MsgId = 2297295448;
		}

		public override void Read (ProtoReader reader)
		{
			extend = null;
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader ()) > 0) {
				switch (fieldNumber) {
				case 1:
					{
						playerid = reader.ReadUInt32 ();
						break;
					}
				case 2:
					{
						context = reader.ReadString ();
						break;
					}
				case 3:
					{
						// Decoded exactly like itemid in the gift request; only the member it
						// fills differs.
						shopid = reader.ReadInt32 ();
						break;
					}
				case 4:
					{
						num = reader.ReadInt32 ();
						break;
					}
				default:
					{
						LuaEnv luaenv = LuaManager.Instance.LuaEnv;
						if (extend == null) {
							extend = LuaProtoUtility.CreateLuaTable (luaenv.L, luaenv.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem (luaenv.L, reader, luaenv.translator, extend, MsgId, fieldNumber);
						break;
					}
				}
			}
		}

		public override void Write (ProtoWriter writer)
		{
			if (this.playerid != default (UInt32)) {
				ProtoWriter.WriteFieldHeader (1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32 (this.playerid, writer);
			}
			if (this.context != @"") {
				ProtoWriter.WriteFieldHeader (2, WireType.String, writer);
				ProtoWriter.WriteString (this.context, writer);
			}
			if (this.shopid != default (Int32)) {
				ProtoWriter.WriteFieldHeader (3, WireType.Variant, writer);
				ProtoWriter.WriteInt32 (this.shopid, writer);
			}
			if (this.num != default (Int32)) {
				ProtoWriter.WriteFieldHeader (4, WireType.Variant, writer);
				ProtoWriter.WriteInt32 (this.num, writer);
			}
		}

		public LuaTable extend;
		[ProtoMember (1, IsRequired = false, Name = @"playerid", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute (default(uint))]
		public uint playerid;
		[ProtoMember (2, IsRequired = false, Name = @"context", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute (@"")]
		public string context = @"";
		[ProtoMember (3, IsRequired = false, Name = @"shopid", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute (default(int))]
		public int shopid;
		[ProtoMember (4, IsRequired = false, Name = @"num", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute (default(int))]
		public int num;
	}

	/// <summary>
	/// Another payload-free request: Read and Write are empty, and this class never assigns extend.
	/// </summary>
	[Serializable]
	[ProtoContract (Name = @"MsgRecommendedRequset")]
	public class MsgRecommendedRequset: Msg
	{
		public MsgRecommendedRequset ()
		{
			MsgId = 3211961906;
		}

		public override void Read (ProtoReader reader)
		{
		}

		public override void Write (ProtoWriter writer)
		{
		}

		public LuaTable extend;
	}

	/// <summary>
	/// Wraps a single nested MsgGameCommonPlayerBase in field 1.
	/// </summary>
	[Serializable]
	[ProtoContract (Name = @"MsgFriendTempData")]
	public class MsgFriendTempData: Msg
	{
		public MsgFriendTempData ()
		{
			MsgId = 1243067961;
		}

		public override void Read (ProtoReader reader)
		{
			extend = null;
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader ()) > 0) {
				switch (fieldNumber) {
				case 1:
					{

						// The sub-message is bounded by its length prefix, so data.Read cannot run
						// into later fields of this message.
						SubItemToken token = ProtoReader.StartSubItem (reader);
						// An existing data object is reused, so reading into a message that
						// already has data hands the new fields to that object's Read rather than
						// to a fresh one.
						if (data == null)
							data = new MsgGameCommonPlayerBase ();
						data.Read (reader);
						ProtoReader.EndSubItem (token, reader);

						break;
					}
				default:
					{
						LuaEnv luaenv = LuaManager.Instance.LuaEnv;
						if (extend == null) {
							extend = LuaProtoUtility.CreateLuaTable (luaenv.L, luaenv.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem (luaenv.L, reader, luaenv.translator, extend, MsgId, fieldNumber);
						break;
					}
				}
			}
		}

		public override void Write (ProtoWriter writer)
		{
			// A null data writes nothing. A non-null one still writes the header and a length
			// prefix even if its own Write emits no bytes, in which case the length is zero.
			if (this.data != null) {
				ProtoWriter.WriteFieldHeader (1, WireType.String, writer);
				var token116 = ProtoWriter.StartSubItem (this.data, writer);
				this.data.Write (writer);
				ProtoWriter.EndSubItem (token116, writer);
			}
		}

		public LuaTable extend;
		[ProtoMember (1, IsRequired = false, Name = @"data", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute (default(string))]
		public MsgGameCommonPlayerBase data;
	}

	/// <summary>
	/// One player id in field 1, encoded the same way as the add and delete requests.
	/// </summary>
	[Serializable]
	[ProtoContract (Name = @"MsgCheckIsFriendRequest")]
	public class MsgCheckIsFriendRequest: Msg
	{
		public MsgCheckIsFriendRequest ()
		{
			MsgId = 121702269;
		}

		public override void Read (ProtoReader reader)
		{
			extend = null;
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader ()) > 0) {
				switch (fieldNumber) {
				case 1:
					{
						playerid = reader.ReadUInt32 ();
						break;
					}
				default:
					{
						LuaEnv luaenv = LuaManager.Instance.LuaEnv;
						if (extend == null) {
							extend = LuaProtoUtility.CreateLuaTable (luaenv.L, luaenv.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem (luaenv.L, reader, luaenv.translator, extend, MsgId, fieldNumber);
						break;
					}
				}
			}
		}

		public override void Write (ProtoWriter writer)
		{
			if (this.playerid != default (UInt32)) {
				ProtoWriter.WriteFieldHeader (1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32 (this.playerid, writer);
			}
		}

		public LuaTable extend;
		[global::ProtoBuf.ProtoMember (1, IsRequired = false, Name = @"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute (default(uint))]
		public uint playerid;
	}

	/// <summary>
	/// Carries a repeated list of player ids in field 1.
	/// </summary>
	[Serializable]
	[ProtoContract (Name = @"MsgGetPlayerListOnlineStateRequest")]
	public class MsgGetPlayerListOnlineStateRequest: Msg
	{
		public MsgGetPlayerListOnlineStateRequest ()
		{
			MsgId = 1168718084;
		}

		public override void Read (ProtoReader reader)
		{
			extend = null;
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader ()) > 0) {
				switch (fieldNumber) {
				case 1:
					{
						// Accepts both encodings of a repeated varint: packed, as one
						// length-delimited block, or unpacked, with one header per value. For ids
						// 1 and 2 the packed bytes are 0A 02 01 02 and the unpacked bytes are 08
						// 01 08 02; both yield [1, 2].
						if (reader.WireType == WireType.String) {
							SubItemToken token = ProtoReader.StartSubItem (reader);
							// HasSubValue reports whether bytes remain inside the packed block, so
							// the loop stops at the block's length.
							while (ProtoReader.HasSubValue (WireType.Variant, reader))
								playerlists.Add (reader.ReadUInt32 ());
							ProtoReader.EndSubItem (token, reader);
						} else {
							// Values are appended without clearing the list first, so reading into
							// an instance that already holds ids adds to them.
							int fieldNumeber = reader.FieldNumber;
							do
								playerlists.Add (reader.ReadUInt32 ());
							while (reader.TryReadFieldHeader (fieldNumeber));
						}

						break;
					}
				default:
					{
						LuaEnv luaenv = LuaManager.Instance.LuaEnv;
						if (extend == null) {
							extend = LuaProtoUtility.CreateLuaTable (luaenv.L, luaenv.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem (luaenv.L, reader, luaenv.translator, extend, MsgId, fieldNumber);
						break;
					}
				}
			}
		}

		/// <summary>
		/// Always uses the unpacked form, one varint header per id; an empty list writes nothing.
		/// </summary>
		public override void Write (ProtoWriter writer)
		{
			if (this.playerlists != null) {
				foreach (var item in this.playerlists) {
					ProtoWriter.WriteFieldHeader (1, WireType.Variant, writer);
					ProtoWriter.WriteUInt32 (item, writer);
				}
			}
		}

		public LuaTable extend;
		/// <summary>
		/// Starts empty and is only ever appended to by Read.
		/// </summary>
		[ProtoMember (1, Name = @"playerlists", DataFormat = DataFormat.TwosComplement)]
		public List<uint> playerlists = new List<uint> ();
	}

	/// <summary>
	/// A group name in field 1 and a repeated player id list in field 2.
	/// </summary>
	[Serializable]
	[ProtoContract (Name = @"MsgCreateFriendGroupRequest")]
	public class MsgCreateFriendGroupRequest: Msg
	{
		public MsgCreateFriendGroupRequest ()
		{
			MsgId = 326066716;
		}

		public override void Read (ProtoReader reader)
		{
			extend = null;
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader ()) > 0) {
				switch (fieldNumber) {
				case 1:
					{
						group_name = reader.ReadString ();
						break;
					}
				case 2:
					{
						// Same packed-or-unpacked handling as the online-state request, but on
						// field 2; packed ids 1 and 2 arrive as 12 02 01 02.
						if (reader.WireType == WireType.String) {
							SubItemToken token = ProtoReader.StartSubItem (reader);
							while (ProtoReader.HasSubValue (WireType.Variant, reader))
								playerlists.Add (reader.ReadUInt32 ());
							ProtoReader.EndSubItem (token, reader);
						} else {
							int fieldNumeber = reader.FieldNumber;
							do
								playerlists.Add (reader.ReadUInt32 ());
							while (reader.TryReadFieldHeader (fieldNumeber));
						}

						break;
					}
				default:
					{
						LuaEnv luaenv = LuaManager.Instance.LuaEnv;
						if (extend == null) {
							extend = LuaProtoUtility.CreateLuaTable (luaenv.L, luaenv.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem (luaenv.L, reader, luaenv.translator, extend, MsgId, fieldNumber);
						break;
					}
				}
			}
		}

		public override void Write (ProtoWriter writer)
		{
			// Writes the name first, then one varint per id with header byte 10; ids 1 and 2 add
			// 10 01 10 02 after the name.
			if (this.group_name != @"") {
				ProtoWriter.WriteFieldHeader (1, WireType.String, writer);
				ProtoWriter.WriteString (this.group_name, writer);
			}
			if (this.playerlists != null) {
				foreach (var item in this.playerlists) {
					ProtoWriter.WriteFieldHeader (2, WireType.Variant, writer);
					ProtoWriter.WriteUInt32 (item, writer);
				}
			}
		}

		public LuaTable extend;
		[ProtoMember (1, IsRequired = false, Name = @"group_name", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute (@"")]
		public string group_name = @"";
		/// <summary>
		/// Filled by appending in Read, as in the online-state request, so a fresh instance starts
		/// empty.
		/// </summary>
		[ProtoMember (2, Name = @"playerlists", DataFormat = DataFormat.TwosComplement)]
		public List<uint> playerlists = new List<uint> ();
	}

}
