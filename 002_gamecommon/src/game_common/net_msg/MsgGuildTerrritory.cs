/*
 * Defines guild territory and siege war network messages that encode and decode themselves field
 * by field in protobuf wire format, plus static helper classes that copy or merge one instance
 * into another. Each Write emits a field only when it differs from its default (0, empty string or
 * null). Each Read loops over field headers until none remain, assigns the field numbers it knows,
 * and hands any other field to LuaProtoUtility, which stores it in the message's Lua table
 * `extend`. Copy helpers overwrite every field and rebuild nested messages and lists as new
 * objects. Merge helpers overwrite only fields whose source value is non-default and recurse into
 * nested messages through the nested type's helper.
 */
namespace game_common.net_msg
{
  /// <summary>
  /// Response carrying one guild member's siege war data (field 1, a nested message) and a guild
  /// name (field 2).
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseGuildMemSiegeWaorInfo")]
  public class MsgResponseGuildMemSiegeWaorInfo : global::ProtoBuf.Net.Msg
  {
    
    /// <summary>
    /// Lua table for fields whose numbers this class does not handle; it is created on the first
    /// such field during Read, so it stays null when every field read was known.
    /// </summary>
    public XLua.LuaTable extend; 
    /// <summary>
    /// Nested message sent length-delimited; null means the field is absent and Write skips it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"memSiegeWarInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public game_common.net_msg.GuildMemberSiegeWarData memSiegeWarInfo = null;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string guild_name = "";
    public MsgResponseGuildMemSiegeWaorInfo() {
      // Fixed type id that every instance gets at construction; Read and the Lua helpers also pass
      // it to tag the `extend` table.
      MsgId = 2841463971;
    }
    public override void Read(global::ProtoBuf.ProtoReader reader) {
      // `extend` is cleared on each Read so unknown fields from an earlier decode do not linger,
      // but the named fields are not reset, so a reused instance keeps its earlier values for any
      // field missing from the new stream.
      extend = null;
      int fieldId = 0;
      // ReadFieldHeader returns 0 once the current message or sub-item has no more fields, which
      // ends the loop.
      while ((fieldId = reader.ReadFieldHeader()) > 0) {
        global::ProtoBuf.SubItemToken sit;
        switch(fieldId)
        {

          case 1:
            // StartSubItem limits the reader to the nested message's length so
            // memSiegeWarInfo.Read stops at its end; the matching EndSubItem returns the reader to
            // the outer message and must follow.
            sit = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            // An existing nested instance is reused, so decoding into a reused message updates
            // that object in place rather than replacing it.
            if(memSiegeWarInfo == null) {
              memSiegeWarInfo = new game_common.net_msg.GuildMemberSiegeWarData();
            }
            memSiegeWarInfo.Read(reader);
            global::ProtoBuf.ProtoReader.EndSubItem(sit, reader);
            break;
          case 2:
            guild_name = reader.ReadString();
            break;
          default:
            // The Lua environment is fetched only when an unrecognised field number appears.
            XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
            if (extend == null) {
             extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
            }
            // The reader is handed over with MsgId and fieldId so the unknown field's value is
            // read into `extend` and the loop can go on to the next header.
            LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, fieldId);
            break;
        }
      }
    }
    /// <summary>
    /// Only non-default fields are written, and `extend` is never written, so unknown fields kept
    /// from a Read are not sent back out.
    /// </summary>
    public override void Write(global::ProtoBuf.ProtoWriter writer) {
      if (memSiegeWarInfo != null) {
        // WireType.String marks a length-prefixed value; StartSubItem and EndSubItem around the
        // nested Write frame it with that length.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.SubItemToken sit = global::ProtoBuf.ProtoWriter.StartSubItem(memSiegeWarInfo, writer);
        memSiegeWarInfo.Write(writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(sit, writer);
      }
      if (guild_name != "") {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(guild_name, writer);
      }
    }
  }

  /// <summary>
  /// Request to attack a guild territory, carrying the territory id, a star count and the
  /// territory's guild name.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestAttackGuildTerritory")]
  public class MsgRequestAttackGuildTerritory : global::ProtoBuf.Net.Msg
  {
    
