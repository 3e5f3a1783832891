/*
 * Encodes and decodes mentor-related network messages in protobuf wire format by hand, provides
 * copy and merge helpers for the mentor data records, and registers message ids with MsgFactory.
 * Each message's Read walks field headers until the reader returns 0, decodes the field numbers it
 * knows, and passes every other field to a Lua table held in `extend`. Each Write emits only
 * fields that differ from their default, so zeros and empty strings never reach the wire. The Copy
 * helpers overwrite every field and rebuild nested lists with fresh elements. The Merge helpers
 * overwrite only non-default scalars but always replace lists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg
{
	/// <summary>
	/// Message that carries a list of FamousMasterData entries under field 1, with each entry
	/// encoded as a length-delimited sub-message whose bytes come from the entry's own Read and
	/// Write.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FamousMasterListData")]
	public class FamousMasterListData : Msg
	{
		/// <summary>
		/// Holds fields whose numbers Read does not recognise, decoded into a Lua table. It stays
		/// null when every field was known, and Write does not emit it, so these fields are not
		/// re-sent when the object is serialized.
		/// </summary>
		public LuaTable extend;
		/// <summary>
		/// Starts as an empty list so Read and the helpers can call Clear and foreach on it without
		/// a null check. Write still tests for null in case a caller assigns null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"famous_master_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<global::game_common.net_msg.FamousMasterData> famous_master_list = new List<global::game_common.net_msg.FamousMasterData>();
		public FamousMasterListData()
		{
			// The id this message reports about itself. Read also passes it to the Lua helpers
			// when it builds and fills the table for unknown fields.
			this.MsgId = 4195770303;
		}
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			// Reset first so a reused instance does not keep unknown fields from an earlier
			// decode. Known fields are not reset: a field absent from the stream keeps whatever
			// value the object already held.
			this.extend = null;
			int field_id;
			// ReadFieldHeader returns 0 at the end of the message or the current sub-item, which
			// ends the loop. Any other value is the field number of the next field.
			while ((field_id = reader.ReadFieldHeader()) > 0)
			{
				switch (field_id)
				{
				// Unknown field numbers are read, not dropped. The first one creates the table
				// from the shared Lua environment and each one is stored in it, so a message with
				// no unknown fields never touches Lua.
				default:
					XLua.LuaEnv env = LuaManager.Instance.LuaEnv;
					if (this.extend == null)
					{
						this.extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, this.MsgId);
					}
					LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, this.extend, this.MsgId, field_id);
					break;
				case 1:
					{
						// Keeps the current field number so that the do-while below continues only
						// while the next header repeats it. A header with a different number is
						// left unread, for the outer while loop.
						int msgId = reader.FieldNumber;
						// Emptied before the run of consecutive field-1 entries is read, so a
						// decode that contains field 1 replaces the list instead of appending to
						// earlier content.
						this.famous_master_list.Clear();
						do
						{
							// Each entry has a length prefix. StartSubItem limits the reader to
							// that length so that the entry's own Read stops at the entry's end,
							// and EndSubItem restores the outer limit. For example, with two
							// consecutive entries, the outer loop consumes the first header and
							// TryReadFieldHeader consumes the second.
							var subToken = ProtoBuf.ProtoReader.StartSubItem(reader);
							var v = new game_common.net_msg.FamousMasterData();
							v.Read(reader);
							this.famous_master_list.Add(v);
							ProtoBuf.ProtoReader.EndSubItem(subToken, reader);
						} while (reader.TryReadFieldHeader(msgId));
						break;
					}
				}
			}
		}
		/// <summary>
		/// Writes nothing for a null list or an empty one. A three-element list produces three
		/// field-1 headers in list order.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if (this.famous_master_list != null)
			{
				foreach(var item in this.famous_master_list)
				{
					
					// write field
					ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
					// StartSubItem opens a length-prefixed block for the element, and EndSubItem
					// closes it once item.Write has produced the element's bytes. The two calls
					// must stay paired around the nested write.
					var subToken = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
					item.Write(writer);
					ProtoBuf.ProtoWriter.EndSubItem(subToken, writer);
				}
			}
		}
	}
	public class MentorMasterDataHelper
	{
		/// helper function for MentorMasterData
		public static void Copy(game_common.net_msg.MentorMasterData dest, game_common.net_msg.MentorMasterData src)
		{
			// Copy overwrites every field, including zeros and empty strings, so dest ends up
			// equal to src field by field. Strings are assigned by reference, and .NET strings are
			// immutable.
			dest.player_id = src.player_id;
			dest.level = src.level;
			dest.career = src.career;
			dest.name = src.name;
			dest.model_id = src.model_id;
			dest.storage_gardener_point = src.storage_gardener_point;
			dest.time = src.time;
			dest.is_graduated = src.is_graduated;
			return;
		}
		
		public static void Merge(game_common.net_msg.MentorMasterData dest, game_common.net_msg.MentorMasterData src)
		{
			// Merge treats a default value in src as unset. If dest.level is 5, a src.level of 0
			// keeps 5 and a src.level of 7 makes it 7. Merge therefore cannot reset a field back
			// to zero.
			if (src.player_id != default(uint))
			{
				dest.player_id = src.player_id;
			}
			if (src.level != default(int))
			{
				dest.level = src.level;
			}
			if (src.career != default(int))
			{
				dest.career = src.career;
			}
			// A null src.name is not equal to "" and is therefore copied, whereas an empty string
			// is skipped.
			if (src.name != "")
			{
				dest.name = src.name;
			}
			if (src.model_id != default(int))
			{
				dest.model_id = src.model_id;
			}
			if (src.storage_gardener_point != default(int))
			{
				dest.storage_gardener_point = src.storage_gardener_point;
			}
			if (src.time != default(int))
			{
				dest.time = src.time;
			}
			// is_graduated is an int, so any non-zero value in src overwrites dest, not only 1.
			if (src.is_graduated != default(int))
			{
				dest.is_graduated = src.is_graduated;
			}
			return;
		}
		
	}
	public class MentorRecieveDiscipleTeachRewardHelper
	{
		/// helper function for MentorRecieveDiscipleTeachReward
		public static void Copy(game_common.net_msg.MentorRecieveDiscipleTeachReward dest, game_common.net_msg.MentorRecieveDiscipleTeachReward src)
		{
			// Both fields are value types, so the copy shares no state with src.
			dest.id = src.id;
			dest.recieve_flag = src.recieve_flag;
			return;
		}
		
		public static void Merge(game_common.net_msg.MentorRecieveDiscipleTeachReward dest, game_common.net_msg.MentorRecieveDiscipleTeachReward src)
		{
			// A recieve_flag of 0 in src cannot clear a flag that is already set in dest, because
			// zero counts as unset.
			if (src.id != default(uint))
			{
				dest.id = src.id;
			}
			if (src.recieve_flag != default(int))
			{
				dest.recieve_flag = src.recieve_flag;
			}
			return;
		}
		
	}
	public class MentorDiscipleDataHelper
	{
		/// helper function for MentorDiscipleData
		public static void Copy(game_common.net_msg.MentorDiscipleData dest, game_common.net_msg.MentorDiscipleData src)
		{
			dest.player_id = src.player_id;
			dest.level = src.level;
			dest.career = src.career;
			dest.name = src.name;
			dest.model_id = src.model_id;
			dest.time = src.time;
			dest.is_graduated = src.is_graduated;
			dest.master_score = src.master_score;
			// Rebuilds the reward list with fresh elements made by
			// MentorRecieveDiscipleTeachRewardHelper.Copy. Later edits to dest's entries do not
			// reach src's, and dest's previous entries are dropped rather than merged.
			dest.reward_rec_list.Clear();
			foreach (var elem in src.reward_rec_list)
			{
				var val = new game_common.net_msg.MentorRecieveDiscipleTeachReward();
				MentorRecieveDiscipleTeachRewardHelper.Copy(val, elem);
				dest.reward_rec_list.Add(val);
			}
			dest.max_capability = src.max_capability;
			return;
		}
		
		public static void Merge(game_common.net_msg.MentorDiscipleData dest, game_common.net_msg.MentorDiscipleData src)
		{
			if (src.player_id != default(uint))
			{
				dest.player_id = src.player_id;
			}
			if (src.level != default(int))
			{
				dest.level = src.level;
			}
			if (src.career != default(int))
			{
				dest.career = src.career;
			}
			if (src.name != "")
			{
				dest.name = src.name;
			}
			if (src.model_id != default(int))
			{
				dest.model_id = src.model_id;
			}
			if (src.time != default(int))
			{
				dest.time = src.time;
			}
			if (src.is_graduated != default(int))
			{
				dest.is_graduated = src.is_graduated;
			}
			if (src.master_score != default(int))
			{
				dest.master_score = src.master_score;
			}
			// Unlike the scalars, this list is always replaced, even when src's list is empty.
			// Merging a src that has no rewards leaves dest with none, and each element goes
			// through Copy, not Merge.
			dest.reward_rec_list.Clear();
			foreach (var elem in src.reward_rec_list)
			{
				var val = new game_common.net_msg.MentorRecieveDiscipleTeachReward();
				MentorRecieveDiscipleTeachRewardHelper.Copy(val, elem);
				dest.reward_rec_list.Add(val);
			}
			if (src.max_capability != default(int))
			{
				dest.max_capability = src.max_capability;
			}
			return;
		}
		
	}
	public class MentorDataHelper
	{
		/// helper function for MentorData
		public static void Copy(game_common.net_msg.MentorData dest, game_common.net_msg.MentorData src)
		{
			// Gives a deep copy down to the reward records: both nested lists are rebuilt with new
			// elements through the element helpers' Copy, and each disciple's Copy in turn
			// rebuilds its reward list.
			dest.player_id = src.player_id;
			dest.master_list.Clear();
			foreach (var elem in src.master_list)
			{
				var val = new game_common.net_msg.MentorMasterData();
				MentorMasterDataHelper.Copy(val, elem);
				dest.master_list.Add(val);
			}
			dest.disciple_list.Clear();
			foreach (var elem in src.disciple_list)
			{
				var val = new game_common.net_msg.MentorDiscipleData();
				MentorDiscipleDataHelper.Copy(val, elem);
				dest.disciple_list.Add(val);
			}
			dest.add_disciple_cd = src.add_disciple_cd;
			dest.add_master_cd = src.add_master_cd;
			dest.bill_board = src.bill_board;
			dest.post_card_times = src.post_card_times;
			dest.last_post_cart_time = src.last_post_cart_time;
			dest.pic_url = src.pic_url;
			dest.total_score = src.total_score;
			dest.history_total_master_num = src.history_total_master_num;
			dest.history_total_disciple_num = src.history_total_disciple_num;
			dest.pic_verify_state = src.pic_verify_state;
			dest.hist_gardener_point = src.hist_gardener_point;
			return;
		}
		
		public static void Merge(game_common.net_msg.MentorData dest, game_common.net_msg.MentorData src)
		{
			if (src.player_id != default(uint))
			{
				dest.player_id = src.player_id;
			}
			// Merge also replaces master_list and disciple_list wholesale, and it copies their
			// elements rather than merging them. Only the scalar fields below follow the
			// non-default test.
			dest.master_list.Clear();
			foreach (var elem in src.master_list)
			{
				var val = new game_common.net_msg.MentorMasterData();
				MentorMasterDataHelper.Copy(val, elem);
				dest.master_list.Add(val);
			}
			dest.disciple_list.Clear();
			foreach (var elem in src.disciple_list)
			{
				var val = new game_common.net_msg.MentorDiscipleData();
				MentorDiscipleDataHelper.Copy(val, elem);
				dest.disciple_list.Add(val);
			}
			// The cooldowns are doubles compared with 0.0. A src value of 0.0 or -0.0 is skipped,
			// and any other value, including NaN, is copied.
			if (src.add_disciple_cd != default(double))
			{
				dest.add_disciple_cd = src.add_disciple_cd;
			}
			if (src.add_master_cd != default(double))
			{
				dest.add_master_cd = src.add_master_cd;
			}
			// An empty bill_board or pic_url in src leaves dest's text unchanged, so Merge cannot
			// clear text.
			if (src.bill_board != "")
			{
				dest.bill_board = src.bill_board;
			}
			if (src.post_card_times != default(int))
			{
				dest.post_card_times = src.post_card_times;
			}
			if (src.last_post_cart_time != default(int))
			{
				dest.last_post_cart_time = src.last_post_cart_time;
			}
			if (src.pic_url != "")
			{
				dest.pic_url = src.pic_url;
			}
			if (src.total_score != default(int))
			{
				dest.total_score = src.total_score;
			}
			if (src.history_total_master_num != default(int))
			{
				dest.history_total_master_num = src.history_total_master_num;
			}
			if (src.history_total_disciple_num != default(int))
			{
				dest.history_total_disciple_num = src.history_total_disciple_num;
			}
			if (src.pic_verify_state != default(int))
			{
				dest.pic_verify_state = src.pic_verify_state;
			}
			if (src.hist_gardener_point != default(int))
			{
				dest.hist_gardener_point = src.hist_gardener_point;
			}
			return;
		}
		
	}
	public class MentorCardInfoDataHelper
	{
		/// helper function for MentorCardInfoData
		public static void Copy(game_common.net_msg.MentorCardInfoData dest, game_common.net_msg.MentorCardInfoData src)
		{
			// All eight fields are plain assignments, because this type has no nested lists.
			dest.player_id = src.player_id;
			dest.career = src.career;
			dest.player_name = src.player_name;
			dest.time = src.time;
			dest.desc = src.desc;
			dest.model_id = src.model_id;
			dest.uid = src.uid;
			dest.pic_url = src.pic_url;
			return;
		}
		
		public static void Merge(game_common.net_msg.MentorCardInfoData dest, game_common.net_msg.MentorCardInfoData src)
		{
			if (src.player_id != default(uint))
			{
				dest.player_id = src.player_id;
			}
			if (src.career != default(int))
			{
				dest.career = src.career;
			}
			if (src.player_name != "")
			{
				dest.player_name = src.player_name;
			}
			if (src.time != default(int))
			{
				dest.time = src.time;
			}
			if (src.desc != "")
			{
				dest.desc = src.desc;
			}
			if (src.model_id != default(int))
			{
				dest.model_id = src.model_id;
			}
			// uid is a string here, so Merge tests it against "" rather than a numeric default.
			if (src.uid != "")
			{
				dest.uid = src.uid;
			}
			if (src.pic_url != "")
			{
				dest.pic_url = src.pic_url;
			}
			return;
		}
		
	}
	public class MentorCardInfoListHelper
	{
		/// helper function for MentorCardInfoList
		public static void Copy(game_common.net_msg.MentorCardInfoList dest, game_common.net_msg.MentorCardInfoList src)
		{
			// Copy and Merge behave the same for this type: the single list is cleared and
			// refilled with copied elements. A Merge whose src list is empty therefore empties
			// dest.
			dest.list.Clear();
			foreach (var elem in src.list)
			{
				var val = new game_common.net_msg.MentorCardInfoData();
				MentorCardInfoDataHelper.Copy(val, elem);
				dest.list.Add(val);
			}
			return;
		}
		
		public static void Merge(game_common.net_msg.MentorCardInfoList dest, game_common.net_msg.MentorCardInfoList src)
		{
			dest.list.Clear();
			foreach (var elem in src.list)
			{
				var val = new game_common.net_msg.MentorCardInfoData();
				MentorCardInfoDataHelper.Copy(val, elem);
				dest.list.Add(val);
			}
			return;
		}
		
	}
	public class MentorForumCardDataHelper
	{
		/// helper function for MentorForumCardData
		public static void Copy(game_common.net_msg.MentorForumCardData dest, game_common.net_msg.MentorForumCardData src)
		{
			dest.player_id = src.player_id;
			dest.player_name = src.player_name;
			dest.content = src.content;
			dest.career = src.career;
			dest.pic_url = src.pic_url;
			dest.muster_num = src.muster_num;
			dest.post_time = src.post_time;
			dest.level = src.level;
			dest.type = src.type;
			dest.card_type = src.card_type;
			dest.uid = src.uid;
			dest.model_id = src.model_id;
			// The id list is rebuilt by adding each src element as it is, with no element helper,
			// because its entries are not messages that need their own copy.
			dest.muster_player_id_list.Clear();
			foreach (var elem in src.muster_player_id_list)
			{
				dest.muster_player_id_list.Add(elem);
			}
			dest.is_online = src.is_online;
			return;
		}
		
		public static void Merge(game_common.net_msg.MentorForumCardData dest, game_common.net_msg.MentorForumCardData src)
		{
			if (src.player_id != default(uint))
			{
				dest.player_id = src.player_id;
			}
			if (src.player_name != "")
			{
				dest.player_name = src.player_name;
			}
			if (src.content != "")
			{
				dest.content = src.content;
			}
			if (src.career != default(int))
			{
				dest.career = src.career;
			}
			if (src.pic_url != "")
			{
				dest.pic_url = src.pic_url;
			}
			if (src.muster_num != default(int))
			{
				dest.muster_num = src.muster_num;
			}
			if (src.post_time != default(int))
			{
				dest.post_time = src.post_time;
			}
			if (src.level != default(int))
			{
				dest.level = src.level;
			}
			if (src.type != default(int))
			{
				dest.type = src.type;
			}
			if (src.card_type != default(int))
			{
				dest.card_type = src.card_type;
			}
			if (src.uid != "")
			{
				dest.uid = src.uid;
			}
			if (src.model_id != default(int))
			{
				dest.model_id = src.model_id;
			}
			// Merge replaces this list in full whatever it contains, while muster_num beside it
			// follows the non-default rule.
			dest.muster_player_id_list.Clear();
			foreach (var elem in src.muster_player_id_list)
			{
				dest.muster_player_id_list.Add(elem);
			}
			if (src.is_online != default(int))
			{
				dest.is_online = src.is_online;
			}
			return;
		}
		
	}
	public class MentorForumCardDataListHelper
	{
		/// helper function for MentorForumCardDataList
		public static void Copy(game_common.net_msg.MentorForumCardDataList dest, game_common.net_msg.MentorForumCardDataList src)
		{
			// Each card goes through MentorForumCardDataHelper.Copy, so the copied cards get their
			// own muster id lists.
			dest.forum_card_list.Clear();
			foreach (var elem in src.forum_card_list)
			{
				var val = new game_common.net_msg.MentorForumCardData();
				MentorForumCardDataHelper.Copy(val, elem);
				dest.forum_card_list.Add(val);
			}
			return;
		}
		
		public static void Merge(game_common.net_msg.MentorForumCardDataList dest, game_common.net_msg.MentorForumCardDataList src)
		{
			// Same as Copy: this wrapper holds only a list, and lists are replaced in Merge.
			dest.forum_card_list.Clear();
			foreach (var elem in src.forum_card_list)
			{
				var val = new game_common.net_msg.MentorForumCardData();
				MentorForumCardDataHelper.Copy(val, elem);
				dest.forum_card_list.Add(val);
			}
			return;
		}
		
	}
	public class FamousMasterDataHelper
	{
		/// helper function for FamousMasterData
		public static void Copy(game_common.net_msg.FamousMasterData dest, game_common.net_msg.FamousMasterData src)
		{
			// Both fields are copied unconditionally, so a zero id or an empty pic_url in src also
			// replaces dest's value.
			dest.player_id = src.player_id;
			dest.pic_url = src.pic_url;
			return;
		}
		
		public static void Merge(game_common.net_msg.FamousMasterData dest, game_common.net_msg.FamousMasterData src)
		{
			if (src.player_id != default(uint))
			{
				dest.player_id = src.player_id;
			}
			if (src.pic_url != "")
			{
				dest.pic_url = src.pic_url;
			}
			return;
		}
		
	}
	public class FamousMasterListDataHelper
	{
		/// helper function for FamousMasterListData
		public static void Copy(game_common.net_msg.FamousMasterListData dest, game_common.net_msg.FamousMasterListData src)
		{
			// Only famous_master_list is copied. The message's MsgId and its extend table stay as
			// they were in dest.
			dest.famous_master_list.Clear();
			foreach (var elem in src.famous_master_list)
			{
				var val = new game_common.net_msg.FamousMasterData();
				FamousMasterDataHelper.Copy(val, elem);
				dest.famous_master_list.Add(val);
			}
			return;
		}
		
		public static void Merge(game_common.net_msg.FamousMasterListData dest, game_common.net_msg.FamousMasterListData src)
		{
			dest.famous_master_list.Clear();
			foreach (var elem in src.famous_master_list)
			{
				var val = new game_common.net_msg.FamousMasterData();
				FamousMasterDataHelper.Copy(val, elem);
				dest.famous_master_list.Add(val);
			}
			return;
		}
		
	}
	public class MentorGameMsg_register
	{
		
		/// <summary>
		/// Maps ids to message types in MsgFactory. For each type whose constructor is shown, the
		/// id here equals the MsgId that constructor sets, for example 1000652234 for
		/// MsgRequestEsablishMentoringRelationship, so an id must be changed in both places
		/// together.
		/// </summary>
		public static void Register()
		{
			
			MsgFactory.RegCreator<game_common.net_msg.MsgRequestEsablishMentoringRelationship>(1000652234u);
			MsgFactory.RegCreator<game_common.net_msg.MsgResponseEsablishMentoringRelationship>(1254131681u);
			MsgFactory.RegCreator<game_common.net_msg.MsgNoticeDiscipleConfirmMentoringRelationship>(3243113896u);
			MsgFactory.RegCreator<game_common.net_msg.MsgRequestDiscipleConfirmMentoringRelationship>(3998709425u);
			MsgFactory.RegCreator<game_common.net_msg.MsgNoticeMasterConfirmMentoringRelationship>(1629455500u);
			MsgFactory.RegCreator<game_common.net_msg.MsgRequestMasterConfirmMentoringRelationship>(4230095950u);
			MsgFactory.RegCreator<game_common.net_msg.MsgRequestRemoveMentoringRelationship>(2597192519u);
			MsgFactory.RegCreator<game_common.net_msg.MsgResponseRemoveMentoringRelationship>(1160618853u);
			MsgFactory.RegCreator<game_common.net_msg.MsgRequestChuanGong>(644792984u);
			MsgFactory.RegCreator<game_common.net_msg.MsgNoticeOtherConfirmChuanGong>(442587826u);
			MsgFactory.RegCreator<game_common.net_msg.MsgRequestOtherConfirmChuanGong>(2473978235u);
			MsgFactory.RegCreator<game_common.net_msg.MsgResponseChuanGong>(3961091144u);
			MsgFactory.RegCreator<game_common.net_msg.MsgRequestMentorGraduate>(2349221692u);
			MsgFactory.RegCreator<game_common.net_msg.MsgResponseMentorGraduate>(1564567602u);
			MsgFactory.RegCreator<game_common.net_msg.MsgNoticeMasterMentorGraduate>(3843571638u);
			MsgFactory.RegCreator<game_common.net_msg.MsgRequestMasterConfirmMentorGraduate>(1523079860u);
			MsgFactory.RegCreator<game_common.net_msg.MsgRequestMentorGiveScore>(2041939498u);
			MsgFactory.RegCreator<game_common.net_msg.MsgResponseMentorGiveScore>(2665278466u);
			MsgFactory.RegCreator<game_common.net_msg.MsgNoticeMentorGiveScore>(2115299045u);
			MsgFactory.RegCreator<game_common.net_msg.MsgRequestRecieveMentorTeachReward>(2251027997u);
			MsgFactory.RegCreator<game_common.net_msg.MsgResponseRecieveMentorTeachReward>(3947251929u);
		}
	}
	
	// @brief 请求建立师徒关系
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestEsablishMentoringRelationship")]
	public class MsgRequestEsablishMentoringRelationship : Msg
	{
		/// <summary>
		/// Collects fields other than 1 and 2 through the Lua path in Read. It is reset to null at
		/// the start of every Read.
		/// </summary>
		public LuaTable extend;
		/// <summary>
		/// Both ids are unsigned. Read decodes them with ReadUInt32, and Write encodes them as
		/// plain varints.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"master_player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(0L)]
		public uint master_player_id;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"disciple_player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(0L)]
		public uint disciple_player_id;
		public MsgRequestEsablishMentoringRelationship()
		{
			// Same value that Register passes to RegCreator for this type.
			this.MsgId = 1000652234;
		}
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			int field_id;
			// Fields may arrive in any order or repeat. A repeated scalar field simply overwrites
			// the earlier value, so the last occurrence wins.
			while ((field_id = reader.ReadFieldHeader()) > 0)
			{
				switch (field_id)
				{
				default:
					XLua.LuaEnv env = LuaManager.Instance.LuaEnv;
					if (this.extend == null)
					{
						this.extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, this.MsgId);
					}
					LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, this.extend, this.MsgId, field_id);
					break;
				case 1:
					this.master_player_id = reader.ReadUInt32();
					break;
				case 2:
					this.disciple_player_id = reader.ReadUInt32();
					break;
				}
			}
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			
			// write field >master_player_id<
			if (this.master_player_id != default(uint))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(this.master_player_id, writer);
			}
			
			// write field >disciple_player_id<
			if (this.disciple_player_id != default(uint))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(this.disciple_player_id, writer);
			}
		}
	}
	
	// @brief 响应建立师徒关系
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseEsablishMentoringRelationship")]
	public class MsgResponseEsablishMentoringRelationship : Msg
	{
		public LuaTable extend;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int result;
		public MsgResponseEsablishMentoringRelationship()
		{
			this.MsgId = 1254131681;
		}
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			int field_id;
			while ((field_id = reader.ReadFieldHeader()) > 0)
			{
				switch (field_id)
				{
				default:
					XLua.LuaEnv env = LuaManager.Instance.LuaEnv;
					if (this.extend == null)
					{
						this.extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, this.MsgId);
					}
					LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, this.extend, this.MsgId, field_id);
					break;
				case 1:
					this.result = reader.ReadInt32();
					break;
				}
			}
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			
			// write field >result<
			if (this.result != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
			}
		}
	}
	
	// @brief 通知徒弟确认师徒关系
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgNoticeDiscipleConfirmMentoringRelationship")]
	public class MsgNoticeDiscipleConfirmMentoringRelationship : Msg
	{
		public LuaTable extend;
		/// <summary>
		/// master_id here is a signed int read with ReadInt32, whereas the establish request
		/// carries player ids as uint.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"master_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int master_id;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"master_name", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string master_name = "";
		public MsgNoticeDiscipleConfirmMentoringRelationship()
		{
			this.MsgId = 3243113896;
		}
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			int field_id;
			while ((field_id = reader.ReadFieldHeader()) > 0)
			{
				switch (field_id)
				{
				default:
					XLua.LuaEnv env = LuaManager.Instance.LuaEnv;
					if (this.extend == null)
					{
						this.extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, this.MsgId);
					}
					LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, this.extend, this.MsgId, field_id);
					break;
				case 1:
					this.master_id = reader.ReadInt32();
					break;
				case 2:
					// ReadString reads length-prefixed UTF-8 text. If field 2 is missing,
					// master_name keeps its current value, which is "" on a new instance.
					this.master_name = reader.ReadString();
					break;
				}
			}
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			
			// write field >master_id<
			if (this.master_id != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.master_id, writer);
			}
			
			// write field >master_name<
			if (this.master_name != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(this.master_name, writer);
			}
		}
	}
	
	// @brief 徒弟确认师徒关系
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestDiscipleConfirmMentoringRelationship")]
	public class MsgRequestDiscipleConfirmMentoringRelationship : Msg
	{
		public LuaTable extend;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"master_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int master_id;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int type;
		public MsgRequestDiscipleConfirmMentoringRelationship()
		{
			this.MsgId = 3998709425;
		}
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			int field_id;
			while ((field_id = reader.ReadFieldHeader()) > 0)
			{
				switch (field_id)
				{
				default:
					XLua.LuaEnv env = LuaManager.Instance.LuaEnv;
					if (this.extend == null)
					{
						this.extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, this.MsgId);
					}
					LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, this.extend, this.MsgId, field_id);
					break;
				case 1:
					this.master_id = reader.ReadInt32();
					break;
				case 2:
					// type is stored as a raw int. Read and Write place no limit on its range, and
					// 0 is never transmitted.
					this.type = reader.ReadInt32();
					break;
				}
			}
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			
			// write field >master_id<
			if (this.master_id != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.master_id, writer);
			}
			
			// write field >type<
			if (this.type != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.type, writer);
			}
		}
	}
	
	// @brief 通知师傅确认师徒关系
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgNoticeMasterConfirmMentoringRelationship")]
	public class MsgNoticeMasterConfirmMentoringRelationship : Msg
	{
		public LuaTable extend;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"disciple_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int disciple_id;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"disciple_name", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string disciple_name = "";
		public MsgNoticeMasterConfirmMentoringRelationship()
		{
			this.MsgId = 1629455500;
		}
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			int field_id;
			while ((field_id = reader.ReadFieldHeader()) > 0)
			{
				switch (field_id)
				{
				default:
					XLua.LuaEnv env = LuaManager.Instance.LuaEnv;
					if (this.extend == null)
					{
						this.extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, this.MsgId);
					}
					LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, this.extend, this.MsgId, field_id);
					break;
				case 1:
					this.disciple_id = reader.ReadInt32();
					break;
				case 2:
					this.disciple_name = reader.ReadString();
					break;
				}
			}
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			
			// write field >disciple_id<
			if (this.disciple_id != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.disciple_id, writer);
			}
			
			// write field >disciple_name<
			if (this.disciple_name != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(this.disciple_name, writer);
			}
		}
	}
	
	// @brief 师傅确认师徒关系
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestMasterConfirmMentoringRelationship")]
	public class MsgRequestMasterConfirmMentoringRelationship : Msg
	{
		public LuaTable extend;
		/// <summary>
		/// Field numbering in this message starts at 2. A field 1 arriving on the wire is not
		/// decoded into a member here and ends up in extend through the default case.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"disciple_player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int disciple_player_id;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int type;
		public MsgRequestMasterConfirmMentoringRelationship()
		{
			this.MsgId = 4230095950;
		}
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			int field_id;
			while ((field_id = reader.ReadFieldHeader()) > 0)
			{
				switch (field_id)
				{
				default:
					XLua.LuaEnv env = LuaManager.Instance.LuaEnv;
					if (this.extend == null)
					{
						this.extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, this.MsgId);
					}
					LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, this.extend, this.MsgId, field_id);
					break;
				case 2:
					this.disciple_player_id = reader.ReadInt32();
					break;
				case 3:
					this.type = reader.ReadInt32();
					break;
				}
			}
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			
			// write field >disciple_player_id<
			if (this.disciple_player_id != default(int))
			{
				// Written under field number 2, the number Read expects for disciple_player_id.
				// Read and Write must keep the same numbers or the value lands in the other field
				// or in extend.
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.disciple_player_id, writer);
			}
			
			// write field >type<
			if (this.type != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.type, writer);
			}
		}
	}
	
	// @brief 解除师徒关系
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestRemoveMentoringRelationship")]
	public class MsgRequestRemoveMentoringRelationship : Msg
	{
		public LuaTable extend;
		/// <summary>
		/// The single id of the other party. Read decodes it as unsigned, and Write omits it when
		/// it is 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"other_player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(0L)]
		public uint other_player_id;
		public MsgRequestRemoveMentoringRelationship()
		{
			this.MsgId = 2597192519;
		}
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			int field_id;
			while ((field_id = reader.ReadFieldHeader()) > 0)
			{
				switch (field_id)
				{
				default:
					XLua.LuaEnv env = LuaManager.Instance.LuaEnv;
					if (this.extend == null)
					{
						this.extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, this.MsgId);
					}
					LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, this.extend, this.MsgId, field_id);
					break;
				case 1:
					// A repeated field 1 overwrites the earlier value, so the last occurrence in
					// the stream wins.
					this.other_player_id = reader.ReadUInt32();
					break;
				}
			}
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			
			// write field >other_player_id<
			if (this.other_player_id != default(uint))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(this.other_player_id, writer);
			}
		}
	}
}
