/*
 * Serializes and deserializes ranking and level messages with protobuf-net, and deep-copies or
 * merges them through static helper classes. Each Read walks field headers until none remain.
 * Known field numbers are decoded into public fields, and any other number goes through
 * LuaProtoUtility into a Lua table held in extend. Write emits only the known fields, skipping
 * scalars equal to zero and writing each list element as a length-delimited sub-message under
 * field 1. The Copy helpers overwrite every field, while the Merge helpers overwrite only non-zero
 * scalars; both rebuild lists from freshly copied elements.
 */
namespace game_common.net_msg {
  [global::ProtoBuf.ProtoContract(Name = @"MsgResponseNationWarScoreRank")]
  [global::System.Serializable]
  public class MsgResponseNationWarScoreRank : global::ProtoBuf.Net.Msg {
    /// <summary>
    /// Holds the fields whose numbers Read does not decode. It stays null until such a field
    /// arrives and is reset to null at the start of every Read. Write does not emit it, and the
    /// Copy and Merge helpers do not copy it.
    /// </summary>
    public XLua.LuaTable extend = null;

    public MsgResponseNationWarScoreRank()
    {

      // The constructor assigns a fixed id for this message type. It has to agree with the id the
      // type is registered under with MsgFactory, as NetObj_register does for its own messages.
      MsgId = 1420380723u;
    }

    /// <summary>
    /// Starts as an empty list so that Read can Clear and Add without a null check.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name = @"score_rank", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NationWarScoreRank> score_rank = new global::System.Collections.Generic.List<NationWarScoreRank>();

    public override void Read(global::ProtoBuf.ProtoReader reader) {
      // Clearing extend first keeps a reused instance from carrying unknown fields over from a
      // previous decode.
      extend = null;
      int field_num;
      // ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the loop.
      while ((field_num = reader.ReadFieldHeader()) > 0) {
        switch (field_num) {
          default:
          {


            // The Lua environment is fetched only when an unknown field appears, so messages made
            // only of known fields never touch it.
            var lua_env = LuaManager.Instance.LuaEnv;
            
            if(extend == null){
              // The table is created once per Read, on the first unknown field, and every later
              // unknown field is added to the same table.
              extend = LuaProtoUtility.CreateLuaTable(lua_env.L, lua_env.translator, MsgId);
            }

            LuaProtoUtility.ReadFieldItem(lua_env.L, reader, lua_env.translator, extend, MsgId, field_num);

            break;
          }
          case 1:
            // The outer loop has already consumed the first field-1 header, so the number is kept
            // for the TryReadFieldHeader check below.
            var sr_repeat = reader.FieldNumber;
            // The list is emptied before the run of consecutive field-1 entries is decoded.
            score_rank.Clear();
            // A do-while is used because the first element's header is already consumed.
            // TryReadFieldHeader takes the next header only when it is field 1 again and otherwise
            // leaves it for the outer loop. For example, headers 1,1,1,2 produce three elements,
            // and header 2 is left for the outer loop.
            do {
              // StartSubItem and EndSubItem bracket each element, so elem.Read stops at the
              // element's length boundary instead of running on into the parent's fields.
              var subtoken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
              var elem = new NationWarScoreRank();
                 elem.Read(reader);
                 score_rank.Add(elem);
                global::ProtoBuf.ProtoReader.EndSubItem(subtoken, reader);
            } while (reader.TryReadFieldHeader(sr_repeat));
            break;
        }
      }

      
    }
    
    public override void Write(global::ProtoBuf.ProtoWriter writer) {
if(score_rank != null){
  var __this_0 = score_rank;
  foreach(var elem in  __this_0){
        // WireType.String marks the element as length-delimited, which the reader's StartSubItem
        // expects.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
         // The sub-item token lets the writer place the element's length prefix around whatever
         // elem.Write emits.
         var subtoken = global::ProtoBuf.ProtoWriter.StartSubItem(elem, writer);
        elem.Write(writer);

         global::ProtoBuf.ProtoWriter.EndSubItem(subtoken, writer);
  }
}
    }
  }
  [global::ProtoBuf.ProtoContract(Name = @"MsgRequestNationWarDamageRank")]
  [global::System.Serializable]
  public class MsgRequestNationWarDamageRank : global::ProtoBuf.Net.Msg {
    public XLua.LuaTable extend = null;

