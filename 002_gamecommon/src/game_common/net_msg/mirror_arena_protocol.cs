/*
 * Reads and writes arena protobuf messages by hand on top of protobuf-net's ProtoReader and
 * ProtoWriter, and provides static Copy/Merge helpers for related arena messages. Each message
 * class's Read loops over field headers until the reader reports the end of the current message.
 * It routes known field numbers into typed fields and hands every other number to LuaProtoUtility,
 * which fills a lazily created XLua table in extend. Write emits only fields that differ from
 * their default (0, empty string, null), so after a round trip a field that was missing and a
 * field that held its default look the same. MirrorArenaData nests ArenaAttendantData,
 * ArenaPetData and ArenaFightRecord as length-delimited sub-messages, and the helper classes
 * rebuild lists from new objects so destinations never share list elements with sources.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace game_common.net_msg
{
  /// <summary>
  /// Message with one id and three opaque byte blobs on field numbers 1, 6, 7 and 9; numbers 2 to 5
  /// and 8 have no case here and land in extend when present.
  /// </summary>
  [System.Serializable, ProtoContract(Name=@"ArenaAttendantData")]
  public class ArenaAttendantData : ProtoBuf.Net.Msg
  {
    /// <summary>
    /// Holds fields this class has no case for; it stays null until Read meets the first such
    /// field, and Read resets it to null at the start of every call.
    /// </summary>
    public XLua.LuaTable extend = null;
    /// <summary>
    /// Written as a varint under tag byte 8, which is (1 &lt;&lt; 3) | 0; a value of 0 is never
    /// written.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"attendant_id", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int attendant_id;
    /// <summary>
    /// Carried as raw length-delimited bytes that this class does not parse; a null array is
    /// skipped on Write, while an empty array is still written as a zero-length field.
    /// </summary>
    [ProtoMember(6, IsRequired = false, Name=@"base_fight_attr_bytes", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte[]))]
    public byte[] base_fight_attr_bytes;
    [ProtoMember(7, IsRequired = false, Name=@"combat_fight_attr_bytes", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte[]))]
    public byte[] combat_fight_attr_bytes;
    [ProtoMember(9, IsRequired = false, Name=@"extend_fight_attr_bytes", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte[]))]
    public byte[] extend_fight_attr_bytes;

    /// <summary>
    /// MsgId is passed to CreateLuaTable and ReadFieldItem, so each class sets its own value here
    /// before any Read can run.
    /// </summary>
    public ArenaAttendantData()
    {
      MsgId = 3114250315;
    }

    /// <summary>
    /// A field is overwritten only when its number appears in the input; a field missing from the
    /// stream keeps whatever the object already held, so reusing an instance for a second Read can
    /// carry over old values.
    /// </summary>
    public override void Read(ProtoBuf.ProtoReader reader)
    {
      extend = null;
      while (true)
      {
        // ReadFieldHeader returns 0 once the end of the current message or sub-item is reached,
        // which is the only way out of this loop.
        int field = reader.ReadFieldHeader();
        if (field <= 0) {
          break;
        }
        switch (field)
        {
          case 1:
            attendant_id = reader.ReadInt32();
            break;
          case 6:
            base_fight_attr_bytes = reader.ReadBytes();
            break;
          case 7:
            combat_fight_attr_bytes = reader.ReadBytes();
            break;
          case 9:
            extend_fight_attr_bytes = reader.ReadBytes();
            break;
          default:
            // The table is created only on the first unmapped field, so a message carrying only
            // known fields never touches the Lua state.
            if (extend == null)
            {
              System.IntPtr l_state = LuaManager.Instance.LuaEnv.L;
              extend = LuaProtoUtility.CreateLuaTable(l_state, LuaManager.Instance.LuaEnv.translator, MsgId);
            }
            // ReadFieldItem has to consume the field's payload from the reader, otherwise the next
            // ReadFieldHeader would start in the middle of this value.
            LuaProtoUtility.ReadFieldItem(
              LuaManager.Instance.LuaEnv.L,
              reader,
              LuaManager.Instance.LuaEnv.translator,
              extend,
              MsgId,
              field
            );
            break;
        }
      }
    }

    /// <summary>
    /// Fields go out in ascending field-number order, each header written just before its value;
    /// for example attendant_id = 3 with all blobs null produces the two bytes 0x08 0x03.
    /// </summary>
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
      if (attendant_id != 0)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(attendant_id, writer);
      }
      if (base_fight_attr_bytes != null)
      {
        // WireType.String is protobuf's length-delimited type, used here for bytes, strings and
        // sub-messages alike.
        ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
        ProtoWriter.WriteBytes(base_fight_attr_bytes, writer);
      }
      if (combat_fight_attr_bytes != null)
      {
        ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
        ProtoWriter.WriteBytes(combat_fight_attr_bytes, writer);
      }
      if (extend_fight_attr_bytes != null)
      {
        ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
        ProtoWriter.WriteBytes(extend_fight_attr_bytes, writer);
      }
    }
  }

  /// <summary>
  /// One mirror entry with scalar profile values, several opaque byte blobs, an optional pet
  /// sub-message and three repeated fields; numbers 12 to 14 have no case here and go to extend.
  /// </summary>
  [System.Serializable, ProtoContract(Name=@"MirrorArenaData")]
  public class MirrorArenaData : ProtoBuf.Net.Msg
  {
    public XLua.LuaTable extend = null;
    [ProtoMember(1, IsRequired = false, Name=@"mirror_id", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int mirror_id;
    [ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name = "";
    [ProtoMember(3, IsRequired = false, Name=@"combat", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int combat;
    [ProtoMember(4, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level;
    [ProtoMember(5, IsRequired = false, Name=@"career", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int career;
    [ProtoMember(6, IsRequired = false, Name=@"model_id", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int model_id;
    [ProtoMember(7, IsRequired = false, Name=@"head_id", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int head_id;
    [ProtoMember(8, IsRequired = false, Name=@"base_fight_attr_bytes", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte[]))]
    public byte[] base_fight_attr_bytes;
    [ProtoMember(9, IsRequired = false, Name=@"combat_fight_attr_bytes", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte[]))]
    public byte[] combat_fight_attr_bytes;
    [ProtoMember(10, IsRequired = false, Name=@"skill_sync_data_bytes", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte[]))]
    public byte[] skill_sync_data_bytes;
    [ProtoMember(11, IsRequired = false, Name=@"extend_fight_attr_bytes", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte[]))]
    public byte[] extend_fight_attr_bytes;
    [ProtoMember(15, IsRequired = false, Name=@"cur_dye_bytes", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte[]))]
    public byte[] cur_dye_bytes;
    /// <summary>
    /// Null means absent: Write skips it, and Read creates an instance only when field 16 arrives.
    /// </summary>
    [ProtoMember(16, IsRequired = false, Name=@"pet_data", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ArenaPetData pet_data;
    /// <summary>
    /// Repeated fields start as empty lists rather than null, so Read can Add to them without a
    /// null check.
    /// </summary>
    [ProtoMember(17, Name=@"attendant_datas", DataFormat = DataFormat.Default)]
    public List<ArenaAttendantData> attendant_datas = new List<ArenaAttendantData>();
    [ProtoMember(18, Name=@"fight_records", DataFormat = DataFormat.Default)]
    public List<ArenaFightRecord> fight_records = new List<ArenaFightRecord>();
    /// <summary>
    /// Written unpacked, with one header per value, but Read accepts both the unpacked and the
    /// packed encoding.
    /// </summary>
    [ProtoMember(19, Name=@"enemys", DataFormat = DataFormat.TwosComplement)]
    public List<int> enemys = new List<int>();

    public MirrorArenaData()
    {
      MsgId = 216239051;
    }

    public override void Read(ProtoBuf.ProtoReader reader)
    {
      extend = null;
      while (true)
      {
        int field = reader.ReadFieldHeader();
        if (field <= 0) {
          break;
        }
        switch (field)
        {
          case 1:
            mirror_id = reader.ReadInt32();
            break;
          case 2:
            name = reader.ReadString();
            break;
          case 3:
            combat = reader.ReadInt32();
            break;
          case 4:
            level = reader.ReadInt32();
            break;
          case 5:
            career = reader.ReadInt32();
            break;
          case 6:
            model_id = reader.ReadInt32();
            break;
          case 7:
            head_id = reader.ReadInt32();
            break;
          case 8:
            base_fight_attr_bytes = reader.ReadBytes();
            break;
          case 9:
            combat_fight_attr_bytes = reader.ReadBytes();
            break;
          case 10:
            skill_sync_data_bytes = reader.ReadBytes();
            break;
          case 11:
            extend_fight_attr_bytes = reader.ReadBytes();
            break;
          case 15:
            cur_dye_bytes = reader.ReadBytes();
            break;
          case 16:
            // StartSubItem reads the length prefix and limits the reader to that many bytes, so
            // the nested Read's loop stops at the sub-message boundary instead of running into
            // outer fields; EndSubItem then restores the outer limit.
            SubItemToken push_16 = ProtoReader.StartSubItem(reader);
            // An existing pet_data is reused, so its Read merges into the current values rather
            // than starting from a fresh object.
            if (pet_data == null)
              pet_data = new ArenaPetData();
            pet_data.Read(reader);
            ProtoReader.EndSubItem(push_16, reader);
            break;
          case 17:
            // The field number is captured before the nested read so TryReadFieldHeader can keep
            // taking entries while the next header still carries field 17.
            int tag_attendant_datas = reader.FieldNumber;
            // The list is cleared whenever a run of field-17 entries begins; Write emits all
            // attendant entries back to back, so a stream written by this class fills the list in
            // one run.
            attendant_datas.Clear();
            do
            {
              SubItemToken push_18 = ProtoReader.StartSubItem(reader);
              // Each entry gets its own new object, so list elements never alias one another.
              ArenaAttendantData tmp19 = new ArenaAttendantData();
              tmp19.Read(reader);
              attendant_datas.Add(tmp19);
              ProtoReader.EndSubItem(push_18, reader);
            } while (reader.TryReadFieldHeader(tag_attendant_datas));
            break;
          case 18:
            int tag_fight_records = reader.FieldNumber;
            // Same run-based clearing as attendant_datas, with each record read into a fresh
            // ArenaFightRecord inside its own sub-item bounds.
            fight_records.Clear();
            do
            {
              SubItemToken push_18 = ProtoReader.StartSubItem(reader);
              ArenaFightRecord tmp21 = new ArenaFightRecord();
              tmp21.Read(reader);
              fight_records.Add(tmp21);
              ProtoReader.EndSubItem(push_18, reader);
            } while (reader.TryReadFieldHeader(tag_fight_records));
            break;
          case 19:
            // The wire type tells the encodings apart: unpacked values arrive as separate varints,
            // packed ones as a single length-delimited block. Example: enemys = [5, 7] unpacked is
            // 0x98 0x01 0x05 0x98 0x01 0x07, packed it is 0x9A 0x01 0x02 0x05 0x07.
            if (reader.WireType != WireType.String)
            {
              int tag_enemys = reader.FieldNumber;
              do
              {
                // Each pass reads one varint, then checks whether the following header is another
                // unpacked field-19 entry.
                enemys.Add(reader.ReadInt32());
              } while (reader.TryReadFieldHeader(tag_enemys));
            }
            else {
              SubItemToken packedEndToken = ProtoReader.StartSubItem(reader);
              // HasSubValue reports whether bytes remain before the packed block's end, so the
              // loop stops exactly at the declared length, and an empty block adds nothing.
              while (ProtoReader.HasSubValue(WireType.Variant, reader))
              {
                enemys.Add(reader.ReadInt32());
              }
              ProtoReader.EndSubItem(packedEndToken, reader);
            }
            break;
          default:
            if (extend == null)
            {
              System.IntPtr l_state = LuaManager.Instance.LuaEnv.L;
              extend = LuaProtoUtility.CreateLuaTable(l_state, LuaManager.Instance.LuaEnv.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(
              LuaManager.Instance.LuaEnv.L,
              reader,
              LuaManager.Instance.LuaEnv.translator,
              extend,
              MsgId,
              field
            );
            break;
        }
      }
    }

    /// <summary>
    /// Default values are omitted: ints equal to 0, an empty name and null arrays or pet_data
    /// produce no bytes, and empty lists produce no entries.
    /// </summary>
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
      if (mirror_id != 0)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(mirror_id, writer);
      }
      if (name != "")
      {
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        ProtoWriter.WriteString(name, writer);
      }
      if (combat != 0)
      {
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(combat, writer);
      }
      if (level != 0)
      {
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(level, writer);
      }
      if (career != 0)
      {
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(career, writer);
      }
      if (model_id != 0)
      {
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(model_id, writer);
      }
      if (head_id != 0)
      {
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(head_id, writer);
      }
      if (base_fight_attr_bytes != null)
      {
        ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
        ProtoWriter.WriteBytes(base_fight_attr_bytes, writer);
      }
      if (combat_fight_attr_bytes != null)
      {
        ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
        ProtoWriter.WriteBytes(combat_fight_attr_bytes, writer);
      }
      if (skill_sync_data_bytes != null)
      {
        ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
        ProtoWriter.WriteBytes(skill_sync_data_bytes, writer);
      }
      if (extend_fight_attr_bytes != null)
      {
        ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
        ProtoWriter.WriteBytes(extend_fight_attr_bytes, writer);
      }
      if (cur_dye_bytes != null)
      {
        ProtoWriter.WriteFieldHeader(15, WireType.String, writer);
        ProtoWriter.WriteBytes(cur_dye_bytes, writer);
      }
      if (pet_data != null)
      {
        ProtoWriter.WriteFieldHeader(16, WireType.String, writer);
        // The writer completes the length prefix when EndSubItem closes the token, so StartSubItem
        // and EndSubItem must stay paired around the nested Write.
        SubItemToken token_pet_data = ProtoWriter.StartSubItem(pet_data, writer);
        pet_data.Write(writer);
        ProtoWriter.EndSubItem(token_pet_data, writer);
      }
      if (attendant_datas != null)
      {
        // Each element gets its own field-17 header and length-delimited body; repeated
        // sub-messages are never packed.
        foreach (var item in attendant_datas)
        {
          ProtoWriter.WriteFieldHeader(17, WireType.String, writer);
          SubItemToken token_attendant_datas = ProtoWriter.StartSubItem(item, writer);
          item.Write(writer);
          ProtoWriter.EndSubItem(token_attendant_datas, writer);
        }
      }
      if (fight_records != null)
      {
        foreach (var item in fight_records)
        {
          ProtoWriter.WriteFieldHeader(18, WireType.String, writer);
          SubItemToken token_fight_records = ProtoWriter.StartSubItem(item, writer);
          item.Write(writer);
          ProtoWriter.EndSubItem(token_fight_records, writer);
        }
      }
      if (enemys != null)
      {
        // Each id gets its own varint header, the unpacked form that Read's first branch for field
        // 19 handles.
        foreach (var item in enemys)
        {
          ProtoWriter.WriteFieldHeader(19, WireType.Variant, writer);
          ProtoWriter.WriteInt32(item, writer);
        }
      }
    }
  }

  /// <summary>
  /// Flat rank entry of nine scalar values with no nested messages; its Read and Write follow the
  /// same pattern as the classes above.
  /// </summary>
  [System.Serializable, ProtoContract(Name=@"BaseArenaRank")]
  public class BaseArenaRank : ProtoBuf.Net.Msg
  {
    public XLua.LuaTable extend = null;
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id;
    [ProtoMember(2, IsRequired = false, Name=@"rank", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rank;
    [ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name = "";
    [ProtoMember(4, IsRequired = false, Name=@"career", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int career;
    [ProtoMember(5, IsRequired = false, Name=@"value", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int value;
    [ProtoMember(6, IsRequired = false, Name=@"model_id", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int model_id;
    [ProtoMember(7, IsRequired = false, Name=@"combat", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int combat;
    [ProtoMember(8, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level;
    [ProtoMember(9, IsRequired = false, Name=@"head_id", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int head_id;

    public BaseArenaRank()
    {
      MsgId = 278938503;
    }

    /// <summary>
    /// Mapped numbers 1 to 9 overwrite fields, any other number goes to the Lua extend table, and
    /// absent numbers leave fields as they were.
    /// </summary>
    public override void Read(ProtoBuf.ProtoReader reader)
    {
      extend = null;
      while (true)
      {
        int field = reader.ReadFieldHeader();
        if (field <= 0) {
          break;
        }
        switch (field)
        {
          case 1:
            id = reader.ReadInt32();
            break;
          case 2:
            rank = reader.ReadInt32();
            break;
          case 3:
            name = reader.ReadString();
            break;
          case 4:
            career = reader.ReadInt32();
            break;
          case 5:
            value = reader.ReadInt32();
            break;
          case 6:
            model_id = reader.ReadInt32();
            break;
          case 7:
            combat = reader.ReadInt32();
            break;
          case 8:
            level = reader.ReadInt32();
            break;
          case 9:
            head_id = reader.ReadInt32();
            break;
          default:
            if (extend == null)
            {
              System.IntPtr l_state = LuaManager.Instance.LuaEnv.L;
              extend = LuaProtoUtility.CreateLuaTable(l_state, LuaManager.Instance.LuaEnv.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(
              LuaManager.Instance.LuaEnv.L,
              reader,
              LuaManager.Instance.LuaEnv.translator,
              extend,
              MsgId,
              field
            );
            break;
        }
      }
    }

    /// <summary>
    /// A rank entry whose ints are all 0 and whose name is empty writes no bytes at all, and
    /// reading that back yields the same defaults.
    /// </summary>
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
      if (id != 0)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(id, writer);
      }
      if (rank != 0)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(rank, writer);
      }
      if (name != "")
      {
        ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
        ProtoWriter.WriteString(name, writer);
      }
      if (career != 0)
      {
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(career, writer);
      }
      if (value != 0)
      {
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value, writer);
      }
      if (model_id != 0)
      {
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(model_id, writer);
      }
      if (combat != 0)
      {
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(combat, writer);
      }
      if (level != 0)
      {
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteInt32(level, writer);
      }
      if (head_id != 0)
      {
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
        ProtoWriter.WriteInt32(head_id, writer);
      }
    }
  }

  /// <summary>
  /// Six int fields describing both sides of a fight (ids, ranks, combat values and start_time),
  /// all varint-encoded.
  /// </summary>
  [System.Serializable, ProtoContract(Name=@"ArenaFightInfoRecord")]
  public class ArenaFightInfoRecord : ProtoBuf.Net.Msg
  {
    public XLua.LuaTable extend = null;
    [ProtoMember(1, IsRequired = false, Name=@"enemy_id", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int enemy_id;
    [ProtoMember(2, IsRequired = false, Name=@"self_rank", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int self_rank;
    [ProtoMember(3, IsRequired = false, Name=@"enemy_rank", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int enemy_rank;
    [ProtoMember(4, IsRequired = false, Name=@"start_time", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int start_time;
    [ProtoMember(5, IsRequired = false, Name=@"self_combat", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int self_combat;
    [ProtoMember(6, IsRequired = false, Name=@"enemy_combat", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int enemy_combat;

    public ArenaFightInfoRecord()
    {
      MsgId = 1810413013;
    }

    public override void Read(ProtoBuf.ProtoReader reader)
    {
      extend = null;
      while (true)
      {
        int field = reader.ReadFieldHeader();
        if (field <= 0) {
          break;
        }
        switch (field)
        {
          case 1:
            enemy_id = reader.ReadInt32();
            break;
          case 2:
            self_rank = reader.ReadInt32();
            break;
          case 3:
            enemy_rank = reader.ReadInt32();
            break;
          case 4:
            start_time = reader.ReadInt32();
            break;
          case 5:
            self_combat = reader.ReadInt32();
            break;
          case 6:
            enemy_combat = reader.ReadInt32();
            break;
          default:
            if (extend == null)
            {
              System.IntPtr l_state = LuaManager.Instance.LuaEnv.L;
              extend = LuaProtoUtility.CreateLuaTable(l_state, LuaManager.Instance.LuaEnv.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(
              LuaManager.Instance.LuaEnv.L,
              reader,
              LuaManager.Instance.LuaEnv.translator,
              extend,
              MsgId,
              field
            );
            break;
        }
      }
    }

    /// <summary>
    /// Every value uses WireType.Variant: a negative int is sign-extended to 64 bits and takes ten
    /// bytes, while a value from 1 to 127 takes one byte after its header.
    /// </summary>
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
      if (enemy_id != 0)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(enemy_id, writer);
      }
      if (self_rank != 0)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(self_rank, writer);
      }
      if (enemy_rank != 0)
      {
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(enemy_rank, writer);
      }
      if (start_time != 0)
      {
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(start_time, writer);
      }
      if (self_combat != 0)
      {
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(self_combat, writer);
      }
      if (enemy_combat != 0)
      {
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(enemy_combat, writer);
      }
    }
  }

}

namespace game_common.net_msg
{

  /// <summary>
  /// Copy assigns all five fields unconditionally, so zeros and empty strings in src overwrite
  /// dest, while Merge assigns only non-default values. Example: with dest.self_rank = 12 and
  /// src.self_rank = 0, Copy leaves 0 but Merge keeps 12.
  /// </summary>
  public class ArenaFightRecordHelper
  {
    public static void Copy(ArenaFightRecord dest, ArenaFightRecord src)
    {
      dest.result = src.result;
      dest.enemy_name = src.enemy_name;
      dest.fight_mode = src.fight_mode;
      dest.enemy_rank = src.enemy_rank;
      dest.self_rank = src.self_rank;
    }

    public static void Merge(ArenaFightRecord dest, ArenaFightRecord src)
    {
      if (src.result != 0) {
        dest.result = src.result;
      }
      // enemy_name is compared with "" by value; a null name in src is not equal to "" and is
      // therefore assigned.
      if (src.enemy_name != "") {
        dest.enemy_name = src.enemy_name;
      }
      if (src.fight_mode != 0) {
        dest.fight_mode = src.fight_mode;
      }
      if (src.enemy_rank != 0) {
        dest.enemy_rank = src.enemy_rank;
      }
      if (src.self_rank != 0) {
        dest.self_rank = src.self_rank;
      }
    }
  }

  /// <summary>
  /// Used by MsgArenaInfoResponseHelper to fill each new award object from its source element.
  /// </summary>
  public class ArenaAwardHelper
  {
    public static void Copy(ArenaAward dest, ArenaAward src)
    {
      dest.config_id = src.config_id;
      dest.state = src.state;
    }

    public static void Merge(ArenaAward dest, ArenaAward src)
    {
      if (src.config_id != 0) {
        dest.config_id = src.config_id;
      }
      // A state of 0 in src leaves dest.state unchanged, so only Copy can set a state back to 0.
      if (src.state != 0) {
        dest.state = src.state;
      }
    }
  }

  /// <summary>
  /// Copy transfers all nine fields, while Merge transfers each one only when it is non-zero or
  /// non-empty, so a partly filled src updates just the values it carries.
  /// </summary>
  public class ArenaBaseInfoHelper
  {
    public static void Copy(ArenaBaseInfo dest, ArenaBaseInfo src)
    {
      dest.mirror_id = src.mirror_id;
      dest.name = src.name;
      dest.level = src.level;
      dest.model_id = src.model_id;
      dest.career = src.career;
      dest.combat = src.combat;
      dest.rank = src.rank;
      dest.head_id = src.head_id;
      dest.head_frame = src.head_frame;
    }

    public static void Merge(ArenaBaseInfo dest, ArenaBaseInfo src)
    {
      if (src.mirror_id != 0u) {
        dest.mirror_id = src.mirror_id;
      }
      if (src.name != "") {
        dest.name = src.name;
      }
      if (src.level != 0) {
        dest.level = src.level;
      }
      if (src.model_id != 0) {
        dest.model_id = src.model_id;
      }
      if (src.career != 0) {
        dest.career = src.career;
      }
      if (src.combat != 0) {
        dest.combat = src.combat;
      }
      if (src.rank != 0) {
        dest.rank = src.rank;
      }
      if (src.head_id != 0) {
        dest.head_id = src.head_id;
      }
      if (src.head_frame != 0) {
        dest.head_frame = src.head_frame;
      }
    }
  }

  /// <summary>
  /// Both methods are empty and return without touching dest.
  /// </summary>
  public class MsgReqArenaInfoHelper
  {
    public static void Copy(MsgReqArenaInfo dest, MsgReqArenaInfo src)
    {
    }

    public static void Merge(MsgReqArenaInfo dest, MsgReqArenaInfo src)
    {
    }
  }

  /// <summary>
  /// Copy replaces dest.awards with new ArenaAward objects filled by ArenaAwardHelper.Copy, so
  /// later edits to src's award objects do not show up in dest.
  /// </summary>
  public class MsgArenaInfoResponseHelper
  {
    public static void Copy(MsgArenaInfoResponse dest, MsgArenaInfoResponse src)
    {
      dest.day_challenge_times = src.day_challenge_times;
      dest.can_challenge_time = src.can_challenge_time;
      dest.awards.Clear();
      foreach (ArenaAward msg6 in src.awards)
      {
        ArenaAward tmp6 = new ArenaAward();
        ArenaAwardHelper.Copy(tmp6, msg6);
        dest.awards.Add(tmp6);
      }
      dest.rank = src.rank;
    }

    public static void Merge(MsgArenaInfoResponse dest, MsgArenaInfoResponse src)
    {
      if (src.day_challenge_times != 0) {
        dest.day_challenge_times = src.day_challenge_times;
      }
      if (src.can_challenge_time != 0) {
        dest.can_challenge_time = src.can_challenge_time;
      }
      // Unlike the scalar fields, awards are not merged element by element: dest's list is cleared
      // and rebuilt from src, so an empty src.awards leaves dest with no awards.
      dest.awards.Clear();
      foreach (ArenaAward msg6 in src.awards)
      {
        ArenaAward tmp6 = new ArenaAward();
        ArenaAwardHelper.Copy(tmp6, msg6);
        dest.awards.Add(tmp6);
      }
      if (src.rank != 0) {
        dest.rank = src.rank;
      }
    }
  }

  /// <summary>
  /// Both methods are empty and return without touching dest.
  /// </summary>
  public class MsgArenaRefreshEnemyHelper
  {
    public static void Copy(MsgArenaRefreshEnemy dest, MsgArenaRefreshEnemy src)
    {
    }

    public static void Merge(MsgArenaRefreshEnemy dest, MsgArenaRefreshEnemy src)
    {
    }
  }

  public class MsgArenaEnemyHelper
  {
    /// <summary>
    /// Copy mirrors whether src.self is present: a null src.self sets dest.self to null, otherwise
    /// the existing dest.self object is reused, or created when missing, and overwritten field by
    /// field.
    /// </summary>
    public static void Copy(MsgArenaEnemy dest, MsgArenaEnemy src)
    {
      if (src.self == null)
      {
         dest.self = null;
      }
      else {
        if (dest.self == null)
        {
          dest.self = new ArenaBaseInfo();
        }
        ArenaBaseInfoHelper.Copy(dest.self, src.self);
      }
      // The enemies are copied into new ArenaBaseInfo objects after clearing, so dest ends up with
      // exactly src's count and shares no elements with it.
      dest.enemys.Clear();
      foreach (ArenaBaseInfo msg7 in src.enemys)
      {
        ArenaBaseInfo tmp7 = new ArenaBaseInfo();
        ArenaBaseInfoHelper.Copy(tmp7, msg7);
        dest.enemys.Add(tmp7);
      }
    }

    /// <summary>
    /// Merge treats a null src.self as no change and otherwise merges into dest.self with
    /// ArenaBaseInfoHelper.Merge, but the enemys list is still cleared and rebuilt from copies, as
    /// in Copy.
    /// </summary>
    public static void Merge(MsgArenaEnemy dest, MsgArenaEnemy src)
    {
      if (src.self != null)
      {
        if (dest.self == null)
        {
          dest.self = new ArenaBaseInfo();
        }
        ArenaBaseInfoHelper.Merge(dest.self, src.self);
      }
      dest.enemys.Clear();
      foreach (ArenaBaseInfo msg7 in src.enemys)
      {
        ArenaBaseInfo tmp7 = new ArenaBaseInfo();
        ArenaBaseInfoHelper.Copy(tmp7, msg7);
        dest.enemys.Add(tmp7);
      }
    }
  }

}
