/*
 * Holds one combat attribute set as a protobuf message and reads and writes it by hand through
 * protobuf-net's ProtoReader and ProtoWriter, using tags 1–22, 31–38, 61–64 and 71–77. There are
 * two read paths. Read fills the object from a stream and starts a fresh Lua extension table.
 * SyncReadFromStream applies an update on top of the current values, records the name of each
 * field it sets in mUpdateFieldFlag, and calls DispatchFieldUpdate once the stream is used up. On
 * both paths, any tag without a C# field goes to the Lua table extend through LuaProtoUtility,
 * keyed by MsgId. Write emits only the typed fields that differ from their default, in ascending
 * tag order.
 */
namespace game_common.net_msg
{
  /// <summary>
  /// The ProtoContract attribute and the ProtoMember attributes on the fields describe the same
  /// tags to protobuf-net's attribute-driven serializer, so any change to a tag or type must be
  /// made in the attributes and in all three hand-written methods, or the two descriptions fall out
  /// of step.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EntityFightAttr")]
  public class EntityFightAttr : global::ProtoBuf.Net.SyncObject
  {
    /// <summary>
    /// MsgId is the only value the constructor sets, and both read paths pass it to LuaProtoUtility
    /// when they create or fill extend, so it must be set before any read that meets an unknown
    /// tag.
    /// </summary>
    public EntityFightAttr() {
        MsgId = 184859102;
    }

