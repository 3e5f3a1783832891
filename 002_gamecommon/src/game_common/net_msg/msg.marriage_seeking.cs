/*
 * Serializable message classes that each encode and decode their own protobuf fields with
 * protobuf-net's ProtoReader and ProtoWriter. Read loops over field headers until the reader
 * reports zero. It assigns each known field number to a public field and hands any other number to
 * a Lua table, created on demand from the shared LuaManager environment. Write emits only
 * non-default scalars, in ascending field-number order, and writes each list element or nested
 * message as its own length-delimited record. Several types nest others: MarriageSeekingDataList
 * holds MarriageSeekingSingleData, which holds VisitedPlayerData, and the list and details
 * responses hold MarriageSeekingBasicInfo and DyeData.
 */
namespace game_common.net_msg {
  /// <summary>
  /// Nests VisitedPlayerData entries and is itself the element type of MarriageSeekingDataList, so
  /// its Read and Write may also run inside a sub-item opened by that list's code. At that depth
  /// ReadFieldHeader returns zero at the end of the enclosing length, which is what stops this Read
  /// loop.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MarriageSeekingSingleData")]
  public class MarriageSeekingSingleData : ProtoBuf.Net.Msg {
    /// <summary>
    /// Holds fields whose numbers the switch in Read does not recognise. It stays null unless such
    /// a field arrives and is reset on every Read. Write never serializes it, so unknown fields do
    /// not survive a read-then-write round trip.
    /// </summary>
    public XLua.LuaTable extend = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int player_id = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"declaration", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string declaration = "";
    /// <summary>
    /// Repeated field 3 with no DefaultValue, where an empty list is the absent state: Write sends
    /// nothing for an empty list, so an empty list and a missing field look the same on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"player_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<game_common.net_msg.VisitedPlayerData> player_list = new global::System.Collections.Generic.List<game_common.net_msg.VisitedPlayerData>();
		
    /// <summary>
    /// Unsigned, so Write sends it as a plain varint; for example 300 becomes header 0x20 followed
    /// by bytes 0xAC 0x02, and zero is not sent at all.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint end_time = default(uint);
  
    /// <summary>
    /// MsgId comes from the Msg base class. Each class in this document sets its own constant and
    /// no two are equal, so code keyed on MsgId, including the Lua calls in Read, can tell these
    /// message types apart.
    /// </summary>
    public MarriageSeekingSingleData () {
      this.MsgId = 4166665071;
    }
    # region ReadUWrite
    /// <summary>
    /// Fills this instance from the reader's current message or sub-item. A scalar field is
    /// assigned only when its number appears, so on a reused instance a field missing from the
    /// input keeps its previous value. Only extend, and player_list when field 3 appears, are
    /// reset.
    /// </summary>
    public override void Read(ProtoBuf.ProtoReader reader)
    {
      // Cleared first so that Lua data from an earlier Read of this instance is not mixed with the
      // new message.
      extend = null;
      int num;
      // ReadFieldHeader returns 0 at the end of the input or of the current sub-item, which ends
      // the loop. Fields may arrive in any order because each is dispatched by its number.
      while ((num = reader.ReadFieldHeader()) > 0)
      switch (num)
      {
        
          case 1:
              // A varint read as int32; with player_id 150 the bytes after header 0x08 are 0x96
              // 0x01.
              player_id = reader.ReadInt32();
              break;
          
          case 2:
              declaration = reader.ReadString();
              break;
          
          case 3:
              // Keeps the field number so the do-while below goes on reading only while the next
              // header is also field 3.
              var num_0 = reader.FieldNumber;
              // Clearing at the start of a run makes the list reflect this message only. Elements
              // are expected back to back: if field 3 appeared again after another field, this
              // case would run again and drop the items read so far.
              player_list.Clear(); 
              do{
                  // StartSubItem reads the element's length prefix and bounds the reader to it, so
                  // the nested Read stops at that element's end. EndSubItem must then get the same
                  // token to restore the outer bounds before the next header is read.
                  ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                  game_common.net_msg.VisitedPlayerData obj = new game_common.net_msg.VisitedPlayerData();
                  obj.Read(reader);
                  player_list.Add(obj);
                  ProtoBuf.ProtoReader.EndSubItem(token, reader);
              }while(reader.TryReadFieldHeader(num_0));
              break;
          
          case 4:
              end_time = reader.ReadUInt32();
              break;
          
          // Any field number not handled above goes to the Lua side, so LuaManager.Instance.LuaEnv
          // must be available whenever such a field is decoded.
          default:
            var luaEnv = LuaManager.Instance.LuaEnv;
            // The table is created only on the first unknown field of this Read and reused for
            // later ones, so a message with no unknown fields leaves extend null.
            if(extend == null){
              extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
            }
            // The loop reads the next header right after this call, so ReadFieldItem has to
            // consume the whole field payload for the stream to stay aligned.
            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
            break;
      }
    }
      
