/*
 * Defines the dungeon, transfer and roll network messages as classes that encode and decode
 * themselves in the protobuf wire format through protobuf-net's ProtoReader and ProtoWriter. Each
 * constructor stamps a fixed MsgId. Write emits only fields holding non-default values. Read loops
 * over field headers until the reader reports none left and assigns known fields by number. Any
 * unrecognised field number goes into a lazily created Lua table, extend, built from the shared
 * LuaManager Lua environment and the message's MsgId. MsgBrocastRollPoint and
 * MsgBrocastStartNewRoll nest RollPoint and NewRollInfo items, calling each item's own Read and
 * Write inside a length-delimited sub-item.
 */
namespace game_common.net_msg
{
  /// <summary>
  /// Carries a single signed dungeonid as field 1; its Read and Write set the pattern that the
  /// other single-value messages below repeat with different field names.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestJoinDungeon")]
  public class MsgRequestJoinDungeon : global::ProtoBuf.Net.Msg
  {
    public MsgRequestJoinDungeon()
    {
      // MsgId is assigned here rather than read from the stream, so a fresh instance already holds
      // it when Read runs and passes it to LuaProtoUtility.
      this.MsgId = 2928826429;
      
    }
    
    /// <summary>
    /// Collects fields whose numbers this class does not declare during Read; it stays null when
    /// every field read was known, and Write never emits it.
    /// </summary>
    public XLua.LuaTable extend;
    /// <summary>
    /// Encoded as a varint. With TwosComplement a negative value is sign-extended to ten bytes,
    /// while 5 encodes as the two bytes 0x08 0x05.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"dungeonid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int dungeonid;
    /// <summary>
    /// Fields are applied in the order they appear, and a repeated field number overwrites the
    /// earlier value. An absent field leaves the current value untouched, so only a fresh instance
    /// is sure to read back 0 for an omitted dungeonid.
    /// </summary>
    public override void  Read(ProtoBuf.ProtoReader reader)
    {
      // Reset first so a reused instance does not carry unknown fields over from a previously
      // decoded message.
      extend = null;
      int fieldNumber;
      // ReadFieldHeader returns 0 at the end of the message, or at the end of the current sub-item
      // when nested, and that ends the loop.
      while ((fieldNumber = reader.ReadFieldHeader()) > 0)
          switch (fieldNumber)
          {
              case 1:
                      dungeonid = reader.ReadInt32();
                  break;
              // The Lua environment is fetched only here, so a message made solely of declared
              // fields never touches LuaManager.
              default:
                  XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                  // Created on the first unknown field and reused for any later unknown fields in
                  // the same Read.
                  if (extend == null)
                  {
                    extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId); ;
                  }
                  // Every unknown field, whatever its number, goes through this one call with the
                  // reader positioned just after that field's header.
                  LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
          		  break;
          }
    }
    public override void  Write(ProtoBuf.ProtoWriter writer)
    {
        // Zero is the default and is skipped, so a zero dungeonid produces an empty body and the
        // receiver sees 0 only because that is the field's default.
        if(dungeonid != default(int))
        {
            // The header is (field << 3) | wire type, here (1 << 3) | 0 = 0x08.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(dungeonid, writer);
        }
    }
  }
  /// <summary>
  /// Same shape as MsgRequestJoinDungeon, with the value held in result; a result of 0 is never
  /// written and cannot be told apart from an absent field.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestJoinDungeonResult")]
  public class MsgRequestJoinDungeonResult : global::ProtoBuf.Net.Msg
  {
    public MsgRequestJoinDungeonResult()
    {
      this.MsgId = 1626213657;
      
    }
    
    public XLua.LuaTable extend;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int result;
    /// <summary>
    /// Decodes field 1 into result and routes any other field number to extend, as the request
    /// message does.
    /// </summary>
    public override void  Read(ProtoBuf.ProtoReader reader)
    {
      extend = null;
      int fieldNumber;
      while ((fieldNumber = reader.ReadFieldHeader()) > 0)
          switch (fieldNumber)
          {
              case 1:
                      result = reader.ReadInt32();
                  break;
              default:
                  XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                  if (extend == null)
                  {
                    extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId); ;
                  }
                  LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
          		  break;
          }
    }
    public override void  Write(ProtoBuf.ProtoWriter writer)
    {
        // Only a non-zero result reaches the stream; for result 2 the bytes are 0x08 0x02.
        if(result != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(result, writer);
        }
    }
  }
  /// <summary>
  /// Declares no fields, so its encoded body is always empty and only the MsgId distinguishes it.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestLeaveDungeon")]
  public class MsgRequestLeaveDungeon : global::ProtoBuf.Net.Msg
  {
    public MsgRequestLeaveDungeon()
    {
      this.MsgId = 3370057849;
      
    }
    
    public XLua.LuaTable extend;
    /// <summary>
    /// Reads no field headers and, unlike the Read methods with fields, does not reset extend, so a
    /// value a caller stored there stays.
    /// </summary>
    public override void  Read(ProtoBuf.ProtoReader reader)
    {
    }
    /// <summary>
    /// Writes nothing, so the message body has zero length.
    /// </summary>
    public override void  Write(ProtoBuf.ProtoWriter writer)
    {
    }
  }
  /// <summary>
  /// Pairs an itemid with a num as fields 1 and 2, each written only when non-zero.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DungeonItemInfo")]
  public class DungeonItemInfo : global::ProtoBuf.Net.Msg
  {
    public DungeonItemInfo()
    {
      this.MsgId = 824486945;
      
    }
    
    public XLua.LuaTable extend;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"itemid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int itemid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int num;
    /// <summary>
    /// The fields may arrive in either order; each case assigns its own field independently.
    /// </summary>
    public override void  Read(ProtoBuf.ProtoReader reader)
    {
      extend = null;
      int fieldNumber;
      while ((fieldNumber = reader.ReadFieldHeader()) > 0)
          switch (fieldNumber)
          {
              case 1:
                      itemid = reader.ReadInt32();
                  break;
              case 2:
                      num = reader.ReadInt32();
                  break;
              default:
                  XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                  if (extend == null)
                  {
                    extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId); ;
                  }
                  LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
          		  break;
          }
    }
    public override void  Write(ProtoBuf.ProtoWriter writer)
    {
        // itemid 4 with num 3 encodes as 0x08 0x04 0x10 0x03; with num 0 only the first two bytes
        // are written.
        if(itemid != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(itemid, writer);
        }
        if(num != default(int))
        {
            // Field 2 with varint wire type gives the header (2 << 3) | 0 = 0x10.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
    }
  }
  /// <summary>
  /// Carries a result and a dungeonid as fields 1 and 2, both signed and omitted when zero.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgPassDungeonResult")]
  public class MsgPassDungeonResult : global::ProtoBuf.Net.Msg
  {
    public MsgPassDungeonResult()
    {
      this.MsgId = 1801878940;
      
    }
    
    public XLua.LuaTable extend;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int result;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"dungeonid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int dungeonid;
    /// <summary>
    /// Reading field 2 before field 1 yields the same values as the reverse order, since each case
    /// writes only its own member.
    /// </summary>
    public override void  Read(ProtoBuf.ProtoReader reader)
    {
      extend = null;
      int fieldNumber;
      while ((fieldNumber = reader.ReadFieldHeader()) > 0)
          switch (fieldNumber)
          {
              case 1:
                      result = reader.ReadInt32();
                  break;
              case 2:
                      dungeonid = reader.ReadInt32();
                  break;
              default:
                  XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                  if (extend == null)
                  {
                    extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId); ;
                  }
                  LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
          		  break;
          }
    }
    public override void  Write(ProtoBuf.ProtoWriter writer)
    {
        if(result != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(result, writer);
        }
        // Written after result, so a receiver reading in stream order sees field 1 first, though
        // Read does not depend on that order.
        if(dungeonid != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(dungeonid, writer);
        }
    }
  }
  /// <summary>
  /// Holds one signed score as field 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseDungeonScore")]
  public class MsgResponseDungeonScore : global::ProtoBuf.Net.Msg
  {
    public MsgResponseDungeonScore()
    {
      this.MsgId = 3434292148;
      
    }
    
    public XLua.LuaTable extend;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int score;
    public override void  Read(ProtoBuf.ProtoReader reader)
    {
      extend = null;
      int fieldNumber;
      while ((fieldNumber = reader.ReadFieldHeader()) > 0)
          switch (fieldNumber)
          {
              case 1:
                      score = reader.ReadInt32();
                  break;
              default:
                  XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                  if (extend == null)
                  {
                    extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId); ;
                  }
                  LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
          		  break;
          }
    }
    public override void  Write(ProtoBuf.ProtoWriter writer)
    {
        // A score of 0 writes nothing, and a negative score writes ten varint bytes after the 0x08
        // header.
        if(score != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(score, writer);
        }
    }
  }
  /// <summary>
  /// Carries one signed npc_id as field 1, omitted when zero.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestTransfer")]
  public class MsgRequestTransfer : global::ProtoBuf.Net.Msg
  {
    public MsgRequestTransfer()
    {
      this.MsgId = 1649246159;
      
    }
    
    public XLua.LuaTable extend;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"npc_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int npc_id;
    public override void  Read(ProtoBuf.ProtoReader reader)
    {
      extend = null;
      int fieldNumber;
      while ((fieldNumber = reader.ReadFieldHeader()) > 0)
          switch (fieldNumber)
          {
              case 1:
                      npc_id = reader.ReadInt32();
                  break;
              default:
                  XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                  if (extend == null)
                  {
                    extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId); ;
                  }
                  LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
          		  break;
          }
    }
    public override void  Write(ProtoBuf.ProtoWriter writer)
    {
        // An npc_id of 0 leaves the body empty, which a receiver decodes back to 0.
        if(npc_id != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(npc_id, writer);
        }
    }
  }
  /// <summary>
  /// Holds one signed result as field 1, encoded and decoded the same way as the other single-field
  /// results.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseTransfer")]
  public class MsgResponseTransfer : global::ProtoBuf.Net.Msg
  {
    public MsgResponseTransfer()
    {
      this.MsgId = 2939757886;
      
    }
    
    public XLua.LuaTable extend;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int result;
    public override void  Read(ProtoBuf.ProtoReader reader)
    {
      extend = null;
      int fieldNumber;
      while ((fieldNumber = reader.ReadFieldHeader()) > 0)
          switch (fieldNumber)
          {
              case 1:
                      result = reader.ReadInt32();
                  break;
              default:
                  XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                  if (extend == null)
                  {
                    extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId); ;
                  }
                  LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
          		  break;
          }
    }
    public override void  Write(ProtoBuf.ProtoWriter writer)
    {
        if(result != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(result, writer);
        }
    }
  }
  /// <summary>
  /// Combines a string roll_uid with two repeated int fields, item_list and player_list; Read
  /// accepts both packed and unpacked lists, while Write always emits the unpacked form.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgBrocastStartRoll")]
  public class MsgBrocastStartRoll : global::ProtoBuf.Net.Msg
  {
    public MsgBrocastStartRoll()
    {
      this.MsgId = 3700652734;
      
    }
    
    public XLua.LuaTable extend;
    /// <summary>
    /// Starts as the empty literal, which Write compares against to decide whether to emit field 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roll_uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(@"")]
    public string roll_uid = @"";
    /// <summary>
    /// Repeated field 2, initialised to an empty list so Read can add to it directly.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"item_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> item_list = new global::System.Collections.Generic.List<int>();
  
    [global::ProtoBuf.ProtoMember(3, Name=@"player_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> player_list = new global::System.Collections.Generic.List<int>();
  
    /// <summary>
    /// Strings and lists are handled in the cases below; unknown fields follow the same extend
    /// route as in the simpler messages.
    /// </summary>
    public override void  Read(ProtoBuf.ProtoReader reader)
    {
      extend = null;
      int fieldNumber;
      while ((fieldNumber = reader.ReadFieldHeader()) > 0)
          switch (fieldNumber)
          {
              case 1:
                      // A length-delimited string; a later field 1 replaces the earlier value.
                      roll_uid = reader.ReadString();
                  break;
              case 2:
                      // A repeated int can arrive unpacked, one varint per header, or packed as a
                      // single length-delimited block, and the wire type on the header picks the
                      // branch.
                      if(reader.WireType != global::ProtoBuf.WireType.String)
                      {
                          // Keeps the field number so that TryReadFieldHeader consumes the next
                          // header only when it repeats that number, reading a consecutive run in
                          // one pass. For example, 0x10 0x03 0x10 0x07 adds 3, then 7.
                          int num = reader.FieldNumber;
                              do
                              {
                                  // Values are appended; the list is not cleared first, so entries
                                  // already present stay ahead of the decoded ones.
                                  item_list.Add(reader.ReadInt32());
                              } while(reader.TryReadFieldHeader(num));
                      }
                      else
                      {
                          // Packed form: for [3, 7] the bytes are 0x12 0x02 0x03 0x07.
                          // StartSubItem bounds reading to the two-byte length, and HasSubValue
                          // turns false at its end.
                          ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                          while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                          {
                              item_list.Add(reader.ReadInt32());
                          }
                          // Must pair with StartSubItem to return the reader to the enclosing
                          // message before the next header is read.
                          global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                      }
                  break;
              case 3:
                      // Field 3 is decoded the same two ways into player_list, appending in the
                      // same manner.
                      if(reader.WireType != global::ProtoBuf.WireType.String)
                      {
                          int num = reader.FieldNumber;
                              do
                              {
                                  player_list.Add(reader.ReadInt32());
                              } while(reader.TryReadFieldHeader(num));
                      }
                      else
                      {
                          ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                          while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                          {
                              player_list.Add(reader.ReadInt32());
                          }
                          global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                      }
                  break;
              default:
                  XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                  if (extend == null)
                  {
                    extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId); ;
                  }
                  LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
          		  break;
          }
    }
    /// <summary>
    /// An empty list writes nothing for its field, and field order in the output is roll_uid, then
    /// all item_list values, then all player_list values.
    /// </summary>
    public override void  Write(ProtoBuf.ProtoWriter writer)
    {
        // roll_uid is omitted when it equals its initial value.
        if(roll_uid != @"")
        {
            // String wire type gives the header (1 << 3) | 2 = 0x0A, followed by the UTF-8 length
            // and bytes.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(roll_uid, writer);
        }
        if (item_list != null) {
            // Each element gets its own 0x10 header, so [3, 7] becomes 0x10 0x03 0x10 0x07, the
            // unpacked form that the first Read branch consumes.
            foreach(int i in item_list) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(i, writer);
            }
        }
        if (player_list != null) {
            foreach(int i in player_list) {
                // player_list elements use header (3 << 3) | 0 = 0x18, one per value.
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(i, writer);
            }
        }
    }
  }
  /// <summary>
  /// Sends a roll_uid string with a signed roll_type; each is omitted when it holds its initial
  /// value.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestRoll")]
  public class MsgRequestRoll : global::ProtoBuf.Net.Msg
  {
    public MsgRequestRoll()
    {
      this.MsgId = 3293541232;
      
    }
    
    public XLua.LuaTable extend;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roll_uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(@"")]
    public string roll_uid = @"";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"roll_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int roll_type;
    public override void  Read(ProtoBuf.ProtoReader reader)
    {
      extend = null;
      int fieldNumber;
      while ((fieldNumber = reader.ReadFieldHeader()) > 0)
          switch (fieldNumber)
          {
              case 1:
                      roll_uid = reader.ReadString();
                  break;
              case 2:
                      roll_type = reader.ReadInt32();
                  break;
              default:
                  XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                  if (extend == null)
                  {
                    extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId); ;
                  }
                  LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
          		  break;
          }
    }
    public override void  Write(ProtoBuf.ProtoWriter writer)
    {
        // The string is written before the int, matching field numbers 1 and 2.
        if(roll_uid != @"")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(roll_uid, writer);
        }
        if(roll_type != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(roll_type, writer);
        }
    }
  }
  /// <summary>
  /// Used both as a standalone message and as an element nested in MsgBrocastRollPoint; player_id
  /// is unsigned, while point and status are signed.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RollPoint")]
  public class RollPoint : global::ProtoBuf.Net.Msg
  {
    public RollPoint()
    {
      this.MsgId = 1563600117;
      
    }
    
    public XLua.LuaTable extend;
    /// <summary>
    /// Read with ReadUInt32 and written with WriteUInt32, so values up to 4294967295 fit without
    /// the ten-byte sign extension a negative int gets.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint player_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int point;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int status;
    /// <summary>
    /// When nested, the parent's StartSubItem has already bounded the reader, so ReadFieldHeader
    /// returns 0 at the end of this item rather than at the end of the whole message.
    /// </summary>
    public override void  Read(ProtoBuf.ProtoReader reader)
    {
      extend = null;
      int fieldNumber;
      while ((fieldNumber = reader.ReadFieldHeader()) > 0)
          switch (fieldNumber)
          {
              case 1:
                      player_id = reader.ReadUInt32();
                  break;
              case 2:
                      point = reader.ReadInt32();
                  break;
              case 3:
                      status = reader.ReadInt32();
                  break;
              // Unknown fields inside a nested item land in the item's own extend table, built
              // with RollPoint's MsgId rather than the parent's.
              default:
                  XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                  if (extend == null)
                  {
                    extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId); ;
                  }
                  LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
          		  break;
          }
    }
    /// <summary>
    /// Writes at most three fields; an all-zero RollPoint writes none, and as a nested element it
    /// still appears with a zero length prefix.
    /// </summary>
    public override void  Write(ProtoBuf.ProtoWriter writer)
    {
        if(player_id != default(uint))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(player_id, writer);
        }
        if(point != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(point, writer);
        }
        if(status != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(status, writer);
        }
    }
  }
  /// <summary>
  /// Carries a repeated list of RollPoint items as length-delimited field 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgBrocastRollPoint")]
  public class MsgBrocastRollPoint : global::ProtoBuf.Net.Msg
  {
    public MsgBrocastRollPoint()
    {
      this.MsgId = 2716167797;
      
    }
    
    public XLua.LuaTable extend;
    /// <summary>
    /// Initialised empty; Read fills it with new RollPoint instances, and Write walks it in order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"roll_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<RollPoint> roll_list = new global::System.Collections.Generic.List<RollPoint>();
  
    public override void  Read(ProtoBuf.ProtoReader reader)
    {
      extend = null;
      int fieldNumber;
      while ((fieldNumber = reader.ReadFieldHeader()) > 0)
          switch (fieldNumber)
          {
              case 1:
                      // Each element is one length-delimited field 1, and the loop keeps reading
                      // elements while the next header is also field 1.
                      int num = reader.FieldNumber;
                      // Cleared before the first element of a run, so after a single run the list
                      // holds exactly the decoded elements.
                      roll_list.Clear();
                      do
                      {
                           // The token bounds the nested read to this element's length prefix, so
                           // item.Read stops at the element's end instead of consuming the
                           // parent's remaining fields.
                           global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            RollPoint item = new RollPoint();
                            // Each element gets a fresh RollPoint, so nothing carries over between
                            // elements, including extend.
                            item.Read(reader);
                            roll_list.Add(item);
                            // Returns the reader to the parent level before TryReadFieldHeader
                            // looks for the next element.
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                      } while(reader.TryReadFieldHeader(num));
                  break;
              default:
                  XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                  if (extend == null)
                  {
                    extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId); ;
                  }
                  LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
          		  break;
          }
    }
    public override void  Write(ProtoBuf.ProtoWriter writer)
    {
        // Each element is written under header 0x0A as a length-delimited sub-item; an empty list
        // writes nothing.
        if (roll_list != null) {
            foreach(var sub_roll_list in roll_list)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                // The order is header, StartSubItem, the element's own fields, and EndSubItem,
                // which produces the length prefix around the element.
                ProtoBuf.SubItemToken sub_roll_list_token = global::ProtoBuf.ProtoWriter.StartSubItem(sub_roll_list, writer);
                sub_roll_list.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(sub_roll_list_token, writer);
            }
        }
    }
  }
  /// <summary>
  /// Pairs a roll_uid string with a signed item_id, and appears as an element nested in
  /// MsgBrocastStartNewRoll.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NewRollInfo")]
  public class NewRollInfo : global::ProtoBuf.Net.Msg
  {
    public NewRollInfo()
    {
      this.MsgId = 638865230;
      
    }
    
    public XLua.LuaTable extend;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roll_uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(@"")]
    public string roll_uid = @"";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int item_id;
    /// <summary>
    /// As with RollPoint, a nested NewRollInfo reads only up to the bound its parent set, and its
    /// unknown fields go to its own extend.
    /// </summary>
    public override void  Read(ProtoBuf.ProtoReader reader)
    {
      extend = null;
      int fieldNumber;
      while ((fieldNumber = reader.ReadFieldHeader()) > 0)
          switch (fieldNumber)
          {
              case 1:
                      roll_uid = reader.ReadString();
                  break;
              case 2:
                      item_id = reader.ReadInt32();
                  break;
              default:
                  XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                  if (extend == null)
                  {
                    extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId); ;
                  }
                  LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
          		  break;
          }
    }
    public override void  Write(ProtoBuf.ProtoWriter writer)
    {
        if(roll_uid != @"")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(roll_uid, writer);
        }
        if(item_id != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(item_id, writer);
        }
    }
  }
  /// <summary>
  /// Repeats the MsgBrocastRollPoint layout with NewRollInfo elements under field 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgBrocastStartNewRoll")]
  public class MsgBrocastStartNewRoll : global::ProtoBuf.Net.Msg
  {
    public MsgBrocastStartNewRoll()
    {
      this.MsgId = 1152458830;
      
    }
    
    public XLua.LuaTable extend;
    [global::ProtoBuf.ProtoMember(1, Name=@"roll_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NewRollInfo> roll_list = new global::System.Collections.Generic.List<NewRollInfo>();
  
    public override void  Read(ProtoBuf.ProtoReader reader)
    {
      extend = null;
      int fieldNumber;
      while ((fieldNumber = reader.ReadFieldHeader()) > 0)
          switch (fieldNumber)
          {
              case 1:
                      // Clears the list, then reads consecutive field 1 entries, each bounded by a
                      // sub-item token and decoded by a fresh NewRollInfo.
                      int num = reader.FieldNumber;
                      roll_list.Clear();
                      do
                      {
                           global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            NewRollInfo item = new NewRollInfo();
                            item.Read(reader);
                            roll_list.Add(item);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                      } while(reader.TryReadFieldHeader(num));
                  break;
              default:
                  XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                  if (extend == null)
                  {
                    extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId); ;
                  }
                  LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
          		  break;
          }
    }
    public override void  Write(ProtoBuf.ProtoWriter writer)
    {
        if (roll_list != null) {
            foreach(var sub_roll_list in roll_list)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                // The element's Write runs between StartSubItem and EndSubItem so that its fields
                // sit inside the length prefix.
                ProtoBuf.SubItemToken sub_roll_list_token = global::ProtoBuf.ProtoWriter.StartSubItem(sub_roll_list, writer);
                sub_roll_list.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(sub_roll_list_token, writer);
            }
        }
    }
  }
  /// <summary>
  /// Same layout as MsgRequestRoll, a roll_uid string with a signed roll_type, under its own MsgId.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestNewRoll")]
  public class MsgRequestNewRoll : global::ProtoBuf.Net.Msg
  {
    public MsgRequestNewRoll()
    {
      this.MsgId = 2166865578;
      
    }
    
    public XLua.LuaTable extend;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roll_uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(@"")]
    public string roll_uid = @"";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"roll_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int roll_type;
    public override void  Read(ProtoBuf.ProtoReader reader)
    {
      extend = null;
      int fieldNumber;
      while ((fieldNumber = reader.ReadFieldHeader()) > 0)
          switch (fieldNumber)
          {
              case 1:
                      roll_uid = reader.ReadString();
                  break;
              case 2:
                      roll_type = reader.ReadInt32();
                  break;
              default:
                  XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                  if (extend == null)
                  {
                    extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId); ;
                  }
                  LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
          		  break;
          }
    }
    public override void  Write(ProtoBuf.ProtoWriter writer)
    {
        if(roll_uid != @"")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(roll_uid, writer);
        }
        if(roll_type != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(roll_type, writer);
        }
    }
  }
  /// <summary>
  /// Returns a roll_uid with a signed point; a point of 0 is not written and decodes as the
  /// default.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseNewRoll")]
  public class MsgResponseNewRoll : global::ProtoBuf.Net.Msg
  {
    public MsgResponseNewRoll()
    {
      this.MsgId = 578542687;
      
    }
    
    public XLua.LuaTable extend;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roll_uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(@"")]
    public string roll_uid = @"";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int point;
    public override void  Read(ProtoBuf.ProtoReader reader)
    {
      extend = null;
      int fieldNumber;
      while ((fieldNumber = reader.ReadFieldHeader()) > 0)
          switch (fieldNumber)
          {
              case 1:
                      roll_uid = reader.ReadString();
                  break;
              case 2:
                      point = reader.ReadInt32();
                  break;
              default:
                  XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                  if (extend == null)
                  {
                    extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId); ;
                  }
                  LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
          		  break;
          }
    }
    public override void  Write(ProtoBuf.ProtoWriter writer)
    {
        // With roll_uid at its initial value and point 0, the body is empty.
        if(roll_uid != @"")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(roll_uid, writer);
        }
        if(point != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(point, writer);
        }
    }
  }
  /// <summary>
  /// Declares no fields; Read reads no headers and leaves extend as it is, and Write produces an
  /// empty body.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestLastSecond")]
  public class MsgRequestLastSecond : global::ProtoBuf.Net.Msg
  {
    public MsgRequestLastSecond()
    {
      this.MsgId = 1362980497;
      
    }
    
    public XLua.LuaTable extend;
    public override void  Read(ProtoBuf.ProtoReader reader)
    {
    }
    public override void  Write(ProtoBuf.ProtoWriter writer)
    {
    }
  }
}
