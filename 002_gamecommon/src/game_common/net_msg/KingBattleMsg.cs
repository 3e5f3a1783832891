/*
 * Defines the king battle network messages as protobuf-net message classes whose hand-written Read
 * and Write methods encode each declared field by number. Each class sets its MsgId in its
 * constructor and keeps an extend LuaTable. Read creates that table only when it meets a field
 * number the class does not declare, and hands the field to LuaProtoUtility under the class's
 * MsgId. Nested types such as KingBox, KingBattleAward and KingBattleBaseRank travel as
 * length-delimited sub-items between StartSubItem and EndSubItem, so the containers call the
 * child's own Read and Write. Four classes have empty bodies, and the receiver tells them apart
 * only by MsgId.
 */
using System;
using System.Collections.Generic;
using XLua;

#pragma warning disable 1591, 0612, 3021
namespace game_common.net_msg
{
  #region MsgKingBattleRank
  /// <summary>
  /// Carries a list of KingBattleBaseRank entries in field 1 and has no other declared fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgKingBattleRank")]
  public class MsgKingBattleRank : global::ProtoBuf.Net.Msg
  {
    /// <summary>
    /// The id is a constant plus one, so 3811052728u + 1 gives 3811052729; every class here builds
    /// its id this way from a different constant, and Read passes the value to LuaProtoUtility when
    /// it builds and fills extend.
    /// </summary>
    public MsgKingBattleRank() {this.MsgId = 3811052728u + 1;}
    /// <summary>
    /// Stays null unless Read meets an undeclared field number; Write only emits declared fields,
    /// so anything collected here is not written back out.
    /// </summary>
    public LuaTable extend;

    /// <summary>
    /// Starts as an empty list so Read can Clear and Add without a null check; Write still checks
    /// for null in case a caller assigns null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name = @"ranks", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<KingBattleBaseRank> ranks = new List<KingBattleBaseRank>();

    /// <summary>
    /// Walks the field headers of the current message in wire order, dispatches on field number,
    /// and sends any unknown number to the Lua extension table.
    /// </summary>
    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
      // Resetting here drops extension fields left by an earlier Read on the same instance, so
      // extend only reflects the current input.
      extend = null;
      int fieldId = 0;
      // ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item, and that
      // return ends the loop.
      while((fieldId = reader.ReadFieldHeader()) > 0)
      {
        switch(fieldId)
        {
          case 1:
          {
            // Remembers that this run of items belongs to field 1, so the do-while below can tell
            // when the run ends.
            int departureMarkerInList1 = reader.FieldNumber;
            // Clearing before the run means a reused instance does not keep ranks from an earlier
            // read.
            ranks.Clear();
            do
            {
              // Each item is length-delimited. The token from StartSubItem limits item.Read to
              // that item's bytes, and EndSubItem must receive the same token to return the reader
              // to the outer message.
              var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
              var item = new KingBattleBaseRank(); item.Read(reader);
              ranks.Add(item);
              global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
            }while(reader.TryReadFieldHeader(departureMarkerInList1));
            break;
          }
          // Any field number without a case above is treated as an extension field.
          default:
            var LuaEnv = LuaManager.Instance.LuaEnv;
            if (extend == null)
            {
            	// The table is created lazily, once per Read, so messages with no unknown fields
            	// keep extend null and never touch the Lua state.
            	extend = LuaProtoUtility.CreateLuaTable(LuaEnv.L, LuaEnv.translator, MsgId);
            }
            // The loop relies on this call consuming the field's value; otherwise the next
            // ReadFieldHeader would start inside that value.
            LuaProtoUtility.ReadFieldItem(LuaEnv.L, reader, LuaEnv.translator, extend, MsgId, fieldId);
            break;
        }
      }
    }

    /// <summary>
    /// Writes each rank as its own field-1 entry in list order. A null or empty list writes
    /// nothing, and reading that back yields an empty list.
    /// </summary>
    public override void Write(global::ProtoBuf.ProtoWriter writer)
    {
      if(ranks != null)
      {
        foreach (var item in ranks)
        {
          // WireType.String is the length-delimited wire type, which nested messages require; it
          // must match what Read expects for field 1.
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
          // The header, StartSubItem, item.Write and EndSubItem must run in this order, because
          // the writer uses the token to fill in the item's length.
          var token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
          item.Write(writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
      }
    }
  }

  #endregion

  #region MsgReqKingBattleInfo
  /// <summary>
  /// Has no payload fields; its MsgId alone identifies it, and Read and Write do nothing, so extend
  /// is never set.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgReqKingBattleInfo")]
  public class MsgReqKingBattleInfo : global::ProtoBuf.Net.Msg
  {
    public MsgReqKingBattleInfo() {this.MsgId = 2114941624u + 1;}
    public LuaTable extend;

    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
    }

    public override void Write(global::ProtoBuf.ProtoWriter writer)
    {
    }
  }