    public XLua.LuaTable extend; 
    /// <summary>
    /// TwosComplement ints are plain varints, so a negative value takes ten bytes on the wire while
    /// small positives take one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"territory_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int territory_id = default(int);

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"star_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int star_num = default(int);

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"territory_guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string territory_guild_name = "";
    public MsgRequestAttackGuildTerritory() {
      MsgId = 2252395442;
    }
    public override void Read(global::ProtoBuf.ProtoReader reader) {
      extend = null;
      int fieldId = 0;
      while ((fieldId = reader.ReadFieldHeader()) > 0) {
        switch(fieldId)
        {

          case 1:
            territory_id = reader.ReadInt32();
            break;
          case 2:
            star_num = reader.ReadInt32();
            break;
          case 3:
            territory_guild_name = reader.ReadString();
            break;
          default:
            XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
            if (extend == null) {
             extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, fieldId);
            break;
        }
      }
    }
    public override void Write(global::ProtoBuf.ProtoWriter writer) {
      // Zero is never written, so a reader cannot tell a zero territory_id or star_num from an
      // absent one; both decode as 0.
      if (territory_id != default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(territory_id, writer);
      }
      if (star_num != default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(star_num, writer);
      }
      if (territory_guild_name != "") {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(territory_guild_name, writer);
      }
    }
  }

  /// <summary>
  /// Response with a single integer `result`; a result of 0 produces an empty body.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseAttackGuildTerritory")]
  public class MsgResponseAttackGuildTerritory : global::ProtoBuf.Net.Msg
  {
    
    public XLua.LuaTable extend; 
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int result = default(int);
    public MsgResponseAttackGuildTerritory() {
      MsgId = 1968387476;
    }
    public override void Read(global::ProtoBuf.ProtoReader reader) {
      extend = null;
      int fieldId = 0;
      while ((fieldId = reader.ReadFieldHeader()) > 0) {
        switch(fieldId)
        {

          case 1:
            result = reader.ReadInt32();
            break;
          default:
            XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
            if (extend == null) {
             extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, fieldId);
            break;
        }
      }
    }
    public override void Write(global::ProtoBuf.ProtoWriter writer) {
      if (result != default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
      }
    }
  }

  public class MsgRequestGetSiegeWarDataHelper
  {
    /// <summary>
    /// Copy overwrites the destination value unconditionally, including with 0.
    /// </summary>
    public static void Copy(MsgRequestGetSiegeWarData dest, MsgRequestGetSiegeWarData src)
    {
      dest.req_type = src.req_type;
    }

    /// <summary>
    /// Merge keeps the destination value when the source holds the default: dest.req_type 3 with
    /// src.req_type 0 stays 3, while src.req_type 2 makes it 2. Merge therefore can never reset a
    /// field to 0.
    /// </summary>
    public static void Merge(MsgRequestGetSiegeWarData dest, MsgRequestGetSiegeWarData src)
    {
      if (src.req_type != default(int))
      {
        dest.req_type = src.req_type;
      }
    }
  }

  public class MsgResponseGetSiegeWarDataHelper
  {
    /// <summary>
    /// Copies both guild records and four scalar fields; a null source record makes the destination
    /// null, otherwise data is copied into the destination's own instance, so dest never shares a
    /// nested object with src.
    /// </summary>
    public static void Copy(MsgResponseGetSiegeWarData dest, MsgResponseGetSiegeWarData src)
    {
      if (src.self_guild_siege_war_data == null)
      {
        dest.self_guild_siege_war_data = null;
      }
      else
      {
        // An existing destination instance is reused and overwritten field by field; a new one is
        // made only when absent.
        if (dest.self_guild_siege_war_data == null)
        {
          dest.self_guild_siege_war_data = new game_common.net_msg.GuildSiegeWarData();
        }
        game_common.net_msg.GuildSiegeWarDataHelper.Copy(dest.self_guild_siege_war_data, src.self_guild_siege_war_data);
      }

      if (src.oppose_guild_siege_war_data == null)
      {
        dest.oppose_guild_siege_war_data = null;
      }
      else
      {
        if (dest.oppose_guild_siege_war_data == null)
        {
          dest.oppose_guild_siege_war_data = new game_common.net_msg.GuildSiegeWarData();
        }
        game_common.net_msg.GuildSiegeWarDataHelper.Copy(dest.oppose_guild_siege_war_data, src.oppose_guild_siege_war_data);
      }

      dest.result = src.result;
      dest.siege_war_state = src.siege_war_state;
      dest.end_time = src.end_time;
      dest.req_type = src.req_type;
    }

