/*
 * Defines the network messages for proposing, answering and cancelling engagements and marriages,
 * plus helpers that copy or merge MarriageData. Each message class sets its MsgId in its
 * constructor, and EngagedMsg_register.Register passes the same ids to MsgFactory.RegCreator
 * alongside each type, so the two must be kept in step. Read loops over protobuf field headers
 * until ReadFieldHeader returns zero, assigns known field numbers to fields, and hands every other
 * field number to LuaProtoUtility, which stores it in the per-message Lua table extend. Write
 * emits only fields that differ from their default, and nested EngagedInfo values are framed as
 * length-delimited sub-items. MarriageDataHelper.Copy mirrors a source exactly, while Merge
 * overlays only the source's non-default parts.
 */
namespace game_common.net_msg
{

  /// <summary>
  /// Static helpers that move MarriageData state between two existing instances; the caller
  /// supplies both objects and dest is changed in place.
  /// </summary>
  public class MarriageDataHelper {
    /// <summary>
    /// Makes dest match src field by field, including zero values and null sub-objects. For
    /// example, with dest.status 2 and src.status 0, Copy leaves dest.status at 0, where Merge
    /// would keep 2.
    /// </summary>
    public static void Copy(MarriageData dest, MarriageData src) {
      // Assigned unconditionally, so a zero status in src clears whatever dest held.
      dest.status = src.status;
      // A null source sub-object nulls the destination one, so dest never keeps engaged details
      // that src lacks.
      if (src.engaged_info == null)
      {
        dest.engaged_info = null;
      }
      else
      {
        // An existing dest.engaged_info is reused and filled in place rather than replaced, so any
        // other reference to that object sees the new values.
        if (dest.engaged_info == null)
        {
          dest.engaged_info = new EngagedInfo();
        }
        // Delegates the nested copy, so a change to EngagedInfo's fields is handled by
        // EngagedInfoHelper rather than here.
        EngagedInfoHelper.Copy(dest.engaged_info, src.engaged_info);
      }
      if (src.married_info == null)
      {
        dest.married_info = null;
      }
      else
      {
        if (dest.married_info == null)
        {
          dest.married_info = new MarriedInfo();
        }
        MarriedInfoHelper.Copy(dest.married_info, src.married_info);
      }
      // Copied last and unconditionally, like status, so zero overwrites a non-zero value in dest.
      dest.has_married = src.has_married;
    }
    /// <summary>
    /// Overlays src onto dest: a zero int or a null sub-object in src counts as absent and leaves
    /// dest untouched. A field therefore cannot be reset to zero through Merge; use Copy for that.
    /// </summary>
    public static void Merge(MarriageData dest, MarriageData src) {
      // Zero is the "not set" marker here, matching Write, which also omits zero ints. For
      // example, dest.status 3 and src.status 0 leaves 3, while src.status 5 gives 5.
      if (src.status != 0) {
        dest.status = src.status;
      }
      // Only a present source sub-object is merged; a null one keeps dest.engaged_info as it is,
      // including any values it already had.
      if (src.engaged_info != null) {
      // Creates an empty EngagedInfo on demand so the nested Merge always has a target object.
      if (dest.engaged_info == null)
      {
            dest.engaged_info = new EngagedInfo();
      }
          EngagedInfoHelper.Merge(dest.engaged_info, src.engaged_info);
        }
      // Same rule as engaged_info: a null src.married_info leaves dest.married_info alone, and a
      // missing dest object is created before merging into it.
      if (src.married_info != null) {
      if (dest.married_info == null)
      {
            dest.married_info = new MarriedInfo();
      }
          MarriedInfoHelper.Merge(dest.married_info, src.married_info);
        }
      // has_married follows the same zero-means-absent rule, so a merge can set it but never clear
      // it.
      if (src.has_married != 0) {
        dest.has_married = src.has_married;
      }
    }
  }

}
namespace game_common.net_msg
{
  /// <summary>
  /// Groups the creator registrations for the engagement, marriage and wedding messages under one
  /// call.
  /// </summary>
  public class EngagedMsg_register
  {
    /// <summary>
    /// Must run before any of these messages are built through MsgFactory. Each id passed here
    /// equals the MsgId that the matching class sets in its constructor, so changing an id means
    /// changing both places.
    /// </summary>
    public static void Register()
    {
      // The type argument tells the factory which class to construct for this id; the id itself is
      // the same literal used in MsgProposeEngagedRequest's constructor.
      MsgFactory.RegCreator<MsgProposeEngagedRequest>(569579671);
      MsgFactory.RegCreator<MsgProposeEngagedResponse>(817555294);
      MsgFactory.RegCreator<MsgReceiveEngagedResponse>(952459576);
      MsgFactory.RegCreator<MsgAnswerEngagedRequest>(884307866);
      MsgFactory.RegCreator<MsgAnswerEngagedResponse>(1310645644);
      MsgFactory.RegCreator<MsgCancelEngagedRequest>(2913222051);
      MsgFactory.RegCreator<MsgCancelEngagedResponse>(293749966);
      MsgFactory.RegCreator<MsgChangeContentRequest>(4222823144);
      MsgFactory.RegCreator<MsgChangeContentResponse>(4040870849);
      MsgFactory.RegCreator<MsgProposeMarryRequest>(3290697249);
      MsgFactory.RegCreator<MsgProposeMarryResponse>(308094705);
      MsgFactory.RegCreator<MsgReceiveMarryResponse>(520043432);
      MsgFactory.RegCreator<MsgAnswerMarryRequest>(2405890789);
      MsgFactory.RegCreator<MsgAnswerMarryResponse>(2384421548);
      // WeddingInfo is registered in the same way as the request and response messages, so it also
      // gets a factory creator keyed by its own id.
      MsgFactory.RegCreator<WeddingInfo>(2089301102);
      MsgFactory.RegCreator<MsgWeddingListRequest>(3162782071);
      MsgFactory.RegCreator<MsgWeddingListResponse>(2418897415);
      MsgFactory.RegCreator<MsgHoldWeddingRequest>(1184432138);
      MsgFactory.RegCreator<MsgCheckInviteListRequest>(2982451253);
      MsgFactory.RegCreator<MsgCheckInviteListResponse>(150082074);
      MsgFactory.RegCreator<MsgWeddingInviteRequest>(1190123454);
      MsgFactory.RegCreator<MsgWeddingInviteResponse>(1919902717);
      MsgFactory.RegCreator<MsgReceiveWeddingInviteResponse>(3239089212);
    }
  }
}
namespace game_common.net_msg
{
  /// <summary>
  /// Request carrying the target player id, the proposal text, the ring id and a broadcast flag;
  /// all four are optional on the wire.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgProposeEngagedRequest")]
  public class MsgProposeEngagedRequest : global::ProtoBuf.Net.Msg
  { 
    /// <summary>
    /// Holds fields whose numbers Read does not recognise; it is null unless such a field arrived
    /// in the most recent Read, and Write never emits it.
    /// </summary>
    public global::XLua.LuaTable extend = null; 
    /// <summary>
    /// Field number 1, encoded as a plain varint; the attribute metadata matches the case 1 branch
    /// in Read and the header written in Write.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"receive_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int receive_id;