  #endregion

  #region MsgRespKingBattleInfo
  /// <summary>
  /// Carries six int32 values in fields 1 to 6; a field the sender left at 0 does not appear on the
  /// wire.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRespKingBattleInfo")]
  public class MsgRespKingBattleInfo : global::ProtoBuf.Net.Msg
  {
    public MsgRespKingBattleInfo() {this.MsgId = 3290600835u + 1;}
    public LuaTable extend;

    /// <summary>
    /// TwosComplement stores the int as a plain varint. A small positive value takes one byte,
    /// while a negative value takes ten bytes because it is sign-extended to 64 bits.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"win_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int win_times;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"streak", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int streak;

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int times;

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int point;

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int rank;

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"next_match_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int next_match_time;

    /// <summary>
    /// Each case overwrites its field, so if a number appears twice the last value wins; fields the
    /// input lacks are not assigned and keep their current value, which is 0 on a fresh instance.
    /// </summary>
    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
      extend = null;
      int fieldId = 0;
      while((fieldId = reader.ReadFieldHeader()) > 0)
      {
        switch(fieldId)
        {
          // Every scalar case reads with ReadInt32, matching the Variant wire type Write uses for
          // these fields.
          case 1:
            win_times = reader.ReadInt32();
            break;
          case 2:
            streak = reader.ReadInt32();
            break;
          case 3:
            times = reader.ReadInt32();
            break;
          case 4:
            point = reader.ReadInt32();
            break;
          case 5:
            rank = reader.ReadInt32();
            break;
          case 6:
            next_match_time = reader.ReadInt32();
            break;
          // Unknown numbers, such as fields added on the sending side later than this layout, land
          // in extend.
          default:
            var LuaEnv = LuaManager.Instance.LuaEnv;
            if (extend == null)
            {
            	extend = LuaProtoUtility.CreateLuaTable(LuaEnv.L, LuaEnv.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(LuaEnv.L, reader, LuaEnv.translator, extend, MsgId, fieldId);
            break;
        }
      }
    }

    /// <summary>
    /// Emits fields in ascending number order and skips any field equal to 0, because a missing
    /// field reads back as 0 anyway.
    /// </summary>
    public override void Write(global::ProtoBuf.ProtoWriter writer)
    {
      // For example, win_times = 5 writes the header byte 0x08 (field 1 shifted left by 3, wire
      // type 0) followed by 0x05, while win_times = 0 writes nothing.
      if(win_times != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(win_times, writer);
      }

      if(streak != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(streak, writer);
      }

      if(times != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(times, writer);
      }

      if(point != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(point, writer);
      }

      if(rank != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(rank, writer);
      }

      if(next_match_time != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(next_match_time, writer);
      }
    }
  }

  #endregion

  #region KingBox
  /// <summary>
  /// A two-int record of box_id and state, used as a list element by MsgKingBattleBoxInfo and
  /// KingBattleRole rather than sent alone.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"KingBox")]
  public class KingBox : global::ProtoBuf.Net.Msg
  {
    public KingBox() {this.MsgId = 587681393u + 1;}
    public LuaTable extend;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"box_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int box_id;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int state;

    /// <summary>
    /// Runs inside a sub-item opened by the caller, so the loop stops at the end of this box's
    /// bytes, not the end of the whole message.
    /// </summary>
    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
      extend = null;
      int fieldId = 0;
      while((fieldId = reader.ReadFieldHeader()) > 0)
      {
        switch(fieldId)
        {
          case 1:
            box_id = reader.ReadInt32();
            break;
          case 2:
            state = reader.ReadInt32();
            break;
          default:
            var LuaEnv = LuaManager.Instance.LuaEnv;
            if (extend == null)
            {
            	extend = LuaProtoUtility.CreateLuaTable(LuaEnv.L, LuaEnv.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(LuaEnv.L, reader, LuaEnv.translator, extend, MsgId, fieldId);
            break;
        }
      }
    }

    /// <summary>
    /// A box whose box_id and state are both 0 produces an empty sub-item, which still reads back
    /// as a KingBox with zeros.
    /// </summary>
    public override void Write(global::ProtoBuf.ProtoWriter writer)
    {
      if(box_id != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(box_id, writer);
      }

      if(state != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(state, writer);
      }
    }
  }