    public MsgRequestNationWarDamageRank()
    {

      MsgId = 681239424u;
    }

    /// <summary>
    /// This message has no fields, so Read consumes nothing and Write emits zero bytes. Only MsgId
    /// distinguishes it.
    /// </summary>
    public override void Read(global::ProtoBuf.ProtoReader reader) {
    }
    
    public override void Write(global::ProtoBuf.ProtoWriter writer) {
    }
  }
  [global::ProtoBuf.ProtoContract(Name = @"NationWarDamageRank")]
  [global::System.Serializable]
  public class NationWarDamageRank : global::ProtoBuf.Net.Msg {
    public XLua.LuaTable extend = null;

    public NationWarDamageRank()
    {

      MsgId = 3710368420u;
    }

    /// <summary>
    /// A TwosComplement int32 is written as a plain varint, so a negative fore_id takes ten bytes
    /// on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"fore_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int fore_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"damage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double damage;

    /// <summary>
    /// Fields may arrive in any order. If a field number repeats, the last value read wins.
    /// </summary>
    public override void Read(global::ProtoBuf.ProtoReader reader) {
      extend = null;
      int field_num;
      while ((field_num = reader.ReadFieldHeader()) > 0) {
        switch (field_num) {
          default:
          {


            var lua_env = LuaManager.Instance.LuaEnv;
            
            if(extend == null){
              extend = LuaProtoUtility.CreateLuaTable(lua_env.L, lua_env.translator, MsgId);
            }

            LuaProtoUtility.ReadFieldItem(lua_env.L, reader, lua_env.translator, extend, MsgId, field_num);

            break;
          }
          case 1:
            fore_id = reader.ReadInt32();
            break;
          case 2:
            damage = reader.ReadDouble();
            break;
        }
      }

      
    }
    