    /// <summary>
    /// String field 2; initialised to empty so Write's comparison with "" treats a fresh instance
    /// as having nothing to send.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"propose_content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string propose_content = "";

    /// <summary>
    /// Field 3; zero is the default and is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ring_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int ring_id;

    /// <summary>
    /// An int rather than a bool, so any non-zero value is sent and zero is omitted like every
    /// other default.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"is_broadcast", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int is_broadcast;

    /// <summary>
    /// Fixes the id at construction, so every instance reports the same MsgId that Register used
    /// for this type.
    /// </summary>
    public MsgProposeEngagedRequest()
    {
       this.MsgId = 569579671;
    }
    
    /// <summary>
    /// Decodes into the existing instance. Only extend is reset; a known field absent from the
    /// stream keeps whatever value the object already held, so a reused instance can carry stale
    /// values.
    /// </summary>
    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
      // Cleared first so extend reflects only unknown fields from this decode and not from a
      // previous one.
      this.extend = null;
      int field;
      // ReadFieldHeader yields the next field number and returns zero at the end of the message,
      // which ends the loop.
      while ((field = reader.ReadFieldHeader()) > 0)
      {

        // Each case consumes the field's value before continuing; the field numbers must match
        // those written in Write.
        switch (field)
        {
          case 1:
            receive_id = reader.ReadInt32(); continue;
          case 2:
            propose_content = reader.ReadString(); continue;
          case 3:
            ring_id = reader.ReadInt32(); continue;
          case 4:
            is_broadcast = reader.ReadInt32(); continue;
          // Any unrecognised field number lands here instead of failing, which lets fields added
          // later reach the Lua side.
          default:

          // Takes the shared Lua environment from the LuaManager singleton; each unknown field
          // needs it.
          var l= LuaManager.Instance.LuaEnv;
          // The table is created lazily on the first unknown field and tagged with MsgId, so
          // messages with only known fields never touch Lua.
          if (this.extend==null) this.extend=LuaProtoUtility.CreateLuaTable(l.L, l.translator, this.MsgId);
          // Passes the reader so LuaProtoUtility consumes this field's value itself; without that
          // the next ReadFieldHeader would start in the middle of the value.
          LuaProtoUtility.ReadFieldItem(l.L, reader, l.translator, this.extend, this.MsgId, field);
          continue;
        }
      }
    } 
    