    /// <summary>
    /// Reads a partial update into an existing object: only the fields present in the stream are
    /// overwritten, and every other field keeps its current value. Unlike Read, it leaves extend in
    /// place, so extension values from earlier messages stay and new ones are added to the same
    /// table.
    /// </summary>
    public override void SyncReadFromStream(global::ProtoBuf.ProtoReader reader)
    {
      int fieldTag;
      // ReadFieldHeader returns 0 when the message has no more fields, which ends the loop; a
      // stream with no fields at all changes nothing and still reaches DispatchFieldUpdate.
      while ((fieldTag = reader.ReadFieldHeader()) > 0) {
        switch (fieldTag) {
          // Each case reads with the method that matches the wire type Write uses for that tag:
          // ReadDouble for the Fixed64 doubles, ReadUInt32 for the varint uints and ReadSingle for
          // the Fixed32 floats.
          case 1:
            hp = reader.ReadDouble();
            // The string added here is the field's own name, so renaming a field without changing
            // this literal makes the update report a name that no longer exists.
            mUpdateFieldFlag.Add(@"hp");
            break;
          case 2:
            max_hp = reader.ReadDouble();
            mUpdateFieldFlag.Add(@"max_hp");
            break;
          case 3:
            attack = reader.ReadUInt32();
            mUpdateFieldFlag.Add(@"attack");
            break;
          case 4:
            penetration = reader.ReadUInt32();
            mUpdateFieldFlag.Add(@"penetration");
            break;
          case 5:
            defense = reader.ReadUInt32();
            mUpdateFieldFlag.Add(@"defense");
            break;
          case 6:
            hit = reader.ReadUInt32();
            mUpdateFieldFlag.Add(@"hit");
            break;
          case 7:
            dodge = reader.ReadUInt32();
            mUpdateFieldFlag.Add(@"dodge");
            break;
          case 8:
            crit = reader.ReadUInt32();
            mUpdateFieldFlag.Add(@"crit");
            break;
          case 9:
            toughness = reader.ReadUInt32();
            mUpdateFieldFlag.Add(@"toughness");
            break;
          case 10:
            inc_hurt_rate = reader.ReadUInt32();
            mUpdateFieldFlag.Add(@"inc_hurt_rate");
            break;
          case 11:
            decr_hurt_rate = reader.ReadUInt32();
            mUpdateFieldFlag.Add(@"decr_hurt_rate");
            break;
          case 12:
            recover_rate = reader.ReadUInt32();
            mUpdateFieldFlag.Add(@"recover_rate");
            break;
          case 13:
            // move_speed is a float on the Fixed32 wire type, unlike the uint stats around it, so
            // it must be read with ReadSingle.
            move_speed = reader.ReadSingle();
            mUpdateFieldFlag.Add(@"move_speed");
            break;
          case 14:
            anger_value = reader.ReadSingle();
            mUpdateFieldFlag.Add(@"anger_value");
            break;
          case 15:
            anger_value_max = reader.ReadSingle();
            mUpdateFieldFlag.Add(@"anger_value_max");
            break;
          case 16:
            suck_blood_rate = reader.ReadUInt32();
            mUpdateFieldFlag.Add(@"suck_blood_rate");
            break;
          case 17:
            extra_hit_rate = reader.ReadUInt32();
            mUpdateFieldFlag.Add(@"extra_hit_rate");
            break;
          case 18:
            extra_dodge_rate = reader.ReadUInt32();
            mUpdateFieldFlag.Add(@"extra_dodge_rate");
            break;
          case 19:
            extra_crit_rate = reader.ReadUInt32();
            mUpdateFieldFlag.Add(@"extra_crit_rate");
            break;
          case 20:
            extra_toughness_rate = reader.ReadUInt32();
            mUpdateFieldFlag.Add(@"extra_toughness_rate");
            break;
          case 21:
            hurt_rebound_rate = reader.ReadUInt32();
            mUpdateFieldFlag.Add(@"hurt_rebound_rate");
            break;
          case 22:
            // Tag 22 is the last tag of the first block; the next tag handled is 31, so tags 23–30
            // arrive at the default case.
            buff_effect_time_add = reader.ReadSingle();
            mUpdateFieldFlag.Add(@"buff_effect_time_add");
            break;
          case 31:
            attack_rate = reader.ReadUInt32();
            mUpdateFieldFlag.Add(@"attack_rate");
            break;
          case 32:
            hp_rate = reader.ReadUInt32();
            mUpdateFieldFlag.Add(@"hp_rate");
            break;
          case 33:
            penetration_rate = reader.ReadUInt32();
            mUpdateFieldFlag.Add(@"penetration_rate");
            break;
          case 34:
            defense_rate = reader.ReadUInt32();
            mUpdateFieldFlag.Add(@"defense_rate");
            break;
          case 35:
            hit_rate = reader.ReadUInt32();
            mUpdateFieldFlag.Add(@"hit_rate");
            break;
          case 36:
            dodge_rate = reader.ReadUInt32();
            mUpdateFieldFlag.Add(@"dodge_rate");
            break;
          case 37:
            crit_rate = reader.ReadUInt32();
            mUpdateFieldFlag.Add(@"crit_rate");
            break;
          case 38:
            toughness_rate = reader.ReadUInt32();
            mUpdateFieldFlag.Add(@"toughness_rate");
            break;
          case 61:
            base_attack_rate = reader.ReadUInt32();
            mUpdateFieldFlag.Add(@"base_attack_rate");
            break;
          case 62:
            base_hp_rate = reader.ReadUInt32();
            mUpdateFieldFlag.Add(@"base_hp_rate");
            break;
          case 63:
            base_penetration_rate = reader.ReadUInt32();
            mUpdateFieldFlag.Add(@"base_penetration_rate");
            break;
          case 64:
            base_defense_rate = reader.ReadUInt32();
            mUpdateFieldFlag.Add(@"base_defense_rate");
            break;
          case 71:
            equip_attack_rate = reader.ReadUInt32();
            mUpdateFieldFlag.Add(@"equip_attack_rate");
            break;
          case 72:
            equip_hp_rate = reader.ReadUInt32();
            mUpdateFieldFlag.Add(@"equip_hp_rate");
            break;
          case 73:
            equip_penetration_rate = reader.ReadUInt32();
            mUpdateFieldFlag.Add(@"equip_penetration_rate");
            break;
          case 74:
            equip_defense_rate = reader.ReadUInt32();
            mUpdateFieldFlag.Add(@"equip_defense_rate");
            break;
          case 75:
            buff_effect_time_dec = reader.ReadSingle();
            mUpdateFieldFlag.Add(@"buff_effect_time_dec");
            break;
          case 76:
            extra_damage_rate = reader.ReadUInt32();
            mUpdateFieldFlag.Add(@"extra_damage_rate");
            break;
          case 77:
            extra_damage_resist_rate = reader.ReadUInt32();
            mUpdateFieldFlag.Add(@"extra_damage_resist_rate");
            break;
          // Any tag with no case above, such as 23 or 50, is handed to the Lua side instead of
          // being dropped.
          default:
            {
              XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
              // The table is created lazily, only on the first unknown tag, so an object whose
              // messages carry only known tags keeps extend as null.
              if (extend == null)
              {
                  extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
              }
              // Unlike ReadFieldItem in Read, this call is also given mUpdateFieldFlag, so the
              // Lua-side read takes part in the same update record as the typed fields.
              LuaProtoUtility.SyncReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, this.MsgId, fieldTag, mUpdateFieldFlag);
              break;
            }
        }
      }