    /// <summary>
    /// Writes fields in ascending number order and skips values equal to their defaults. A
    /// receiver's Read therefore leaves those fields at whatever the target object already holds.
    /// </summary>
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
        // The header byte is (field << 3) | wire type, so field 1 as a varint gives 0x08. Under
        // the standard int32 varint encoding, a negative player_id is sign-extended to 64 bits and
        // takes ten bytes.
        if (player_id != default(int)) {
          ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
          ProtoBuf.ProtoWriter.WriteInt32(player_id, writer);
        }
            
        // Field 2 with wire type String gives header 0x12, so the text "abc" is written as 0x12
        // 0x03 followed by its three bytes.
        if (declaration != "") {
          ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
          ProtoBuf.ProtoWriter.WriteString(declaration, writer);
        }
            
        // Elements are written unpacked: each gets its own field-3 header and length prefix, which
        // is the shape the do-while in Read expects.
        if (player_list != null)
        {
          global::System.Collections.Generic.List<game_common.net_msg.VisitedPlayerData> lst = player_list;
                    
          foreach(var item in lst){
            // (3 << 3) | 2 gives header 0x1A before every element. EndSubItem completes the length
            // prefix once item.Write has written that element's fields.
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
            item.Write(writer);
            ProtoBuf.ProtoWriter.EndSubItem(subItemToken, writer);
          }
        }
            