  #endregion

  #region MsgReqKingBattleBoxInfo
  /// <summary>
  /// An empty-bodied message; only its MsgId tells the receiver what is meant.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgReqKingBattleBoxInfo")]
  public class MsgReqKingBattleBoxInfo : global::ProtoBuf.Net.Msg
  {
    public MsgReqKingBattleBoxInfo() {this.MsgId = 2269713033u + 1;}
    public LuaTable extend;

    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
    }

    public override void Write(global::ProtoBuf.ProtoWriter writer)
    {
    }
  }

  #endregion

  #region MsgKingBattleBoxInfo
  /// <summary>
  /// Holds a list of KingBox entries in field 1 and reads and writes it the same way
  /// MsgKingBattleRank handles its ranks.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgKingBattleBoxInfo")]
  public class MsgKingBattleBoxInfo : global::ProtoBuf.Net.Msg
  {
    public MsgKingBattleBoxInfo() {this.MsgId = 3093452146u + 1;}
    public LuaTable extend;

    [global::ProtoBuf.ProtoMember(1, Name = @"boxs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<KingBox> boxs = new List<KingBox>();

    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
      extend = null;
      int fieldId = 0;
      while((fieldId = reader.ReadFieldHeader()) > 0)
      {
        switch(fieldId)
        {
          case 1:
          {
            // Records field 1 so the inner do-while only continues while the next headers repeat
            // that number.
            int departureMarkerInList1 = reader.FieldNumber;
            // Clearing first keeps boxes from an earlier read on this instance out of the result.
            boxs.Clear();
            do
            {
              // Each box is read inside its own sub-item token, so KingBox.Read sees only that
              // box's fields.
              var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
              var item = new KingBox(); item.Read(reader);
              boxs.Add(item);
              global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
            }while(reader.TryReadFieldHeader(departureMarkerInList1));
            break;
          }
          default:
            var LuaEnv = LuaManager.Instance.LuaEnv;
            if (extend == null)
            {
            	extend = LuaProtoUtility.CreateLuaTable(LuaEnv.L, LuaEnv.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(LuaEnv.L, reader, LuaEnv.translator, extend, MsgId, fieldId);
            break;
        }
      }
    }

    /// <summary>
    /// Each box gets its own field-1 header and length prefix. Three boxes produce three
    /// consecutive sub-items, and Read turns them back into a three-element list.
    /// </summary>
    public override void Write(global::ProtoBuf.ProtoWriter writer)
    {
      if(boxs != null)
      {
        foreach (var item in boxs)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
          var token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
          item.Write(writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
      }
    }
  }

  #endregion

  #region MsgKingBattleGetBox
  /// <summary>
  /// Carries one box_id in field 1; its layout is the same as MsgKingBattleRespBox, so only MsgId
  /// tells the two apart.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgKingBattleGetBox")]
  public class MsgKingBattleGetBox : global::ProtoBuf.Net.Msg
  {
    public MsgKingBattleGetBox() {this.MsgId = 1869666582u + 1;}
    public LuaTable extend;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"box_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int box_id;

    /// <summary>
    /// A box_id of 0 is never on the wire, so after Read it cannot be told apart from an absent
    /// field.
    /// </summary>
    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
      extend = null;
      int fieldId = 0;
      while((fieldId = reader.ReadFieldHeader()) > 0)
      {
        switch(fieldId)
        {
          case 1:
            box_id = reader.ReadInt32();
            break;
          default:
            var LuaEnv = LuaManager.Instance.LuaEnv;
            if (extend == null)
            {
            	extend = LuaProtoUtility.CreateLuaTable(LuaEnv.L, LuaEnv.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(LuaEnv.L, reader, LuaEnv.translator, extend, MsgId, fieldId);
            break;
        }
      }
    }

    public override void Write(global::ProtoBuf.ProtoWriter writer)
    {
      // Skipping 0 here pairs with the field initializer: the receiver's box_id stays 0 when
      // nothing is written.
      if(box_id != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(box_id, writer);
      }
    }
  }

  #endregion

  #region MsgKingBattleRespBox
  /// <summary>
  /// Has the same single int32 field as MsgKingBattleGetBox and the same Read and Write steps.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgKingBattleRespBox")]
  public class MsgKingBattleRespBox : global::ProtoBuf.Net.Msg
  {
    public MsgKingBattleRespBox() {this.MsgId = 3885166058u + 1;}
    public LuaTable extend;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"box_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int box_id;

    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
      extend = null;
      int fieldId = 0;
      while((fieldId = reader.ReadFieldHeader()) > 0)
      {
        switch(fieldId)
        {
          case 1:
            box_id = reader.ReadInt32();
            break;
          default:
            var LuaEnv = LuaManager.Instance.LuaEnv;
            if (extend == null)
            {
            	extend = LuaProtoUtility.CreateLuaTable(LuaEnv.L, LuaEnv.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(LuaEnv.L, reader, LuaEnv.translator, extend, MsgId, fieldId);
            break;
        }
      }
    }

    /// <summary>
    /// Writes the two header and value bytes only when box_id is non-zero; box_id = 3 gives 0x08
    /// 0x03.
    /// </summary>
    public override void Write(global::ProtoBuf.ProtoWriter writer)
    {
      if(box_id != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(box_id, writer);
      }
    }
  }

  #endregion

  #region KingBattleAward
  /// <summary>
  /// An id and num pair that MsgKingBattleFightResult carries as a list element in its field 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"KingBattleAward")]
  public class KingBattleAward : global::ProtoBuf.Net.Msg
  {
    public KingBattleAward() {this.MsgId = 1299656838u + 1;}
    public LuaTable extend;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int id;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int num;

    /// <summary>
    /// Called between StartSubItem and EndSubItem by the container, so the loop ends at the close
    /// of this award.
    /// </summary>
    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
      extend = null;
      int fieldId = 0;
      while((fieldId = reader.ReadFieldHeader()) > 0)
      {
        switch(fieldId)
        {
          case 1:
            id = reader.ReadInt32();
            break;
          case 2:
            num = reader.ReadInt32();
            break;
          default:
            var LuaEnv = LuaManager.Instance.LuaEnv;
            if (extend == null)
            {
            	extend = LuaProtoUtility.CreateLuaTable(LuaEnv.L, LuaEnv.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(LuaEnv.L, reader, LuaEnv.translator, extend, MsgId, fieldId);
            break;
        }
      }
    }

    /// <summary>
    /// An award with id 0 and num 0 writes an empty body, and the container still emits its header
    /// and a zero length.
    /// </summary>
    public override void Write(global::ProtoBuf.ProtoWriter writer)
    {
      if(id != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(id, writer);
      }

      if(num != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
      }
    }
  }

  #endregion

  #region MsgKingBattleFightResult
  /// <summary>
  /// Combines scalars in fields 1, 3 and 4 with a repeated KingBattleAward field 2; Read accepts
  /// these in any order.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgKingBattleFightResult")]
  public class MsgKingBattleFightResult : global::ProtoBuf.Net.Msg
  {
    public MsgKingBattleFightResult() {this.MsgId = 4174334173u + 1;}
    public LuaTable extend;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"streak", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int streak;

    [global::ProtoBuf.ProtoMember(2, Name = @"awards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<KingBattleAward> awards = new List<KingBattleAward>();

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int point;

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int result;

    /// <summary>
    /// Scalars are assigned wherever they appear. The awards run may come before or after them,
    /// because each run of field 2 is collected by its own do-while.
    /// </summary>
    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
      extend = null;
      int fieldId = 0;
      while((fieldId = reader.ReadFieldHeader()) > 0)
      {
        switch(fieldId)
        {
          case 1:
            streak = reader.ReadInt32();
            break;
          case 2:
          {
            // Captures field 2 so the do-while stops at the first header with another number, such
            // as the point field 3.
            int departureMarkerInList2 = reader.FieldNumber;
            // The list is emptied before the run so only awards from this input remain.
            awards.Clear();
            do
            {
              // Each award is framed by its own token, and KingBattleAward.Read stops at that
              // award's end.
              var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
              var item = new KingBattleAward(); item.Read(reader);
              awards.Add(item);
              global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
            }while(reader.TryReadFieldHeader(departureMarkerInList2));
            break;
          }
          case 3:
            point = reader.ReadInt32();
            break;
          case 4:
            result = reader.ReadInt32();
            break;
          default:
            var LuaEnv = LuaManager.Instance.LuaEnv;
            if (extend == null)
            {
            	extend = LuaProtoUtility.CreateLuaTable(LuaEnv.L, LuaEnv.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(LuaEnv.L, reader, LuaEnv.translator, extend, MsgId, fieldId);
            break;
        }
      }
    }

    /// <summary>
    /// Writes fields in number order 1, 2, 3, 4, which groups all awards together in one run
    /// between streak and point.
    /// </summary>
    public override void Write(global::ProtoBuf.ProtoWriter writer)
    {
      if(streak != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(streak, writer);
      }

      // An empty awards list writes no field 2 at all, and the receiver's list stays empty after
      // its initializer.
      if(awards != null)
      {
        foreach (var item in awards)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
          var token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
          item.Write(writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
      }

      if(point != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(point, writer);
      }

      if(result != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
      }
    }
  }

  #endregion

  #region MsgReqKingBattleTime
  /// <summary>
  /// An empty-bodied message identified only by its MsgId.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgReqKingBattleTime")]
  public class MsgReqKingBattleTime : global::ProtoBuf.Net.Msg
  {
    public MsgReqKingBattleTime() {this.MsgId = 3658668970u + 1;}
    public LuaTable extend;

    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
    }

    public override void Write(global::ProtoBuf.ProtoWriter writer)
    {
    }
  }

  #endregion

  #region MsgRespKingBattleTime
  /// <summary>
  /// Carries one int32 in field 1; 0 means the field was absent or the sender set 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRespKingBattleTime")]
  public class MsgRespKingBattleTime : global::ProtoBuf.Net.Msg
  {
    public MsgRespKingBattleTime() {this.MsgId = 1614757013u + 1;}
    public LuaTable extend;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int time;

    /// <summary>
    /// Unknown fields beside field 1 are collected into extend, as in the other classes.
    /// </summary>
    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
      extend = null;
      int fieldId = 0;
      while((fieldId = reader.ReadFieldHeader()) > 0)
      {
        switch(fieldId)
        {
          case 1:
            time = reader.ReadInt32();
            break;
          default:
            var LuaEnv = LuaManager.Instance.LuaEnv;
            if (extend == null)
            {
            	extend = LuaProtoUtility.CreateLuaTable(LuaEnv.L, LuaEnv.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(LuaEnv.L, reader, LuaEnv.translator, extend, MsgId, fieldId);
            break;
        }
      }
    }

    /// <summary>
    /// When time is 0 the message body is empty on the wire.
    /// </summary>
    public override void Write(global::ProtoBuf.ProtoWriter writer)
    {
      if(time != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(time, writer);
      }
    }
  }

  #endregion

  #region MsgLeaveKingBattle
  /// <summary>
  /// An empty-bodied message; sending it carries no data beyond its MsgId.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgLeaveKingBattle")]
  public class MsgLeaveKingBattle : global::ProtoBuf.Net.Msg
  {
    public MsgLeaveKingBattle() {this.MsgId = 3700000392u + 1;}
    public LuaTable extend;

    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
    }

    public override void Write(global::ProtoBuf.ProtoWriter writer)
    {
    }
  }

  #endregion

  #region KingBattleRole
  /// <summary>
  /// Carries four int32 fields, a repeated KingBox field 5, a nested KingBattleBaseRank field 6 and
  /// two more int32 fields 7 and 8.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"KingBattleRole")]
  public class KingBattleRole : global::ProtoBuf.Net.Msg
  {
    public KingBattleRole() {this.MsgId = 2900319760u + 1;}
    public LuaTable extend;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int times;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"win_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int win_times;

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int point;

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"streak", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int streak;

    /// <summary>
    /// Same element type and encoding as MsgKingBattleBoxInfo.boxs, but under field number 5.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, Name = @"boxs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<KingBox> boxs = new List<KingBox>();

    /// <summary>
    /// Defaults to null and stays null unless field 6 appears in the input; Write omits it while
    /// null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"base_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    public KingBattleBaseRank base_info;

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"team_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int team_id;

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"fore_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int fore_id;

    /// <summary>
    /// Dispatches eight field numbers, with separate paths for the repeated boxes and the single
    /// nested base_info.
    /// </summary>
    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
      extend = null;
      int fieldId = 0;
      while((fieldId = reader.ReadFieldHeader()) > 0)
      {
        switch(fieldId)
        {
          case 1:
            times = reader.ReadInt32();
            break;
          case 2:
            win_times = reader.ReadInt32();
            break;
          case 3:
            point = reader.ReadInt32();
            break;
          case 4:
            streak = reader.ReadInt32();
            break;
          case 5:
          {
            // Captures field 5 so consecutive box entries are read in one run and the next
            // different header goes back to the switch.
            int departureMarkerInList5 = reader.FieldNumber;
            // Clearing at the start of the run keeps boxes from an earlier read on this instance
            // out.
            boxs.Clear();
            do
            {
              var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
              var item = new KingBox(); item.Read(reader);
              boxs.Add(item);
              global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
            }while(reader.TryReadFieldHeader(departureMarkerInList5));
            break;
          }
          // A single nested message rather than a list, so there is no do-while and one sub-item
          // is read per field-6 header.
          case 6:
          {
            var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            // An existing base_info is reused rather than replaced, so its Read runs on that
            // instance; a new one is created only when none exists yet.
            if(base_info == null)
              base_info = new KingBattleBaseRank();
            base_info.Read(reader);
            // EndSubItem with the same token is required to return the reader to KingBattleRole's
            // own fields after base_info's bytes.
            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
            break;
          }
          case 7:
            team_id = reader.ReadInt32();
            break;
          case 8:
            fore_id = reader.ReadInt32();
            break;
          // Field numbers above 8 or any other undeclared number go to the Lua extension table.
          default:
            var LuaEnv = LuaManager.Instance.LuaEnv;
            if (extend == null)
            {
            	extend = LuaProtoUtility.CreateLuaTable(LuaEnv.L, LuaEnv.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(LuaEnv.L, reader, LuaEnv.translator, extend, MsgId, fieldId);
            break;
        }
      }
    }

    /// <summary>
    /// Writes fields in order 1 to 8. Scalars equal to 0 and a null base_info are skipped, and each
    /// box is its own field-5 sub-item.
    /// </summary>
    public override void Write(global::ProtoBuf.ProtoWriter writer)
    {
      if(times != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(times, writer);
      }

      if(win_times != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(win_times, writer);
      }

      if(point != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(point, writer);
      }

      if(streak != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(streak, writer);
      }

      // Each KingBox is framed by a header, StartSubItem and EndSubItem, just as when it is sent
      // alone inside MsgKingBattleBoxInfo.
      if(boxs != null)
      {
        foreach (var item in boxs)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
          var token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
          item.Write(writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
      }

      // base_info is written only when set, as one length-delimited field-6 entry that
      // KingBattleBaseRank.Write fills.
      if(base_info != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
        var token = global::ProtoBuf.ProtoWriter.StartSubItem(base_info, writer);
        base_info.Write(writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }

      // team_id and fore_id follow the same skip-if-zero rule as the earlier scalars.
      if(team_id != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(team_id, writer);
      }

      if(fore_id != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(fore_id, writer);
      }
    }
  }

  #endregion

  #region KBTeamRoleData
  /// <summary>
  /// A three-int record of id, streak and fore_id, with the same read and write pattern as the
  /// other scalar-only classes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"KBTeamRoleData")]
  public class KBTeamRoleData : global::ProtoBuf.Net.Msg
  {
    public KBTeamRoleData() {this.MsgId = 3156106439u + 1;}
    public LuaTable extend;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int id;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"streak", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int streak;

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"fore_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int fore_id;

    /// <summary>
    /// Only fields 1 to 3 are assigned; other numbers go to extend, created on first use.
    /// </summary>
    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
      extend = null;
      int fieldId = 0;
      while((fieldId = reader.ReadFieldHeader()) > 0)
      {
        switch(fieldId)
        {
          case 1:
            id = reader.ReadInt32();
            break;
          case 2:
            streak = reader.ReadInt32();
            break;
          case 3:
            fore_id = reader.ReadInt32();
            break;
          default:
            var LuaEnv = LuaManager.Instance.LuaEnv;
            if (extend == null)
            {
            	extend = LuaProtoUtility.CreateLuaTable(LuaEnv.L, LuaEnv.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(LuaEnv.L, reader, LuaEnv.translator, extend, MsgId, fieldId);
            break;
        }
      }
    }

    /// <summary>
    /// Writes id, streak and fore_id in number order, skipping zeros; id = 7 with the rest 0
    /// produces only 0x08 0x07.
    /// </summary>
    public override void Write(global::ProtoBuf.ProtoWriter writer)
    {
      if(id != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(id, writer);
      }

      if(streak != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(streak, writer);
      }

      if(fore_id != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(fore_id, writer);
      }
    }
  }

  #endregion

}
#pragma warning restore 1591, 0612, 3021
