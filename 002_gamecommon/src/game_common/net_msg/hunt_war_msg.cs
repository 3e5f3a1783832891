/*
 * Declares the hunt-war team messages, each reading and writing protobuf by hand, plus static
 * helpers that copy or merge values between two instances of a message. Each Read walks field
 * headers in a loop, assigns the known tags and sends any other tag into a Lua table held in
 * extend. Write emits only non-default fields. The team list response nests HuntWarTeamInfo
 * records as length-prefixed sub-messages. Copy helpers overwrite every declared field, while
 * Merge helpers take only nonzero or non-empty scalars, and rebuild list fields from the source by
 * deep-copying each element through the element type's Copy helper.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;
namespace game_common.net_msg
{
[Serializable, ProtoContract(Name="MsgRequestBatchApplyHuntWarTeam")]
public class MsgRequestBatchApplyHuntWarTeam: Msg
{
	public LuaTable extend = null;
	public MsgRequestBatchApplyHuntWarTeam(){
		this.MsgId = 1460936461;
	}

	/// <summary>
	/// Read and Write are empty because this request declares no fields, so nothing is decoded or
	/// written for its body.
	/// </summary>
	public override void Read(ProtoReader reader) {
	}

	public override void Write(ProtoWriter writer) {
	}
}
}

namespace game_common.net_msg
{
[Serializable, ProtoContract(Name="MsgResponseBatchApplyHuntWarTeam")]
public class MsgResponseBatchApplyHuntWarTeam: Msg
{
	public LuaTable extend = null;
	[DefaultValueAttribute(0), ProtoMember(1, IsRequired = false, Name="result", DataFormat = DataFormat.TwosComplement)]
	public int result = default(int);
	public MsgResponseBatchApplyHuntWarTeam(){
		this.MsgId = 2246740246;
	}

	/// <summary>
	/// Decodes a full message. extend is dropped first so extra fields from an earlier decode don't
	/// linger. Headers are then handled until ReadFieldHeader returns 0 at the end of the message.
	/// Fields that are absent from the stream keep their current values.
	/// </summary>
	public override void Read(ProtoReader reader) {
		this.extend = null;
		int msgFieldTag = 0;
		while ((msgFieldTag = reader.ReadFieldHeader()) > 0)
		{
			switch (msgFieldTag)
			{
			case 1: 
				this.result = (int)reader.ReadInt32();
				break;
			default: 
				 {
					// Any tag other than 1 is stored in a Lua table. The table is created lazily
					// on the first such tag, from the shared LuaManager environment and this
					// message's MsgId.
					LuaEnv luaenv = LuaManager.Instance.LuaEnv;
					if (this.extend == null)
						this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
					LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, msgFieldTag);
					break;
				}
			}
		}
	}

	public override void Write(ProtoWriter writer) {
		// A result of 0 is not written, so a reader gets 0 either way, since 0 is the field's
		// default.
		if (this.result != (int)0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32((int)this.result, writer);
		}
	}
}
}

namespace game_common.net_msg
{
[Serializable, ProtoContract(Name="MsgRequestHuntWarTeamList")]
public class MsgRequestHuntWarTeamList: Msg
{
	public LuaTable extend = null;
	public MsgRequestHuntWarTeamList(){
		this.MsgId = 1411336069;
	}

	/// <summary>
	/// Like the batch-apply request, this one has no fields, so both methods do nothing.
	/// </summary>
	public override void Read(ProtoReader reader) {
	}

	public override void Write(ProtoWriter writer) {
	}
}
}

namespace game_common.net_msg
{
[Serializable, ProtoContract(Name="HuntWarTeamInfo")]
public class HuntWarTeamInfo: Msg
{
	public LuaTable extend = null;
	[ProtoMember(1, IsRequired = false, Name="team_leader_player_id", DataFormat = DataFormat.TwosComplement), DefaultValueAttribute(0)]
	public int team_leader_player_id = default(int);

	[DefaultValueAttribute(""), ProtoMember(2, IsRequired = false, Name="team_leader_player_name", DataFormat = DataFormat.Default)]
	public string team_leader_player_name = "";

	[ProtoMember(3, IsRequired = false, Name="team_leader_level", DataFormat = DataFormat.TwosComplement), DefaultValueAttribute(0)]
	public int team_leader_level = default(int);

	[DefaultValueAttribute(0), ProtoMember(4, IsRequired = false, Name="team_leader_career", DataFormat = DataFormat.TwosComplement)]
	public int team_leader_career = default(int);

	[ProtoMember(5, IsRequired = false, Name="hunt_war_job", DataFormat = DataFormat.TwosComplement), DefaultValueAttribute(0)]
	public int hunt_war_job = default(int);

	/// <summary>
	/// Field numbers jump from 5 to 8. The ProtoMember attributes, the Read switch and Write must
	/// all keep using 8, 9 and 10 for these three fields.
	/// </summary>
	[ProtoMember(8, IsRequired = false, Name="team_combat", DataFormat = DataFormat.TwosComplement), DefaultValueAttribute(0)]
	public int team_combat = default(int);

	[ProtoMember(9, IsRequired = false, Name="team_id", DataFormat = DataFormat.TwosComplement), DefaultValueAttribute(0)]
	public int team_id = default(int);

	[ProtoMember(10, IsRequired = false, Name="team_count", DataFormat = DataFormat.TwosComplement), DefaultValueAttribute(0)]
	public int team_count = default(int);

	public HuntWarTeamInfo(){
		this.MsgId = 2531965012;
	}

	/// <summary>
	/// Each case reads one scalar by its tag, so the order of fields in the stream does not matter.
	/// If a tag appears twice, the later value overwrites the earlier one.
	/// </summary>
	public override void Read(ProtoReader reader) {
		this.extend = null;
		int msgFieldTag = 0;
		while ((msgFieldTag = reader.ReadFieldHeader()) > 0)
		{
			switch (msgFieldTag)
			{
			case 1: 
				this.team_leader_player_id = (int)reader.ReadInt32();
				break;
			case 2: 
				this.team_leader_player_name = (string)reader.ReadString();
				break;
			case 3: 
				this.team_leader_level = (int)reader.ReadInt32();
				break;
			case 4: 
				this.team_leader_career = (int)reader.ReadInt32();
				break;
			case 5: 
				this.hunt_war_job = (int)reader.ReadInt32();
				break;
			case 8: 
				this.team_combat = (int)reader.ReadInt32();
				break;
			case 9: 
				this.team_id = (int)reader.ReadInt32();
				break;
			case 10: 
				this.team_count = (int)reader.ReadInt32();
				break;
			default: 
				 {
					LuaEnv luaenv = LuaManager.Instance.LuaEnv;
					if (this.extend == null)
						this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
					LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, msgFieldTag);
					break;
				}
			}
		}
	}

	/// <summary>
	/// Fields are written in tag order, each after its own header. The ints use the Variant wire
	/// type, and the leader name uses the length-delimited String wire type.
	/// </summary>
	public override void Write(ProtoWriter writer) {
		if (this.team_leader_player_id != (int)0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32((int)this.team_leader_player_id, writer);
		}
		// Only the empty string is skipped, mirroring the zero check on the int fields.
		if (this.team_leader_player_name != (string)"")
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString((string)this.team_leader_player_name, writer);
		}
		if (this.team_leader_level != (int)0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32((int)this.team_leader_level, writer);
		}
		if (this.team_leader_career != (int)0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32((int)this.team_leader_career, writer);
		}
		if (this.hunt_war_job != (int)0)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32((int)this.hunt_war_job, writer);
		}
		if (this.team_combat != (int)0)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
			ProtoWriter.WriteInt32((int)this.team_combat, writer);
		}
		if (this.team_id != (int)0)
		{
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
			ProtoWriter.WriteInt32((int)this.team_id, writer);
		}
		if (this.team_count != (int)0)
		{
			ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
			ProtoWriter.WriteInt32((int)this.team_count, writer);
		}
	}
}
}

namespace game_common.net_msg
{
[Serializable, ProtoContract(Name="MsgResponseHuntWarTeamList")]
public class MsgResponseHuntWarTeamList: Msg
{
	public LuaTable extend = null;
	/// <summary>
	/// The list has no DefaultValue. An empty list writes nothing, and Read clears the list before
	/// filling it.
	/// </summary>
	[ProtoMember(1, Name="team_list", DataFormat = DataFormat.Default)]
	public List<HuntWarTeamInfo> team_list = new List<HuntWarTeamInfo>();

	[DefaultValueAttribute(0), ProtoMember(2, IsRequired = false, Name="result", DataFormat = DataFormat.TwosComplement)]
	public int result = default(int);

	public MsgResponseHuntWarTeamList(){
		this.MsgId = 3010866605;
	}

	public override void Read(ProtoReader reader) {
		this.extend = null;
		int msgFieldTag = 0;
		while ((msgFieldTag = reader.ReadFieldHeader()) > 0)
		{
			switch (msgFieldTag)
			{
			case 1: 
				// Remembers tag 1 so the do-while keeps going while the next header is again tag
				// 1. TryReadFieldHeader leaves a header with any other tag for the outer while
				// loop.
				int tag_team_list = reader.FieldNumber;
				// Clearing here drops items left over from earlier use of this object before the
				// decoded ones are added.
				this.team_list.Clear();
				do
				{
					// StartSubItem reads the element's length prefix and limits the reader to it,
					// so msg.Read stops at the element's end and EndSubItem steps past it. Each
					// element is a fresh HuntWarTeamInfo with its own extend table for unmatched
					// tags.
					SubItemToken token = ProtoReader.StartSubItem(reader);
					HuntWarTeamInfo msg = new HuntWarTeamInfo();
					msg.Read(reader);
					this.team_list.Add(msg);
					ProtoReader.EndSubItem(token, reader);
				}
				while (reader.TryReadFieldHeader(tag_team_list));
				break;
			case 2: 
				this.result = (int)reader.ReadInt32();
				break;
			default: 
				 {
					LuaEnv luaenv = LuaManager.Instance.LuaEnv;
					if (this.extend == null)
						this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
					LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, msgFieldTag);
					break;
				}
			}
		}
	}

	public override void Write(ProtoWriter writer) {
		// Each element gets its own tag-1 header with the String wire type, because sub-messages
		// are length-delimited. StartSubItem and EndSubItem wrap kv.Write to produce the element's
		// length. Two teams give two consecutive tag-1 records, which Read collects in its
		// do-while loop.
		if (this.team_list != null)
		{
			foreach (var kv in this.team_list)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(kv, writer);
				kv.Write(writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		if (this.result != (int)0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32((int)this.result, writer);
		}
	}
}
}

namespace game_common.net_msg
{
public class MsgRequestGetHuntWarCampPlayerScoreTopListHelper
{
	public static void Copy(MsgRequestGetHuntWarCampPlayerScoreTopList dest, MsgRequestGetHuntWarCampPlayerScoreTopList src)
	{
	}

	public static void Merge(MsgRequestGetHuntWarCampPlayerScoreTopList dest, MsgRequestGetHuntWarCampPlayerScoreTopList src)
	{
	}
}
}

namespace game_common.net_msg
{
public class SyncPlayerHuntWarInfoHelper
{
	/// <summary>
	/// Overwrites all seven fields from src, including zeros and empty names, so every value in
	/// dest is replaced.
	/// </summary>
	public static void Copy(SyncPlayerHuntWarInfo dest, SyncPlayerHuntWarInfo src)
	{
		dest.combat = src.combat;
		dest.player_name = src.player_name;
		dest.score = src.score;
		dest.kill_player_num = src.kill_player_num;
		dest.kill_monster_num = src.kill_monster_num;
		dest.player_id = src.player_id;
		dest.camp = src.camp;
	}

	/// <summary>
	/// Copies a field only when src has it set, meaning a nonzero number or a non-empty name. For
	/// example, with dest.score 50, a src.score of 0 leaves 50, while a src.score of 70 makes it
	/// 70. Merge therefore cannot reset a field to 0 or to an empty name.
	/// </summary>
	public static void Merge(SyncPlayerHuntWarInfo dest, SyncPlayerHuntWarInfo src)
	{
		if (src.combat != 0)
		{
			dest.combat = src.combat;
		}
		if (src.player_name != "")
		{
			dest.player_name = src.player_name;
		}
		if (src.score != 0)
		{
			dest.score = src.score;
		}
		if (src.kill_player_num != 0)
		{
			dest.kill_player_num = src.kill_player_num;
		}
		if (src.kill_monster_num != 0)
		{
			dest.kill_monster_num = src.kill_monster_num;
		}
		if (src.player_id != 0)
		{
			dest.player_id = src.player_id;
		}
		if (src.camp != 0)
		{
			dest.camp = src.camp;
		}
	}
}
}

namespace game_common.net_msg
{
public class MsgResponseGetHuntWarCampPlayerScoreTopListHelper
{
	public static void Copy(MsgResponseGetHuntWarCampPlayerScoreTopList dest, MsgResponseGetHuntWarCampPlayerScoreTopList src)
	{
		// Replaces the list with fresh copies of src's elements, so dest holds its own
		// SyncPlayerHuntWarInfo objects rather than sharing src's.
		dest.list.Clear();
		foreach (var field in src.list)
		{
			SyncPlayerHuntWarInfo field_type = new SyncPlayerHuntWarInfo();
			SyncPlayerHuntWarInfoHelper.Copy(field_type, field);
			dest.list.Add(field_type);
		}
		dest.my_score = src.my_score;
		dest.my_score_rank = src.my_score_rank;
	}

	public static void Merge(MsgResponseGetHuntWarCampPlayerScoreTopList dest, MsgResponseGetHuntWarCampPlayerScoreTopList src)
	{
		// Even in Merge the lists are not combined: dest's items are discarded and src's are
		// copied in, so an empty src list empties dest. Only the two scalars follow the nonzero
		// rule.
		dest.list.Clear();
		foreach (var field in src.list)
		{
			SyncPlayerHuntWarInfo field_type = new SyncPlayerHuntWarInfo();
			SyncPlayerHuntWarInfoHelper.Copy(field_type, field);
			dest.list.Add(field_type);
		}
		if (src.my_score != 0)
		{
			dest.my_score = src.my_score;
		}
		if (src.my_score_rank != 0)
		{
			dest.my_score_rank = src.my_score_rank;
		}
	}
}
}

namespace game_common.net_msg
{
public class MsgRequestGetHuntWarCampGuildScoreTopListHelper
{
	public static void Copy(MsgRequestGetHuntWarCampGuildScoreTopList dest, MsgRequestGetHuntWarCampGuildScoreTopList src)
	{
	}

	public static void Merge(MsgRequestGetHuntWarCampGuildScoreTopList dest, MsgRequestGetHuntWarCampGuildScoreTopList src)
	{
	}
}
}

namespace game_common.net_msg
{
public class SyncGuildHuntWarInfoHelper
{
	public static void Copy(SyncGuildHuntWarInfo dest, SyncGuildHuntWarInfo src)
	{
		dest.capability = src.capability;
		dest.score = src.score;
		dest.kill_player_num = src.kill_player_num;
		dest.kill_monster_num = src.kill_monster_num;
		dest.guild_name = src.guild_name;
	}

	/// <summary>
	/// Follows the same nonzero or non-empty rule as the player version, so a capability of 0 in
	/// src leaves dest's capability as it was.
	/// </summary>
	public static void Merge(SyncGuildHuntWarInfo dest, SyncGuildHuntWarInfo src)
	{
		if (src.capability != 0)
		{
			dest.capability = src.capability;
		}
		if (src.score != 0)
		{
			dest.score = src.score;
		}
		if (src.kill_player_num != 0)
		{
			dest.kill_player_num = src.kill_player_num;
		}
		if (src.kill_monster_num != 0)
		{
			dest.kill_monster_num = src.kill_monster_num;
		}
		if (src.guild_name != "")
		{
			dest.guild_name = src.guild_name;
		}
	}
}
}

namespace game_common.net_msg
{
public class MsgResponseGetHuntWarCampGuildScoreTopListHelper
{
	/// <summary>
	/// This response holds only the list, so Copy and Merge behave the same: both rebuild dest.list
	/// from copies of src's entries.
	/// </summary>
	public static void Copy(MsgResponseGetHuntWarCampGuildScoreTopList dest, MsgResponseGetHuntWarCampGuildScoreTopList src)
	{
		dest.list.Clear();
		foreach (var field in src.list)
		{
			SyncGuildHuntWarInfo field_type = new SyncGuildHuntWarInfo();
			SyncGuildHuntWarInfoHelper.Copy(field_type, field);
			dest.list.Add(field_type);
		}
	}

	public static void Merge(MsgResponseGetHuntWarCampGuildScoreTopList dest, MsgResponseGetHuntWarCampGuildScoreTopList src)
	{
		dest.list.Clear();
		foreach (var field in src.list)
		{
			SyncGuildHuntWarInfo field_type = new SyncGuildHuntWarInfo();
			SyncGuildHuntWarInfoHelper.Copy(field_type, field);
			dest.list.Add(field_type);
		}
	}
}
}

namespace game_common.net_msg
{
public class MsgRequestGetHuntWarCampGuildListHelper
{
	public static void Copy(MsgRequestGetHuntWarCampGuildList dest, MsgRequestGetHuntWarCampGuildList src)
	{
	}

	public static void Merge(MsgRequestGetHuntWarCampGuildList dest, MsgRequestGetHuntWarCampGuildList src)
	{
	}
}
}

namespace game_common.net_msg
{
public class SyncGuildCapabilityInfoHelper
{
	public static void Copy(SyncGuildCapabilityInfo dest, SyncGuildCapabilityInfo src)
	{
		dest.guild_name = src.guild_name;
		dest.capability = src.capability;
	}

	public static void Merge(SyncGuildCapabilityInfo dest, SyncGuildCapabilityInfo src)
	{
		if (src.guild_name != "")
		{
			dest.guild_name = src.guild_name;
		}
		if (src.capability != 0)
		{
			dest.capability = src.capability;
		}
	}
}
}

namespace game_common.net_msg
{
public class MsgResponseGetHuntWarCampGuildListHelper
{
	/// <summary>
	/// The two camp lists are rebuilt independently. Each must be cleared before copying, or src's
	/// entries would be appended after dest's old ones.
	/// </summary>
	public static void Copy(MsgResponseGetHuntWarCampGuildList dest, MsgResponseGetHuntWarCampGuildList src)
	{
		dest.blue_guild_list.Clear();
		foreach (var field in src.blue_guild_list)
		{
			SyncGuildCapabilityInfo field_type = new SyncGuildCapabilityInfo();
			SyncGuildCapabilityInfoHelper.Copy(field_type, field);
			dest.blue_guild_list.Add(field_type);
		}
		dest.red_guild_list.Clear();
		foreach (var field in src.red_guild_list)
		{
			SyncGuildCapabilityInfo field_type = new SyncGuildCapabilityInfo();
			SyncGuildCapabilityInfoHelper.Copy(field_type, field);
			dest.red_guild_list.Add(field_type);
		}
		dest.lose_camp = src.lose_camp;
	}

	public static void Merge(MsgResponseGetHuntWarCampGuildList dest, MsgResponseGetHuntWarCampGuildList src)
	{
		// Merge rebuilds both lists exactly as Copy does. Only lose_camp follows the nonzero rule,
		// so a src lose_camp of 0 keeps dest's value.
		dest.blue_guild_list.Clear();
		foreach (var field in src.blue_guild_list)
		{
			SyncGuildCapabilityInfo field_type = new SyncGuildCapabilityInfo();
			SyncGuildCapabilityInfoHelper.Copy(field_type, field);
			dest.blue_guild_list.Add(field_type);
		}
		dest.red_guild_list.Clear();
		foreach (var field in src.red_guild_list)
		{
			SyncGuildCapabilityInfo field_type = new SyncGuildCapabilityInfo();
			SyncGuildCapabilityInfoHelper.Copy(field_type, field);
			dest.red_guild_list.Add(field_type);
		}
		if (src.lose_camp != 0)
		{
			dest.lose_camp = src.lose_camp;
		}
	}
}
}

namespace game_common.net_msg
{
public class MsgRequestBatchApplyHuntWarTeamHelper
{
	/// <summary>
	/// MsgRequestBatchApplyHuntWarTeam declares no fields, so there is nothing to copy or merge.
	/// </summary>
	public static void Copy(MsgRequestBatchApplyHuntWarTeam dest, MsgRequestBatchApplyHuntWarTeam src)
	{
	}

	public static void Merge(MsgRequestBatchApplyHuntWarTeam dest, MsgRequestBatchApplyHuntWarTeam src)
	{
	}
}
}

namespace game_common.net_msg
{
public class MsgResponseBatchApplyHuntWarTeamHelper
{
	public static void Copy(MsgResponseBatchApplyHuntWarTeam dest, MsgResponseBatchApplyHuntWarTeam src)
	{
		dest.result = src.result;
	}

	/// <summary>
	/// A src result of 0 leaves dest.result unchanged.
	/// </summary>
	public static void Merge(MsgResponseBatchApplyHuntWarTeam dest, MsgResponseBatchApplyHuntWarTeam src)
	{
		if (src.result != 0)
		{
			dest.result = src.result;
		}
	}
}
}

namespace game_common.net_msg
{
public class MsgRequestHuntWarTeamListHelper
{
	public static void Copy(MsgRequestHuntWarTeamList dest, MsgRequestHuntWarTeamList src)
	{
	}

	public static void Merge(MsgRequestHuntWarTeamList dest, MsgRequestHuntWarTeamList src)
	{
	}
}
}

namespace game_common.net_msg
{
public class HuntWarTeamInfoHelper
{
	/// <summary>
	/// Copies the eight declared fields. The extend Lua table is not touched, so dest keeps
	/// whatever extra fields it already held.
	/// </summary>
	public static void Copy(HuntWarTeamInfo dest, HuntWarTeamInfo src)
	{
		dest.team_leader_player_id = src.team_leader_player_id;
		dest.team_leader_player_name = src.team_leader_player_name;
		dest.team_leader_level = src.team_leader_level;
		dest.team_leader_career = src.team_leader_career;
		dest.hunt_war_job = src.hunt_war_job;
		dest.team_combat = src.team_combat;
		dest.team_id = src.team_id;
		dest.team_count = src.team_count;
	}

	/// <summary>
	/// Each field is taken from src only if it is nonzero or non-empty. For example, a
	/// src.team_count of 3 sets dest.team_count to 3, while 0 keeps dest's count.
	/// </summary>
	public static void Merge(HuntWarTeamInfo dest, HuntWarTeamInfo src)
	{
		if (src.team_leader_player_id != 0)
		{
			dest.team_leader_player_id = src.team_leader_player_id;
		}
		if (src.team_leader_player_name != "")
		{
			dest.team_leader_player_name = src.team_leader_player_name;
		}
		if (src.team_leader_level != 0)
		{
			dest.team_leader_level = src.team_leader_level;
		}
		if (src.team_leader_career != 0)
		{
			dest.team_leader_career = src.team_leader_career;
		}
		if (src.hunt_war_job != 0)
		{
			dest.hunt_war_job = src.hunt_war_job;
		}
		if (src.team_combat != 0)
		{
			dest.team_combat = src.team_combat;
		}
		if (src.team_id != 0)
		{
			dest.team_id = src.team_id;
		}
		if (src.team_count != 0)
		{
			dest.team_count = src.team_count;
		}
	}
}
}

namespace game_common.net_msg
{
public class MsgResponseHuntWarTeamListHelper
{
	public static void Copy(MsgResponseHuntWarTeamList dest, MsgResponseHuntWarTeamList src)
	{
		// Elements are cloned through HuntWarTeamInfoHelper.Copy rather than shared, so dest owns
		// separate HuntWarTeamInfo objects whose extend tables start as null.
		dest.team_list.Clear();
		foreach (var field in src.team_list)
		{
			HuntWarTeamInfo field_type = new HuntWarTeamInfo();
			HuntWarTeamInfoHelper.Copy(field_type, field);
			dest.team_list.Add(field_type);
		}
		dest.result = src.result;
	}

	public static void Merge(MsgResponseHuntWarTeamList dest, MsgResponseHuntWarTeamList src)
	{
		// As in the other responses, Merge replaces the team list outright instead of matching
		// entries by team_id.
		dest.team_list.Clear();
		foreach (var field in src.team_list)
		{
			HuntWarTeamInfo field_type = new HuntWarTeamInfo();
			HuntWarTeamInfoHelper.Copy(field_type, field);
			dest.team_list.Add(field_type);
		}
		if (src.result != 0)
		{
			dest.result = src.result;
		}
	}
}
}

namespace game_common.net_msg
{
public class HuntWarJoinGuildListDataHelper
{
	public static void Copy(HuntWarJoinGuildListData dest, HuntWarJoinGuildListData src)
	{
		// dest gets its own list contents, but each name is the same string instance as in src.
		// Strings are immutable, so no deeper copy is needed.
		dest.guild_name_list.Clear();
		foreach (var field in src.guild_name_list)
		{
			dest.guild_name_list.Add(field);
		}
	}

	public static void Merge(HuntWarJoinGuildListData dest, HuntWarJoinGuildListData src)
	{
		// Identical to Copy: the name list is replaced, never appended to.
		dest.guild_name_list.Clear();
		foreach (var field in src.guild_name_list)
		{
			dest.guild_name_list.Add(field);
		}
	}
}
}

namespace game_common.net_msg
{
public class PlayerHuntWarDataHelper
{
	public static void Copy(PlayerHuntWarData dest, PlayerHuntWarData src)
	{
		dest.player_id = src.player_id;
		dest.score = src.score;
	}

	public static void Merge(PlayerHuntWarData dest, PlayerHuntWarData src)
	{
		// player_id and score are taken only when nonzero, so a src score of 0 keeps dest's score.
		if (src.player_id != 0)
		{
			dest.player_id = src.player_id;
		}
		if (src.score != 0)
		{
			dest.score = src.score;
		}
	}
}
}
