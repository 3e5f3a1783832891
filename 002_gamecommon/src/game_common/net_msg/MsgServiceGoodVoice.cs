/*
 * Defines protobuf request and response messages that carry a type and a version, plus either a
 * total count or a begin and end index, and registers a factory creator for each message type
 * under a numeric id. Each message class stores its id in MsgId from its constructor, and for the
 * classes below that id matches the one used in Register. Read walks field headers until the end
 * of the message and skips any field number it does not know. Write sends only fields whose value
 * is nonzero, and the reader falls back to 0 for anything missing.
 */
namespace game_common.net_msg
{
  #region Messages
  public class ServiceGoodVoiceMsg_register
  {
    /// <summary>
    /// Each call pairs a message type with an id; for the classes defined below, the id equals the
    /// one the constructor assigns to MsgId, e.g. 104578912 for
    /// MsgShowCompetitorListTotalNumRequest.
    /// </summary>
    public static void Register()
    {
      MsgFactory.RegCreator<MsgShowCompetitorListTotalNumRequest>(104578912);
      MsgFactory.RegCreator<MsgShowCompetitorListTotalNumResponse>(323242054);
      MsgFactory.RegCreator<MsgShowCompetitorListRequest>(175310495);
      MsgFactory.RegCreator<CompetitorInfo>(2884379950);
      MsgFactory.RegCreator<MsgShowCompetitorListResponse>(1045098354);
      MsgFactory.RegCreator<MsgFindCompetitorRequest>(1675267126);
      MsgFactory.RegCreator<MsgFindCompetitorResponse>(2435407284);
      MsgFactory.RegCreator<MsgShowCompetitorRequest>(3552387995);
      MsgFactory.RegCreator<MsgShowCompetitorResponse>(973006158);
      MsgFactory.RegCreator<MsgShowVoteRecordsRequest>(2605222809);
      MsgFactory.RegCreator<VoteRecordInfo>(2458427427);
      MsgFactory.RegCreator<MsgShowVoteRecordsResponse>(3619189194);
    }
  }

  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name=@"MsgShowCompetitorListTotalNumRequest")]
  public class MsgShowCompetitorListTotalNumRequest : global::ProtoBuf.Net.Msg
  {

    /// <summary>
    /// Setting MsgId here means every instance, including ones made through the factory, reports
    /// the id it was registered under.
    /// </summary>
    public MsgShowCompetitorListTotalNumRequest()
          {
              base.MsgId = 104578912;
          }
    /// <summary>
    /// Sent as field 1 with varint encoding; a negative value takes ten bytes on the wire because
    /// int32 is sign-extended to 64 bits under TwosComplement.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int version;
  /// <summary>
  /// Loops reading field headers until a header of zero or less ends the message. Fields that do
  /// not appear keep their prior values, so a fresh instance ends with 0 for any absent field.
  /// </summary>
  public override void Read(global::ProtoBuf.ProtoReader reader)
  {
    while (true)
    {
      int i = reader.ReadFieldHeader();
      if (i <= 0)
        break;
      switch(i)
      {
        default:
          // Unknown field numbers are skipped, so their payload is consumed and lost; unlike the
          // Lua-backed messages, nothing is kept for them.
          reader.SkipField();
          break;
        case 1:
          {
            type = reader.ReadInt32();
          }break;
        case 2:
          {
            version = reader.ReadInt32();
          }break;
      }
    }
  }

  public override void Write(global::ProtoBuf.ProtoWriter writer)
  {
    // Zero is treated as absent: type 0 writes nothing, so a receiver cannot tell 0 from a missing
    // field and reads 0 either way.
    if (type != default(int)) 
      {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(type, writer);
      }

    if (version != default(int)) 
      {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(version, writer);
    }
  }

}

  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name=@"MsgShowCompetitorListTotalNumResponse")]
  public class MsgShowCompetitorListTotalNumResponse : global::ProtoBuf.Net.Msg
  {

    public MsgShowCompetitorListTotalNumResponse()
          {
              base.MsgId = 323242054;
          }
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int version;
    /// <summary>
    /// Unsigned and read with ReadUInt32, so values above int.MaxValue, e.g. 3000000000, still
    /// encode as a plain varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"total_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint total_num;
  public override void Read(global::ProtoBuf.ProtoReader reader)
  {
    while (true)
    {
      int i = reader.ReadFieldHeader();
      if (i <= 0)
        break;
      switch(i)
      {
        default:
          reader.SkipField();
          break;
        case 1:
          {
            type = reader.ReadInt32();
          }break;
        case 2:
          {
            version = reader.ReadInt32();
          }break;
        case 3:
          {
            total_num = reader.ReadUInt32();
          }break;
      }
    }
  }

  /// <summary>
  /// Fields are written in the order 1, 2, 3, while the reader's switch accepts them in any order.
  /// </summary>
  public override void Write(global::ProtoBuf.ProtoWriter writer)
  {
    if (type != default(int)) 
      {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(type, writer);
      }

    if (version != default(int)) 
      {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(version, writer);
      }

    if (total_num != default(uint)) 
      {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteUInt32(total_num, writer);
    }
  }

}

  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name=@"MsgShowCompetitorListRequest")]
  public class MsgShowCompetitorListRequest : global::ProtoBuf.Net.Msg
  {

    public MsgShowCompetitorListRequest()
          {
              base.MsgId = 175310495;
          }
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int version;
    /// <summary>
    /// Forms an index range with end_index. Neither value is checked here, so a begin_index greater
    /// than end_index is sent exactly as given.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"begin_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int begin_index;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"end_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int end_index;
  public override void Read(global::ProtoBuf.ProtoReader reader)
  {
    while (true)
    {
      int i = reader.ReadFieldHeader();
      if (i <= 0)
        break;
      switch(i)
      {
        default:
          reader.SkipField();
          break;
        case 1:
          {
            type = reader.ReadInt32();
          }break;
        case 2:
          {
            version = reader.ReadInt32();
          }break;
        case 3:
          {
            begin_index = reader.ReadInt32();
          }break;
        case 4:
          {
            end_index = reader.ReadInt32();
          }break;
      }
    }
  }

  /// <summary>
  /// With type 1, version 0, begin_index 0 and end_index 9, only fields 1 and 4 are written because
  /// the others hold the default 0, and the reader restores 0 for them.
  /// </summary>
  public override void Write(global::ProtoBuf.ProtoWriter writer)
  {
    if (type != default(int)) 
      {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(type, writer);
      }

    if (version != default(int)) 
      {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(version, writer);
      }

    if (begin_index != default(int)) 
      {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(begin_index, writer);
      }

    if (end_index != default(int)) 
      {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(end_index, writer);
    }
  }

}
  #endregion
  
}
