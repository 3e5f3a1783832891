/*
 * Defines the level-up reward network messages and the helpers that copy them. Each message class
 * sets its numeric id in its constructor. Write emits only fields that are set or non-zero, as
 * protobuf tags. Read walks tags until the reader reports none left and routes any field number it
 * has no case for into a Lua table built on first need. Companion helper classes copy or merge one
 * message into another of the same type, descending into nested LevelUpData through
 * LevelUpDataHelper. A register class passes four ids to MsgFactory, each equal to the id the
 * matching constructor sets.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;
using ProtoBuf.Meta;
using XLua;
using game_common.net_msg;
namespace game_common.net_msg
{
	/// <summary>
	/// Declares no protobuf members, so its Read and Write leave the reader and writer untouched.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"MsgRequestLevelUpReward")]
	[System.Serializable]
	public class MsgRequestLevelUpReward : global::ProtoBuf.Net.Msg
	{
		public MsgRequestLevelUpReward()
		{
		// Equals the id LevelUpMsg_register passes to MsgFactory for this type, so the two values
		// have to stay in step.
		MsgId = 2878563403;
		}

		/// <summary>
		/// Holds fields whose numbers this class has no case for. Here nothing fills it, because
		/// Read is empty.
		/// </summary>
		public global::XLua.LuaTable extend;
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
		}

		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
		}

	}
	/// <summary>
	/// Wraps one optional nested LevelUpData as field 1, encoded length-delimited.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"MsgReponseLevelUpReward")]
	[System.Serializable]
	public class MsgReponseLevelUpReward : global::ProtoBuf.Net.Msg
	{
		public MsgReponseLevelUpReward()
		{
		MsgId = 3235537449;
		}

		public global::XLua.LuaTable extend;
		/// <summary>
		/// Null means absent: Write skips the field, and Read only allocates an instance when field
		/// 1 arrives.
		/// </summary>
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"reward_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public game_common.net_msg.LevelUpData reward_info;
		/// <summary>
		/// Reads tags until ReadFieldHeader returns zero or less, which marks the end of this
		/// message or sub-item. Fields are not reset first, so reading into a used instance keeps
		/// values for fields absent from the input.
		/// </summary>
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			// Drops extra fields kept from any earlier read, so the Lua table reflects only this
			// message.
			extend = null;
			while (true)
			{
				int fieldid = reader.ReadFieldHeader();
				if (fieldid <= 0) break;
				switch (fieldid)
				{
				case 1:
					{
						// StartSubItem limits the reader to the nested message's length prefix, so
						// reward_info.Read stops at its end instead of consuming the parent's
						// remaining fields. EndSubItem then restores the outer limit.
						SubItemToken subToken1 = ProtoReader.StartSubItem(reader);
						// An existing instance is reused, so a repeated field 1 is read into the
						// same object rather than replacing it.
						if (reward_info == null)
						reward_info = new game_common.net_msg.LevelUpData();
						reward_info.Read(reader);
						ProtoReader.EndSubItem(subToken1, reader);
						break;
					}
				default:
					{
						// Unknown field numbers go to Lua. The table is created once per Read with
						// this message's id, and the field is then handed to
						// LuaProtoUtility.ReadFieldItem with its number.
						LuaEnv env = LuaManager.Instance.LuaEnv;
						if (extend == null) {
						extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, fieldid);
						break;
					}
				}
			}

		}
		
		/// <summary>
		/// Writes field 1 only when reward_info is set: a header with wire type String, then the
		/// nested message inside a sub-item so its byte length is prefixed.
		/// </summary>
		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
			if (reward_info != null)
			{
				ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				SubItemToken subToken1 = ProtoWriter.StartSubItem(reward_info, writer);
				reward_info.Write(writer);
				ProtoWriter.EndSubItem(subToken1, writer);
			}
		}
	}
}

namespace game_common.net_msg
{
	/// <summary>
	/// Both methods are empty because the request has no fields to copy.
	/// </summary>
	public class MsgRequestLevelUpRewardHelper
	{
		public static void Copy(game_common.net_msg.MsgRequestLevelUpReward dest,game_common.net_msg.MsgRequestLevelUpReward src)
		{
		}
		public static void Merge(game_common.net_msg.MsgRequestLevelUpReward dest,game_common.net_msg.MsgRequestLevelUpReward src)
		{
		}
	}
	public class MsgReponseLevelUpRewardHelper
	{
		/// <summary>
		/// Makes dest mirror src. A null src.reward_info clears dest's; otherwise dest's instance
		/// is reused or created and filled by LevelUpDataHelper.Copy.
		/// </summary>
		public static void Copy(game_common.net_msg.MsgReponseLevelUpReward dest,game_common.net_msg.MsgReponseLevelUpReward src)
		{
			if(src.reward_info == null)
				dest.reward_info = null;
			else
			{
				if(dest.reward_info == null)
					dest.reward_info = new game_common.net_msg.LevelUpData();
				game_common.net_msg.LevelUpDataHelper.Copy(dest.reward_info,src.reward_info);
			}
		}
		/// <summary>
		/// Unlike Copy, a null src.reward_info leaves dest untouched, while a set one is merged
		/// into dest's existing or new instance.
		/// </summary>
		public static void Merge(game_common.net_msg.MsgReponseLevelUpReward dest,game_common.net_msg.MsgReponseLevelUpReward src)
		{
			if(src.reward_info != null)
				{
				if(dest.reward_info == null)
					dest.reward_info = new game_common.net_msg.LevelUpData();
					game_common.net_msg.LevelUpDataHelper.Merge(dest.reward_info,src.reward_info);
				}
		}
	}
	/// <summary>
	/// Registers the four types declared below it, each with the id its constructor assigns. The
	/// two types declared above are registered by LevelUpMsg_register instead.
	/// </summary>
	public class LevelUpSysMsg_register
	{
		public static void Register()
		{
			MsgFactory.RegCreator<game_common.net_msg.MsgLevelUpRewardRequest>(474615033u);
			MsgFactory.RegCreator<game_common.net_msg.MsgLevelUpRewardResponse>(2592936469u);
			MsgFactory.RegCreator<game_common.net_msg.MsgRequestReceiveLevelUpReward>(3379064581u);
			MsgFactory.RegCreator<game_common.net_msg.MsgResponseReciveLevelUpReward>(2736172883u);
		}
	}
	/// <summary>
	/// Has no protobuf members, so Read and Write do nothing.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"MsgLevelUpRewardRequest")]
	[System.Serializable]
	public class MsgLevelUpRewardRequest : global::ProtoBuf.Net.Msg
	{
		public MsgLevelUpRewardRequest()
		{
		MsgId = 474615033;
		}

		public global::XLua.LuaTable extend;
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
		}

		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
		}

	}
	/// <summary>
	/// Carries two repeated uint lists, as fields 1 and 2.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"MsgLevelUpRewardResponse")]
	[System.Serializable]
	public class MsgLevelUpRewardResponse : global::ProtoBuf.Net.Msg
	{
		public MsgLevelUpRewardResponse()
		{
		MsgId = 2592936469;
		}

		public global::XLua.LuaTable extend;
		/// <summary>
		/// Both lists start empty and Read appends without clearing, so reading into a used
		/// instance adds to the old entries.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"wait_recieve", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<uint> wait_recieve = new global::System.Collections.Generic.List<uint>();
		[global::ProtoBuf.ProtoMember(2, Name=@"has_recieve", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<uint> has_recieve = new global::System.Collections.Generic.List<uint>();
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			extend = null;
			while (true)
			{
				int fieldid = reader.ReadFieldHeader();
				if (fieldid <= 0) break;
				switch (fieldid)
				{
				case 1:
					{
						// Accepts both encodings of a repeated varint field. In the unpacked form,
						// each value has its own header and TryReadFieldHeader keeps consuming
						// consecutive headers with the same number. In the packed form, wire type
						// String wraps all values in one length-prefixed block, read until
						// HasSubValue finds no more. Example: [3, 300] packed is one field-1 block
						// of 3 bytes, since 3 takes one varint byte and 300 takes two.
						if (reader.WireType != global::ProtoBuf.WireType.String)
							{
								var thisFieldnum1 = reader.FieldNumber;
								do {
									wait_recieve.Add(reader.ReadUInt32());
								}
								while (reader.TryReadFieldHeader(thisFieldnum1));
							}
							else {
								SubItemToken subToken1 = ProtoReader.StartSubItem(reader);
								while(ProtoReader.HasSubValue(WireType.Variant, reader))
									wait_recieve.Add(reader.ReadUInt32());
								ProtoReader.EndSubItem(subToken1, reader);
							}
						break;
					}
				// Same dual handling as field 1, applied to has_recieve.
				case 2:
					{
						if (reader.WireType != global::ProtoBuf.WireType.String)
							{
								var thisFieldnum1 = reader.FieldNumber;
								do {
									has_recieve.Add(reader.ReadUInt32());
								}
								while (reader.TryReadFieldHeader(thisFieldnum1));
							}
							else {
								SubItemToken subToken1 = ProtoReader.StartSubItem(reader);
								while(ProtoReader.HasSubValue(WireType.Variant, reader))
									has_recieve.Add(reader.ReadUInt32());
								ProtoReader.EndSubItem(subToken1, reader);
							}
						break;
					}
				default:
					{
						LuaEnv env = LuaManager.Instance.LuaEnv;
						if (extend == null) {
						extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, fieldid);
						break;
					}
				}
			}

		}
		
		/// <summary>
		/// Always writes the unpacked form, one Variant header per element, which Read accepts. For
		/// example, [3, 300] gives two field-1 headers, and an empty list writes nothing.
		/// </summary>
		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
			if (wait_recieve != null) {
				foreach(uint item in wait_recieve) {
					ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
					ProtoWriter.WriteUInt32(item, writer);
				}
			}
			if (has_recieve != null) {
				foreach(uint item in has_recieve) {
					ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
					ProtoWriter.WriteUInt32(item, writer);
				}
			}
		}
	}
	/// <summary>
	/// Holds a single optional uint, reward_id, as field 1.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"MsgRequestReceiveLevelUpReward")]
	[System.Serializable]
	public class MsgRequestReceiveLevelUpReward : global::ProtoBuf.Net.Msg
	{
		public MsgRequestReceiveLevelUpReward()
		{
		MsgId = 3379064581;
		}

		public global::XLua.LuaTable extend;
		[global::System.ComponentModel.DefaultValueAttribute(0L)]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"reward_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint reward_id;
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			extend = null;
			while (true)
			{
				int fieldid = reader.ReadFieldHeader();
				if (fieldid <= 0) break;
				switch (fieldid)
				{
				case 1:
					{
						reward_id = reader.ReadUInt32();
						break;
					}
				default:
					{
						LuaEnv env = LuaManager.Instance.LuaEnv;
						if (extend == null) {
						extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, fieldid);
						break;
					}
				}
			}

		}
		
		/// <summary>
		/// Zero is the default and is not written, so a reward_id of 0 cannot be told apart from an
		/// absent one on the wire.
		/// </summary>
		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
			if (reward_id != default(uint))
			{
				ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				ProtoWriter.WriteUInt32(reward_id, writer);
			}
		}
	}
	/// <summary>
	/// Adds an int result as field 2 beside reward_id.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"MsgResponseReciveLevelUpReward")]
	[System.Serializable]
	public class MsgResponseReciveLevelUpReward : global::ProtoBuf.Net.Msg
	{
		public MsgResponseReciveLevelUpReward()
		{
		MsgId = 2736172883;
		}

		public global::XLua.LuaTable extend;
		[global::System.ComponentModel.DefaultValueAttribute(0L)]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"reward_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint reward_id;
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result;
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			extend = null;
			while (true)
			{
				int fieldid = reader.ReadFieldHeader();
				if (fieldid <= 0) break;
				switch (fieldid)
				{
				case 1:
					{
						reward_id = reader.ReadUInt32();
						break;
					}
				case 2:
					{
						result = reader.ReadInt32();
						break;
					}
				default:
					{
						LuaEnv env = LuaManager.Instance.LuaEnv;
						if (extend == null) {
						extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, fieldid);
						break;
					}
				}
			}

		}
		
		/// <summary>
		/// Each field is written only when non-zero. A negative result goes through WriteInt32 as a
		/// plain varint, which protobuf encodes in ten bytes for a negative int32.
		/// </summary>
		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
			if (reward_id != default(uint))
			{
				ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				ProtoWriter.WriteUInt32(reward_id, writer);
			}
			if (result != default(int))
			{
				ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				ProtoWriter.WriteInt32(result, writer);
			}
		}
	}
}

namespace game_common.net_msg
{
	/// <summary>
	/// Empty because the request has no fields.
	/// </summary>
	public class MsgLevelUpRewardRequestHelper
	{
		public static void Copy(game_common.net_msg.MsgLevelUpRewardRequest dest,game_common.net_msg.MsgLevelUpRewardRequest src)
		{
		}
		public static void Merge(game_common.net_msg.MsgLevelUpRewardRequest dest,game_common.net_msg.MsgLevelUpRewardRequest src)
		{
		}
	}
	public class MsgLevelUpRewardResponseHelper
	{
		/// <summary>
		/// Replaces the contents of both of dest's lists with src's values, element by element,
		/// keeping dest's list objects.
		/// </summary>
		public static void Copy(game_common.net_msg.MsgLevelUpRewardResponse dest,game_common.net_msg.MsgLevelUpRewardResponse src)
		{
			dest.wait_recieve.Clear();
			foreach(var v in src.wait_recieve) {
				dest.wait_recieve.Add(v);
			}
			dest.has_recieve.Clear();
			foreach(var v in src.has_recieve) {
				dest.has_recieve.Add(v);
			}
		}
		/// <summary>
		/// For lists this does the same as Copy: dest's entries are cleared rather than kept, so
		/// afterwards dest holds exactly src's two lists.
		/// </summary>
		public static void Merge(game_common.net_msg.MsgLevelUpRewardResponse dest,game_common.net_msg.MsgLevelUpRewardResponse src)
		{
			dest.wait_recieve.Clear();
			foreach(var v in src.wait_recieve) {
				dest.wait_recieve.Add(v);
			}
			dest.has_recieve.Clear();
			foreach(var v in src.has_recieve) {
				dest.has_recieve.Add(v);
			}
		}
	}
	public class MsgRequestReceiveLevelUpRewardHelper
	{
		/// <summary>
		/// Plain overwrite, including zero.
		/// </summary>
		public static void Copy(game_common.net_msg.MsgRequestReceiveLevelUpReward dest,game_common.net_msg.MsgRequestReceiveLevelUpReward src)
		{
			dest.reward_id = src.reward_id;
		}
		/// <summary>
		/// Only a non-zero src value overwrites. With dest 5, src 0 leaves 5, while src 7 gives 7.
		/// </summary>
		public static void Merge(game_common.net_msg.MsgRequestReceiveLevelUpReward dest,game_common.net_msg.MsgRequestReceiveLevelUpReward src)
		{
			if(src.reward_id != default(uint))
			dest.reward_id = src.reward_id;
		}
	}
	public class MsgResponseReciveLevelUpRewardHelper
	{
		public static void Copy(game_common.net_msg.MsgResponseReciveLevelUpReward dest,game_common.net_msg.MsgResponseReciveLevelUpReward src)
		{
			dest.reward_id = src.reward_id;
			dest.result = src.result;
		}
		/// <summary>
		/// Each field follows the non-zero rule on its own. Src {reward_id 0, result 2} over dest
		/// {9, 1} gives {9, 2}.
		/// </summary>
		public static void Merge(game_common.net_msg.MsgResponseReciveLevelUpReward dest,game_common.net_msg.MsgResponseReciveLevelUpReward src)
		{
			if(src.reward_id != default(uint))
			dest.reward_id = src.reward_id;
			if(src.result != default(int))
			dest.result = src.result;
		}
	}
}
