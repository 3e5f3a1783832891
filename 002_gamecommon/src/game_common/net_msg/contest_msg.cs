/*
 * Defines the contest and store messages as protobuf contracts with hand-written Read and Write
 * methods, plus one Helper class per message whose Copy and Merge move data between two instances
 * of that type. Read walks one message's field headers and fills the known fields. Unrecognised
 * field numbers go into a Lua table held in extend, or into an extension object for messages with
 * no fields. Write emits only non-default scalars, each list element under its own header, and
 * nested messages as length-delimited sub-items. Copy mirrors src into dest field by field. Merge
 * overwrites only where src holds a non-zero, non-empty or non-null value, but always replaces
 * lists.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using game_common.net_msg;
using ProtoBuf.Net;

namespace game_common.net_msg
{
	#region Serialize Helper
	
	/// <summary>
	/// MsgRequestContestState declares no fields, so both methods are no-ops; neither one carries
	/// over the _extension_ value of src.
	/// </summary>
	public class MsgRequestContestStateHelper
	{
		public static void Copy(MsgRequestContestState dest, MsgRequestContestState src)
		{
		}
		public static void Merge(MsgRequestContestState dest, MsgRequestContestState src)
		{
		}
	}
	
	public class MsgResponseContestStateHelper
	{
		/// <summary>
		/// Assigns every field of src to dest, zeros included. take_reward is emptied and refilled,
		/// so dest ends with exactly src's elements in src's order. Both arguments must be
		/// non-null. If the same instance is passed as both, Clear empties the very list being
		/// iterated, and the list comes out empty.
		/// </summary>
		public static void Copy(MsgResponseContestState dest, MsgResponseContestState src)
		{
			dest.win_cnt = src.win_cnt;
			dest.left_change = src.left_change;
			dest.take_reward.Clear();
			foreach(int elem in src.take_reward)
			{
				dest.take_reward.Add(elem);
			}
			dest.next_match_time = src.next_match_time;
			dest.guild_win_cnt = src.guild_win_cnt;
			dest.match_cnt = src.match_cnt;
		}
		/// <summary>
		/// Treats zero as unset: a scalar is taken from src only when it is non-zero, so a real
		/// zero in src never overwrites dest. Example: with dest.win_cnt 5, a src.win_cnt of 0
		/// leaves 5, while a src.win_cnt of 7 gives 7.
		/// </summary>
		public static void Merge(MsgResponseContestState dest, MsgResponseContestState src)
		{
			if (src.win_cnt != (int)0)
			{
				dest.win_cnt = src.win_cnt;
			}
			if (src.left_change != (int)0)
			{
				dest.left_change = src.left_change;
			}
			// Even under Merge the list is not combined element by element. It is cleared and
			// refilled, so dest [1, 2] merged with an empty src list ends up empty.
			dest.take_reward.Clear();
			foreach(int elem in src.take_reward)
			{
				dest.take_reward.Add(elem);
			}
			if (src.next_match_time != (int)0)
			{
				dest.next_match_time = src.next_match_time;
			}
			if (src.guild_win_cnt != (int)0)
			{
				dest.guild_win_cnt = src.guild_win_cnt;
			}
			if (src.match_cnt != (int)0)
			{
				dest.match_cnt = src.match_cnt;
			}
		}
	}
	
	public class MsgHeadShowBaseHelper
	{
		/// <summary>
		/// All scalar and string fields are plain assignments. The nested using_fashion_data is
		/// deep-copied through UsingFashionDataHelper into dest's existing object, or into a new
		/// one if dest has none. It becomes null when src has none.
		/// </summary>
		public static void Copy(MsgHeadShowBase dest, MsgHeadShowBase src)
		{
			dest.player_id = src.player_id;
			dest.player_name = src.player_name;
			dest.career = src.career;
			dest.level = src.level;
			dest.guild_name = src.guild_name;
			dest.model_id = src.model_id;
			if (src.using_fashion_data == null) { dest.using_fashion_data = null; }
			else
			{
			    if (dest.using_fashion_data == null)
				{
				    dest.using_fashion_data = new UsingFashionData();
				}
			    UsingFashionDataHelper.Copy(dest.using_fashion_data, src.using_fashion_data);
			}
			dest.holy_id = src.holy_id;
			dest.god_weapon_id = src.god_weapon_id;
			dest.wing_id = src.wing_id;
			dest.using_weapon_fashion_id = src.using_weapon_fashion_id;
			dest.using_weapon_color = src.using_weapon_color;
			dest.using_wing_fashion_id = src.using_wing_fashion_id;
			dest.using_wing_color = src.using_wing_color;
		}
		/// <summary>
		/// Numbers count as set when non-zero (player_id is compared as a uint) and strings when
		/// they differ from "". A null using_fashion_data in src leaves dest's object untouched,
		/// whereas Copy would null it.
		/// </summary>
		public static void Merge(MsgHeadShowBase dest, MsgHeadShowBase src)
		{
			if (src.player_id != (uint)0)
			{
				dest.player_id = src.player_id;
			}
			if (src.player_name != "")
			{
				dest.player_name = src.player_name;
			}
			if (src.career != (int)0)
			{
				dest.career = src.career;
			}
			if (src.level != (int)0)
			{
				dest.level = src.level;
			}
			if (src.guild_name != "")
			{
				dest.guild_name = src.guild_name;
			}
			if (src.model_id != (int)0)
			{
				dest.model_id = src.model_id;
			}
			// dest gets a fresh UsingFashionData only when src has one to merge in. The new object
			// starts from its constructor defaults before the merge fills it.
			if (src.using_fashion_data != null)
			{
			    if (dest.using_fashion_data == null)
				{
				    dest.using_fashion_data = new UsingFashionData();
				}
			    UsingFashionDataHelper.Merge(dest.using_fashion_data, src.using_fashion_data);
			}
			if (src.holy_id != (int)0)
			{
				dest.holy_id = src.holy_id;
			}
			if (src.god_weapon_id != (int)0)
			{
				dest.god_weapon_id = src.god_weapon_id;
			}
			if (src.wing_id != (int)0)
			{
				dest.wing_id = src.wing_id;
			}
			if (src.using_weapon_fashion_id != (int)0)
			{
				dest.using_weapon_fashion_id = src.using_weapon_fashion_id;
			}
			if (src.using_weapon_color != (int)0)
			{
				dest.using_weapon_color = src.using_weapon_color;
			}
			if (src.using_wing_fashion_id != (int)0)
			{
				dest.using_wing_fashion_id = src.using_wing_fashion_id;
			}
			if (src.using_wing_color != (int)0)
			{
				dest.using_wing_color = src.using_wing_color;
			}
		}
	}
	
	/// <summary>
	/// MsgRequestFightList has no fields, so there is nothing to copy or merge.
	/// </summary>
	public class MsgRequestFightListHelper
	{
		public static void Copy(MsgRequestFightList dest, MsgRequestFightList src)
		{
		}
		public static void Merge(MsgRequestFightList dest, MsgRequestFightList src)
		{
		}
	}
	
	public class ContestFightHelper
	{
		/// <summary>
		/// fight_a and fight_b are handled independently. A null side in src nulls that side in
		/// dest; otherwise MsgHeadShowBaseHelper.Copy fills dest's existing object or a newly
		/// created one.
		/// </summary>
		public static void Copy(ContestFight dest, ContestFight src)
		{
			dest.scene_id = src.scene_id;
			if (src.fight_a == null) { dest.fight_a = null; }
			else
			{
			    if (dest.fight_a == null)
				{
				    dest.fight_a = new MsgHeadShowBase();
				}
			    MsgHeadShowBaseHelper.Copy(dest.fight_a, src.fight_a);
			}
			if (src.fight_b == null) { dest.fight_b = null; }
			else
			{
			    if (dest.fight_b == null)
				{
				    dest.fight_b = new MsgHeadShowBase();
				}
			    MsgHeadShowBaseHelper.Copy(dest.fight_b, src.fight_b);
			}
		}
		/// <summary>
		/// A src scene_id of 0 keeps dest's scene. Each non-null side is merged recursively, so
		/// only that side's non-default fields change, and a null side in src leaves dest's side as
		/// it was.
		/// </summary>
		public static void Merge(ContestFight dest, ContestFight src)
		{
			if (src.scene_id != (int)0)
			{
				dest.scene_id = src.scene_id;
			}
			if (src.fight_a != null)
			{
			    if (dest.fight_a == null)
				{
				    dest.fight_a = new MsgHeadShowBase();
				}
			    MsgHeadShowBaseHelper.Merge(dest.fight_a, src.fight_a);
			}
			if (src.fight_b != null)
			{
			    if (dest.fight_b == null)
				{
				    dest.fight_b = new MsgHeadShowBase();
				}
			    MsgHeadShowBaseHelper.Merge(dest.fight_b, src.fight_b);
			}
		}
	}
	
	public class MsgResponseFightListHelper
	{
		/// <summary>
		/// Builds a new ContestFight for every src element and deep-copies into it. dest's list
		/// therefore never shares ContestFight or MsgHeadShowBase objects with src, and edits to
		/// one list's entries do not show up in the other.
		/// </summary>
		public static void Copy(MsgResponseFightList dest, MsgResponseFightList src)
		{
			dest.fight_list.Clear();
			foreach(ContestFight elem in src.fight_list)
			{
				ContestFight __tmp_val = new ContestFight();
				ContestFightHelper.Copy(__tmp_val, elem);
				dest.fight_list.Add(__tmp_val);
			}
		}
		/// <summary>
		/// Behaves exactly like Copy: entries are not merged pairwise by position. dest's list is
		/// replaced with copies of src's entries made by ContestFightHelper.Copy, so Merge's
		/// zero-means-unset rule does not apply inside the list.
		/// </summary>
		public static void Merge(MsgResponseFightList dest, MsgResponseFightList src)
		{
			dest.fight_list.Clear();
			foreach(ContestFight elem in src.fight_list)
			{
				ContestFight __tmp_val = new ContestFight();
				ContestFightHelper.Copy(__tmp_val, elem);
				dest.fight_list.Add(__tmp_val);
			}
		}
	}
	
	public class MsgRequestContestRewardHelper
	{
		public static void Copy(MsgRequestContestReward dest, MsgRequestContestReward src)
		{
			dest.index = src.index;
		}
		/// <summary>
		/// A src index of 0 is taken as unset and leaves dest.index alone.
		/// </summary>
		public static void Merge(MsgRequestContestReward dest, MsgRequestContestReward src)
		{
			if (src.index != (int)0)
			{
				dest.index = src.index;
			}
		}
	}
	
	public class MsgResponseContestRewardHelper
	{
		public static void Copy(MsgResponseContestReward dest, MsgResponseContestReward src)
		{
			dest.index = src.index;
		}
		/// <summary>
		/// Same rule as the request helper: only a non-zero src index replaces dest's.
		/// </summary>
		public static void Merge(MsgResponseContestReward dest, MsgResponseContestReward src)
		{
			if (src.index != (int)0)
			{
				dest.index = src.index;
			}
		}
	}
	
	public class MsgContestFightShowHelper
	{
		/// <summary>
		/// base_show is deep-copied, or set to null, before the four counters are assigned. The
		/// counters are copied even when zero.
		/// </summary>
		public static void Copy(MsgContestFightShow dest, MsgContestFightShow src)
		{
			if (src.base_show == null) { dest.base_show = null; }
			else
			{
			    if (dest.base_show == null)
				{
				    dest.base_show = new MsgHeadShowBase();
				}
			    MsgHeadShowBaseHelper.Copy(dest.base_show, src.base_show);
			}
			dest.win_cnt = src.win_cnt;
			dest.lose_cnt = src.lose_cnt;
			dest.cur_hp = src.cur_hp;
			dest.max_hp = src.max_hp;
		}
		/// <summary>
		/// A src cur_hp of 0 does not overwrite dest's cur_hp, so a drop to zero in src reaches
		/// dest only through Copy, not Merge. The same applies to win_cnt, lose_cnt and max_hp.
		/// </summary>
		public static void Merge(MsgContestFightShow dest, MsgContestFightShow src)
		{
			if (src.base_show != null)
			{
			    if (dest.base_show == null)
				{
				    dest.base_show = new MsgHeadShowBase();
				}
			    MsgHeadShowBaseHelper.Merge(dest.base_show, src.base_show);
			}
			if (src.win_cnt != (int)0)
			{
				dest.win_cnt = src.win_cnt;
			}
			if (src.lose_cnt != (int)0)
			{
				dest.lose_cnt = src.lose_cnt;
			}
			if (src.cur_hp != (int)0)
			{
				dest.cur_hp = src.cur_hp;
			}
			if (src.max_hp != (int)0)
			{
				dest.max_hp = src.max_hp;
			}
		}
	}
	
	public class MsgNoticeContestFightHelper
	{
		/// <summary>
		/// Both sides are MsgContestFightShow, so Copy descends through three helper levels: this
		/// one, then MsgContestFightShowHelper, then MsgHeadShowBaseHelper for each base_show.
		/// </summary>
		public static void Copy(MsgNoticeContestFight dest, MsgNoticeContestFight src)
		{
			if (src.fight_a == null) { dest.fight_a = null; }
			else
			{
			    if (dest.fight_a == null)
				{
				    dest.fight_a = new MsgContestFightShow();
				}
			    MsgContestFightShowHelper.Copy(dest.fight_a, src.fight_a);
			}
			if (src.fight_b == null) { dest.fight_b = null; }
			else
			{
			    if (dest.fight_b == null)
				{
				    dest.fight_b = new MsgContestFightShow();
				}
			    MsgContestFightShowHelper.Copy(dest.fight_b, src.fight_b);
			}
			dest.start_time = src.start_time;
		}
		/// <summary>
		/// The zero-means-unset rule applies at every level of the recursion. A src side whose only
		/// change is a counter going to 0 therefore leaves dest unchanged.
		/// </summary>
		public static void Merge(MsgNoticeContestFight dest, MsgNoticeContestFight src)
		{
			if (src.fight_a != null)
			{
			    if (dest.fight_a == null)
				{
				    dest.fight_a = new MsgContestFightShow();
				}
			    MsgContestFightShowHelper.Merge(dest.fight_a, src.fight_a);
			}
			if (src.fight_b != null)
			{
			    if (dest.fight_b == null)
				{
				    dest.fight_b = new MsgContestFightShow();
				}
			    MsgContestFightShowHelper.Merge(dest.fight_b, src.fight_b);
			}
			if (src.start_time != (int)0)
			{
				dest.start_time = src.start_time;
			}
		}
	}
	
	public class MsgNoticeMatchFailHelper
	{
		public static void Copy(MsgNoticeMatchFail dest, MsgNoticeMatchFail src)
		{
			dest.reason = src.reason;
		}
		/// <summary>
		/// A reason of 0 is indistinguishable from an absent one here, so it never replaces a
		/// non-zero dest.reason.
		/// </summary>
		public static void Merge(MsgNoticeMatchFail dest, MsgNoticeMatchFail src)
		{
			if (src.reason != (int)0)
			{
				dest.reason = src.reason;
			}
		}
	}
	
	/// <summary>
	/// MsgQuitContestFight has no fields, so both methods do nothing.
	/// </summary>
	public class MsgQuitContestFightHelper
	{
		public static void Copy(MsgQuitContestFight dest, MsgQuitContestFight src)
		{
		}
		public static void Merge(MsgQuitContestFight dest, MsgQuitContestFight src)
		{
		}
	}
	
	/// <summary>
	/// MsgNoticeMatchBye has no fields to move, so both methods are empty.
	/// </summary>
	public class MsgNoticeMatchByeHelper
	{
		public static void Copy(MsgNoticeMatchBye dest, MsgNoticeMatchBye src)
		{
		}
		public static void Merge(MsgNoticeMatchBye dest, MsgNoticeMatchBye src)
		{
		}
	}
	
	/// <summary>
	/// MsgNoticeContestBuff has no fields to move, so both methods are empty.
	/// </summary>
	public class MsgNoticeContestBuffHelper
	{
		public static void Copy(MsgNoticeContestBuff dest, MsgNoticeContestBuff src)
		{
		}
		public static void Merge(MsgNoticeContestBuff dest, MsgNoticeContestBuff src)
		{
		}
	}
	
	/// <summary>
	/// MsgNoticeContestNoChance has no fields, so Copy and Merge leave dest untouched.
	/// </summary>
	public class MsgNoticeContestNoChanceHelper
	{
		public static void Copy(MsgNoticeContestNoChance dest, MsgNoticeContestNoChance src)
		{
		}
		public static void Merge(MsgNoticeContestNoChance dest, MsgNoticeContestNoChance src)
		{
		}
	}
	
	public class MsgRequestStoreContributeHelper
	{
		public static void Copy(MsgRequestStoreContribute dest, MsgRequestStoreContribute src)
		{
			dest.cell_id = src.cell_id;
		}
		/// <summary>
		/// A src cell_id of 0 is treated as not set.
		/// </summary>
		public static void Merge(MsgRequestStoreContribute dest, MsgRequestStoreContribute src)
		{
			if (src.cell_id != (int)0)
			{
				dest.cell_id = src.cell_id;
			}
		}
	}
	
	public class MsgResponseStoreContributeHelper
	{
		public static void Copy(MsgResponseStoreContribute dest, MsgResponseStoreContribute src)
		{
		}
		public static void Merge(MsgResponseStoreContribute dest, MsgResponseStoreContribute src)
		{
		}
	}
	
	public class MsgRequestStoreExchangeHelper
	{
		public static void Copy(MsgRequestStoreExchange dest, MsgRequestStoreExchange src)
		{
			// cell_id and num are copied unconditionally, so a zero num in src does reach dest.
			dest.cell_id = src.cell_id;
			dest.num = src.num;
		}
		/// <summary>
		/// Each field is tested on its own. Example: src {cell_id 3, num 0} merged over dest
		/// {cell_id 1, num 5} yields {cell_id 3, num 5}.
		/// </summary>
		public static void Merge(MsgRequestStoreExchange dest, MsgRequestStoreExchange src)
		{
			if (src.cell_id != (int)0)
			{
				dest.cell_id = src.cell_id;
			}
			if (src.num != (int)0)
			{
				dest.num = src.num;
			}
		}
	}
	
	public class MsgResponseStoreExchangeHelper
	{
		public static void Copy(MsgResponseStoreExchange dest, MsgResponseStoreExchange src)
		{
			dest.item_id = src.item_id;
		}
		/// <summary>
		/// Only a non-zero item_id in src replaces dest's.
		/// </summary>
		public static void Merge(MsgResponseStoreExchange dest, MsgResponseStoreExchange src)
		{
			if (src.item_id != (int)0)
			{
				dest.item_id = src.item_id;
			}
		}
	}
	
	public class MsgRequestStoreEquipHelper
	{
		public static void Copy(MsgRequestStoreEquip dest, MsgRequestStoreEquip src)
		{
			dest.cell_id = src.cell_id;
		}
		/// <summary>
		/// Only a non-zero cell_id in src replaces dest's.
		/// </summary>
		public static void Merge(MsgRequestStoreEquip dest, MsgRequestStoreEquip src)
		{
			if (src.cell_id != (int)0)
			{
				dest.cell_id = src.cell_id;
			}
		}
	}
	
	public class MsgResponseStoreEquipHelper
	{
		/// <summary>
		/// equip_info is deep-copied through EquipInfoHelper into dest's existing object or a new
		/// one, and it becomes null when src has none.
		/// </summary>
		public static void Copy(MsgResponseStoreEquip dest, MsgResponseStoreEquip src)
		{
			dest.cell_id = src.cell_id;
			if (src.equip_info == null) { dest.equip_info = null; }
			else
			{
			    if (dest.equip_info == null)
				{
				    dest.equip_info = new EquipInfo();
				}
			    EquipInfoHelper.Copy(dest.equip_info, src.equip_info);
			}
		}
		/// <summary>
		/// A null equip_info in src leaves dest's untouched. A non-null one is merged recursively,
		/// so dest gains an EquipInfo only when src supplies one.
		/// </summary>
		public static void Merge(MsgResponseStoreEquip dest, MsgResponseStoreEquip src)
		{
			if (src.cell_id != (int)0)
			{
				dest.cell_id = src.cell_id;
			}
			if (src.equip_info != null)
			{
			    if (dest.equip_info == null)
				{
				    dest.equip_info = new EquipInfo();
				}
			    EquipInfoHelper.Merge(dest.equip_info, src.equip_info);
			}
		}
	}
	
	#endregion
	
	#region Message Class
	
	//state
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name = @"MsgRequestContestState")]
	public class MsgRequestContestState : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Holds the value returned by the last Extensible.AppendValue call in Read. Write hands it
		/// back to AppendValue only when it is non-null.
		/// </summary>
		public ProtoBuf.IExtension _extension_;
	
		/// <summary>
		/// MsgId is set on construction, so every new instance carries its type's id before Read or
		/// Write runs.
		/// </summary>
		public MsgRequestContestState()
		{
			MsgId = 1644866837;
		}
	
		/// <summary>
		/// Loops until ReadFieldHeader returns 0 or less, meaning no further field in this
		/// message's data. With no declared fields, every field number goes to the default branch.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
	        int fieldId = 0;
	        while ((fieldId = reader.ReadFieldHeader()) > 0)
	        {
		        switch (fieldId)
		        {
	
		        default:
		          _extension_ = ProtoBuf.Extensible.AppendValue(this, fieldId, reader);
		          break;
		        }
	        }
	
		}
	
		/// <summary>
		/// Writes nothing unless Read stored an extension value, so a freshly constructed instance
		/// serializes to zero bytes.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		    if (_extension_ != null)
			{
			    ProtoBuf.Extensible.AppendValue(this, _extension_, writer);
			}
		}
	}
	
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name = @"MsgResponseContestState")]
	public class MsgResponseContestState : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Lua table that collects fields this class does not handle: numbers 1 and 2, and anything
		/// above 8. It is reset to null at the start of each Read and created only when the first
		/// such field arrives. Write never emits it.
		/// </summary>
		public XLua.LuaTable extend;
	
		public MsgResponseContestState()
		{
			MsgId = 3549010005;
		}
	
		/// <summary>
		/// Starts as an empty list. If the public setter replaces it with null, Write skips field 5
		/// entirely.
		/// </summary>
		private System.Collections.Generic.List<int> _take_reward = new System.Collections.Generic.List<int>();
		/// <summary>
		/// The DefaultValue of 0 matches Write's rule of omitting zero, so a 0 and a missing field
		/// look the same on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"win_cnt", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int win_cnt { get; set; }
	
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"left_change", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int left_change { get; set; }
	
		/// <summary>
		/// Repeated field 5, written one header per element rather than as a single packed block.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, Name=@"take_reward", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public System.Collections.Generic.List<int> take_reward
		{
		  get { return _take_reward; }
		  set { _take_reward = value; }
		}
	
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"next_match_time", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int next_match_time { get; set; }
	
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"guild_win_cnt", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int guild_win_cnt { get; set; }
	
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"match_cnt", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int match_cnt { get; set; }
	
		/// <summary>
		/// Only extend is cleared up front. Fields absent from the stream keep whatever value the
		/// instance already had, so reading into a reused instance can mix old and new data.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
	        extend = null;
	        int fieldId = 0;
	        while ((fieldId = reader.ReadFieldHeader()) > 0)
	        {
		        switch (fieldId)
		        {
		        case 3:
		            win_cnt = reader.ReadInt32();
		            break;
		        case 4:
		            left_change = reader.ReadInt32();
		            break;
		        case 5:
		            {
		                // Reads the first element under the header already consumed, then keeps
		                // going while the next header has the same number. A later, separate run
		                // of field 5 clears the list again. Example: headers 5, 5, 8, 5 leave
		                // take_reward with only the last element.
		                int newFieldId = reader.FieldNumber;
		                take_reward.Clear();
		                do
		                {
		                    take_reward.Add(reader.ReadInt32());
		                } while (reader.TryReadFieldHeader(newFieldId));
		            }
		            break;
		        case 6:
		            next_match_time = reader.ReadInt32();
		            break;
		        case 7:
		            guild_win_cnt = reader.ReadInt32();
		            break;
		        case 8:
		            match_cnt = reader.ReadInt32();
		            break;
		
		        // LuaManager is reached only on this path, so a message containing only known
		        // fields never touches the Lua environment. The table is built with this message's
		        // MsgId before ReadFieldItem stores the field into it.
		        default:
				  {
					var luaEnv = LuaManager.Instance.LuaEnv;
					if (extend == null) { extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId); }
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldId);
					break;
				  }
		        }
	        }
	
		}
	
		/// <summary>
		/// Fields go out in ascending number order and zero-valued scalars are skipped. Each int is
		/// sent as a Variant; under the standard protobuf encoding, a negative int32 takes ten
		/// bytes.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		    if (win_cnt != (int)0)
			{
		        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
		        ProtoBuf.ProtoWriter.WriteInt32(win_cnt, writer);
			}
		    if (left_change != (int)0)
			{
		        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
		        ProtoBuf.ProtoWriter.WriteInt32(left_change, writer);
			}
		    // An empty list writes nothing, exactly as a null one does.
		    if (take_reward != null)
		    {
		        foreach(int elem in take_reward)
				{
		            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
		            ProtoBuf.ProtoWriter.WriteInt32(elem, writer);
				}
		    }
		    if (next_match_time != (int)0)
			{
		        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
		        ProtoBuf.ProtoWriter.WriteInt32(next_match_time, writer);
			}
		    if (guild_win_cnt != (int)0)
			{
		        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
		        ProtoBuf.ProtoWriter.WriteInt32(guild_win_cnt, writer);
			}
		    if (match_cnt != (int)0)
			{
		        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
		        ProtoBuf.ProtoWriter.WriteInt32(match_cnt, writer);
			}
		}
	}
	
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name = @"MsgHeadShowBase")]
	public class MsgHeadShowBase : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Receives any field number outside 1 to 14; it is reset at the start of each Read.
		/// </summary>
		public XLua.LuaTable extend;
	
		public MsgHeadShowBase()
		{
			MsgId = 826507357;
		}
	
		/// <summary>
		/// player_id is unsigned. It is read and written with the UInt32 calls, and its zero test
		/// casts 0 to uint to match.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint player_id { get; set; }
	
		/// <summary>
		/// Write omits this field only when it equals "". Merge uses the same test to decide
		/// whether to take it.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"player_name", DataFormat = ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string player_name { get; set; }
	
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"career", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int career { get; set; }
	
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"level", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int level { get; set; }
	
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"guild_name", DataFormat = ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string guild_name { get; set; }
	
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"model_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int model_id { get; set; }
	
		/// <summary>
		/// Nested message; null means absent, and that null test is what Write and the helpers
		/// check.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"using_fashion_data", DataFormat = ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue((string)null)]
		public game_common.net_msg.UsingFashionData using_fashion_data { get; set; }
	
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"holy_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int holy_id { get; set; }
	
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"god_weapon_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int god_weapon_id { get; set; }
	
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"wing_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int wing_id { get; set; }
	
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"using_weapon_fashion_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int using_weapon_fashion_id { get; set; }
	
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"using_weapon_color", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int using_weapon_color { get; set; }
	
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"using_wing_fashion_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int using_wing_fashion_id { get; set; }
	
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"using_wing_color", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int using_wing_color { get; set; }
	
		/// <summary>
		/// Nested sub-messages are read between StartSubItem and EndSubItem, so the inner Read
		/// stops at the end of the sub-message instead of running into the outer fields.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
	        extend = null;
	        int fieldId = 0;
	        while ((fieldId = reader.ReadFieldHeader()) > 0)
	        {
		        switch (fieldId)
		        {
		        case 1:
		            player_id = reader.ReadUInt32();
		            break;
		        case 2:
		            player_name = reader.ReadString();
		            break;
		        case 3:
		            career = reader.ReadInt32();
		            break;
		        case 4:
		            level = reader.ReadInt32();
		            break;
		        case 5:
		            guild_name = reader.ReadString();
		            break;
		        case 6:
		            model_id = reader.ReadInt32();
		            break;
		        case 7:
				  {
					// An existing using_fashion_data is read into rather than replaced, so on a
					// reused instance any of its fields missing from the stream keep their earlier
					// values.
					var subItem = ProtoBuf.ProtoReader.StartSubItem(reader);
					if (using_fashion_data == null)
					    using_fashion_data = new game_common.net_msg.UsingFashionData();
					using_fashion_data.Read(reader);
					ProtoBuf.ProtoReader.EndSubItem(subItem, reader);
		            break;
				  }
		        case 8:
		            holy_id = reader.ReadInt32();
		            break;
		        case 9:
		            god_weapon_id = reader.ReadInt32();
		            break;
		        case 10:
		            wing_id = reader.ReadInt32();
		            break;
		        case 11:
		            using_weapon_fashion_id = reader.ReadInt32();
		            break;
		        case 12:
		            using_weapon_color = reader.ReadInt32();
		            break;
		        case 13:
		            using_wing_fashion_id = reader.ReadInt32();
		            break;
		        case 14:
		            using_wing_color = reader.ReadInt32();
		            break;
		
		        default:
				  {
					var luaEnv = LuaManager.Instance.LuaEnv;
					if (extend == null) { extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId); }
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldId);
					break;
				  }
		        }
	        }
	
		}
	
		/// <summary>
		/// Strings and the nested message are sent as WireType.String, the length-delimited wire
		/// type; all ints are sent as Variant.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		    if (player_id != (uint)0)
			{
		        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		        ProtoBuf.ProtoWriter.WriteUInt32(player_id, writer);
			}
		    if (player_name != "")
			{
		        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
		        ProtoBuf.ProtoWriter.WriteString(player_name, writer);
			}
		    if (career != (int)0)
			{
		        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
		        ProtoBuf.ProtoWriter.WriteInt32(career, writer);
			}
		    if (level != (int)0)
			{
		        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
		        ProtoBuf.ProtoWriter.WriteInt32(level, writer);
			}
		    if (guild_name != "")
			{
		        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
		        ProtoBuf.ProtoWriter.WriteString(guild_name, writer);
			}
		    if (model_id != (int)0)
			{
		        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
		        ProtoBuf.ProtoWriter.WriteInt32(model_id, writer);
			}
		    if (using_fashion_data != null)
		    {
		        // StartSubItem returns a token that must be handed to EndSubItem after the nested
		        // Write. The pair brackets the sub-message so the writer can record its length.
		        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
		        var subItem = ProtoBuf.ProtoWriter.StartSubItem(using_fashion_data, writer);
		        using_fashion_data.Write(writer);
		        ProtoBuf.ProtoWriter.EndSubItem(subItem, writer);
		    }
		    if (holy_id != (int)0)
			{
		        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
		        ProtoBuf.ProtoWriter.WriteInt32(holy_id, writer);
			}
		    if (god_weapon_id != (int)0)
			{
		        ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
		        ProtoBuf.ProtoWriter.WriteInt32(god_weapon_id, writer);
			}
		    if (wing_id != (int)0)
			{
		        ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
		        ProtoBuf.ProtoWriter.WriteInt32(wing_id, writer);
			}
		    if (using_weapon_fashion_id != (int)0)
			{
		        ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
		        ProtoBuf.ProtoWriter.WriteInt32(using_weapon_fashion_id, writer);
			}
		    if (using_weapon_color != (int)0)
			{
		        ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
		        ProtoBuf.ProtoWriter.WriteInt32(using_weapon_color, writer);
			}
		    if (using_wing_fashion_id != (int)0)
			{
		        ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, writer);
		        ProtoBuf.ProtoWriter.WriteInt32(using_wing_fashion_id, writer);
			}
		    if (using_wing_color != (int)0)
			{
		        ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, writer);
		        ProtoBuf.ProtoWriter.WriteInt32(using_wing_color, writer);
			}
		}
	}
	
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name = @"MsgRequestFightList")]
	public class MsgRequestFightList : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Same extension handling as MsgRequestContestState: kept from Read and written back only
		/// if non-null.
		/// </summary>
		public ProtoBuf.IExtension _extension_;
	
		public MsgRequestFightList()
		{
			MsgId = 2568859141;
		}
	
		public override void Read(ProtoBuf.ProtoReader reader)
		{
	        int fieldId = 0;
	        while ((fieldId = reader.ReadFieldHeader()) > 0)
	        {
		        switch (fieldId)
		        {
	
		        default:
		          _extension_ = ProtoBuf.Extensible.AppendValue(this, fieldId, reader);
		          break;
		        }
	        }
	
		}
	
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		    if (_extension_ != null)
			{
			    ProtoBuf.Extensible.AppendValue(this, _extension_, writer);
			}
		}
	}
	
	/// <summary>
	/// Unlike the top-level messages, this class has no constructor that assigns MsgId. It appears
	/// as an entry of MsgResponseFightList.fight_list.
	/// </summary>
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name = @"ContestFight")]
	public class ContestFight : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
	
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"scene_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int scene_id { get; set; }
	
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"fight_a", DataFormat = ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue((string)null)]
		public game_common.net_msg.MsgHeadShowBase fight_a { get; set; }
	
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"fight_b", DataFormat = ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue((string)null)]
		public game_common.net_msg.MsgHeadShowBase fight_b { get; set; }
	
		/// <summary>
		/// scene_id is a plain varint. The two sides are nested MsgHeadShowBase sub-messages, each
		/// bracketed by StartSubItem and EndSubItem.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
	        extend = null;
	        int fieldId = 0;
	        while ((fieldId = reader.ReadFieldHeader()) > 0)
	        {
		        switch (fieldId)
		        {
		        case 1:
		            scene_id = reader.ReadInt32();
		            break;
		        case 2:
				  {
					// If fight_a already exists, the sub-message is read into it, so its fields
					// that the stream omits keep their old values.
					var subItem = ProtoBuf.ProtoReader.StartSubItem(reader);
					if (fight_a == null)
					    fight_a = new game_common.net_msg.MsgHeadShowBase();
					fight_a.Read(reader);
					ProtoBuf.ProtoReader.EndSubItem(subItem, reader);
		            break;
				  }
		        case 3:
				  {
					// fight_b follows the same reuse rule as fight_a.
					var subItem = ProtoBuf.ProtoReader.StartSubItem(reader);
					if (fight_b == null)
					    fight_b = new game_common.net_msg.MsgHeadShowBase();
					fight_b.Read(reader);
					ProtoBuf.ProtoReader.EndSubItem(subItem, reader);
		            break;
				  }
		
		        default:
				  {
					var luaEnv = LuaManager.Instance.LuaEnv;
					if (extend == null) { extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId); }
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldId);
					break;
				  }
		        }
	        }
	
		}
	
		/// <summary>
		/// A side that is null is left off the wire entirely. The receiver then keeps its own value
		/// for that side, or null on a fresh instance.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		    if (scene_id != (int)0)
			{
		        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		        ProtoBuf.ProtoWriter.WriteInt32(scene_id, writer);
			}
		    if (fight_a != null)
		    {
		        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
		        var subItem = ProtoBuf.ProtoWriter.StartSubItem(fight_a, writer);
		        fight_a.Write(writer);
		        ProtoBuf.ProtoWriter.EndSubItem(subItem, writer);
		    }
		    if (fight_b != null)
		    {
		        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
		        var subItem = ProtoBuf.ProtoWriter.StartSubItem(fight_b, writer);
		        fight_b.Write(writer);
		        ProtoBuf.ProtoWriter.EndSubItem(subItem, writer);
		    }
		}
	}
	
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name = @"MsgResponseFightList")]
	public class MsgResponseFightList : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Receives any field number other than 1.
		/// </summary>
		public XLua.LuaTable extend;
	
		public MsgResponseFightList()
		{
			MsgId = 2986916231;
		}
	
		/// <summary>
		/// Backing list for fight_list; it starts empty so Read can Clear and Add to it directly.
		/// </summary>
		private System.Collections.Generic.List<ContestFight> _fight_list = new System.Collections.Generic.List<ContestFight>();
		[global::ProtoBuf.ProtoMember(1, Name=@"fight_list", DataFormat = ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<ContestFight> fight_list
		{
		  get { return _fight_list; }
		  set { _fight_list = value; }
		}
	
		public override void Read(ProtoBuf.ProtoReader reader)
		{
	        extend = null;
	        int fieldId = 0;
	        while ((fieldId = reader.ReadFieldHeader()) > 0)
	        {
		        switch (fieldId)
		        {
		        case 1:
				  {
		            {
		                // Each entry is a new ContestFight read inside its own
		                // StartSubItem/EndSubItem pair. As with other repeated fields, a later
		                // separate run of field 1 clears the list, and only that run's entries
		                // remain.
		                int newFieldId = reader.FieldNumber;
		                fight_list.Clear();
		                do
		                {
							var subItem = ProtoBuf.ProtoReader.StartSubItem(reader);
					        var newEntry = new ContestFight();
					        newEntry.Read(reader);
							fight_list.Add(newEntry);
					        ProtoBuf.ProtoReader.EndSubItem(subItem, reader);
		                } while (reader.TryReadFieldHeader(newFieldId));
		            }
		            break;
				  }
		
		        default:
				  {
					var luaEnv = LuaManager.Instance.LuaEnv;
					if (extend == null) { extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId); }
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldId);
					break;
				  }
		        }
	        }
	
		}
	
		/// <summary>
		/// Every entry gets its own header and length-delimited body. An entry with all fields at
		/// default still writes a header and an empty body, so the number of entries is kept.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		    if (fight_list != null)
		    {
		        foreach(ContestFight elem in fight_list)
				{
		            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
		            var subItem = ProtoBuf.ProtoWriter.StartSubItem(elem, writer);
		            elem.Write(writer);
		            ProtoBuf.ProtoWriter.EndSubItem(subItem, writer);
				}
		    }
		}
	}
	
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name = @"MsgRequestContestReward")]
	public class MsgRequestContestReward : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Receives any field number other than 1.
		/// </summary>
		public XLua.LuaTable extend;
	
		public MsgRequestContestReward()
		{
			MsgId = 678212326;
		}
	
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"index", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int index { get; set; }
	
		public override void Read(ProtoBuf.ProtoReader reader)
		{
	        extend = null;
	        int fieldId = 0;
	        while ((fieldId = reader.ReadFieldHeader()) > 0)
	        {
		        switch (fieldId)
		        {
		        case 1:
		            index = reader.ReadInt32();
		            break;
		
		        default:
				  {
					var luaEnv = LuaManager.Instance.LuaEnv;
					if (extend == null) { extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId); }
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldId);
					break;
				  }
		        }
	        }
	
		}
	
		/// <summary>
		/// An index of 0 never goes on the wire, so a receiver sees 0 whether it was sent as 0 or
		/// left out.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		    if (index != (int)0)
			{
		        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		        ProtoBuf.ProtoWriter.WriteInt32(index, writer);
			}
		}
	}
	
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name = @"MsgResponseContestReward")]
	public class MsgResponseContestReward : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Receives any field number other than 1.
		/// </summary>
		public XLua.LuaTable extend;
	
		public MsgResponseContestReward()
		{
			MsgId = 1933266559;
		}
	
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"index", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int index { get; set; }
	
		public override void Read(ProtoBuf.ProtoReader reader)
		{
	        extend = null;
	        int fieldId = 0;
	        while ((fieldId = reader.ReadFieldHeader()) > 0)
	        {
		        switch (fieldId)
		        {
		        case 1:
		            index = reader.ReadInt32();
		            break;
		
		        default:
				  {
					var luaEnv = LuaManager.Instance.LuaEnv;
					if (extend == null) { extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId); }
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldId);
					break;
				  }
		        }
	        }
	
		}
	
		/// <summary>
		/// Same rule as the request: an index of 0 is not written.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		    if (index != (int)0)
			{
		        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		        ProtoBuf.ProtoWriter.WriteInt32(index, writer);
			}
		}
	}
	
	/// <summary>
	/// Has no constructor that sets MsgId; it is used as fight_a and fight_b inside
	/// MsgNoticeContestFight.
	/// </summary>
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name = @"MsgContestFightShow")]
	public class MsgContestFightShow : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
	
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"base_show", DataFormat = ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue((string)null)]
		public game_common.net_msg.MsgHeadShowBase base_show { get; set; }
	
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"win_cnt", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int win_cnt { get; set; }
	
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"lose_cnt", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int lose_cnt { get; set; }
	
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"cur_hp", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int cur_hp { get; set; }
	
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"max_hp", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int max_hp { get; set; }
	
		/// <summary>
		/// base_show is read into an existing object when there is one. The four counters are plain
		/// varints.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
	        extend = null;
	        int fieldId = 0;
	        while ((fieldId = reader.ReadFieldHeader()) > 0)
	        {
		        switch (fieldId)
		        {
		        case 1:
				  {
					var subItem = ProtoBuf.ProtoReader.StartSubItem(reader);
					if (base_show == null)
					    base_show = new game_common.net_msg.MsgHeadShowBase();
					base_show.Read(reader);
					ProtoBuf.ProtoReader.EndSubItem(subItem, reader);
		            break;
				  }
		        case 2:
		            win_cnt = reader.ReadInt32();
		            break;
		        case 3:
		            lose_cnt = reader.ReadInt32();
		            break;
		        case 4:
		            cur_hp = reader.ReadInt32();
		            break;
		        case 5:
		            max_hp = reader.ReadInt32();
		            break;
		
		        default:
				  {
					var luaEnv = LuaManager.Instance.LuaEnv;
					if (extend == null) { extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId); }
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldId);
					break;
				  }
		        }
	        }
	
		}
	
		/// <summary>
		/// A cur_hp of 0 is not written. A receiver reading into a reused instance would therefore
		/// keep its previous cur_hp, for example 40, instead of seeing 0.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		    if (base_show != null)
		    {
		        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
		        var subItem = ProtoBuf.ProtoWriter.StartSubItem(base_show, writer);
		        base_show.Write(writer);
		        ProtoBuf.ProtoWriter.EndSubItem(subItem, writer);
		    }
		    if (win_cnt != (int)0)
			{
		        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
		        ProtoBuf.ProtoWriter.WriteInt32(win_cnt, writer);
			}
		    if (lose_cnt != (int)0)
			{
		        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
		        ProtoBuf.ProtoWriter.WriteInt32(lose_cnt, writer);
			}
		    if (cur_hp != (int)0)
			{
		        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
		        ProtoBuf.ProtoWriter.WriteInt32(cur_hp, writer);
			}
		    if (max_hp != (int)0)
			{
		        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
		        ProtoBuf.ProtoWriter.WriteInt32(max_hp, writer);
			}
		}
	}
	
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name = @"MsgNoticeContestFight")]
	public class MsgNoticeContestFight : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Receives any field number outside 1 to 3.
		/// </summary>
		public XLua.LuaTable extend;
	
		public MsgNoticeContestFight()
		{
			MsgId = 1641043910;
		}
	
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"fight_a", DataFormat = ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue((string)null)]
		public game_common.net_msg.MsgContestFightShow fight_a { get; set; }
	
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"fight_b", DataFormat = ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue((string)null)]
		public game_common.net_msg.MsgContestFightShow fight_b { get; set; }
	
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"start_time", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int start_time { get; set; }
	
		/// <summary>
		/// Each side is a nested MsgContestFightShow, which in turn nests a MsgHeadShowBase, so a
		/// single Read here can recurse two levels deep.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
	        extend = null;
	        int fieldId = 0;
	        while ((fieldId = reader.ReadFieldHeader()) > 0)
	        {
		        switch (fieldId)
		        {
		        case 1:
				  {
					var subItem = ProtoBuf.ProtoReader.StartSubItem(reader);
					if (fight_a == null)
					    fight_a = new game_common.net_msg.MsgContestFightShow();
					fight_a.Read(reader);
					ProtoBuf.ProtoReader.EndSubItem(subItem, reader);
		            break;
				  }
		        case 2:
				  {
					var subItem = ProtoBuf.ProtoReader.StartSubItem(reader);
					if (fight_b == null)
					    fight_b = new game_common.net_msg.MsgContestFightShow();
					fight_b.Read(reader);
					ProtoBuf.ProtoReader.EndSubItem(subItem, reader);
		            break;
				  }
		        case 3:
		            start_time = reader.ReadInt32();
		            break;
		
		        default:
				  {
					var luaEnv = LuaManager.Instance.LuaEnv;
					if (extend == null) { extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId); }
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldId);
					break;
				  }
		        }
	        }
	
		}
	
		/// <summary>
		/// Sides are written before start_time, and a start_time of 0 is omitted.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		    if (fight_a != null)
		    {
		        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
		        var subItem = ProtoBuf.ProtoWriter.StartSubItem(fight_a, writer);
		        fight_a.Write(writer);
		        ProtoBuf.ProtoWriter.EndSubItem(subItem, writer);
		    }
		    if (fight_b != null)
		    {
		        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
		        var subItem = ProtoBuf.ProtoWriter.StartSubItem(fight_b, writer);
		        fight_b.Write(writer);
		        ProtoBuf.ProtoWriter.EndSubItem(subItem, writer);
		    }
		    if (start_time != (int)0)
			{
		        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
		        ProtoBuf.ProtoWriter.WriteInt32(start_time, writer);
			}
		}
	}
	
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name = @"MsgNoticeMatchFail")]
	public class MsgNoticeMatchFail : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Receives any field number other than 1.
		/// </summary>
		public XLua.LuaTable extend;
	
		public MsgNoticeMatchFail()
		{
			MsgId = 3957408199;
		}
	
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"reason", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int reason { get; set; }
	
		public override void Read(ProtoBuf.ProtoReader reader)
		{
	        extend = null;
	        int fieldId = 0;
	        while ((fieldId = reader.ReadFieldHeader()) > 0)
	        {
		        switch (fieldId)
		        {
		        case 1:
		            reason = reader.ReadInt32();
		            break;
		
		        default:
				  {
					var luaEnv = LuaManager.Instance.LuaEnv;
					if (extend == null) { extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId); }
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldId);
					break;
				  }
		        }
	        }
	
		}
	
		/// <summary>
		/// A reason of 0 produces an empty message body.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		    if (reason != (int)0)
			{
		        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		        ProtoBuf.ProtoWriter.WriteInt32(reason, writer);
			}
		}
	}
	
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name = @"MsgQuitContestFight")]
	public class MsgQuitContestFight : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Extension value from Read, written back only when non-null.
		/// </summary>
		public ProtoBuf.IExtension _extension_;
	
		public MsgQuitContestFight()
		{
			MsgId = 1244287044;
		}
	
		public override void Read(ProtoBuf.ProtoReader reader)
		{
	        int fieldId = 0;
	        while ((fieldId = reader.ReadFieldHeader()) > 0)
	        {
		        switch (fieldId)
		        {
	
		        default:
		          _extension_ = ProtoBuf.Extensible.AppendValue(this, fieldId, reader);
		          break;
		        }
	        }
	
		}
	
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		    if (_extension_ != null)
			{
			    ProtoBuf.Extensible.AppendValue(this, _extension_, writer);
			}
		}
	}
	
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name = @"MsgNoticeMatchBye")]
	public class MsgNoticeMatchBye : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Extension value from Read, written back only when non-null.
		/// </summary>
		public ProtoBuf.IExtension _extension_;
	
		public MsgNoticeMatchBye()
		{
			MsgId = 1155479252;
		}
	
		public override void Read(ProtoBuf.ProtoReader reader)
		{
	        int fieldId = 0;
	        while ((fieldId = reader.ReadFieldHeader()) > 0)
	        {
		        switch (fieldId)
		        {
	
		        default:
		          _extension_ = ProtoBuf.Extensible.AppendValue(this, fieldId, reader);
		          break;
		        }
	        }
	
		}
	
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		    if (_extension_ != null)
			{
			    ProtoBuf.Extensible.AppendValue(this, _extension_, writer);
			}
		}
	}
	
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name = @"MsgNoticeContestBuff")]
	public class MsgNoticeContestBuff : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Extension value from Read, written back only when non-null.
		/// </summary>
		public ProtoBuf.IExtension _extension_;
	
		public MsgNoticeContestBuff()
		{
			MsgId = 4168289815;
		}
	
		public override void Read(ProtoBuf.ProtoReader reader)
		{
	        int fieldId = 0;
	        while ((fieldId = reader.ReadFieldHeader()) > 0)
	        {
		        switch (fieldId)
		        {
	
		        default:
		          _extension_ = ProtoBuf.Extensible.AppendValue(this, fieldId, reader);
		          break;
		        }
	        }
	
		}
	
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		    if (_extension_ != null)
			{
			    ProtoBuf.Extensible.AppendValue(this, _extension_, writer);
			}
		}
	}
	
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name = @"MsgNoticeContestNoChance")]
	public class MsgNoticeContestNoChance : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Extension value from Read, written back only when non-null.
		/// </summary>
		public ProtoBuf.IExtension _extension_;
	
		public MsgNoticeContestNoChance()
		{
			MsgId = 2768379933;
		}
	
		public override void Read(ProtoBuf.ProtoReader reader)
		{
	        int fieldId = 0;
	        while ((fieldId = reader.ReadFieldHeader()) > 0)
	        {
		        switch (fieldId)
		        {
	
		        default:
		          _extension_ = ProtoBuf.Extensible.AppendValue(this, fieldId, reader);
		          break;
		        }
	        }
	
		}
	
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		    if (_extension_ != null)
			{
			    ProtoBuf.Extensible.AppendValue(this, _extension_, writer);
			}
		}
	}
	
	//store
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name = @"MsgRequestStoreContribute")]
	public class MsgRequestStoreContribute : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Receives any field number other than 1.
		/// </summary>
		public XLua.LuaTable extend;
	
		public MsgRequestStoreContribute()
		{
			MsgId = 1731661054;
		}
	
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cell_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int cell_id { get; set; }
	
		public override void Read(ProtoBuf.ProtoReader reader)
		{
	        extend = null;
	        int fieldId = 0;
	        while ((fieldId = reader.ReadFieldHeader()) > 0)
	        {
		        switch (fieldId)
		        {
		        case 1:
		            cell_id = reader.ReadInt32();
		            break;
		
		        default:
				  {
					var luaEnv = LuaManager.Instance.LuaEnv;
					if (extend == null) { extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId); }
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldId);
					break;
				  }
		        }
	        }
	
		}
	
		/// <summary>
		/// A cell_id of 0 is omitted, so the body is then empty.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		    if (cell_id != (int)0)
			{
		        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		        ProtoBuf.ProtoWriter.WriteInt32(cell_id, writer);
			}
		}
	}
	
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name = @"MsgResponseStoreContribute")]
	public class MsgResponseStoreContribute : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Extension value from Read, written back only when non-null.
		/// </summary>
		public ProtoBuf.IExtension _extension_;
	
		public MsgResponseStoreContribute()
		{
			MsgId = 1718590894;
		}
	
		public override void Read(ProtoBuf.ProtoReader reader)
		{
	        int fieldId = 0;
	        while ((fieldId = reader.ReadFieldHeader()) > 0)
	        {
		        switch (fieldId)
		        {
	
		        default:
		          _extension_ = ProtoBuf.Extensible.AppendValue(this, fieldId, reader);
		          break;
		        }
	        }
	
		}
	
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		    if (_extension_ != null)
			{
			    ProtoBuf.Extensible.AppendValue(this, _extension_, writer);
			}
		}
	}
	
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name = @"MsgRequestStoreExchange")]
	public class MsgRequestStoreExchange : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Receives any field number other than 1 and 2.
		/// </summary>
		public XLua.LuaTable extend;
	
		public MsgRequestStoreExchange()
		{
			MsgId = 1561881783;
		}
	
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cell_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int cell_id { get; set; }
	
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int num { get; set; }
	
		public override void Read(ProtoBuf.ProtoReader reader)
		{
	        extend = null;
	        int fieldId = 0;
	        while ((fieldId = reader.ReadFieldHeader()) > 0)
	        {
		        switch (fieldId)
		        {
		        case 1:
		            cell_id = reader.ReadInt32();
		            break;
		        case 2:
		            num = reader.ReadInt32();
		            break;
		
		        default:
				  {
					var luaEnv = LuaManager.Instance.LuaEnv;
					if (extend == null) { extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId); }
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldId);
					break;
				  }
		        }
	        }
	
		}
	
		/// <summary>
		/// cell_id and num are each omitted independently when zero. Example: {cell_id 4, num 0}
		/// sends only field 1.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		    if (cell_id != (int)0)
			{
		        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		        ProtoBuf.ProtoWriter.WriteInt32(cell_id, writer);
			}
		    if (num != (int)0)
			{
		        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
		        ProtoBuf.ProtoWriter.WriteInt32(num, writer);
			}
		}
	}
	
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name = @"MsgResponseStoreExchange")]
	public class MsgResponseStoreExchange : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Receives any field number other than 1.
		/// </summary>
		public XLua.LuaTable extend;
	
		public MsgResponseStoreExchange()
		{
			MsgId = 1354585432;
		}
	
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int item_id { get; set; }
	
		public override void Read(ProtoBuf.ProtoReader reader)
		{
	        extend = null;
	        int fieldId = 0;
	        while ((fieldId = reader.ReadFieldHeader()) > 0)
	        {
		        switch (fieldId)
		        {
		        case 1:
		            item_id = reader.ReadInt32();
		            break;
		
		        default:
				  {
					var luaEnv = LuaManager.Instance.LuaEnv;
					if (extend == null) { extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId); }
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldId);
					break;
				  }
		        }
	        }
	
		}
	
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		    if (item_id != (int)0)
			{
		        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		        ProtoBuf.ProtoWriter.WriteInt32(item_id, writer);
			}
		}
	}
	
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name = @"MsgRequestStoreEquip")]
	public class MsgRequestStoreEquip : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Receives any field number other than 1.
		/// </summary>
		public XLua.LuaTable extend;
	
		public MsgRequestStoreEquip()
		{
			MsgId = 21489834;
		}
	
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cell_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int cell_id { get; set; }
	
		public override void Read(ProtoBuf.ProtoReader reader)
		{
	        extend = null;
	        int fieldId = 0;
	        while ((fieldId = reader.ReadFieldHeader()) > 0)
	        {
		        switch (fieldId)
		        {
		        case 1:
		            cell_id = reader.ReadInt32();
		            break;
		
		        default:
				  {
					var luaEnv = LuaManager.Instance.LuaEnv;
					if (extend == null) { extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId); }
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldId);
					break;
				  }
		        }
	        }
	
		}
	
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		    if (cell_id != (int)0)
			{
		        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		        ProtoBuf.ProtoWriter.WriteInt32(cell_id, writer);
			}
		}
	}
	
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name = @"MsgResponseStoreEquip")]
	public class MsgResponseStoreEquip : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Receives any field number other than 1 and 2.
		/// </summary>
		public XLua.LuaTable extend;
	
		public MsgResponseStoreEquip()
		{
			MsgId = 247403269;
		}
	
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cell_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int cell_id { get; set; }
	
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"equip_info", DataFormat = ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue((string)null)]
		public game_common.net_msg.EquipInfo equip_info { get; set; }
	
		/// <summary>
		/// equip_info is read as a nested sub-message into an existing instance if present,
		/// otherwise into a new EquipInfo.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
	        extend = null;
	        int fieldId = 0;
	        while ((fieldId = reader.ReadFieldHeader()) > 0)
	        {
		        switch (fieldId)
		        {
		        case 1:
		            cell_id = reader.ReadInt32();
		            break;
		        case 2:
				  {
					var subItem = ProtoBuf.ProtoReader.StartSubItem(reader);
					if (equip_info == null)
					    equip_info = new game_common.net_msg.EquipInfo();
					equip_info.Read(reader);
					ProtoBuf.ProtoReader.EndSubItem(subItem, reader);
		            break;
				  }
		
		        default:
				  {
					var luaEnv = LuaManager.Instance.LuaEnv;
					if (extend == null) { extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId); }
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldId);
					break;
				  }
		        }
	        }
	
		}
	
		/// <summary>
		/// cell_id is skipped when zero and equip_info when null, so a fresh instance writes
		/// nothing.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		    if (cell_id != (int)0)
			{
		        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		        ProtoBuf.ProtoWriter.WriteInt32(cell_id, writer);
			}
		    if (equip_info != null)
		    {
		        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
		        var subItem = ProtoBuf.ProtoWriter.StartSubItem(equip_info, writer);
		        equip_info.Write(writer);
		        ProtoBuf.ProtoWriter.EndSubItem(subItem, writer);
		    }
		}
	}
	
	
	#endregion
}