      // Called only after the whole loop, so whatever DispatchFieldUpdate does with
      // mUpdateFieldFlag sees every field of this update together, not one field at a time.
      DispatchFieldUpdate();
    }

    /// <summary>
    /// Reads a message without recording update names or calling DispatchFieldUpdate. Only extend
    /// is cleared first; a typed field whose tag is absent from the stream keeps the value it held
    /// before the call.
    /// </summary>
    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
      // Setting extend to null makes the first unknown tag below build a new table, so extension
      // values from a previous message on this object do not carry over.
      extend = null;
      int fieldTag;
      while ((fieldTag = reader.ReadFieldHeader()) > 0) {
        switch (fieldTag) {
          case 1:
            // hp and max_hp are doubles, read as 8 fixed bytes to match the Fixed64 header written
            // in Write.
            hp = reader.ReadDouble();
            break;
          case 2:
            max_hp = reader.ReadDouble();
            break;
          case 3:
            // ReadUInt32 decodes a varint, so 300 takes the two bytes 0xAC 0x02 on the wire.
            attack = reader.ReadUInt32();
            break;
          case 4:
            penetration = reader.ReadUInt32();
            break;
          case 5:
            defense = reader.ReadUInt32();
            break;
          case 6:
            hit = reader.ReadUInt32();
            break;
          case 7:
            dodge = reader.ReadUInt32();
            break;
          case 8:
            crit = reader.ReadUInt32();
            break;
          case 9:
            toughness = reader.ReadUInt32();
            break;
          case 10:
            inc_hurt_rate = reader.ReadUInt32();
            break;
          case 11:
            decr_hurt_rate = reader.ReadUInt32();
            break;
          case 12:
            recover_rate = reader.ReadUInt32();
            break;
          case 13:
            // Floats take 4 fixed bytes, matching the Fixed32 header written for tag 13.
            move_speed = reader.ReadSingle();
            break;
          case 14:
            anger_value = reader.ReadSingle();
            break;
          case 15:
            anger_value_max = reader.ReadSingle();
            break;
          case 16:
            suck_blood_rate = reader.ReadUInt32();
            break;
          case 17:
            extra_hit_rate = reader.ReadUInt32();
            break;
          case 18:
            extra_dodge_rate = reader.ReadUInt32();
            break;
          case 19:
            extra_crit_rate = reader.ReadUInt32();
            break;
          case 20:
            extra_toughness_rate = reader.ReadUInt32();
            break;
          case 21:
            hurt_rebound_rate = reader.ReadUInt32();
            break;
          case 22:
            buff_effect_time_add = reader.ReadSingle();
            break;
          case 31:
            // Tags 31–38 form the second block; their header varints take two bytes each, because
            // tag times 8 is at least 128.
            attack_rate = reader.ReadUInt32();
            break;
          case 32:
            hp_rate = reader.ReadUInt32();
            break;
          case 33:
            penetration_rate = reader.ReadUInt32();
            break;
          case 34:
            defense_rate = reader.ReadUInt32();
            break;
          case 35:
            hit_rate = reader.ReadUInt32();
            break;
          case 36:
            dodge_rate = reader.ReadUInt32();
            break;
          case 37:
            crit_rate = reader.ReadUInt32();
            break;
          case 38:
            toughness_rate = reader.ReadUInt32();
            break;
          case 61:
            // Tags 61–64 form the third block, read exactly like the uint fields above.
            base_attack_rate = reader.ReadUInt32();
            break;
          case 62:
            base_hp_rate = reader.ReadUInt32();
            break;
          case 63:
            base_penetration_rate = reader.ReadUInt32();
            break;
          case 64:
            base_defense_rate = reader.ReadUInt32();
            break;
          case 71:
            equip_attack_rate = reader.ReadUInt32();
            break;
          case 72:
            equip_hp_rate = reader.ReadUInt32();
            break;
          case 73:
            equip_penetration_rate = reader.ReadUInt32();
            break;
          case 74:
            equip_defense_rate = reader.ReadUInt32();
            break;
          case 75:
            // Tag 75 is a float in the middle of the uint block 71–77, so it uses ReadSingle like
            // tags 13–15 and 22.
            buff_effect_time_dec = reader.ReadSingle();
            break;
          case 76:
            extra_damage_rate = reader.ReadUInt32();
            break;
          case 77:
            extra_damage_resist_rate = reader.ReadUInt32();
            break;
          // Unknown tags go to the same Lua table as in SyncReadFromStream, but no update names
          // are recorded for them.
          default:
            {
              XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
              if (extend == null) {
                  extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
              }
              // extend is non-null here, because the check above creates it before the first call.
              LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, this.MsgId, fieldTag);
              break;
            }
        }
      }
    }

    /// <summary>
    /// Writes each typed field in ascending tag order, and only when it differs from its type's
    /// default, so a field holding zero produces no bytes at all. extend is not written here, so
    /// values that came in on unknown tags are not part of the output.
    /// </summary>
    public override void Write(global::ProtoBuf.ProtoWriter writer)
    {
      // For doubles and floats the comparison uses ==, so negative zero counts as equal to default
      // and is skipped, while NaN never equals 0 and is always written.
      if (hp != default(double)) {
        // Header for tag 1 with wire type Fixed64 is the single varint (1 << 3) | 1 = 9, followed
        // by the 8 bytes of the double; hp = 1500.0 therefore costs 9 bytes in total.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed64, writer);
        global::ProtoBuf.ProtoWriter.WriteDouble(hp, writer);
      }
      if (max_hp != default(double)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed64, writer);
        global::ProtoBuf.ProtoWriter.WriteDouble(max_hp, writer);
      }
      if (attack != default(uint)) {
        // WireType.Variant is protobuf-net's name for varint. Header (3 << 3) | 0 = 24 is one
        // byte, so attack = 300 is written as 0x18 0xAC 0x02.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(attack, writer);
      }
      if (penetration != default(uint)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(penetration, writer);
      }
      if (defense != default(uint)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(defense, writer);
      }
      if (hit != default(uint)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(hit, writer);
      }
      if (dodge != default(uint)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(dodge, writer);
      }
      if (crit != default(uint)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(crit, writer);
      }
      if (toughness != default(uint)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(toughness, writer);
      }
      if (inc_hurt_rate != default(uint)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(inc_hurt_rate, writer);
      }
      if (decr_hurt_rate != default(uint)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(decr_hurt_rate, writer);
      }
      if (recover_rate != default(uint)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(recover_rate, writer);
      }
      if (move_speed != default(float)) {
        // Floats use Fixed32, so the header (13 << 3) | 5 = 109 is followed by 4 bytes for the
        // value.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Fixed32, writer);
        global::ProtoBuf.ProtoWriter.WriteSingle(move_speed, writer);
      }
      if (anger_value != default(float)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Fixed32, writer);
        global::ProtoBuf.ProtoWriter.WriteSingle(anger_value, writer);
      }
      if (anger_value_max != default(float)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Fixed32, writer);
        global::ProtoBuf.ProtoWriter.WriteSingle(anger_value_max, writer);
      }
      if (suck_blood_rate != default(uint)) {
        // From tag 16 onward the header value (16 << 3) = 128 no longer fits in one varint byte,
        // so every header from here down takes two bytes.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(suck_blood_rate, writer);
      }
      if (extra_hit_rate != default(uint)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(extra_hit_rate, writer);
      }
      if (extra_dodge_rate != default(uint)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(extra_dodge_rate, writer);
      }
      if (extra_crit_rate != default(uint)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(extra_crit_rate, writer);
      }
      if (extra_toughness_rate != default(uint)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(extra_toughness_rate, writer);
      }
      if (hurt_rebound_rate != default(uint)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(hurt_rebound_rate, writer);
      }
      if (buff_effect_time_add != default(float)) {
        // Header (22 << 3) | 5 = 181 for this float; the next tag written after it is 31.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.Fixed32, writer);
        global::ProtoBuf.ProtoWriter.WriteSingle(buff_effect_time_add, writer);
      }
      if (attack_rate != default(uint)) {
        // Order follows the tag numbers, not field declaration order; the two happen to match
        // here.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(31, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(attack_rate, writer);
      }
      if (hp_rate != default(uint)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(32, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(hp_rate, writer);
      }
      if (penetration_rate != default(uint)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(33, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(penetration_rate, writer);
      }
      if (defense_rate != default(uint)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(34, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(defense_rate, writer);
      }
      if (hit_rate != default(uint)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(35, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(hit_rate, writer);
      }
      if (dodge_rate != default(uint)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(36, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(dodge_rate, writer);
      }
      if (crit_rate != default(uint)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(37, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(crit_rate, writer);
      }
      if (toughness_rate != default(uint)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(38, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(toughness_rate, writer);
      }
      if (base_attack_rate != default(uint)) {
        // Header (61 << 3) | 0 = 488, written as the two varint bytes 0xE8 0x03.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(61, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(base_attack_rate, writer);
      }
      if (base_hp_rate != default(uint)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(62, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(base_hp_rate, writer);
      }
      if (base_penetration_rate != default(uint)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(63, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(base_penetration_rate, writer);
      }
      if (base_defense_rate != default(uint)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(64, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(base_defense_rate, writer);
      }
      if (equip_attack_rate != default(uint)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(71, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(equip_attack_rate, writer);
      }
      if (equip_hp_rate != default(uint)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(72, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(equip_hp_rate, writer);
      }
      if (equip_penetration_rate != default(uint)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(73, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(equip_penetration_rate, writer);
      }
      if (equip_defense_rate != default(uint)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(74, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(equip_defense_rate, writer);
      }
      if (buff_effect_time_dec != default(float)) {
        // Tag 75 is written as Fixed32, matching ReadSingle in both read paths.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(75, global::ProtoBuf.WireType.Fixed32, writer);
        global::ProtoBuf.ProtoWriter.WriteSingle(buff_effect_time_dec, writer);
      }
      if (extra_damage_rate != default(uint)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(76, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(extra_damage_rate, writer);
      }
      if (extra_damage_resist_rate != default(uint)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(77, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(extra_damage_resist_rate, writer);
      }
    }
    /// <summary>
    /// Lua table that holds fields whose tags have no case in the readers. It is null until the
    /// first unknown tag is read; Read resets it to null, SyncReadFromStream keeps it, and Write
    /// ignores it.
    /// </summary>
    public global::XLua.LuaTable extend;
    /// <summary>
    /// For hp, Write emits Fixed64 and both readers use ReadDouble; the DefaultValue of 0 matches
    /// the zero check that makes Write skip the field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double hp;
    /// <summary>
    /// max_hp uses the same double encoding as hp and is skipped by Write when it is 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"max_hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double max_hp;
    /// <summary>
    /// For a uint, TwosComplement means a plain varint with no zigzag step, matching WriteUInt32
    /// after a Variant header.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"attack", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint attack;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"penetration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint penetration;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"defense", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint defense;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"hit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint hit;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"dodge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint dodge;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"crit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint crit;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"toughness", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint toughness;
    /// <summary>
    /// Tags 10–12 are uints like the stats above and use the same varint encoding.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"inc_hurt_rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint inc_hurt_rate;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"decr_hurt_rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint decr_hurt_rate;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"recover_rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint recover_rate;
    /// <summary>
    /// FixedSize on a float gives the 4-byte Fixed32 encoding that Write and ReadSingle use.
    /// </summary>
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"move_speed", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float move_speed;
    /// <summary>
    /// anger_value is the second Fixed32 float; it is read with ReadSingle in both read paths.
    /// </summary>
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"anger_value", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float anger_value;
    /// <summary>
    /// anger_value_max is a float read and written like anger_value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"anger_value_max", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float anger_value_max;
    /// <summary>
    /// Tag 16 is the first tag whose header takes two bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"suck_blood_rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint suck_blood_rate;
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"extra_hit_rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint extra_hit_rate;
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"extra_dodge_rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint extra_dodge_rate;
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"extra_crit_rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint extra_crit_rate;
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"extra_toughness_rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint extra_toughness_rate;
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"hurt_rebound_rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint hurt_rebound_rate;
    /// <summary>
    /// buff_effect_time_add is a float, written as Fixed32 by Write.
    /// </summary>
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"buff_effect_time_add", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float buff_effect_time_add;
    /// <summary>
    /// The tag numbers jump from 22 to 31 here; the hand-written readers send tags 23–30 to extend.
    /// </summary>
    [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"attack_rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint attack_rate;
    [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"hp_rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint hp_rate;
    [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name=@"penetration_rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint penetration_rate;
    [global::ProtoBuf.ProtoMember(34, IsRequired = false, Name=@"defense_rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint defense_rate;
    [global::ProtoBuf.ProtoMember(35, IsRequired = false, Name=@"hit_rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint hit_rate;
    [global::ProtoBuf.ProtoMember(36, IsRequired = false, Name=@"dodge_rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint dodge_rate;
    [global::ProtoBuf.ProtoMember(37, IsRequired = false, Name=@"crit_rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint crit_rate;
    [global::ProtoBuf.ProtoMember(38, IsRequired = false, Name=@"toughness_rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint toughness_rate;
    /// <summary>
    /// The third block starts at tag 61.
    /// </summary>
    [global::ProtoBuf.ProtoMember(61, IsRequired = false, Name=@"base_attack_rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint base_attack_rate;
    [global::ProtoBuf.ProtoMember(62, IsRequired = false, Name=@"base_hp_rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint base_hp_rate;
    [global::ProtoBuf.ProtoMember(63, IsRequired = false, Name=@"base_penetration_rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint base_penetration_rate;
    [global::ProtoBuf.ProtoMember(64, IsRequired = false, Name=@"base_defense_rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint base_defense_rate;
    /// <summary>
    /// The fourth block starts at tag 71 and runs to 77.
    /// </summary>
    [global::ProtoBuf.ProtoMember(71, IsRequired = false, Name=@"equip_attack_rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint equip_attack_rate;
    [global::ProtoBuf.ProtoMember(72, IsRequired = false, Name=@"equip_hp_rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint equip_hp_rate;
    [global::ProtoBuf.ProtoMember(73, IsRequired = false, Name=@"equip_penetration_rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint equip_penetration_rate;
    [global::ProtoBuf.ProtoMember(74, IsRequired = false, Name=@"equip_defense_rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint equip_defense_rate;
    /// <summary>
    /// buff_effect_time_dec is the only float in the 71–77 block, so this attribute uses FixedSize
    /// while its neighbours use TwosComplement.
    /// </summary>
    [global::ProtoBuf.ProtoMember(75, IsRequired = false, Name=@"buff_effect_time_dec", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float buff_effect_time_dec;
    [global::ProtoBuf.ProtoMember(76, IsRequired = false, Name=@"extra_damage_rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint extra_damage_rate;
    /// <summary>
    /// Tag 77 is the highest typed tag; a larger tag is read into extend.
    /// </summary>
    [global::ProtoBuf.ProtoMember(77, IsRequired = false, Name=@"extra_damage_resist_rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint extra_damage_resist_rate;
  }
}
