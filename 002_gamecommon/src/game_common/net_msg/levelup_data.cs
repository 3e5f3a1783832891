/*
 * Declares LevelUpRankReward, a message holding a repeated nested LevelUpPlayerRewardData list and
 * a uint flag. It also declares helper classes that copy or merge level-up data objects field by
 * field, creating a new instance for each nested list entry. LevelUpMsg_register maps the two
 * level-up reward message types to MsgFactory ids that match their constructors.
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
	[global::ProtoBuf.ProtoContract(Name=@"LevelUpRankReward")]
	[System.Serializable]
	public class LevelUpRankReward : global::ProtoBuf.Net.Msg
	{
		public LevelUpRankReward()
		{
		MsgId = 1360015391;
		}

		public global::XLua.LuaTable extend;
		/// <summary>
		/// Each entry is a nested message, written length-delimited under field 1.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"reward_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<game_common.net_msg.LevelUpPlayerRewardData> reward_data = new global::System.Collections.Generic.List<game_common.net_msg.LevelUpPlayerRewardData>();
		[global::System.ComponentModel.DefaultValueAttribute(0L)]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"load_flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint load_flag;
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
						 // A run of consecutive field-1 headers is read as one batch. The list is
						 // cleared first, then each entry is read inside its own sub-item so its
						 // Read stops at its length prefix. A later, separate run of field 1
						 // clears the list again, so only the last run is kept.
						 var thisFieldnum1 = reader.FieldNumber;
						 reward_data.Clear();
						 do {
						 SubItemToken subToken1 = ProtoReader.StartSubItem(reader);
						 var item = new LevelUpPlayerRewardData();
						 item.Read(reader);
						 reward_data.Add(item);
						 ProtoReader.EndSubItem(subToken1, reader);
						 }
						 while (reader.TryReadFieldHeader(thisFieldnum1));
						break;
					}
				case 2:
					{
						load_flag = reader.ReadUInt32();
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
		/// Entries are written in list order, each as its own length-prefixed field-1 sub-item, and
		/// load_flag is skipped at zero.
		/// </summary>
		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
			if (reward_data != null) {
				foreach(LevelUpPlayerRewardData item in reward_data) {
					ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
					SubItemToken subToken1 = ProtoWriter.StartSubItem(item, writer);
					item.Write(writer);
					ProtoWriter.EndSubItem(subToken1, writer);
				}
			}
			if (load_flag != default(uint))
			{
				ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				ProtoWriter.WriteUInt32(load_flag, writer);
			}
		}
	}
}

namespace game_common.net_msg
{
	/// <summary>
	/// Copy overwrites both uint fields, while Merge only takes non-zero values from src.
	/// </summary>
	public class LevelUpRewardDataHelper
	{
		public static void Copy(game_common.net_msg.LevelUpRewardData dest,game_common.net_msg.LevelUpRewardData src)
		{
			dest.reward_id = src.reward_id;
			dest.num = src.num;
		}
		public static void Merge(game_common.net_msg.LevelUpRewardData dest,game_common.net_msg.LevelUpRewardData src)
		{
			if(src.reward_id != default(uint))
			dest.reward_id = src.reward_id;
			if(src.num != default(uint))
			dest.num = src.num;
		}
	}
	public class LevelUpDataHelper
	{
		/// <summary>
		/// Rebuilds dest's list from new LevelUpRewardData objects filled by
		/// LevelUpRewardDataHelper.Copy, so later edits to src's entries do not reach dest.
		/// </summary>
		public static void Copy(game_common.net_msg.LevelUpData dest,game_common.net_msg.LevelUpData src)
		{
			dest.reward_data.Clear();
			foreach(var v in src.reward_data) {
				game_common.net_msg.LevelUpRewardData _reward_data = new game_common.net_msg.LevelUpRewardData();
				game_common.net_msg.LevelUpRewardDataHelper.Copy(_reward_data, v);
				dest.reward_data.Add(_reward_data);
			}
		}
		/// <summary>
		/// Does the same as Copy: the list is cleared and refilled with copies, not merged item by
		/// item.
		/// </summary>
		public static void Merge(game_common.net_msg.LevelUpData dest,game_common.net_msg.LevelUpData src)
		{
			dest.reward_data.Clear();
			foreach(var v in src.reward_data) {
				game_common.net_msg.LevelUpRewardData _reward_data = new game_common.net_msg.LevelUpRewardData();
				game_common.net_msg.LevelUpRewardDataHelper.Copy(_reward_data, v);
				dest.reward_data.Add(_reward_data);
			}
		}
	}
	public class LevelUpPlayerRewardDataHelper
	{
		public static void Copy(game_common.net_msg.LevelUpPlayerRewardData dest,game_common.net_msg.LevelUpPlayerRewardData src)
		{
			dest.player_id = src.player_id;
			dest.reward_id.Clear();
			foreach(var v in src.reward_id) {
				dest.reward_id.Add(v);
			}
		}
		/// <summary>
		/// Player_id follows the non-zero rule, but reward_id is replaced wholesale, so an empty
		/// src list empties dest's.
		/// </summary>
		public static void Merge(game_common.net_msg.LevelUpPlayerRewardData dest,game_common.net_msg.LevelUpPlayerRewardData src)
		{
			if(src.player_id != default(uint))
			dest.player_id = src.player_id;
			dest.reward_id.Clear();
			foreach(var v in src.reward_id) {
				dest.reward_id.Add(v);
			}
		}
	}
	public class LevelUpRankRewardHelper
	{
		public static void Copy(game_common.net_msg.LevelUpRankReward dest,game_common.net_msg.LevelUpRankReward src)
		{
			dest.reward_data.Clear();
			foreach(var v in src.reward_data) {
				game_common.net_msg.LevelUpPlayerRewardData _reward_data = new game_common.net_msg.LevelUpPlayerRewardData();
				game_common.net_msg.LevelUpPlayerRewardDataHelper.Copy(_reward_data, v);
				dest.reward_data.Add(_reward_data);
			}
			dest.load_flag = src.load_flag;
		}
		/// <summary>
		/// Replaces reward_data with copies of src's entries, then sets load_flag only if src's is
		/// non-zero. For example, a dest flag of 4 with a src flag of 0 stays 4.
		/// </summary>
		public static void Merge(game_common.net_msg.LevelUpRankReward dest,game_common.net_msg.LevelUpRankReward src)
		{
			dest.reward_data.Clear();
			foreach(var v in src.reward_data) {
				game_common.net_msg.LevelUpPlayerRewardData _reward_data = new game_common.net_msg.LevelUpPlayerRewardData();
				game_common.net_msg.LevelUpPlayerRewardDataHelper.Copy(_reward_data, v);
				dest.reward_data.Add(_reward_data);
			}
			if(src.load_flag != default(uint))
			dest.load_flag = src.load_flag;
		}
	}
	/// <summary>
	/// Registers the two types declared at the top of LevelUp_Subsys_Msg.cs, with ids equal to the
	/// MsgId their constructors set.
	/// </summary>
	public class LevelUpMsg_register
	{
		public static void Register()
		{
			MsgFactory.RegCreator<game_common.net_msg.MsgRequestLevelUpReward>(2878563403u);
			MsgFactory.RegCreator<game_common.net_msg.MsgReponseLevelUpReward>(3235537449u);
		}
	}
}