    /// <summary>
    /// Writes only non-default fields, in ascending field number. A field that is zero or empty is
    /// indistinguishable on the receiving side from one that was never set.
    /// </summary>
    public override void Write(global::ProtoBuf.ProtoWriter writer) 
    {
            
      // Variant is the varint wire type that ReadInt32 expects for field 1.
      if(receive_id != 0)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(receive_id, writer);
      }
      // String wire type means length-delimited, matching ReadString for field 2; an empty string
      // is skipped.
      if(propose_content != "")
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(propose_content, writer);
      }
      if(ring_id != 0)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(ring_id, writer);
      }
      if(is_broadcast != 0)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(is_broadcast, writer);
      }
    }
  }
}
namespace game_common.net_msg
{
  /// <summary>
  /// Response to a proposal: a result code, a status and, when present, the resulting engagement
  /// details.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgProposeEngagedResponse")]
  public class MsgProposeEngagedResponse : global::ProtoBuf.Net.Msg
  { 
    public global::XLua.LuaTable extend = null; 
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int result;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int status;

    /// <summary>
    /// Nested message; null means absent, and Write skips it in that case.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"engaged_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    public EngagedInfo engaged_info;

    /// <summary>
    /// Sets the id that Register pairs with this type.
    /// </summary>
    public MsgProposeEngagedResponse()
    {
       this.MsgId = 817555294;
    }
    
    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
      this.extend = null;
      int field;
      while ((field = reader.ReadFieldHeader()) > 0)
      {

        switch (field)
        {
          case 1:
            result = reader.ReadInt32(); continue;
          case 2:
            status = reader.ReadInt32(); continue;
          case 3:
            // StartSubItem opens the length-delimited body of field 3, so engaged_info.Read sees
            // only the nested bytes and its loop stops at their end.
            global::ProtoBuf.SubItemToken it = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            // Reuses an existing EngagedInfo instance, so a reused response decodes the nested
            // fields into the old object instead of a fresh one.
            if (engaged_info == null)
              engaged_info = new EngagedInfo();
            engaged_info.Read(reader);
            // EndSubItem closes the nested body with the token from StartSubItem; the two calls
            // must stay paired or later fields are read from the wrong position.
            global::ProtoBuf.ProtoReader.EndSubItem(it, reader); continue;
          default:

          var l= LuaManager.Instance.LuaEnv;
          if (this.extend==null) this.extend=LuaProtoUtility.CreateLuaTable(l.L, l.translator, this.MsgId);
          LuaProtoUtility.ReadFieldItem(l.L, reader, l.translator, this.extend, this.MsgId, field);
          continue;
        }
      }
    } 
    