    public override void Write(global::ProtoBuf.ProtoWriter writer) {
      // Zero values are omitted. When a field is absent, Read does not assign it, so a freshly
      // constructed instance reads it back as 0.
      if(fore_id != (int)0) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(fore_id, writer);
      }
      // The double is written as eight fixed bytes. Because -0.0 == 0 in C#, negative zero is
      // omitted as well.
      if(damage != (double)0) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed64, writer);
        global::ProtoBuf.ProtoWriter.WriteDouble(damage, writer);
      }
    }
  }
  [global::ProtoBuf.ProtoContract(Name = @"MsgResponseNationWarDamageRank")]
  [global::System.Serializable]
  public class MsgResponseNationWarDamageRank : global::ProtoBuf.Net.Msg {
    public XLua.LuaTable extend = null;

    public MsgResponseNationWarDamageRank()
    {

      MsgId = 2181926290u;
    }

    [global::ProtoBuf.ProtoMember(1, Name = @"damage_rank", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NationWarDamageRank> damage_rank = new global::System.Collections.Generic.List<NationWarDamageRank>();

    public override void Read(global::ProtoBuf.ProtoReader reader) {
      extend = null;
      int field_num;
      while ((field_num = reader.ReadFieldHeader()) > 0) {
        switch (field_num) {
          default:
          {


            var lua_env = LuaManager.Instance.LuaEnv;
            
            if(extend == null){
              extend = LuaProtoUtility.CreateLuaTable(lua_env.L, lua_env.translator, MsgId);
            }

            LuaProtoUtility.ReadFieldItem(lua_env.L, reader, lua_env.translator, extend, MsgId, field_num);

            break;
          }
          case 1:
            var dr_repeat = reader.FieldNumber;
            damage_rank.Clear();
            do {
              var subtoken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
              var elem = new NationWarDamageRank();
                 elem.Read(reader);
                 damage_rank.Add(elem);
                global::ProtoBuf.ProtoReader.EndSubItem(subtoken, reader);
            } while (reader.TryReadFieldHeader(dr_repeat));
            break;
        }
      }

      
    }
    
    /// <summary>
    /// A null list writes nothing. An empty list also writes nothing, so both decode to an empty
    /// list.
    /// </summary>
    public override void Write(global::ProtoBuf.ProtoWriter writer) {
if(damage_rank != null){
  var __this_1 = damage_rank;
  foreach(var elem in  __this_1){
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
         var subtoken = global::ProtoBuf.ProtoWriter.StartSubItem(elem, writer);
        elem.Write(writer);

         global::ProtoBuf.ProtoWriter.EndSubItem(subtoken, writer);
  }
}
    }
  }
  /// <summary>
  /// This request has no fields; its Read and Write do nothing.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"MsgRequestCrossWorldLevel")]
  [global::System.Serializable]
  public class MsgRequestCrossWorldLevel : global::ProtoBuf.Net.Msg {
    public XLua.LuaTable extend = null;

    public MsgRequestCrossWorldLevel()
    {

      MsgId = 2337685696u;
    }

    public override void Read(global::ProtoBuf.ProtoReader reader) {
    }
    
    public override void Write(global::ProtoBuf.ProtoWriter writer) {
    }
  }
  [global::ProtoBuf.ProtoContract(Name = @"CrossWorldLevel")]
  [global::System.Serializable]
  public class CrossWorldLevel : global::ProtoBuf.Net.Msg {
    public XLua.LuaTable extend = null;

    public CrossWorldLevel()
    {

      MsgId = 3336730206u;
    }

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"fore_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int fore_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"world_lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int world_lv;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"open_server_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int open_server_time;

    /// <summary>
    /// All three fields are int32 varints, read in whatever order their headers arrive.
    /// </summary>
    public override void Read(global::ProtoBuf.ProtoReader reader) {
      extend = null;
      int field_num;
      while ((field_num = reader.ReadFieldHeader()) > 0) {
        switch (field_num) {
          default:
          {


            var lua_env = LuaManager.Instance.LuaEnv;
            
            if(extend == null){
              extend = LuaProtoUtility.CreateLuaTable(lua_env.L, lua_env.translator, MsgId);
            }

            LuaProtoUtility.ReadFieldItem(lua_env.L, reader, lua_env.translator, extend, MsgId, field_num);

            break;
          }
          case 1:
            fore_id = reader.ReadInt32();
            break;
          case 2:
            world_lv = reader.ReadInt32();
            break;
          case 3:
            open_server_time = reader.ReadInt32();
            break;
        }
      }

      
    }
    
    /// <summary>
    /// Each field is omitted independently. An all-zero CrossWorldLevel writes zero bytes, but
    /// inside MsgResponseCrossWorldLevel it still appears as a zero-length element and decodes to a
    /// default instance.
    /// </summary>
    public override void Write(global::ProtoBuf.ProtoWriter writer) {
      if(fore_id != (int)0) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(fore_id, writer);
      }
      if(world_lv != (int)0) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(world_lv, writer);
      }
      if(open_server_time != (int)0) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(open_server_time, writer);
      }
    }
  }
  [global::ProtoBuf.ProtoContract(Name = @"MsgResponseCrossWorldLevel")]
  [global::System.Serializable]
  public class MsgResponseCrossWorldLevel : global::ProtoBuf.Net.Msg {
    public XLua.LuaTable extend = null;

    public MsgResponseCrossWorldLevel()
    {

      MsgId = 1816079080u;
    }

    [global::ProtoBuf.ProtoMember(1, Name = @"level_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CrossWorldLevel> level_list = new global::System.Collections.Generic.List<CrossWorldLevel>();

    /// <summary>
    /// Uses the same repeated-field pattern as the score rank response, with CrossWorldLevel as the
    /// element type.
    /// </summary>
    public override void Read(global::ProtoBuf.ProtoReader reader) {
      extend = null;
      int field_num;
      while ((field_num = reader.ReadFieldHeader()) > 0) {
        switch (field_num) {
          default:
          {


            var lua_env = LuaManager.Instance.LuaEnv;
            
            if(extend == null){
              extend = LuaProtoUtility.CreateLuaTable(lua_env.L, lua_env.translator, MsgId);
            }

            LuaProtoUtility.ReadFieldItem(lua_env.L, reader, lua_env.translator, extend, MsgId, field_num);

            break;
          }
          case 1:
            var ll_repeat = reader.FieldNumber;
            level_list.Clear();
            do {
              var subtoken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
              var elem = new CrossWorldLevel();
                 elem.Read(reader);
                 level_list.Add(elem);
                global::ProtoBuf.ProtoReader.EndSubItem(subtoken, reader);
            } while (reader.TryReadFieldHeader(ll_repeat));
            break;
        }
      }

      
    }
    
    public override void Write(global::ProtoBuf.ProtoWriter writer) {
if(level_list != null){
  var __this_2 = level_list;
  foreach(var elem in  __this_2){
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
         var subtoken = global::ProtoBuf.ProtoWriter.StartSubItem(elem, writer);
        elem.Write(writer);

         global::ProtoBuf.ProtoWriter.EndSubItem(subtoken, writer);
  }
}
    }
  }

  /// <summary>
  /// Both methods leave dest unchanged.
  /// </summary>
  public class MsgRequestNationWarShowHelper{
    public static void Copy(MsgRequestNationWarShow dest, MsgRequestNationWarShow src){
              
    }

    public static void Merge(MsgRequestNationWarShow dest, MsgRequestNationWarShow src){
              
    }
  } 

  /// <summary>
  /// Copy assigns both fields unconditionally. Merge takes a source value only when it is non-zero.
  /// </summary>
  public class NationWarCityPlayerNumHelper{
    public static void Copy(NationWarCityPlayerNum dest, NationWarCityPlayerNum src){
      dest.fore_id = src.fore_id;
      dest.player_num = src.player_num;
              
    }

    /// <summary>
    /// For example, with dest {fore_id 3, player_num 10} and src {fore_id 0, player_num 7}, Merge
    /// produces {3, 7}. A zero in src can never clear dest.
    /// </summary>
    public static void Merge(NationWarCityPlayerNum dest, NationWarCityPlayerNum src){
      if(src.fore_id != 0){
        dest.fore_id = src.fore_id;
      }
      if(src.player_num != 0){
        dest.player_num = src.player_num;
      }
    }
  } 

  public class NationWarCityStateHelper{
    /// <summary>
    /// Both lists must be non-null, because dest.player_list is cleared and src.player_list is
    /// enumerated. Every element is a new NationWarCityPlayerNum, so later edits to dest do not
    /// reach src.
    /// </summary>
    public static void Copy(NationWarCityState dest, NationWarCityState src){
      dest.city_id = src.city_id;
      dest.org_fore_id = src.org_fore_id;
      dest.own_fore_id = src.own_fore_id;
      dest.boss_left_hp = src.boss_left_hp;
      dest.boss_max_hp = src.boss_max_hp;
      dest.player_list.Clear();
      foreach(var __item in src.player_list){
        var elem = new NationWarCityPlayerNum();
        NationWarCityPlayerNumHelper.Copy(elem,__item);
        dest.player_list.Add(elem);
      }
              
    }

    /// <summary>
    /// Scalars follow the non-zero rule, but player_list is replaced rather than combined. An empty
    /// src list therefore empties dest's list.
    /// </summary>
    public static void Merge(NationWarCityState dest, NationWarCityState src){
      if(src.city_id != 0){
        dest.city_id = src.city_id;
      }
      if(src.org_fore_id != 0){
        dest.org_fore_id = src.org_fore_id;
      }
      if(src.own_fore_id != 0){
        dest.own_fore_id = src.own_fore_id;
      }
      if(src.boss_left_hp != 0){
        dest.boss_left_hp = src.boss_left_hp;
      }
      if(src.boss_max_hp != 0){
        dest.boss_max_hp = src.boss_max_hp;
      }
      dest.player_list.Clear();
      foreach(var __item in src.player_list){
        var elem = new NationWarCityPlayerNum();
        NationWarCityPlayerNumHelper.Copy(elem,__item);
        dest.player_list.Add(elem);
      }
    }
  } 

  public class MsgResponseNationWarShowHelper{
    /// <summary>
    /// city_list is rebuilt with deep copies made by NationWarCityStateHelper.Copy, each of which
    /// also deep-copies its player_list.
    /// </summary>
    public static void Copy(MsgResponseNationWarShow dest, MsgResponseNationWarShow src){
      dest.city_list.Clear();
      foreach(var __item in src.city_list){
        var elem = new NationWarCityState();
        NationWarCityStateHelper.Copy(elem,__item);
        dest.city_list.Add(elem);
      }
              
    }

    /// <summary>
    /// The message has only a list field, so Merge has the same effect as Copy. The elements are
    /// copied whole, not merged into existing ones.
    /// </summary>
    public static void Merge(MsgResponseNationWarShow dest, MsgResponseNationWarShow src){
      dest.city_list.Clear();
      foreach(var __item in src.city_list){
        var elem = new NationWarCityState();
        NationWarCityStateHelper.Copy(elem,__item);
        dest.city_list.Add(elem);
      }
    }
  } 

  public class MsgRequestEnterNationWarCityHelper{
    public static void Copy(MsgRequestEnterNationWarCity dest, MsgRequestEnterNationWarCity src){
      dest.city_id = src.city_id;
              
    }

    public static void Merge(MsgRequestEnterNationWarCity dest, MsgRequestEnterNationWarCity src){
      if(src.city_id != 0){
        dest.city_id = src.city_id;
      }
    }
  } 

  /// <summary>
  /// Both methods leave dest unchanged.
  /// </summary>
  public class MsgRequestNationWarScoreRankHelper{
    public static void Copy(MsgRequestNationWarScoreRank dest, MsgRequestNationWarScoreRank src){
              
    }

    public static void Merge(MsgRequestNationWarScoreRank dest, MsgRequestNationWarScoreRank src){
              
    }
  } 

  public class NationWarScoreRankHelper{
    /// <summary>
    /// player_name is a reference assignment, so dest and src share the same string object.
    /// </summary>
    public static void Copy(NationWarScoreRank dest, NationWarScoreRank src){
      dest.player_id = src.player_id;
      dest.score = src.score;
      dest.fore_id = src.fore_id;
      dest.player_name = src.player_name;
              
    }

    /// <summary>
    /// Numeric fields are taken only when non-zero. player_name is taken whenever it differs from
    /// the empty string.
    /// </summary>
    public static void Merge(NationWarScoreRank dest, NationWarScoreRank src){
      if(src.player_id != 0){
        dest.player_id = src.player_id;
      }
      if(src.score != 0){
        dest.score = src.score;
      }
      if(src.fore_id != 0){
        dest.fore_id = src.fore_id;
      }
      if(src.player_name != ""){
        dest.player_name = src.player_name;
      }
    }
  } 

  public class MsgResponseNationWarScoreRankHelper{
    /// <summary>
    /// Rebuilds dest.score_rank with new elements copied field by field. Both lists must be
    /// non-null.
    /// </summary>
    public static void Copy(MsgResponseNationWarScoreRank dest, MsgResponseNationWarScoreRank src){
      dest.score_rank.Clear();
      foreach(var __item in src.score_rank){
        var elem = new NationWarScoreRank();
        NationWarScoreRankHelper.Copy(elem,__item);
        dest.score_rank.Add(elem);
      }
              
    }

    /// <summary>
    /// Has the same effect as Copy: the list is replaced, and element fields are not merged.
    /// </summary>
    public static void Merge(MsgResponseNationWarScoreRank dest, MsgResponseNationWarScoreRank src){
      dest.score_rank.Clear();
      foreach(var __item in src.score_rank){
        var elem = new NationWarScoreRank();
        NationWarScoreRankHelper.Copy(elem,__item);
        dest.score_rank.Add(elem);
      }
    }
  } 

  /// <summary>
  /// Both methods leave dest unchanged.
  /// </summary>
  public class MsgRequestNationWarDamageRankHelper{
    public static void Copy(MsgRequestNationWarDamageRank dest, MsgRequestNationWarDamageRank src){
              
    }

    public static void Merge(MsgRequestNationWarDamageRank dest, MsgRequestNationWarDamageRank src){
              
    }
  } 

  public class NationWarDamageRankHelper{
    public static void Copy(NationWarDamageRank dest, NationWarDamageRank src){
      dest.fore_id = src.fore_id;
      dest.damage = src.damage;
              
    }

    /// <summary>
    /// A damage of 0.0 or -0.0 in src leaves dest.damage as it was.
    /// </summary>
    public static void Merge(NationWarDamageRank dest, NationWarDamageRank src){
      if(src.fore_id != 0){
        dest.fore_id = src.fore_id;
      }
      if(src.damage != 0){
        dest.damage = src.damage;
      }
    }
  } 

  public class MsgResponseNationWarDamageRankHelper{
    /// <summary>
    /// Rebuilds dest.damage_rank with independent copies of src's elements.
    /// </summary>
    public static void Copy(MsgResponseNationWarDamageRank dest, MsgResponseNationWarDamageRank src){
      dest.damage_rank.Clear();
      foreach(var __item in src.damage_rank){
        var elem = new NationWarDamageRank();
        NationWarDamageRankHelper.Copy(elem,__item);
        dest.damage_rank.Add(elem);
      }
              
    }

    /// <summary>
    /// Replaces the list exactly as Copy does.
    /// </summary>
    public static void Merge(MsgResponseNationWarDamageRank dest, MsgResponseNationWarDamageRank src){
      dest.damage_rank.Clear();
      foreach(var __item in src.damage_rank){
        var elem = new NationWarDamageRank();
        NationWarDamageRankHelper.Copy(elem,__item);
        dest.damage_rank.Add(elem);
      }
    }
  } 

  /// <summary>
  /// Both methods leave dest unchanged.
  /// </summary>
  public class MsgRequestCrossWorldLevelHelper{
    public static void Copy(MsgRequestCrossWorldLevel dest, MsgRequestCrossWorldLevel src){
              
    }

    public static void Merge(MsgRequestCrossWorldLevel dest, MsgRequestCrossWorldLevel src){
              
    }
  } 

  public class CrossWorldLevelHelper{
    public static void Copy(CrossWorldLevel dest, CrossWorldLevel src){
      dest.fore_id = src.fore_id;
      dest.world_lv = src.world_lv;
      dest.open_server_time = src.open_server_time;
              
    }

    /// <summary>
    /// For example, with dest {fore_id 1, world_lv 50, open_server_time 900} and src {fore_id 0,
    /// world_lv 60, open_server_time 0}, Merge produces {1, 60, 900}.
    /// </summary>
    public static void Merge(CrossWorldLevel dest, CrossWorldLevel src){
      if(src.fore_id != 0){
        dest.fore_id = src.fore_id;
      }
      if(src.world_lv != 0){
        dest.world_lv = src.world_lv;
      }
      if(src.open_server_time != 0){
        dest.open_server_time = src.open_server_time;
      }
    }
  } 

  public class MsgResponseCrossWorldLevelHelper{
    /// <summary>
    /// Clears dest.level_list and refills it with copies made by CrossWorldLevelHelper.Copy.
    /// </summary>
    public static void Copy(MsgResponseCrossWorldLevel dest, MsgResponseCrossWorldLevel src){
      dest.level_list.Clear();
      foreach(var __item in src.level_list){
        var elem = new CrossWorldLevel();
        CrossWorldLevelHelper.Copy(elem,__item);
        dest.level_list.Add(elem);
      }
              
    }

    /// <summary>
    /// Replaces the list exactly as Copy does; existing dest elements are discarded.
    /// </summary>
    public static void Merge(MsgResponseCrossWorldLevel dest, MsgResponseCrossWorldLevel src){
      dest.level_list.Clear();
      foreach(var __item in src.level_list){
        var elem = new CrossWorldLevel();
        CrossWorldLevelHelper.Copy(elem,__item);
        dest.level_list.Add(elem);
      }
    }
  } 
}
