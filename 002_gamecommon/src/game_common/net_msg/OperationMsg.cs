/*
 * Defines three protobuf messages: an item record with an int id, a double amount and an int flag;
 * a record holding an int, a repeated list of item records and a string; and a record of seven int
 * fields. Each message serialises itself through ProtoReader and ProtoWriter. Read stores
 * recognised field numbers in typed fields and routes any other number through LuaProtoUtility
 * into an extend table, created when the first unknown field arrives. Write omits values equal to
 * their default. The list record reads and writes its items by recursing into their own Read and
 * Write inside sub-items. OperationMsg_register pairs numeric ids with message types in
 * MsgFactory.
 */
namespace game_common.net_msg
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using ProtoBuf;
  using ProtoBuf.Net;

  /// <summary>
  /// item_num is a double, read with ReadDouble and written with wire type Fixed64, so when present
  /// it always takes eight bytes after its header.
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"SSendGiftItemInfo")]
  public  class SSendGiftItemInfo : ProtoBuf.Net.Msg
  {
    public SSendGiftItemInfo()
    {
      this.MsgId = 960969369;
    }
    
    private int _item_id = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int item_id
    {
      get { return _item_id; }
      set { _item_id = value; }
    }
    private double _item_num = default(double);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"item_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(double))]
    public double item_num
    {
      get { return _item_num; }
      set { _item_num = value; }
    }
    private int _is_bind = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"is_bind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int is_bind
    {
      get { return _is_bind; }
      set { _is_bind = value; }
    }

    private XLua.LuaTable _extend = null;
    public XLua.LuaTable extend
    {
      set { _extend = value; }
      get { return _extend; }
    }

    public override void Read(ProtoBuf.ProtoReader reader)
    {
      // Only extend is reset; item_id, item_num and is_bind keep earlier values if the stream
      // omits them.
      _extend = null;
      int fieldNumber = reader.ReadFieldHeader();
      while (fieldNumber > 0)
      {
        switch (fieldNumber)
        {
          default:
            XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
            if (_extend == null)
              _extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, _extend, MsgId, fieldNumber);
            break;

          case 1:
            _item_id = reader.ReadInt32();
            break;
          case 2:
            // The value is read as an eight-byte double, matching the Fixed64 wire type that Write
            // uses.
            _item_num = reader.ReadDouble();
            break;
          case 3:
            _is_bind = reader.ReadInt32();
            break;
        }
        fieldNumber = reader.ReadFieldHeader();
      }
    }

    public override void Write(ProtoBuf.ProtoWriter writer)
    {
      if (item_id != default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(item_id, writer);
      }
      // 0.0 and -0.0 compare equal here, so both are omitted; NaN is unequal to everything and is
      // written.
      if (item_num != default(double)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed64, writer);
        global::ProtoBuf.ProtoWriter.WriteDouble(item_num, writer);
      }
      if (is_bind != default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(is_bind, writer);
      }
    }
  }
  
  /// <summary>
  /// Nests a repeated SSendGiftItemInfo list as field 2 between an int (field 1) and a string
  /// (field 3).
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"GMSendGiftPlayerInfo")]
  public  class GMSendGiftPlayerInfo : ProtoBuf.Net.Msg
  {
    public GMSendGiftPlayerInfo()
    {
      this.MsgId = 2903036122;
    }
    
    private int _playerid = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int playerid
    {
      get { return _playerid; }
      set { _playerid = value; }
    }
    
    /// <summary>
    /// The list is readonly and created with the object, so the property is never null and must be
    /// filled in place.
    /// </summary>
    private readonly List<SSendGiftItemInfo> _sendgiftitems = new List<SSendGiftItemInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"sendgiftitems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<SSendGiftItemInfo> sendgiftitems
    {
      get { return _sendgiftitems; }
    }
    
    private string _content = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string content
    {
      get { return _content; }
      set { _content = value; }
    }

    private XLua.LuaTable _extend = null;
    public XLua.LuaTable extend
    {
      set { _extend = value; }
      get { return _extend; }
    }

    public override void Read(ProtoBuf.ProtoReader reader)
    {
      _extend = null;
      int fieldNumber = reader.ReadFieldHeader();
      while (fieldNumber > 0)
      {
        switch (fieldNumber)
        {
          default:
            XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
            if (_extend == null)
              _extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, _extend, MsgId, fieldNumber);
            break;

          case 1:
            _playerid = reader.ReadInt32();
            break;
          case 2:
            // Consecutive field-2 entries are read as one run. The list is cleared first, then
            // each length-delimited entry is parsed by a new SSendGiftItemInfo inside
            // StartSubItem/EndSubItem bounds.
            int field_number_sendgiftitems = reader.FieldNumber;
            _sendgiftitems.Clear();
            do
            {
              global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
              var instance = new SSendGiftItemInfo();
              instance.Read(reader);
              _sendgiftitems.Add(instance);
              global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
            } while (reader.TryReadFieldHeader(field_number_sendgiftitems));
            break;
          case 3:
            // ReadString decodes a length-delimited UTF-8 value.
            _content = reader.ReadString();
            break;
        }
        fieldNumber = reader.ReadFieldHeader();
      }
    }

    public override void Write(ProtoBuf.ProtoWriter writer)
    {
      if (playerid != default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(playerid, writer);
      }
      // Items are written in list order, each with its own field-2 header and length prefix; an
      // empty list adds no bytes.
      if (sendgiftitems != null) {
        foreach (var instance in sendgiftitems)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
          var token = global::ProtoBuf.ProtoWriter.StartSubItem(instance, writer);
          instance.Write(writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
      }
      // Only non-empty content is written. An empty string here means the receiver's content keeps
      // its prior value, which is "" for a new instance.
      if (content != "") {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(content, writer);
      }
    }
  }
  
  /// <summary>
  /// Holds seven int fields numbered 1, 2 and 4 to 8. Number 3 has no case in Read, so an incoming
  /// field 3 is stored in extend rather than in a typed field.
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"GmCommonActivity")]
  public  class GmCommonActivity : ProtoBuf.Net.Msg
  {
    public GmCommonActivity()
    {
      this.MsgId = 506299131;
    }
    
    private int _uid = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    private int _order = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"order", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int order
    {
      get { return _order; }
      set { _order = value; }
    }
    private int _start_time = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"start_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int start_time
    {
      get { return _start_time; }
      set { _start_time = value; }
    }
    private int _end_time = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int end_time
    {
      get { return _end_time; }
      set { _end_time = value; }
    }
    private int _tag_start_time = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"tag_start_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int tag_start_time
    {
      get { return _tag_start_time; }
      set { _tag_start_time = value; }
    }
    private int _tag_end_time = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"tag_end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int tag_end_time
    {
      get { return _tag_end_time; }
      set { _tag_end_time = value; }
    }
    private int _switch_ctrl = default(int);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"switch_ctrl", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int switch_ctrl
    {
      get { return _switch_ctrl; }
      set { _switch_ctrl = value; }
    }

    private XLua.LuaTable _extend = null;
    public XLua.LuaTable extend
    {
      set { _extend = value; }
      get { return _extend; }
    }

    public override void Read(ProtoBuf.ProtoReader reader)
    {
      // extend is cleared before reading, but the seven int fields are left untouched unless their
      // numbers appear.
      _extend = null;
      int fieldNumber = reader.ReadFieldHeader();
      while (fieldNumber > 0)
      {
        switch (fieldNumber)
        {
          // Handles field 3 and any number above 8, along with any other number without a case
          // below.
          default:
            XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
            if (_extend == null)
              _extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, _extend, MsgId, fieldNumber);
            break;

          case 1:
            _uid = reader.ReadInt32();
            break;
          case 2:
            _order = reader.ReadInt32();
            break;
          case 4:
            _start_time = reader.ReadInt32();
            break;
          case 5:
            _end_time = reader.ReadInt32();
            break;
          case 6:
            _tag_start_time = reader.ReadInt32();
            break;
          case 7:
            _tag_end_time = reader.ReadInt32();
            break;
          case 8:
            _switch_ctrl = reader.ReadInt32();
            break;
        }
        fieldNumber = reader.ReadFieldHeader();
      }
    }

    /// <summary>
    /// Fields go out in ascending number order. With order = 2 and every other field zero, the body
    /// is just 0x10 0x02.
    /// </summary>
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
      if (uid != default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(uid, writer);
      }
      if (order != default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(order, writer);
      }
      if (start_time != default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(start_time, writer);
      }
      if (end_time != default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(end_time, writer);
      }
      if (tag_start_time != default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tag_start_time, writer);
      }
      if (tag_end_time != default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tag_end_time, writer);
      }
      // A switch_ctrl of 0 is never written, so the receiver cannot tell it apart from an absent
      // field.
      if (switch_ctrl != default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(switch_ctrl, writer);
      }
    }
  }


  public class OperationMsg_register
  {
    /// <summary>
    /// Each call pairs one id with one type. For SSendGiftItemInfo, GMSendGiftPlayerInfo and
    /// GmCommonActivity, the id equals the MsgId their constructors set, for example 960969369, so
    /// the two numbers must change together.
    /// </summary>
    public static void Register()
    {
        MsgFactory.RegCreator<SSendGiftItemInfo>(960969369);
        MsgFactory.RegCreator<GMSendGiftPlayerInfo>(2903036122);
        MsgFactory.RegCreator<GmCommonActivity>(506299131);
        MsgFactory.RegCreator<MsgGMKickOffPlayer>(2751223341);
        MsgFactory.RegCreator<MsgGMSendGift>(3044666929);
        MsgFactory.RegCreator<MsgGMSendGiftOnline>(352241031);
        MsgFactory.RegCreator<MsgGMAnnouncement>(3930767906);
        MsgFactory.RegCreator<MsgGMNewsBroadcast>(3208181463);
        MsgFactory.RegCreator<MsgGMUserShareFeedback>(3143567727);
        MsgFactory.RegCreator<MsgGmInstructor>(3993283715);
        MsgFactory.RegCreator<MsgHotUpdateGame>(1365590385);
        MsgFactory.RegCreator<MsgHotUpdateService>(3805966146);
        MsgFactory.RegCreator<MsgGmBanChatAct>(3736245592);
        MsgFactory.RegCreator<MsgRemoveByReport>(922775909);
        MsgFactory.RegCreator<MsgGmNoticeUpdateCompensation>(1532360891);
        MsgFactory.RegCreator<MsgGmCommonActivity>(3794899157);
        MsgFactory.RegCreator<MsgWebGm>(2972051607);
        MsgFactory.RegCreator<MsgGMBanIp>(1783179799);
    }
  }
}