    /// <summary>
    /// Merges nested records field by field and copies only non-zero scalars, so stale values in
    /// dest survive wherever src holds the default.
    /// </summary>
    public static void Merge(MsgResponseGetSiegeWarData dest, MsgResponseGetSiegeWarData src)
    {
      // A null source record leaves the destination's record as it is, unlike Copy, which would
      // null it.
      if (src.self_guild_siege_war_data != null)
      {
        if (dest.self_guild_siege_war_data == null)
        {
          dest.self_guild_siege_war_data = new game_common.net_msg.GuildSiegeWarData();
        }
        game_common.net_msg.GuildSiegeWarDataHelper.Merge(dest.self_guild_siege_war_data, src.self_guild_siege_war_data);
      }
      if (src.oppose_guild_siege_war_data != null)
      {
        if (dest.oppose_guild_siege_war_data == null)
        {
          dest.oppose_guild_siege_war_data = new game_common.net_msg.GuildSiegeWarData();
        }
        game_common.net_msg.GuildSiegeWarDataHelper.Merge(dest.oppose_guild_siege_war_data, src.oppose_guild_siege_war_data);
      }

      if (src.result != default(int))
      {
        dest.result = src.result;
      }
      if (src.siege_war_state != default(int))
      {
        dest.siege_war_state = src.siege_war_state;
      }
      if (src.end_time != default(int))
      {
        dest.end_time = src.end_time;
      }
      if (src.req_type != default(int))
      {
        dest.req_type = src.req_type;
      }
    }
  }

  public class MsgBroadcastGuildTerritoryDataHelper
  {
    /// <summary>
    /// Copies guild id and name, then copies the territory record into dest's own instance, or sets
    /// it to null when the source has none.
    /// </summary>
    public static void Copy(MsgBroadcastGuildTerritoryData dest, MsgBroadcastGuildTerritoryData src)
    {
      dest.guild_id = src.guild_id;
      dest.guild_name = src.guild_name;

      if (src.guild_territory_data == null)
      {
        dest.guild_territory_data = null;
      }
      else
      {
        if (dest.guild_territory_data == null)
        {
          dest.guild_territory_data = new game_common.net_msg.GuildTerritoryData();
        }
        game_common.net_msg.GuildTerritoryDataHelper.Copy(dest.guild_territory_data, src.guild_territory_data);
      }
    }

    public static void Merge(MsgBroadcastGuildTerritoryData dest, MsgBroadcastGuildTerritoryData src)
    {
      if (src.guild_id != default(int))
      {
        dest.guild_id = src.guild_id;
      }
      // An empty source name leaves the destination name unchanged.
      if (src.guild_name != "")
      {
        dest.guild_name = src.guild_name;
      }
      // The territory record is merged field by field through GuildTerritoryDataHelper.Merge,
      // creating it first if dest has none.
      if (src.guild_territory_data != null)
      {
        if (dest.guild_territory_data == null)
        {
          dest.guild_territory_data = new game_common.net_msg.GuildTerritoryData();
        }
        game_common.net_msg.GuildTerritoryDataHelper.Merge(dest.guild_territory_data, src.guild_territory_data);
      }
    }
  }

  public class MsgSiegeWarSingleInfoHelper
  {
    /// <summary>
    /// Copies the three scalar fields of one entry in a siege war update broadcast.
    /// </summary>
    public static void Copy(MsgSiegeWarSingleInfo dest, MsgSiegeWarSingleInfo src)
    {
      dest.guild_name = src.guild_name;
      dest.total_score = src.total_score;
      dest.attack_times = src.attack_times;
    }

    public static void Merge(MsgSiegeWarSingleInfo dest, MsgSiegeWarSingleInfo src)
    {
      if (src.guild_name != "")
      {
        dest.guild_name = src.guild_name;
      }
      if (src.total_score != default(int))
      {
        dest.total_score = src.total_score;
      }
      if (src.attack_times != default(int))
      {
        dest.attack_times = src.attack_times;
      }
    }
  }