    /// <summary>
    /// Same default-skipping encoding as the other messages, with field 3 written as a nested
    /// sub-item.
    /// </summary>
    public override void Write(global::ProtoBuf.ProtoWriter writer) 
    {
            
      if(result != 0)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
      }
      if(status != 0)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(status, writer);
      }
      // Only a non-null engaged_info is written; null produces no bytes at all for field 3.
      if(engaged_info != null)
      {
        // Embedded messages use the length-delimited String wire type, the same as strings.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
        // StartSubItem reserves the length prefix, and EndSubItem with the same token fills it in
        // once engaged_info.Write has produced the body.
        global::ProtoBuf.SubItemToken token8 = global::ProtoBuf.ProtoWriter.StartSubItem(engaged_info, writer);
        engaged_info.Write(writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(token8, writer);
      }
    }
  }
}
namespace game_common.net_msg
{
  /// <summary>
  /// Delivered to the player who received a proposal: the proposer's id, their text and the ring
  /// id.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgReceiveEngagedResponse")]
  public class MsgReceiveEngagedResponse : global::ProtoBuf.Net.Msg
  { 
    public global::XLua.LuaTable extend = null; 
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"propose_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int propose_id;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"propose_content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string propose_content = "";

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ring_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int ring_id;

    /// <summary>
    /// Sets the id registered for this type.
    /// </summary>
    public MsgReceiveEngagedResponse()
    {
       this.MsgId = 952459576;
    }
    
    /// <summary>
    /// Same decode loop as the request: known fields 1 to 3, anything else goes to extend.
    /// </summary>
    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
      this.extend = null;
      int field;
      while ((field = reader.ReadFieldHeader()) > 0)
      {

        switch (field)
        {
          case 1:
            propose_id = reader.ReadInt32(); continue;
          case 2:
            propose_content = reader.ReadString(); continue;
          case 3:
            ring_id = reader.ReadInt32(); continue;
          default:

          var l= LuaManager.Instance.LuaEnv;
          if (this.extend==null) this.extend=LuaProtoUtility.CreateLuaTable(l.L, l.translator, this.MsgId);
          LuaProtoUtility.ReadFieldItem(l.L, reader, l.translator, this.extend, this.MsgId, field);
          continue;
        }
      }
    } 
    
    /// <summary>
    /// Field numbers and the default-skipping rule mirror Read; propose_content is omitted when
    /// empty.
    /// </summary>
    public override void Write(global::ProtoBuf.ProtoWriter writer) 
    {
            
      if(propose_id != 0)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(propose_id, writer);
      }
      if(propose_content != "")
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(propose_content, writer);
      }
      if(ring_id != 0)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(ring_id, writer);
      }
    }
  }
}
namespace game_common.net_msg
{
  /// <summary>
  /// The receiver's reply to an engagement proposal: an accept flag and the proposer's id.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgAnswerEngagedRequest")]
  public class MsgAnswerEngagedRequest : global::ProtoBuf.Net.Msg
  { 
    public global::XLua.LuaTable extend = null; 
    /// <summary>
    /// An int flag; zero is both "not accepted" and "not sent", because Write omits zero.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"is_accept", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int is_accept;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"propose_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int propose_id;

    public MsgAnswerEngagedRequest()
    {
       this.MsgId = 884307866;
    }
    
    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
      this.extend = null;
      int field;
      while ((field = reader.ReadFieldHeader()) > 0)
      {

        switch (field)
        {
          case 1:
            is_accept = reader.ReadInt32(); continue;
          case 2:
            propose_id = reader.ReadInt32(); continue;
          default:

          var l= LuaManager.Instance.LuaEnv;
          if (this.extend==null) this.extend=LuaProtoUtility.CreateLuaTable(l.L, l.translator, this.MsgId);
          LuaProtoUtility.ReadFieldItem(l.L, reader, l.translator, this.extend, this.MsgId, field);
          continue;
        }
      }
    } 
    
    public override void Write(global::ProtoBuf.ProtoWriter writer) 
    {
            
      if(is_accept != 0)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(is_accept, writer);
      }
      if(propose_id != 0)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(propose_id, writer);
      }
    }
  }
}
namespace game_common.net_msg
{
  /// <summary>
  /// Result of answering an engagement, laid out like MsgProposeEngagedResponse with an optional
  /// nested EngagedInfo.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgAnswerEngagedResponse")]
  public class MsgAnswerEngagedResponse : global::ProtoBuf.Net.Msg
  { 
    public global::XLua.LuaTable extend = null; 
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int result;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int status;

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"engaged_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    public EngagedInfo engaged_info;

