/*
 * Defines protobuf wire messages for friend groups, profile icons, location data, friend nicknames
 * and friend search and list responses, each serialized by explicit Read and Write methods. Every
 * class derives from Msg and fixes its MsgId in the constructor. Each Read walks field headers
 * until the reader reports the end, and each Write emits only fields holding non-default values.
 * Field numbers a class does not know are passed to LuaProtoUtility.ReadFieldItem and stored in a
 * Lua table held in extend, which is created on first need from the LuaManager singleton's Lua
 * environment. Nested and repeated messages are handled by calling the inner class's own Read or
 * Write between sub-item start and end calls.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg
{

	/// <summary>
	/// The numbers in the ProtoMember attributes must stay equal to the case labels in Read and the
	/// header numbers in Write, because those methods use their own literal numbers rather than
	/// reading the attributes.
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgUpdateFrinedGroupRequest")]
	public class MsgUpdateFrinedGroupRequest : Msg
	{
		/// <summary>
		/// Receives any fields whose numbers Read does not handle, and stays null when every field
		/// was known; Write never emits it, so those fields are not written back out.
		/// </summary>
		public LuaTable extend = null;
		[ProtoMember(2, IsRequired = false, Name = @"group_uid", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint group_uid = default(uint);

		[ProtoMember(1, IsRequired = false, Name = @"group_name", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string group_name = "";

		/// <summary>
		/// Repeated field without a DefaultValue attribute; an empty list is the absent state and
		/// produces no bytes on write.
		/// </summary>
		[ProtoMember(3, Name = @"playerlist", DataFormat = DataFormat.TwosComplement)]
		public List<uint> playerlist = new List<uint>();

		public MsgUpdateFrinedGroupRequest()
		{
			// Fixed identifier for this message type; it is also passed to LuaProtoUtility when
			// unknown fields are stored.
			this.MsgId = 3075171659;

		}

		public override void Read(ProtoReader reader)
		{
			// Only extend is reset here; the typed fields keep whatever they already held if the
			// incoming data omits them.
			this.extend = null;
			int num;
			// ReadFieldHeader returns 0 at the end of the data, or at the end of the current
			// sub-item when this Read runs nested, which ends the loop; the header byte 0x10, for
			// example, yields field 2 with wire type Variant.
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
					case 1:
						this.group_name = reader.ReadString();
						break;
					case 2:
						this.group_uid = reader.ReadUInt32();
						break;
					case 3:
						// Accepts both packed and unpacked encodings: values 1 and 2 packed arrive
						// as 0x1A, length 2, then 01 02, while unpacked they arrive as 0x18 01
						// 0x18 02.
						if (reader.WireType == WireType.String)
						{
							SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
							// HasSubValue stays true until the length given by the packed prefix
							// has been consumed, so each varint in the block becomes one list
							// entry.
							while (ProtoReader.HasSubValue(WireType.Variant, reader))
								this.playerlist.Add(reader.ReadUInt32());
							ProtoReader.EndSubItem(subItemToken, reader);
						}
						else
						{
							// Reads the first value, then TryReadFieldHeader consumes the next
							// header only if it carries the same field number, so a run of
							// consecutive entries is collected in one pass and any other header is
							// left for the outer loop.
							int fieldNumber = reader.FieldNumber;
							do
								this.playerlist.Add(reader.ReadUInt32());
							while (reader.TryReadFieldHeader(fieldNumber));
						}
						break;
					default:
						// Unknown fields need the shared Lua environment, so LuaManager.Instance
						// must be set up before such data is read.
						LuaEnv lua = LuaManager.Instance.LuaEnv;
						if (this.extend == null)
							this.extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, this.MsgId);
						// The outer loop expects the reader to be past this field's value when
						// this call returns, otherwise the next ReadFieldHeader would start inside
						// the payload.
						LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, this.extend, this.MsgId, num);
						break;
				}
			}
		}

		public override void Write(ProtoWriter writer)
		{
			// Default values are omitted, and Read then leaves the initializer value in place, so
			// an empty name survives a round trip as an empty string.
			if (this.group_name != "")
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				ProtoWriter.WriteString(this.group_name, writer);
			}
			// Example: group_uid 300 is written as header 0x10 followed by the varint bytes AC 02;
			// a value of 0 writes nothing.
			if (this.group_uid != 0U)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.group_uid, writer);
			}
			// Always written unpacked, one header per element, which Read's unpacked branch
			// accepts; an empty list writes no bytes.
			if (this.playerlist != null)
			{
				foreach (uint num in this.playerlist)
				{
					ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
					ProtoWriter.WriteUInt32(num, writer);
				}
			}
		}
	}

	/// <summary>
	/// Element type of MsgSetGroupIndexRequest.indexlist; there its Read runs inside a sub-item, so
	/// its field loop stops at the element's end, not at the end of the whole message.
	/// </summary>
	[Serializable, ProtoContract(Name = @"GroupIndexData")]
	public class GroupIndexData : Msg
	{
		public LuaTable extend = null;
		[ProtoMember(1, IsRequired = false, Name = @"uid", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint uid = default(uint);

		[ProtoMember(2, IsRequired = false, Name = @"index", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int index = default(int);

		public GroupIndexData()
		{
			this.MsgId = 582246209;

		}

		public override void Read(ProtoReader reader)
		{
			this.extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
					case 1:
						this.uid = reader.ReadUInt32();
						break;
					case 2:
						// Read as a signed 32-bit value, so negative indexes come back unchanged.
						this.index = reader.ReadInt32();
						break;
					default:
						LuaEnv lua = LuaManager.Instance.LuaEnv;
						if (this.extend == null)
							this.extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, this.MsgId);
						LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, this.extend, this.MsgId, num);
						break;
				}
			}
		}

		public override void Write(ProtoWriter writer)
		{
			if (this.uid != 0U)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.uid, writer);
			}
			// Written as a plain varint, so a negative index such as -1 takes ten bytes on the
			// wire, while 0 is omitted entirely.
			if (this.index != 0)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.index, writer);
			}
		}
	}

	[Serializable, ProtoContract(Name = @"MsgSetGroupIndexRequest")]
	public class MsgSetGroupIndexRequest : Msg
	{
		public LuaTable extend = null;
		/// <summary>
		/// Each list element is written as its own length-delimited field 1.
		/// </summary>
		[ProtoMember(1, Name = @"indexlist", DataFormat = DataFormat.Default)]
		public List<GroupIndexData> indexlist = new List<GroupIndexData>();

		public MsgSetGroupIndexRequest()
		{
			this.MsgId = 2294822605;

		}

		public override void Read(ProtoReader reader)
		{
			this.extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
					// The list is cleared and then refilled from the run of consecutive field 1
					// entries that starts here.
					case 1:
						int fieldNumber = reader.FieldNumber;
						this.indexlist.Clear();
						do
						{
							// StartSubItem reads the element's length prefix and bounds the reader
							// to it; EndSubItem returns the reader to the outer message.
							SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
							// A fresh element is made for every entry, and its Read sets its own
							// extend for unknown inner fields.
							GroupIndexData groupIndexData = new GroupIndexData();
							groupIndexData.Read(reader);
							this.indexlist.Add(groupIndexData);
							ProtoReader.EndSubItem(subItemToken, reader);
						}
						while (reader.TryReadFieldHeader(fieldNumber));
						break;
					default:
						LuaEnv lua = LuaManager.Instance.LuaEnv;
						if (this.extend == null)
							this.extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, this.MsgId);
						LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, this.extend, this.MsgId, num);
						break;
				}
			}
		}

		public override void Write(ProtoWriter writer)
		{
			if (this.indexlist != null)
			{
				foreach (GroupIndexData index in this.indexlist)
				{
					// Each element gets a length-delimited header; StartSubItem and EndSubItem let
					// the length prefix be filled in once the element's bytes are written. An
					// element with uid 0 and index 0 comes out as 0x0A 0x00.
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					SubItemToken subItemToken = ProtoWriter.StartSubItem(index, writer);
					index.Write(writer);
					ProtoWriter.EndSubItem(subItemToken, writer);
				}
			}
		}
	}

	/// <summary>
	/// Carries a single uid; when uid is 0 the body is empty.
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgDeleteGroupRequest")]
	public class MsgDeleteGroupRequest : Msg
	{
		public LuaTable extend = null;
		[ProtoMember(1, IsRequired = false, Name = @"uid", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint uid = default(uint);

		public MsgDeleteGroupRequest()
		{
			this.MsgId = 481014763;

		}

		public override void Read(ProtoReader reader)
		{
			this.extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
					case 1:
						this.uid = reader.ReadUInt32();
						break;
					default:
						LuaEnv lua = LuaManager.Instance.LuaEnv;
						if (this.extend == null)
							this.extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, this.MsgId);
						LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, this.extend, this.MsgId, num);
						break;
				}
			}
		}

		public override void Write(ProtoWriter writer)
		{
			if (this.uid != 0U)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.uid, writer);
			}
		}
	}

	/// <summary>
	/// Two independent strings; either one may be empty, and an empty one is not written.
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgUploadIconRequest")]
	public class MsgUploadIconRequest : Msg
	{
		public LuaTable extend = null;
		[ProtoMember(1, IsRequired = false, Name = @"pic_url", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string pic_url = "";

		[ProtoMember(2, IsRequired = false, Name = @"small_pic_url", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string small_pic_url = "";

		public MsgUploadIconRequest()
		{
			this.MsgId = 1522867604;

		}

		public override void Read(ProtoReader reader)
		{
			this.extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
					case 1:
						this.pic_url = reader.ReadString();
						break;
					case 2:
						this.small_pic_url = reader.ReadString();
						break;
					default:
						LuaEnv lua = LuaManager.Instance.LuaEnv;
						if (this.extend == null)
							this.extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, this.MsgId);
						LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, this.extend, this.MsgId, num);
						break;
				}
			}
		}

		public override void Write(ProtoWriter writer)
		{
			// Each string is checked separately, so sending only small_pic_url produces just the
			// field 2 header and its text.
			if (this.pic_url != "")
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				ProtoWriter.WriteString(this.pic_url, writer);
			}
			if (this.small_pic_url != "")
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(this.small_pic_url, writer);
			}
		}
	}

	/// <summary>
	/// Single integer field; 0 is the absent state and is not written.
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgUpdateIconStateRequest")]
	public class MsgUpdateIconStateRequest : Msg
	{
		public LuaTable extend = null;
		[ProtoMember(1, IsRequired = false, Name = @"hide_state", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int hide_state = default(int);

		public MsgUpdateIconStateRequest()
		{
			this.MsgId = 868417713;

		}

		public override void Read(ProtoReader reader)
		{
			this.extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
					case 1:
						this.hide_state = reader.ReadInt32();
						break;
					default:
						LuaEnv lua = LuaManager.Instance.LuaEnv;
						if (this.extend == null)
							this.extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, this.MsgId);
						LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, this.extend, this.MsgId, num);
						break;
				}
			}
		}

		public override void Write(ProtoWriter writer)
		{
			if (this.hide_state != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.hide_state, writer);
			}
		}
	}

	/// <summary>
	/// Carries no fields, so its body is always empty and only MsgId tells it apart from the other
	/// classes here.
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgDelIconRequest")]
	public class MsgDelIconRequest : Msg
	{
		public LuaTable extend = null;
		public MsgDelIconRequest()
		{
			this.MsgId = 3296434171;

		}

		/// <summary>
		/// Neither loops over field headers nor resets extend.
		/// </summary>
		public override void Read(ProtoReader reader)
		{

		}

		public override void Write(ProtoWriter writer)
		{

		}
	}

	/// <summary>
	/// Two integer codes and two text fields; Write emits them in field order 1 to 4, each only
	/// when non-zero or non-empty.
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgUpLoadLocationDataRequest")]
	public class MsgUpLoadLocationDataRequest : Msg
	{
		public LuaTable extend = null;
		[ProtoMember(1, IsRequired = false, Name = @"city_code", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int city_code = default(int);

		[ProtoMember(2, IsRequired = false, Name = @"country_code", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int country_code = default(int);

		[ProtoMember(3, IsRequired = false, Name = @"province_des", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string province_des = "";

		[ProtoMember(4, IsRequired = false, Name = @"city_des", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string city_des = "";

		public MsgUpLoadLocationDataRequest()
		{
			this.MsgId = 1659660033;

		}

		public override void Read(ProtoReader reader)
		{
			this.extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
					case 1:
						this.city_code = reader.ReadInt32();
						break;
					case 2:
						this.country_code = reader.ReadInt32();
						break;
					case 3:
						this.province_des = reader.ReadString();
						break;
					case 4:
						this.city_des = reader.ReadString();
						break;
					default:
						LuaEnv lua = LuaManager.Instance.LuaEnv;
						if (this.extend == null)
							this.extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, this.MsgId);
						LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, this.extend, this.MsgId, num);
						break;
				}
			}
		}

		public override void Write(ProtoWriter writer)
		{
			// A code of 0 cannot be told apart from an absent code on the wire, since both leave
			// the reader with 0.
			if (this.city_code != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.city_code, writer);
			}
			if (this.country_code != 0)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.country_code, writer);
			}
			if (this.province_des != "")
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				ProtoWriter.WriteString(this.province_des, writer);
			}
			if (this.city_des != "")
			{
				ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
				ProtoWriter.WriteString(this.city_des, writer);
			}
		}
	}

	/// <summary>
	/// Same layout as MsgUpdateIconStateRequest, with a single hide_state field 1 under its own
	/// MsgId.
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgUpdateLocationDataStateRequest")]
	public class MsgUpdateLocationDataStateRequest : Msg
	{
		public LuaTable extend = null;
		[ProtoMember(1, IsRequired = false, Name = @"hide_state", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int hide_state = default(int);

		public MsgUpdateLocationDataStateRequest()
		{
			this.MsgId = 3446023199;

		}

		public override void Read(ProtoReader reader)
		{
			this.extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
					case 1:
						this.hide_state = reader.ReadInt32();
						break;
					default:
						LuaEnv lua = LuaManager.Instance.LuaEnv;
						if (this.extend == null)
							this.extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, this.MsgId);
						LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, this.extend, this.MsgId, num);
						break;
				}
			}
		}

		public override void Write(ProtoWriter writer)
		{
			if (this.hide_state != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.hide_state, writer);
			}
		}
	}

	/// <summary>
	/// Pairs a friend id with a nickname; a friend_id of 0 or an empty nick_name is omitted on
	/// write.
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgModifyFriendNickName")]
	public class MsgModifyFriendNickName : Msg
	{
		public LuaTable extend = null;
		[ProtoMember(1, IsRequired = false, Name = @"friend_id", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint friend_id = default(uint);

		[ProtoMember(2, IsRequired = false, Name = @"nick_name", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string nick_name = "";

		public MsgModifyFriendNickName()
		{
			this.MsgId = 519463172;

		}

		public override void Read(ProtoReader reader)
		{
			this.extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
					case 1:
						this.friend_id = reader.ReadUInt32();
						break;
					case 2:
						this.nick_name = reader.ReadString();
						break;
					default:
						LuaEnv lua = LuaManager.Instance.LuaEnv;
						if (this.extend == null)
							this.extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, this.MsgId);
						LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, this.extend, this.MsgId, num);
						break;
				}
			}
		}

		public override void Write(ProtoWriter writer)
		{
			if (this.friend_id != 0U)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.friend_id, writer);
			}
			if (this.nick_name != "")
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(this.nick_name, writer);
			}
		}
	}

	/// <summary>
	/// Search result: an integer result and an optional nested MsgFriendTempData.
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgSearchResponse")]
	public class MsgSearchResponse : Msg
	{
		public LuaTable extend = null;
		[ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int result = default(int);

		/// <summary>
		/// An object field; null means absent and is not written.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name = @"player", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue((string)null)]
		public MsgFriendTempData player = null;

		public MsgSearchResponse()
		{
			this.MsgId = 948554776;

		}

		public override void Read(ProtoReader reader)
		{
			this.extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
					case 1:
						this.result = reader.ReadInt32();
						break;
					case 2:
						SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
						// An existing player object is kept, and its Read is called on it rather
						// than on a new instance.
						if (this.player == null)
							this.player = new MsgFriendTempData();
						this.player.Read(reader);
						ProtoReader.EndSubItem(subItemToken, reader);
						break;
					default:
						LuaEnv lua = LuaManager.Instance.LuaEnv;
						if (this.extend == null)
							this.extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, this.MsgId);
						LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, this.extend, this.MsgId, num);
						break;
				}
			}
		}

		public override void Write(ProtoWriter writer)
		{
			if (this.result != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.result, writer);
			}
			// A non-null player is written even if all its fields are defaults, giving header 0x12
			// followed by a zero length.
			if (this.player != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				SubItemToken subItemToken = ProtoWriter.StartSubItem(this.player, writer);
				this.player.Write(writer);
				ProtoWriter.EndSubItem(subItemToken, writer);
			}
		}
	}

	[Serializable, ProtoContract(Name = @"MsgRecommendedResponse")]
	public class MsgRecommendedResponse : Msg
	{
		public LuaTable extend = null;
		/// <summary>
		/// Repeated field 1 of nested MsgFriendTempData messages, written before result in Write.
		/// </summary>
		[ProtoMember(1, Name = @"players", DataFormat = DataFormat.Default)]
		public List<MsgFriendTempData> players = new List<MsgFriendTempData>();

		[ProtoMember(2, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int result = default(int);

		public MsgRecommendedResponse()
		{
			this.MsgId = 4215399942;

		}

		public override void Read(ProtoReader reader)
		{
			this.extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
					case 1:
						// Captures the field number so that TryReadFieldHeader continues only
						// while further field 1 entries follow directly.
						int fieldNumber = reader.FieldNumber;
						this.players.Clear();
						do
						{
							SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
							MsgFriendTempData msgFriendTempData = new MsgFriendTempData();
							msgFriendTempData.Read(reader);
							this.players.Add(msgFriendTempData);
							ProtoReader.EndSubItem(subItemToken, reader);
						}
						while (reader.TryReadFieldHeader(fieldNumber));
						break;
					case 2:
						this.result = reader.ReadInt32();
						break;
					default:
						LuaEnv lua = LuaManager.Instance.LuaEnv;
						if (this.extend == null)
							this.extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, this.MsgId);
						LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, this.extend, this.MsgId, num);
						break;
				}
			}
		}

		public override void Write(ProtoWriter writer)
		{
			if (this.players != null)
			{
				foreach (MsgFriendTempData player in this.players)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					SubItemToken subItemToken = ProtoWriter.StartSubItem(player, writer);
					player.Write(writer);
					ProtoWriter.EndSubItem(subItemToken, writer);
				}
			}
			if (this.result != 0)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.result, writer);
			}
		}
	}

	/// <summary>
	/// op is field 1 though declared after friends; Write emits op first so the output follows
	/// field-number order, and Read accepts either order.
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgFriendsResponse")]
	public class MsgFriendsResponse : Msg
	{
		public LuaTable extend = null;
		[ProtoMember(2, Name = @"friends", DataFormat = DataFormat.Default)]
		public List<FriendStruct> friends = new List<FriendStruct>();

		[ProtoMember(1, IsRequired = false, Name = @"op", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int op = default(int);

		public MsgFriendsResponse()
		{
			this.MsgId = 2974634787;

		}

		public override void Read(ProtoReader reader)
		{
			this.extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
					case 1:
						this.op = reader.ReadInt32();
						break;
					case 2:
						// Clears the list, then reads consecutive field 2 entries as FriendStruct
						// sub-items.
						int fieldNumber = reader.FieldNumber;
						this.friends.Clear();
						do
						{
							SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
							FriendStruct friendStruct = new FriendStruct();
							friendStruct.Read(reader);
							this.friends.Add(friendStruct);
							ProtoReader.EndSubItem(subItemToken, reader);
						}
						while (reader.TryReadFieldHeader(fieldNumber));
						break;
					default:
						LuaEnv lua = LuaManager.Instance.LuaEnv;
						if (this.extend == null)
							this.extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, this.MsgId);
						LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, this.extend, this.MsgId, num);
						break;
				}
			}
		}

		public override void Write(ProtoWriter writer)
		{
			if (this.op != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.op, writer);
			}
			if (this.friends != null)
			{
				foreach (FriendStruct friend in this.friends)
				{
					ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
					SubItemToken subItemToken = ProtoWriter.StartSubItem(friend, writer);
					friend.Write(writer);
					ProtoWriter.EndSubItem(subItemToken, writer);
				}
			}
		}
	}

	/// <summary>
	/// Same layout as MsgFriendsResponse, with the FriendStruct list held in blacks under its own
	/// MsgId.
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgBlacksResponse")]
	public class MsgBlacksResponse : Msg
	{
		public LuaTable extend = null;
		[ProtoMember(2, Name = @"blacks", DataFormat = DataFormat.Default)]
		public List<FriendStruct> blacks = new List<FriendStruct>();

		[ProtoMember(1, IsRequired = false, Name = @"op", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int op = default(int);

		public MsgBlacksResponse()
		{
			this.MsgId = 379296953;

		}

		public override void Read(ProtoReader reader)
		{
			this.extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
					case 1:
						this.op = reader.ReadInt32();
						break;
					case 2:
						int fieldNumber = reader.FieldNumber;
						this.blacks.Clear();
						do
						{
							SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
							FriendStruct friendStruct = new FriendStruct();
							friendStruct.Read(reader);
							this.blacks.Add(friendStruct);
							ProtoReader.EndSubItem(subItemToken, reader);
						}
						while (reader.TryReadFieldHeader(fieldNumber));
						break;
					default:
						LuaEnv lua = LuaManager.Instance.LuaEnv;
						if (this.extend == null)
							this.extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, this.MsgId);
						LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, this.extend, this.MsgId, num);
						break;
				}
			}
		}

		public override void Write(ProtoWriter writer)
		{
			if (this.op != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.op, writer);
			}
			// Each FriendStruct is written as a length-delimited field 2 after op; a null or empty
			// list adds nothing.
			if (this.blacks != null)
			{
				foreach (FriendStruct black in this.blacks)
				{
					ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
					SubItemToken subItemToken = ProtoWriter.StartSubItem(black, writer);
					black.Write(writer);
					ProtoWriter.EndSubItem(subItemToken, writer);
				}
			}
		}
	}

	
}