  public class MsgBroadcastGuildSiegeWarUpdateDataHelper
  {
    /// <summary>
    /// The list is cleared and rebuilt with new element objects copied from the source, so no
    /// element is shared between the two messages.
    /// </summary>
    public static void Copy(MsgBroadcastGuildSiegeWarUpdateData dest, MsgBroadcastGuildSiegeWarUpdateData src)
    {
      dest.singleInfos.Clear();
      foreach (var item in src.singleInfos)
      {
        var dest_item = new MsgSiegeWarSingleInfo();
        MsgSiegeWarSingleInfoHelper.Copy(dest_item, item);
        dest.singleInfos.Add(dest_item);
      }
    }

    /// <summary>
    /// Merge treats the list the same way as Copy: it replaces the whole list rather than combining
    /// it, so a source with an empty list leaves dest with an empty list.
    /// </summary>
    public static void Merge(MsgBroadcastGuildSiegeWarUpdateData dest, MsgBroadcastGuildSiegeWarUpdateData src)
    {
      dest.singleInfos.Clear();
      foreach (var item in src.singleInfos)
      {
        var dest_item = new MsgSiegeWarSingleInfo();
        MsgSiegeWarSingleInfoHelper.Copy(dest_item, item);
        dest.singleInfos.Add(dest_item);
      }
    }
  }

  public class MsgResponseGuildMemSiegeWaorInfoHelper
  {
    /// <summary>
    /// A null source member record makes dest's null; otherwise it is copied into dest's own
    /// instance.
    /// </summary>
    public static void Copy(MsgResponseGuildMemSiegeWaorInfo dest, MsgResponseGuildMemSiegeWaorInfo src)
    {
      if (src.memSiegeWarInfo == null)
      {
        dest.memSiegeWarInfo = null;
      }
      else
      {
        if (dest.memSiegeWarInfo == null)
        {
          dest.memSiegeWarInfo = new game_common.net_msg.GuildMemberSiegeWarData();
        }
        game_common.net_msg.GuildMemberSiegeWarDataHelper.Copy(dest.memSiegeWarInfo, src.memSiegeWarInfo);
      }

      dest.guild_name = src.guild_name;
    }

    /// <summary>
    /// The member record is merged recursively; the guild name changes only when the source name is
    /// non-empty.
    /// </summary>
    public static void Merge(MsgResponseGuildMemSiegeWaorInfo dest, MsgResponseGuildMemSiegeWaorInfo src)
    {
      if (src.memSiegeWarInfo != null)
      {
        if (dest.memSiegeWarInfo == null)
        {
          dest.memSiegeWarInfo = new game_common.net_msg.GuildMemberSiegeWarData();
        }
        game_common.net_msg.GuildMemberSiegeWarDataHelper.Merge(dest.memSiegeWarInfo, src.memSiegeWarInfo);
      }
      if (src.guild_name != "")
      {
        dest.guild_name = src.guild_name;
      }
    }
  }

  public class MsgRequestAttackGuildTerritoryHelper
  {
    /// <summary>
    /// Copies all three request fields, zeros and empty strings included.
    /// </summary>
    public static void Copy(MsgRequestAttackGuildTerritory dest, MsgRequestAttackGuildTerritory src)
    {
      dest.territory_id = src.territory_id;
      dest.star_num = src.star_num;
      dest.territory_guild_name = src.territory_guild_name;
    }

    /// <summary>
    /// Only a non-zero territory id or star count and a non-empty guild name replace dest's values.
    /// </summary>
    public static void Merge(MsgRequestAttackGuildTerritory dest, MsgRequestAttackGuildTerritory src)
    {
      if (src.territory_id != default(int))
      {
        dest.territory_id = src.territory_id;
      }
      if (src.star_num != default(int))
      {
        dest.star_num = src.star_num;
      }
      if (src.territory_guild_name != "")
      {
        dest.territory_guild_name = src.territory_guild_name;
      }
    }
  }

  public class MsgResponseAttackGuildTerritoryHelper
  {
    /// <summary>
    /// Copies the result value as is, including 0.
    /// </summary>
    public static void Copy(MsgResponseAttackGuildTerritory dest, MsgResponseAttackGuildTerritory src)
    {
      dest.result = src.result;
    }

    public static void Merge(MsgResponseAttackGuildTerritory dest, MsgResponseAttackGuildTerritory src)
    {
      if (src.result != default(int))
      {
        dest.result = src.result;
      }
    }
  }