    public MsgAnswerEngagedResponse()
    {
       this.MsgId = 1310645644;
    }
    
    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
      this.extend = null;
      int field;
      while ((field = reader.ReadFieldHeader()) > 0)
      {

        switch (field)
        {
          case 1:
            result = reader.ReadInt32(); continue;
          case 2:
            status = reader.ReadInt32(); continue;
          case 3:
            // Opens the nested field-3 body; it is closed with the same token after
            // engaged_info.Read returns.
            global::ProtoBuf.SubItemToken it2 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            if (engaged_info == null)
              engaged_info = new EngagedInfo();
            engaged_info.Read(reader);
            global::ProtoBuf.ProtoReader.EndSubItem(it2, reader); continue;
          default:

          var l= LuaManager.Instance.LuaEnv;
          if (this.extend==null) this.extend=LuaProtoUtility.CreateLuaTable(l.L, l.translator, this.MsgId);
          LuaProtoUtility.ReadFieldItem(l.L, reader, l.translator, this.extend, this.MsgId, field);
          continue;
        }
      }
    } 
    
    public override void Write(global::ProtoBuf.ProtoWriter writer) 
    {
            
      if(result != 0)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
      }
      if(status != 0)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(status, writer);
      }
      if(engaged_info != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
        // Length prefix for the nested EngagedInfo, completed by EndSubItem after the body is
        // written.
        global::ProtoBuf.SubItemToken token7 = global::ProtoBuf.ProtoWriter.StartSubItem(engaged_info, writer);
        engaged_info.Write(writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(token7, writer);
      }
    }
  }
}
namespace game_common.net_msg
{
  /// <summary>
  /// Carries no fields; the message is identified by its id alone.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgCancelEngagedRequest")]
  public class MsgCancelEngagedRequest : global::ProtoBuf.Net.Msg
  { 
    public global::XLua.LuaTable extend = null; 
    public MsgCancelEngagedRequest()
    {
       this.MsgId = 2913222051;
    }
    
    /// <summary>
    /// The body is empty: it reads nothing and does not reset extend, so extend keeps its initial
    /// null unless assigned elsewhere.
    /// </summary>
    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
    } 
    
    /// <summary>
    /// Writes nothing, so the encoded body has no fields.
    /// </summary>
    public override void Write(global::ProtoBuf.ProtoWriter writer) 
    {
    }
  }
}
namespace game_common.net_msg
{
  /// <summary>
  /// Outcome of a cancellation: a result code and is_self, an int flag that is omitted when zero.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgCancelEngagedResponse")]
  public class MsgCancelEngagedResponse : global::ProtoBuf.Net.Msg
  { 
    public global::XLua.LuaTable extend = null; 
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int result;

    /// <summary>
    /// Field 2; like every int here, zero is not written and reads back as the existing value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"is_self", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int is_self;

    public MsgCancelEngagedResponse()
    {
       this.MsgId = 293749966;
    }
    
    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
      this.extend = null;
      int field;
      while ((field = reader.ReadFieldHeader()) > 0)
      {

        switch (field)
        {
          case 1:
            result = reader.ReadInt32(); continue;
          case 2:
            is_self = reader.ReadInt32(); continue;
          default:

          var l= LuaManager.Instance.LuaEnv;
          if (this.extend==null) this.extend=LuaProtoUtility.CreateLuaTable(l.L, l.translator, this.MsgId);
          LuaProtoUtility.ReadFieldItem(l.L, reader, l.translator, this.extend, this.MsgId, field);
          continue;
        }
      }
    } 
    
    public override void Write(global::ProtoBuf.ProtoWriter writer) 
    {
            
      if(result != 0)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
      }
      if(is_self != 0)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(is_self, writer);
      }
    }
  }
}
namespace game_common.net_msg
{
  /// <summary>
  /// Request carrying one string, content, as field 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgChangeContentRequest")]
  public class MsgChangeContentRequest : global::ProtoBuf.Net.Msg
  { 
    public global::XLua.LuaTable extend = null; 
    /// <summary>
    /// Starts empty, so a new request sends no field unless content is set.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string content = "";

