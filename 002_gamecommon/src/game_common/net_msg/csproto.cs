/*
 * Encodes and decodes protobuf messages for contest fights, contest rewards and a store, and
 * provides static helpers that copy or merge fields between instances of other message types. Each
 * message class sets its own fixed MsgId in its constructor. Read loops over field headers: known
 * field numbers go into public fields or nested messages, and any other number goes into an XLua
 * table in extend, created on first need and tagged with that MsgId. Write emits only fields that
 * differ from their default, so zero ints and null sub-messages never reach the wire. Nested
 * messages are read and written between StartSubItem and EndSubItem, so their bytes stay inside a
 * length-prefixed block.
 */
namespace game_common.net_msg
{
  /// <summary>
  /// One contest pairing: a scene id and two MsgHeadShowBase entries, one per side.
  /// MsgResponseFightList uses it as its element type.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ContestFight")]
  public class ContestFight : global::ProtoBuf.Net.Msg
  {
    /// <summary>
    /// Holds fields whose numbers this class does not decode. Read sets it back to null and creates
    /// it only when such a field arrives, so it stays null for a stream with only known fields.
    /// Write never outputs it.
    /// </summary>
    public XLua.LuaTable extend;
    /// <summary>
    /// TwosComplement means a plain varint, not zigzag. A negative value such as -1 takes ten bytes
    /// on the wire, and 0 is not written at all.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"scene_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int scene_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"fight_a", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(MsgHeadShowBase))]
    public MsgHeadShowBase fight_a;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"fight_b", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(MsgHeadShowBase))]
    public MsgHeadShowBase fight_b;
    public ContestFight()
    {
      // Fixed id for this message type. Read also passes it to LuaProtoUtility with the extend
      // table.
      MsgId = 4239329680;
    }

    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
      // Clearing extend first keeps a table from an earlier decode of this object out of the new
      // result. Known fields are not cleared, so any field missing from the stream keeps its
      // previous value.
      extend = null;
      int field;
      // ReadFieldHeader returns 0 at the end of the message or sub-item being read, which ends the
      // loop. Each pass dispatches on a single field number.
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        global::ProtoBuf.SubItemToken token;
        switch (field)
        {
          case 1:
            scene_id = reader.ReadInt32();
            break;
          case 2:
            // StartSubItem reads the length prefix and bounds the reader to the nested message, so
            // MsgHeadShowBase.Read stops at its end. EndSubItem must follow to return to the
            // enclosing message.
            token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            // An existing fight_a is reused, not replaced, so the new bytes merge into it. Fields
            // they omit keep their earlier values, both when the object is reused and when field 2
            // appears twice.
            if (fight_a == null) 
					    fight_a = new MsgHeadShowBase();
				      fight_a.Read(reader);
            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
            break;
          case 3:
            token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            if (fight_b == null) 
					    fight_b = new MsgHeadShowBase();
				      fight_b.Read(reader);
            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
            break;
		      default:
            // Any field number outside 1 to 3 lands here. The table is made once per Read, on the
            // first such field, and later unknown fields in the same stream go into that same
            // table.
            var env = LuaManager.Instance.LuaEnv;
            if (extend == null)
            {
              extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, field);
			      break;
		    }
      }
    }
    
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
      // A zero scene_id is skipped. The receiver then sees no field 1 and keeps its own value,
      // which on a newly constructed object is also 0.
      if (scene_id != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(scene_id, writer);
      }
      if (fight_a != null)
      {
        // WireType.String is protobuf's length-delimited type, used here for a nested message.
        // StartSubItem and EndSubItem bracket fight_a.Write so the nested bytes get their length
        // prefix.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(fight_a, writer);
        fight_a.Write(writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
      if (fight_b != null)
      {
        // Same pattern as fight_a, under field number 3. The two sides are told apart only by
        // field number, so swapping 2 and 3 here or in Read would swap the sides.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(fight_b, writer);
        fight_b.Write(writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
    }
  }

  /// <summary>
  /// A list of ContestFight pairings, sent as repeated field 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseFightList")]
  public class MsgResponseFightList : global::ProtoBuf.Net.Msg
  {
    /// <summary>
    /// Unknown-field table, handled as in ContestFight.
    /// </summary>
    public XLua.LuaTable extend;
    [global::ProtoBuf.ProtoMember(1, Name=@"fight_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ContestFight> fight_list = new global::System.Collections.Generic.List<ContestFight>();
    public MsgResponseFightList()
    {
      MsgId = 1063564516;
    }

    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
      extend = null;
      int field;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        switch (field)
        {
          case 1:
            // FieldNumber is the number of the header just consumed (1 here). It is kept so the
            // loop below can test the following headers against it.
            var num = reader.FieldNumber;
            // Clearing before filling keeps items from a previous decode of this object out of the
            // new list.
            fight_list.Clear();
            // The body first reads the element whose header was already consumed.
            // TryReadFieldHeader(num) then consumes the next header only if it is also field 1,
            // and otherwise leaves it for the outer loop. For example, headers 1, 1, 1, 7 give
            // three ContestFight items and pass field 7 to the default case.
            do
            {
              var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
              // Each element gets a new ContestFight, and its Read creates that element's own
              // nested objects.
              ContestFight temp = new ContestFight();
              temp.Read(reader);
              fight_list.Add(temp);
              global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
            }
            while (reader.TryReadFieldHeader(num));
            break;
          // Any field other than 1 goes to the Lua table, as in ContestFight.
          default:
            var env = LuaManager.Instance.LuaEnv;
            if (extend == null)
            {
              extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, field);
			      break;
		    }
      }
    }
    
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
      // A null list writes nothing, just as an empty one does.
      if (fight_list != null)
      {
        // Items are written one header per element, not packed. An empty list produces no bytes,
        // so on the wire it is the same as an absent field.
        foreach (ContestFight item in fight_list)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
          item.Write(writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
      }
    }
  }

  /// <summary>
  /// Request carrying a single int, index, in field 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestContestReward")]
  public class MsgRequestContestReward : global::ProtoBuf.Net.Msg
  {
    public XLua.LuaTable extend;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int index;
    public MsgRequestContestReward()
    {
      // Each message class has its own fixed id, even when its fields match another class.
      MsgId = 3715657694;
    }

    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
      extend = null;
      int field;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        switch (field)
        {
          case 1:
            // A negative index sent as a ten-byte varint reads back as the same negative int.
            index = reader.ReadInt32();
            break;
		      default:
            var env = LuaManager.Instance.LuaEnv;
            if (extend == null)
            {
              extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, field);
			      break;
		    }
      }
    }
    
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
      // An index of 0 is never sent, so a receiver cannot tell 0 apart from a missing field.
      if (index != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(index, writer);
      }
    }
  }

  /// <summary>
  /// Same single-field layout as MsgRequestContestReward. It differs only in class name, contract
  /// name and MsgId.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseContestReward")]
  public class MsgResponseContestReward : global::ProtoBuf.Net.Msg
  {
    public XLua.LuaTable extend;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int index;
    public MsgResponseContestReward()
    {
      MsgId = 556830842;
    }

    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
      extend = null;
      int field;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        switch (field)
        {
          case 1:
            index = reader.ReadInt32();
            break;
		      default:
            var env = LuaManager.Instance.LuaEnv;
            if (extend == null)
            {
              extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, field);
			      break;
		    }
      }
    }
    
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
      // Same zero-skipping rule as the request.
      if (index != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(index, writer);
      }
    }
  }

  /// <summary>
  /// One side's state in a contest fight: a nested MsgHeadShowBase plus four ints.
  /// MsgNoticeContestFight nests two of these.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgContestFightShow")]
  public class MsgContestFightShow : global::ProtoBuf.Net.Msg
  {
    public XLua.LuaTable extend;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"base_show", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(MsgHeadShowBase))]
    public MsgHeadShowBase base_show;
    /// <summary>
    /// The four ints at fields 2 to 5 are plain varints, and each is omitted when 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"win_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int win_cnt;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"lose_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int lose_cnt;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"cur_hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int cur_hp;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"max_hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int max_hp;
    public MsgContestFightShow()
    {
      MsgId = 1092984875;
    }

    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
      extend = null;
      int field;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        // Declared per pass because only case 1 opens a sub-item.
        global::ProtoBuf.SubItemToken token;
        switch (field)
        {
          case 1:
            token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            // base_show is reused when already set, so a second field 1 merges into the same
            // object.
            if (base_show == null) 
					    base_show = new MsgHeadShowBase();
				      base_show.Read(reader);
            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
            break;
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
		      // Fields above 5 or below 1 go to the Lua table.
		      default:
            var env = LuaManager.Instance.LuaEnv;
            if (extend == null)
            {
              extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, field);
			      break;
		    }
      }
    }
    
    /// <summary>
    /// Fields are written in ascending number order, each only when non-default. For example, no
    /// base_show, win_cnt 3, lose_cnt 0, cur_hp 0 and max_hp 100 writes only fields 2 and 5.
    /// </summary>
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
      if (base_show != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(base_show, writer);
        base_show.Write(writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
      if (win_cnt != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(win_cnt, writer);
      }
      if (lose_cnt != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(lose_cnt, writer);
      }
      if (cur_hp != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(cur_hp, writer);
      }
      if (max_hp != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(max_hp, writer);
      }
    }
  }

  /// <summary>
  /// Nests two MsgContestFightShow values, which themselves nest MsgHeadShowBase, so decoding
  /// passes through three levels of sub-items.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgNoticeContestFight")]
  public class MsgNoticeContestFight : global::ProtoBuf.Net.Msg
  {
    public XLua.LuaTable extend;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"fight_a", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(MsgContestFightShow))]
    public MsgContestFightShow fight_a;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"fight_b", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(MsgContestFightShow))]
    public MsgContestFightShow fight_b;
    /// <summary>
    /// Read and written as a plain varint int32, and omitted when 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"start_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int start_time;
    public MsgNoticeContestFight()
    {
      MsgId = 1191622006;
    }

    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
      extend = null;
      int field;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        global::ProtoBuf.SubItemToken token;
        switch (field)
        {
          case 1:
            // Each nested Read runs inside its own StartSubItem/EndSubItem pair. Field numbers 1
            // to 5 inside MsgContestFightShow are therefore read within that sub-item and do not
            // mix with this message's fields 1 to 3.
            token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            // A fight_a left over from an earlier decode is merged into, not replaced.
            if (fight_a == null) 
					    fight_a = new MsgContestFightShow();
				      fight_a.Read(reader);
            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
            break;
          case 2:
            token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            if (fight_b == null) 
					    fight_b = new MsgContestFightShow();
				      fight_b.Read(reader);
            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
            break;
          case 3:
            start_time = reader.ReadInt32();
            break;
		      default:
            var env = LuaManager.Instance.LuaEnv;
            if (extend == null)
            {
              extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, field);
			      break;
		    }
      }
    }
    
    /// <summary>
    /// Sub-messages are written only when non-null. A fight_b alone still goes out under field 2,
    /// so the receiver keeps the sides distinct.
    /// </summary>
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
      if (fight_a != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(fight_a, writer);
        fight_a.Write(writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
      if (fight_b != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(fight_b, writer);
        fight_b.Write(writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
      if (start_time != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(start_time, writer);
      }
    }
  }

  /// <summary>
  /// Notice carrying a single int reason in field 1, omitted when 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgNoticeMatchFail")]
  public class MsgNoticeMatchFail : global::ProtoBuf.Net.Msg
  {
    public XLua.LuaTable extend;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"reason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int reason;
    public MsgNoticeMatchFail()
    {
      MsgId = 489856261;
    }

    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
      extend = null;
      int field;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        switch (field)
        {
          case 1:
            reason = reader.ReadInt32();
            break;
		      default:
            var env = LuaManager.Instance.LuaEnv;
            if (extend == null)
            {
              extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, field);
			      break;
		    }
      }
    }
    
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
      if (reason != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(reason, writer);
      }
    }
  }

  /// <summary>
  /// Has no fields. Read consumes nothing from the reader and leaves extend unchanged, and Write
  /// emits no bytes, so an instance carries nothing but its MsgId.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgQuitContestFight")]
  public class MsgQuitContestFight : global::ProtoBuf.Net.Msg
  {
    public XLua.LuaTable extend;
    public MsgQuitContestFight()
    {
      MsgId = 752893503;
    }

    /// <summary>
    /// Unlike messages with fields, Read does not reset extend here. The reader's position is also
    /// left unchanged.
    /// </summary>
    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
    }
    
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
    }
  }

  /// <summary>
  /// Same empty layout as MsgQuitContestFight, with its own MsgId.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgNoticeMatchBye")]
  public class MsgNoticeMatchBye : global::ProtoBuf.Net.Msg
  {
    public XLua.LuaTable extend;
    public MsgNoticeMatchBye()
    {
      MsgId = 105082356;
    }

    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
    }
    
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
    }
  }

  /// <summary>
  /// Another message with no fields. Its Read and Write do nothing.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgNoticeContestBuff")]
  public class MsgNoticeContestBuff : global::ProtoBuf.Net.Msg
  {
    public XLua.LuaTable extend;
    public MsgNoticeContestBuff()
    {
      MsgId = 3756894393;
    }

    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
    }
    
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
    }
  }

  /// <summary>
  /// Empty as well. Only the MsgId set in the constructor differs between these field-less classes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgNoticeContestNoChance")]
  public class MsgNoticeContestNoChance : global::ProtoBuf.Net.Msg
  {
    public XLua.LuaTable extend;
    public MsgNoticeContestNoChance()
    {
      MsgId = 2774710244;
    }

    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
    }
    
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
    }
  }

  /// <summary>
  /// Request carrying a cell_id in field 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestStoreContribute")]
  public class MsgRequestStoreContribute : global::ProtoBuf.Net.Msg
  {
    public XLua.LuaTable extend;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cell_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int cell_id;
    public MsgRequestStoreContribute()
    {
      MsgId = 3528088871;
    }

    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
      extend = null;
      int field;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        switch (field)
        {
          case 1:
            // Fields absent from the stream keep their prior value, so reusing one instance across
            // decodes can carry an old cell_id forward.
            cell_id = reader.ReadInt32();
            break;
		      default:
            var env = LuaManager.Instance.LuaEnv;
            if (extend == null)
            {
              extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, field);
			      break;
		    }
      }
    }
    
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
      if (cell_id != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(cell_id, writer);
      }
    }
  }

  /// <summary>
  /// Response with no fields. Read and Write are empty.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseStoreContribute")]
  public class MsgResponseStoreContribute : global::ProtoBuf.Net.Msg
  {
    public XLua.LuaTable extend;
    public MsgResponseStoreContribute()
    {
      MsgId = 891500303;
    }

    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
    }
    
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
    }
  }

  /// <summary>
  /// Request with two independent ints: cell_id in field 1 and num in field 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestStoreExchange")]
  public class MsgRequestStoreExchange : global::ProtoBuf.Net.Msg
  {
    public XLua.LuaTable extend;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cell_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int cell_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int num;
    public MsgRequestStoreExchange()
    {
      MsgId = 1431148218;
    }

    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
      extend = null;
      int field;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        switch (field)
        {
          case 1:
            cell_id = reader.ReadInt32();
            break;
          case 2:
            num = reader.ReadInt32();
            break;
		      default:
            var env = LuaManager.Instance.LuaEnv;
            if (extend == null)
            {
              extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, field);
			      break;
		    }
      }
    }
    
    /// <summary>
    /// Each field is tested separately. For example, cell_id 4 with num 0 writes only field 1.
    /// </summary>
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
      if (cell_id != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(cell_id, writer);
      }
      if (num != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
      }
    }
  }

  /// <summary>
  /// Response carrying an item_id in field 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseStoreExchange")]
  public class MsgResponseStoreExchange : global::ProtoBuf.Net.Msg
  {
    public XLua.LuaTable extend;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int item_id;
    public MsgResponseStoreExchange()
    {
      MsgId = 2835704094;
    }

    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
      extend = null;
      int field;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        switch (field)
        {
          case 1:
            item_id = reader.ReadInt32();
            break;
		      default:
            var env = LuaManager.Instance.LuaEnv;
            if (extend == null)
            {
              extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, field);
			      break;
		    }
      }
    }
    
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
      if (item_id != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(item_id, writer);
      }
    }
  }

  /// <summary>
  /// Request carrying a cell_id in field 1, with the same layout as MsgRequestStoreContribute but
  /// its own MsgId.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestStoreEquip")]
  public class MsgRequestStoreEquip : global::ProtoBuf.Net.Msg
  {
    public XLua.LuaTable extend;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cell_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int cell_id;
    public MsgRequestStoreEquip()
    {
      MsgId = 2228458024;
    }

    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
      extend = null;
      int field;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        switch (field)
        {
          case 1:
            cell_id = reader.ReadInt32();
            break;
		      default:
            var env = LuaManager.Instance.LuaEnv;
            if (extend == null)
            {
              extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, field);
			      break;
		    }
      }
    }
    
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
      if (cell_id != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(cell_id, writer);
      }
    }
  }

  /// <summary>
  /// Response pairing a cell_id with a nested EquipInfo.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseStoreEquip")]
  public class MsgResponseStoreEquip : global::ProtoBuf.Net.Msg
  {
    public XLua.LuaTable extend;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cell_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int cell_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"equip_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(EquipInfo))]
    public EquipInfo equip_info;
    public MsgResponseStoreEquip()
    {
      MsgId = 46806858;
    }

    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
      extend = null;
      int field;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        // Only case 2 opens a sub-item, but the token is declared per pass so every case can share
        // it.
        global::ProtoBuf.SubItemToken token;
        switch (field)
        {
          case 1:
            cell_id = reader.ReadInt32();
            break;
          case 2:
            token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            // An existing equip_info is reused and merged into, not replaced.
            if (equip_info == null) 
					    equip_info = new EquipInfo();
				      equip_info.Read(reader);
            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
            break;
		      default:
            var env = LuaManager.Instance.LuaEnv;
            if (extend == null)
            {
              extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, field);
			      break;
		    }
      }
    }
    
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
      // cell_id 0 is omitted even when equip_info is sent, so the receiver then sees only field 2.
      if (cell_id != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(cell_id, writer);
      }
      if (equip_info != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(equip_info, writer);
        equip_info.Write(writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
    }
  }

  /// <summary>
  /// Copy assigns every listed field from src to dest unconditionally. Merge assigns only fields
  /// whose src value is not the type's default, so a zero in src never clears dest. For example,
  /// with dest.item_num 5, a src.item_num of 0 leaves 5, while a src.item_num of 3 gives 3.
  /// </summary>
  public class SEliteRaceDropItemInfoHelper
  {
    /// <summary>
    /// Both arguments must be non-null. Only item_id, item_num and is_bind are touched, and any
    /// other member of dest keeps its value.
    /// </summary>
    public static void Copy(SEliteRaceDropItemInfo dest, SEliteRaceDropItemInfo src)
    {
      dest.item_id = src.item_id;
      dest.item_num = src.item_num;
      dest.is_bind = src.is_bind;
    }
    /// <summary>
    /// Each field is tested on its own, so src can update item_id while leaving dest.item_num and
    /// dest.is_bind as they were.
    /// </summary>
    public static void Merge(SEliteRaceDropItemInfo dest, SEliteRaceDropItemInfo src)
    {
      if(src.item_id != default(int)) dest.item_id = src.item_id;
      if(src.item_num != default(int)) dest.item_num = src.item_num;
      if(src.is_bind != default(int)) dest.is_bind = src.is_bind;
    }
  }

  /// <summary>
  /// Same Copy/Merge pattern for one uint field. Merge compares with default(uint), which is 0.
  /// </summary>
  public class MsgRequestEnterGuildInvadeCopyHelper
  {
    public static void Copy(MsgRequestEnterGuildInvadeCopy dest, MsgRequestEnterGuildInvadeCopy src)
    {
      dest.invader_id = src.invader_id;
    }
    public static void Merge(MsgRequestEnterGuildInvadeCopy dest, MsgRequestEnterGuildInvadeCopy src)
    {
      if(src.invader_id != default(uint)) dest.invader_id = src.invader_id;
    }
  }

  /// <summary>
  /// Same pattern for an int result. Merge cannot set dest.result back to 0.
  /// </summary>
  public class MsgResponseEnterGuildInvadeCopyHelper
  {
    public static void Copy(MsgResponseEnterGuildInvadeCopy dest, MsgResponseEnterGuildInvadeCopy src)
    {
      dest.result = src.result;
    }
    public static void Merge(MsgResponseEnterGuildInvadeCopy dest, MsgResponseEnterGuildInvadeCopy src)
    {
      if(src.result != default(int)) dest.result = src.result;
    }
  }

  /// <summary>
  /// Same pattern for a string field.
  /// </summary>
  public class MsgRequestEnterGuildSceneHelper
  {
    public static void Copy(MsgRequestEnterGuildScene dest, MsgRequestEnterGuildScene src)
    {
      dest.guild_name = src.guild_name;
    }
    public static void Merge(MsgRequestEnterGuildScene dest, MsgRequestEnterGuildScene src)
    {
      // The test is against the empty string, not default(string). A null guild_name in src is not
      // equal to "", so Merge copies the null into dest.
      if(src.guild_name != "") dest.guild_name = src.guild_name;
    }
  }

  /// <summary>
  /// Same pattern for an int result. A src result of 0 leaves dest unchanged under Merge.
  /// </summary>
  public class MsgResponseEnterGuildSceneHelper
  {
    public static void Copy(MsgResponseEnterGuildScene dest, MsgResponseEnterGuildScene src)
    {
      dest.result = src.result;
    }
    public static void Merge(MsgResponseEnterGuildScene dest, MsgResponseEnterGuildScene src)
    {
      if(src.result != default(int)) dest.result = src.result;
    }
  }

  /// <summary>
  /// Same pattern for an int type field.
  /// </summary>
  public class MsgRequestBuyGuildContributionHelper
  {
    public static void Copy(MsgRequestBuyGuildContribution dest, MsgRequestBuyGuildContribution src)
    {
      dest.type = src.type;
    }
    public static void Merge(MsgRequestBuyGuildContribution dest, MsgRequestBuyGuildContribution src)
    {
      if(src.type != default(int)) dest.type = src.type;
    }
  }

  /// <summary>
  /// Same pattern for an int result. Copy always overwrites, while Merge skips a result of 0.
  /// </summary>
  public class MsgResponseBuyGuildContributionHelper
  {
    public static void Copy(MsgResponseBuyGuildContribution dest, MsgResponseBuyGuildContribution src)
    {
      dest.result = src.result;
    }
    public static void Merge(MsgResponseBuyGuildContribution dest, MsgResponseBuyGuildContribution src)
    {
      if(src.result != default(int)) dest.result = src.result;
    }
  }

}