  public class HistoryAttackRecordHelper
  {
    /// <summary>
    /// Copies all six fields of one attack record; player_id is unsigned while the other numbers
    /// are signed ints.
    /// </summary>
    public static void Copy(HistoryAttackRecord dest, HistoryAttackRecord src)
    {
      dest.star = src.star;
      dest.player_name = src.player_name;
      dest.player_id = src.player_id;
      dest.result = src.result;
      dest.occur_time = src.occur_time;
      dest.player_level = src.player_level;
    }

    /// <summary>
    /// Each field replaces dest's only when non-default, so merging a record whose result is 0
    /// keeps dest's earlier result.
    /// </summary>
    public static void Merge(HistoryAttackRecord dest, HistoryAttackRecord src)
    {
      if (src.star != default(int))
      {
        dest.star = src.star;
      }
      if (src.player_name != "")
      {
        dest.player_name = src.player_name;
      }
      if (src.player_id != default(uint))
      {
        dest.player_id = src.player_id;
      }
      if (src.result != default(int))
      {
        dest.result = src.result;
      }
      if (src.occur_time != default(int))
      {
        dest.occur_time = src.occur_time;
      }
      if (src.player_level != default(int))
      {
        dest.player_level = src.player_level;
      }
    }
  }

  public class GuildTerritoryDataHelper
  {
    /// <summary>
    /// Copies all ten territory fields, including the occupier's id, name, level and arena cup
    /// data.
    /// </summary>
    public static void Copy(GuildTerritoryData dest, GuildTerritoryData src)
    {
      dest.territory_id = src.territory_id;
      dest.occupier_id = src.occupier_id;
      dest.fighting_state = src.fighting_state;
      dest.fighted_star_num = src.fighted_star_num;
      dest.occupier_player_level = src.occupier_player_level;
      dest.arena_cup_num = src.arena_cup_num;
      dest.model_uid = src.model_uid;
      dest.arena_cup_rank = src.arena_cup_rank;
      dest.occupier_name = src.occupier_name;
      dest.defense_times = src.defense_times;
    }

    /// <summary>
    /// Each of the ten fields is taken from src only when it is non-default; occupier_id is
    /// compared against the unsigned default.
    /// </summary>
    public static void Merge(GuildTerritoryData dest, GuildTerritoryData src)
    {
      if (src.territory_id != default(int))
      {
        dest.territory_id = src.territory_id;
      }
      if (src.occupier_id != default(uint))
      {
        dest.occupier_id = src.occupier_id;
      }
      if (src.fighting_state != default(int))
      {
        dest.fighting_state = src.fighting_state;
      }
      if (src.fighted_star_num != default(int))
      {
        dest.fighted_star_num = src.fighted_star_num;
      }
      if (src.occupier_player_level != default(int))
      {
        dest.occupier_player_level = src.occupier_player_level;
      }
      if (src.arena_cup_num != default(int))
      {
        dest.arena_cup_num = src.arena_cup_num;
      }
      if (src.model_uid != default(int))
      {
        dest.model_uid = src.model_uid;
      }
      if (src.arena_cup_rank != default(int))
      {
        dest.arena_cup_rank = src.arena_cup_rank;
      }
      if (src.occupier_name != "")
      {
        dest.occupier_name = src.occupier_name;
      }
      if (src.defense_times != default(int))
      {
        dest.defense_times = src.defense_times;
      }
    }
  }

  public class GuildMemberSiegeWarDataHelper
  {
    /// <summary>
    /// Copies the member's scalar fields and deep-copies each attack record into a new
    /// HistoryAttackRecord.
    /// </summary>
    public static void Copy(GuildMemberSiegeWarData dest, GuildMemberSiegeWarData src)
    {
      dest.player_id = src.player_id;
      dest.attack_times = src.attack_times;
      dest.attack_records.Clear();
      foreach (var item in src.attack_records)
      {
        var dest_item = new HistoryAttackRecord();
        HistoryAttackRecordHelper.Copy(dest_item, item);
        dest.attack_records.Add(dest_item);
      }
      dest.player_level = src.player_level;
      dest.player_name = src.player_name;
    }