    public MsgChangeContentRequest()
    {
       this.MsgId = 4222823144;
    }
    
    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
      this.extend = null;
      int field;
      while ((field = reader.ReadFieldHeader()) > 0)
      {

        switch (field)
        {
          case 1:
            content = reader.ReadString(); continue;
          default:

          var l= LuaManager.Instance.LuaEnv;
          if (this.extend==null) this.extend=LuaProtoUtility.CreateLuaTable(l.L, l.translator, this.MsgId);
          LuaProtoUtility.ReadFieldItem(l.L, reader, l.translator, this.extend, this.MsgId, field);
          continue;
        }
      }
    } 
    
    public override void Write(global::ProtoBuf.ProtoWriter writer) 
    {
            
      // An empty string produces no bytes, so the receiver sees the same thing as when the field
      // was never set.
      if(content != "")
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(content, writer);
      }
    }
  }
}
namespace game_common.net_msg
{
  /// <summary>
  /// Reply to a content change; same two-field layout as MsgCancelEngagedResponse, with its own id.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgChangeContentResponse")]
  public class MsgChangeContentResponse : global::ProtoBuf.Net.Msg
  { 
    public global::XLua.LuaTable extend = null; 
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int result;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"is_self", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int is_self;

    public MsgChangeContentResponse()
    {
       this.MsgId = 4040870849;
    }
    
    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
      this.extend = null;
      int field;
      while ((field = reader.ReadFieldHeader()) > 0)
      {

        switch (field)
        {
          case 1:
            result = reader.ReadInt32(); continue;
          case 2:
            is_self = reader.ReadInt32(); continue;
          default:

          var l= LuaManager.Instance.LuaEnv;
          if (this.extend==null) this.extend=LuaProtoUtility.CreateLuaTable(l.L, l.translator, this.MsgId);
          LuaProtoUtility.ReadFieldItem(l.L, reader, l.translator, this.extend, this.MsgId, field);
          continue;
        }
      }
    } 
    
    public override void Write(global::ProtoBuf.ProtoWriter writer) 
    {
            
      if(result != 0)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
      }
      if(is_self != 0)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(is_self, writer);
      }
    }
  }
}
namespace game_common.net_msg
{
  /// <summary>
  /// Marriage proposal carrying only the target player id as field 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgProposeMarryRequest")]
  public class MsgProposeMarryRequest : global::ProtoBuf.Net.Msg
  { 
    public global::XLua.LuaTable extend = null; 
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"receive_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int receive_id;

    public MsgProposeMarryRequest()
    {
       this.MsgId = 3290697249;
    }
    
    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
      this.extend = null;
      int field;
      while ((field = reader.ReadFieldHeader()) > 0)
      {

        switch (field)
        {
          case 1:
            receive_id = reader.ReadInt32(); continue;
          default:

          var l= LuaManager.Instance.LuaEnv;
          if (this.extend==null) this.extend=LuaProtoUtility.CreateLuaTable(l.L, l.translator, this.MsgId);
          LuaProtoUtility.ReadFieldItem(l.L, reader, l.translator, this.extend, this.MsgId, field);
          continue;
        }
      }
    } 
    
    public override void Write(global::ProtoBuf.ProtoWriter writer) 
    {
            
      if(receive_id != 0)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(receive_id, writer);
      }
    }
  }
}
namespace game_common.net_msg
{
  /// <summary>
  /// Reply to a marriage proposal with a single result code.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgProposeMarryResponse")]
  public class MsgProposeMarryResponse : global::ProtoBuf.Net.Msg
  { 
    public global::XLua.LuaTable extend = null; 
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int result;

    public MsgProposeMarryResponse()
    {
       this.MsgId = 308094705;
    }
    
    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
      this.extend = null;
      int field;
      while ((field = reader.ReadFieldHeader()) > 0)
      {

        switch (field)
        {
          case 1:
            result = reader.ReadInt32(); continue;
          default:

          var l= LuaManager.Instance.LuaEnv;
          if (this.extend==null) this.extend=LuaProtoUtility.CreateLuaTable(l.L, l.translator, this.MsgId);
          LuaProtoUtility.ReadFieldItem(l.L, reader, l.translator, this.extend, this.MsgId, field);
          continue;
        }
      }
    } 
    