        if (end_time != default(uint)) {
          ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
          ProtoBuf.ProtoWriter.WriteUInt32(end_time, writer);
        }
              
    }
    # endregion
  }
  
  /// <summary>
  /// Wraps a list of MarriageSeekingSingleData under field 1; with three elements the wire holds
  /// three length-delimited records, each headed by 0x0A.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MarriageSeekingDataList")]
  public class MarriageSeekingDataList : ProtoBuf.Net.Msg {
    public XLua.LuaTable extend = null;
    [global::ProtoBuf.ProtoMember(1, Name=@"data_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<game_common.net_msg.MarriageSeekingSingleData> data_list = new global::System.Collections.Generic.List<game_common.net_msg.MarriageSeekingSingleData>();
  
    public MarriageSeekingDataList () {
      this.MsgId = 1816767028;
    }
    # region ReadUWrite
    public override void Read(ProtoBuf.ProtoReader reader)
    {
      extend = null;
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      switch (num)
      {
        
          case 1:
              var num_0 = reader.FieldNumber;
              // Same run-based decoding as player_list: the list is cleared when a run of field 1
              // starts, then each element is read inside its own sub-item until the next header is
              // not field 1.
              data_list.Clear(); 
              do{
                  ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                  // Each element is a fresh object, so its fields and extend start from their
                  // initializers rather than from a previous element.
                  game_common.net_msg.MarriageSeekingSingleData obj = new game_common.net_msg.MarriageSeekingSingleData();
                  obj.Read(reader);
                  data_list.Add(obj);
                  ProtoBuf.ProtoReader.EndSubItem(token, reader);
              }while(reader.TryReadFieldHeader(num_0));
              break;
          
          default:
            var luaEnv = LuaManager.Instance.LuaEnv;
            if(extend == null){
              extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
            break;
      }
    }
      
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
      // An empty list writes zero bytes, so the encoded message is empty and decodes back to an
      // empty list.
      if (data_list != null)
      {
          global::System.Collections.Generic.List<game_common.net_msg.MarriageSeekingSingleData> lst = data_list;
                    
          foreach(var item in lst){
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
            item.Write(writer);
            ProtoBuf.ProtoWriter.EndSubItem(subItemToken, writer);
          }
      }
            
    }
    # endregion
  }
  
  /// <summary>
  /// A single unsigned count under field 1. A zero count is omitted by Write and reads back as zero
  /// because the initializer is zero.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MarriageSeekingTotalNum")]
  public class MarriageSeekingTotalNum : ProtoBuf.Net.Msg {
    public XLua.LuaTable extend = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"total_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint total_num = default(uint);
  
    public MarriageSeekingTotalNum () {
      this.MsgId = 4023128159;
    }
    # region ReadUWrite
    public override void Read(ProtoBuf.ProtoReader reader)
    {
      extend = null;
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      switch (num)
      {
        
          case 1:
              total_num = reader.ReadUInt32();
              break;
          
          default:
            var luaEnv = LuaManager.Instance.LuaEnv;
            if(extend == null){
              extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
            break;
      }
    }
      
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
        if (total_num != default(uint)) {
          ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
          ProtoBuf.ProtoWriter.WriteUInt32(total_num, writer);
        }
              
    }
    # endregion
  }
  
  /// <summary>
  /// Four optional scalar fields. It is the element type of the info list in
  /// MsgMarriageSeekingInfoListResponse and is decoded there inside a sub-item.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MarriageSeekingBasicInfo")]
  public class MarriageSeekingBasicInfo : ProtoBuf.Net.Msg {
    public XLua.LuaTable extend = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int player_id = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"fight_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int fight_point = default(int);
  
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int sex = default(int);
   
    public MarriageSeekingBasicInfo () {
      this.MsgId = 4220566569;
    }
    # region ReadUWrite
    /// <summary>
    /// Each case overwrites its field, so if the same number appears twice in one message the last
    /// value wins.
    /// </summary>
    public override void Read(ProtoBuf.ProtoReader reader)
    {
      extend = null;
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      switch (num)
      {
        
          case 1:
              player_id = reader.ReadInt32();
              break;
          
          case 2:
              name = reader.ReadString();
              break;
          
          case 3:
              fight_point = reader.ReadInt32();
              break;
          
          case 4:
              sex = reader.ReadInt32();
              break;
          
          default:
            var luaEnv = LuaManager.Instance.LuaEnv;
            if(extend == null){
              extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
            break;
      }
    }
      
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
        if (player_id != default(int)) {
          ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
          ProtoBuf.ProtoWriter.WriteInt32(player_id, writer);
        }
            
        // An empty name is skipped like a zero number, so an empty name and a missing one decode
        // the same way.
        if (name != "") {
          ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
          ProtoBuf.ProtoWriter.WriteString(name, writer);
        }
            
        if (fight_point != default(int)) {
          ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
          ProtoBuf.ProtoWriter.WriteInt32(fight_point, writer);
        }
            
        if (sex != default(int)) {
          ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
          ProtoBuf.ProtoWriter.WriteInt32(sex, writer);
        }
              
    }
    # endregion
  }

  
  /// <summary>
  /// Holds player_id, name, an unsigned match_value and declaration. It has no nested messages, so
  /// Read and Write handle only varints and strings.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RecommendPlayerData")]
  public class RecommendPlayerData : ProtoBuf.Net.Msg {
    public XLua.LuaTable extend = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int player_id = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name = "";
    /// <summary>
    /// Unlike most numeric fields here it is unsigned and read with ReadUInt32. A value above
    /// int.MaxValue, such as 3000000000, still fits and is sent as a five-byte varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"match_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint match_value = default(uint);
  
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"declaration", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string declaration = "";

  
    public RecommendPlayerData () {
      this.MsgId = 2689951734;
    }
    # region ReadUWrite
    public override void Read(ProtoBuf.ProtoReader reader)
    {
      extend = null;
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      switch (num)
      {
        
          case 1:
              player_id = reader.ReadInt32();
              break;
          
          case 2:
              name = reader.ReadString();
              break;
          
          case 3:
              match_value = reader.ReadUInt32();
              break;
          
          case 4:
              declaration = reader.ReadString();
              break;
          
          default:
            var luaEnv = LuaManager.Instance.LuaEnv;
            if(extend == null){
              extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
            break;
      }
    }
      
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
        if (player_id != default(int)) {
          ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
          ProtoBuf.ProtoWriter.WriteInt32(player_id, writer);
        }
            
        if (name != "") {
          ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
          ProtoBuf.ProtoWriter.WriteString(name, writer);
        }
            
        if (match_value != default(uint)) {
          ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
          ProtoBuf.ProtoWriter.WriteUInt32(match_value, writer);
        }
            
        if (declaration != "") {
          ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
          ProtoBuf.ProtoWriter.WriteString(declaration, writer);
        }
              
    }
    # endregion
  }
  
  /// <summary>
  /// Carries one int result under field 1. A zero result produces an empty body, so the receiver
  /// cannot tell zero from absent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgDeclarationResponse")]
  public class MsgDeclarationResponse : ProtoBuf.Net.Msg {
    public XLua.LuaTable extend = null;
  
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int result = default(int);
  
    public MsgDeclarationResponse () {
      this.MsgId = 1187675080;
    }
    # region ReadUWrite
    public override void Read(ProtoBuf.ProtoReader reader)
    {
      extend = null;
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      switch (num)
      {
        
          case 1:
              result = reader.ReadInt32();
              break;
          
          default:
            var luaEnv = LuaManager.Instance.LuaEnv;
            if(extend == null){
              extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
            break;
      }
    }
      
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
        if (result != default(int)) {
          ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
          ProtoBuf.ProtoWriter.WriteInt32(result, writer);
        }
              
    }
    # endregion
  }
    
  /// <summary>
  /// Has no fields: Read and Write are empty, so the message body is zero bytes and only MsgId
  /// distinguishes it. Read does not reset extend.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgMarriageSeekingInfoTotalNumRequest")]
  public class MsgMarriageSeekingInfoTotalNumRequest : ProtoBuf.Net.Msg {
    public XLua.LuaTable extend = null;
  
    public MsgMarriageSeekingInfoTotalNumRequest () {
      this.MsgId = 2305685641;
    }
    # region ReadUWrite
    public override void Read(ProtoBuf.ProtoReader reader)
    {
    }
      
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
    }
    # endregion
  }
  /// <summary>
  /// Same single-field layout as MarriageSeekingTotalNum but with its own MsgId. total_num starts
  /// at 0, which equals default(uint), so the initializer and the Write check agree.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgMarriageSeekingInfoTotalNumResponse")]
  public class MsgMarriageSeekingInfoTotalNumResponse : ProtoBuf.Net.Msg {
    public XLua.LuaTable extend = null;
  
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"total_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint total_num = 0;
  
    public MsgMarriageSeekingInfoTotalNumResponse () {
      this.MsgId = 3390915805;
    }
    # region ReadUWrite
    public override void Read(ProtoBuf.ProtoReader reader)
    {
      extend = null;
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      switch (num)
      {
        
          case 1:
              total_num = reader.ReadUInt32();
              break;
          
          default:
            var luaEnv = LuaManager.Instance.LuaEnv;
            if(extend == null){
              extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
            break;
      }
    }
      
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
        if (total_num != default(uint)) {
          ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
          ProtoBuf.ProtoWriter.WriteUInt32(total_num, writer);
        }
              
    }
    # endregion
  }

  /// <summary>
  /// Two unsigned bounds under fields 1 and 2, each sent only when nonzero. A request with
  /// begin_index 0 and end_index 20 carries just field 2: header 0x10, then 0x14.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgMarriageSeekingInfoListRequest")]
  public class MsgMarriageSeekingInfoListRequest : ProtoBuf.Net.Msg {
    public XLua.LuaTable extend = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"begin_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint begin_index = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"end_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint end_index = default(uint);
  
    public MsgMarriageSeekingInfoListRequest () {
      this.MsgId = 4211939875;
    }
    # region ReadUWrite
    public override void Read(ProtoBuf.ProtoReader reader)
    {
      extend = null;
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      switch (num)
      {
        
          case 1:
              begin_index = reader.ReadUInt32();
              break;
          
          case 2:
              end_index = reader.ReadUInt32();
              break;
          
          default:
            var luaEnv = LuaManager.Instance.LuaEnv;
            if(extend == null){
              extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
            break;
      }
    }
      
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
        if (begin_index != default(uint)) {
          ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
          ProtoBuf.ProtoWriter.WriteUInt32(begin_index, writer);
        }
            
        if (end_index != default(uint)) {
          ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
          ProtoBuf.ProtoWriter.WriteUInt32(end_index, writer);
        }
              
    }
    # endregion
  }
  
  /// <summary>
  /// Uses the same two bounds as the request layout and adds repeated field 3, holding
  /// MarriageSeekingBasicInfo elements.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgMarriageSeekingInfoListResponse")]
  public class MsgMarriageSeekingInfoListResponse : ProtoBuf.Net.Msg {
    public XLua.LuaTable extend = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"begin_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint begin_index = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"end_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint end_index = default(uint);

    [global::ProtoBuf.ProtoMember(3, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<game_common.net_msg.MarriageSeekingBasicInfo> info = new global::System.Collections.Generic.List<game_common.net_msg.MarriageSeekingBasicInfo>();
  
    public MsgMarriageSeekingInfoListResponse () {
      this.MsgId = 4234964681;
    }
    # region ReadUWrite
    public override void Read(ProtoBuf.ProtoReader reader)
    {
      extend = null;
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      switch (num)
      {
        
          case 1:
              begin_index = reader.ReadUInt32();
              break;
          
          case 2:
              end_index = reader.ReadUInt32();
              break;
          
          case 3:
              var num_0 = reader.FieldNumber;
              // Field 3 is a run of sub-items decoded like player_list above, so each new run
              // replaces the list instead of appending to it.
              info.Clear(); 
              do{
                  ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                  game_common.net_msg.MarriageSeekingBasicInfo obj = new game_common.net_msg.MarriageSeekingBasicInfo();
                  obj.Read(reader);
                  info.Add(obj);
                  ProtoBuf.ProtoReader.EndSubItem(token, reader);
              }while(reader.TryReadFieldHeader(num_0));
              break;
          
          default:
            var luaEnv = LuaManager.Instance.LuaEnv;
            if(extend == null){
              extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
            break;
      }
    }
      
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
      if (begin_index != default(uint)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(begin_index, writer);
      }
            
      if (end_index != default(uint)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(end_index, writer);
      }
            
      // Each info element gets header 0x1A and its own length. An element whose fields are all
      // default still writes 0x1A 0x00, and Read then creates an element for it, so the count is
      // preserved.
      if (info != null)
      {
        global::System.Collections.Generic.List<game_common.net_msg.MarriageSeekingBasicInfo> lst = info;
                    
        foreach(var item in lst){
          ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
          ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
          item.Write(writer);
          ProtoBuf.ProtoWriter.EndSubItem(subItemToken, writer);
        }
      }
            
    }
    # endregion
  }
  
  /// <summary>
  /// Carries one int under field 1; a zero viewed_player_id is not written and reads back as zero.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgMarriageSeekingDetailsRequest")]
  public class MsgMarriageSeekingDetailsRequest : ProtoBuf.Net.Msg {
    public XLua.LuaTable extend = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"viewed_player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int viewed_player_id = default(int);
  
    public MsgMarriageSeekingDetailsRequest () {
      this.MsgId = 3866309353;
    }
    # region ReadUWrite
    public override void Read(ProtoBuf.ProtoReader reader)
    {
      extend = null;
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      switch (num)
      {
        
          case 1:
              viewed_player_id = reader.ReadInt32();
              break;
          
          default:
            var luaEnv = LuaManager.Instance.LuaEnv;
            if(extend == null){
              extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
            break;
      }
    }
      
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
        if (viewed_player_id != default(int)) {
          ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
          ProtoBuf.ProtoWriter.WriteInt32(viewed_player_id, writer);
        }
              
    }
    # endregion
  }
  
  /// <summary>
  /// Nine scalar fields plus one nested DyeData, numbered 1 to 10. The fields are not declared in
  /// number order, but Write still emits them in number order.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgMarriageSeekingDetailsResponse")]
  public class MsgMarriageSeekingDetailsResponse : ProtoBuf.Net.Msg {
    public XLua.LuaTable extend = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"viewed_player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int viewed_player_id = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int result = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int sex = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int career = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"model_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int model_id = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"fight_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int fight_point = default(int);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"dyedata", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public game_common.net_msg.DyeData dyedata = null;
    /// <summary>
    /// Declared before declaration but numbered 10, so Write sends it last; its header byte is (10
    /// &lt;&lt; 3) | 0 = 0x50.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level = default(int);
  
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"declaration", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string declaration = "";
  
    public MsgMarriageSeekingDetailsResponse () {
      this.MsgId = 2277522255;
    }
    # region ReadUWrite
    public override void Read(ProtoBuf.ProtoReader reader)
    {
      extend = null;
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      switch (num)
      {
        
          case 1:
              viewed_player_id = reader.ReadInt32();
              break;
          
          case 2:
              result = reader.ReadInt32();
              break;
          
          case 3:
              name = reader.ReadString();
              break;
          
          case 4:
              sex = reader.ReadInt32();
              break;
          
          case 5:
              career = reader.ReadInt32();
              break;
          
          case 6:
              model_id = reader.ReadInt32();
              break;
          
          case 7:
              fight_point = reader.ReadInt32();
              break;
          
          case 8:
              // Nested message under field 8; the sub-item token bounds DyeData.Read to its own
              // length prefix.
              ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
              // An existing dyedata is read into rather than replaced. If field 8 occurs more than
              // once, or the instance is reused, the data goes into the same DyeData object,
              // unlike the lists above, which are cleared.
              if (dyedata == null) dyedata = new game_common.net_msg.DyeData();
              dyedata.Read(reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              break;
          
          case 9:
              declaration = reader.ReadString();
              break;
          
          case 10:
              level = reader.ReadInt32();
              break;
          
          default:
            var luaEnv = LuaManager.Instance.LuaEnv;
            if(extend == null){
              extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
            break;
      }
    }
      
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
      if (viewed_player_id != default(int)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(viewed_player_id, writer);
      }
            
      // result is a signed int: -1 is written as header 0x10 followed by ten varint bytes, while 0
      // is omitted entirely.
      if (result != default(int)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(result, writer);
      }
            
      if (name != "") {
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(name, writer);
      }
            
      if (sex != default(int)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(sex, writer);
      }
            
      if (career != default(int)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(career, writer);
      }
            
      if (model_id != default(int)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(model_id, writer);
      }
            
      if (fight_point != default(int)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(fight_point, writer);
      }
            
      // A null dyedata writes nothing. A non-null one always writes header 0x42 and a length, even
      // when all of its own fields are default, so the receiver then gets a non-null DyeData.
      if (dyedata != null) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
        ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoWriter.StartSubItem(dyedata, writer);
        dyedata.Write(writer);
        ProtoBuf.ProtoWriter.EndSubItem(subItemToken, writer);
      }
            
      // Written after field 8 and before field 10, keeping ascending number order whatever the
      // declaration order.
      if (declaration != "") {
        ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(declaration, writer);
      }
            
      if (level != default(int)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(level, writer);
      }
              
    }
    # endregion
  }
}