    public static void Merge(GuildMemberSiegeWarData dest, GuildMemberSiegeWarData src)
    {
      if (src.player_id != default(uint))
      {
        dest.player_id = src.player_id;
      }
      if (src.attack_times != default(int))
      {
        dest.attack_times = src.attack_times;
      }
      // Attack records are replaced wholesale, not merged by element: dest with three records and
      // src with one ends with one copied record, and a src with none leaves dest with none.
      dest.attack_records.Clear();
      foreach (var item in src.attack_records)
      {
        var dest_item = new HistoryAttackRecord();
        HistoryAttackRecordHelper.Copy(dest_item, item);
        dest.attack_records.Add(dest_item);
      }
      if (src.player_level != default(int))
      {
        dest.player_level = src.player_level;
      }
      if (src.player_name != "")
      {
        dest.player_name = src.player_name;
      }
    }
  }

  public class GuildSiegeWarDataHelper
  {
    /// <summary>
    /// Copies the guild's scalar fields and rebuilds both lists, territories and member data, with
    /// new element objects.
    /// </summary>
    public static void Copy(GuildSiegeWarData dest, GuildSiegeWarData src)
    {
      dest.guild_id = src.guild_id;
      dest.guild_name = src.guild_name;
      dest.territorys.Clear();
      foreach (var item in src.territorys)
      {
        var dest_item = new GuildTerritoryData();
        GuildTerritoryDataHelper.Copy(dest_item, item);
        dest.territorys.Add(dest_item);
      }
      dest.total_attack_times = src.total_attack_times;
      dest.oppose_guild_name = src.oppose_guild_name;
      dest.total_score = src.total_score;
      dest.member_siege_war_datas.Clear();
      foreach (var item in src.member_siege_war_datas)
      {
        var dest_item = new GuildMemberSiegeWarData();
        GuildMemberSiegeWarDataHelper.Copy(dest_item, item);
        dest.member_siege_war_datas.Add(dest_item);
      }
      dest.has_result = src.has_result;
      dest.error_id = src.error_id;
    }

    /// <summary>
    /// Scalars follow the non-default rule, but both lists are cleared and refilled from src even
    /// when src's list is empty.
    /// </summary>
    public static void Merge(GuildSiegeWarData dest, GuildSiegeWarData src)
    {
      if (src.guild_id != default(uint))
      {
        dest.guild_id = src.guild_id;
      }
      if (src.guild_name != "")
      {
        dest.guild_name = src.guild_name;
      }
      dest.territorys.Clear();
      foreach (var item in src.territorys)
      {
        // List elements are built with Copy rather than Merge, so each element matches its source
        // exactly.
        var dest_item = new GuildTerritoryData();
        GuildTerritoryDataHelper.Copy(dest_item, item);
        dest.territorys.Add(dest_item);
      }
      if (src.total_attack_times != default(int))
      {
        dest.total_attack_times = src.total_attack_times;
      }
      if (src.oppose_guild_name != "")
      {
        dest.oppose_guild_name = src.oppose_guild_name;
      }
      if (src.total_score != default(int))
      {
        dest.total_score = src.total_score;
      }
      dest.member_siege_war_datas.Clear();
      // Each member element is deep-copied, including its own attack_records list.
      foreach (var item in src.member_siege_war_datas)
      {
        var dest_item = new GuildMemberSiegeWarData();
        GuildMemberSiegeWarDataHelper.Copy(dest_item, item);
        dest.member_siege_war_datas.Add(dest_item);
      }
      if (src.has_result != default(int))
      {
        dest.has_result = src.has_result;
      }
      if (src.error_id != default(int))
      {
        dest.error_id = src.error_id;
      }
    }
  }

  public class GuildSiegeWarStateRecordHelper
  {
    /// <summary>
    /// Copies the state and the time it ends.
    /// </summary>
    public static void Copy(GuildSiegeWarStateRecord dest, GuildSiegeWarStateRecord src)
    {
      dest.state = src.state;
      dest.state_end_time = src.state_end_time;
    }

    /// <summary>
    /// A zero state or end time in src leaves dest's value unchanged.
    /// </summary>
    public static void Merge(GuildSiegeWarStateRecord dest, GuildSiegeWarStateRecord src)
    {
      if (src.state != default(int))
      {
        dest.state = src.state;
      }
      if (src.state_end_time != default(int))
      {
        dest.state_end_time = src.state_end_time;
      }
    }
  }
  
}