    public override void Write(global::ProtoBuf.ProtoWriter writer) 
    {
            
      if(result != 0)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
      }
    }
  }
}
namespace game_common.net_msg
{
  /// <summary>
  /// Delivered to the receiver of a marriage proposal: the proposer's id and name.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgReceiveMarryResponse")]
  public class MsgReceiveMarryResponse : global::ProtoBuf.Net.Msg
  { 
    public global::XLua.LuaTable extend = null; 
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"propose_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int propose_id;

    /// <summary>
    /// String field 2; empty by default and omitted by Write when empty.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"propose_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string propose_name = "";

    public MsgReceiveMarryResponse()
    {
       this.MsgId = 520043432;
    }
    
    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
      this.extend = null;
      int field;
      while ((field = reader.ReadFieldHeader()) > 0)
      {

        switch (field)
        {
          case 1:
            propose_id = reader.ReadInt32(); continue;
          case 2:
            propose_name = reader.ReadString(); continue;
          default:

          var l= LuaManager.Instance.LuaEnv;
          if (this.extend==null) this.extend=LuaProtoUtility.CreateLuaTable(l.L, l.translator, this.MsgId);
          LuaProtoUtility.ReadFieldItem(l.L, reader, l.translator, this.extend, this.MsgId, field);
          continue;
        }
      }
    } 
    
    public override void Write(global::ProtoBuf.ProtoWriter writer) 
    {
            
      if(propose_id != 0)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(propose_id, writer);
      }
      if(propose_name != "")
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(propose_name, writer);
      }
    }
  }
}
namespace game_common.net_msg
{
  /// <summary>
  /// Reply to a marriage proposal; same fields and numbering as MsgAnswerEngagedRequest, with a
  /// different id.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgAnswerMarryRequest")]
  public class MsgAnswerMarryRequest : global::ProtoBuf.Net.Msg
  { 
    public global::XLua.LuaTable extend = null; 
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"is_accept", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int is_accept;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"propose_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int propose_id;

    public MsgAnswerMarryRequest()
    {
       this.MsgId = 2405890789;
    }
    
    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
      this.extend = null;
      int field;
      while ((field = reader.ReadFieldHeader()) > 0)
      {

        switch (field)
        {
          case 1:
            is_accept = reader.ReadInt32(); continue;
          case 2:
            propose_id = reader.ReadInt32(); continue;
          default:

          var l= LuaManager.Instance.LuaEnv;
          if (this.extend==null) this.extend=LuaProtoUtility.CreateLuaTable(l.L, l.translator, this.MsgId);
          LuaProtoUtility.ReadFieldItem(l.L, reader, l.translator, this.extend, this.MsgId, field);
          continue;
        }
      }
    } 
    
    public override void Write(global::ProtoBuf.ProtoWriter writer) 
    {
            
      if(is_accept != 0)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(is_accept, writer);
      }
      if(propose_id != 0)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(propose_id, writer);
      }
    }
  }
}
namespace game_common.net_msg
{
  /// <summary>
  /// Outcome of answering a marriage proposal, a single result code.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgAnswerMarryResponse")]
  public class MsgAnswerMarryResponse : global::ProtoBuf.Net.Msg
  { 
    public global::XLua.LuaTable extend = null; 
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int result;

    public MsgAnswerMarryResponse()
    {
       this.MsgId = 2384421548;
    }
    
    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
      this.extend = null;
      int field;
      while ((field = reader.ReadFieldHeader()) > 0)
      {

        switch (field)
        {
          case 1:
            result = reader.ReadInt32(); continue;
          default:

          var l= LuaManager.Instance.LuaEnv;
          if (this.extend==null) this.extend=LuaProtoUtility.CreateLuaTable(l.L, l.translator, this.MsgId);
          LuaProtoUtility.ReadFieldItem(l.L, reader, l.translator, this.extend, this.MsgId, field);
          continue;
        }
      }
    } 
    
    public override void Write(global::ProtoBuf.ProtoWriter writer) 
    {
            
      // A zero result is not written, so on decode the receiver keeps its existing value, which is
      // zero for a new instance.
      if(result != 0)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
      }
    }
  }
}
