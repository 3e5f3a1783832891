/*
 * Declares the protobuf messages for red packets: the shared packet display record, list requests
 * and replies, a pushed notice, open and take requests with their replies, and detail requests and
 * replies, plus static Copy/Merge helpers for some of them. Each message class encodes and decodes
 * itself through protobuf-net's ProtoReader and ProtoWriter. Read walks field headers, stores
 * known field numbers and hands unknown ones to an XLua table in the instance's extend field.
 * Write emits only fields that differ from their defaults. Nested RedPacketShow,
 * ServiceMsgHeadShowBase and TakePlayer values are read and written inside sub-item tokens, so
 * outer messages call the inner classes' own Read and Write.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using XLua;


#pragma warning disable 1591


namespace game_common.net_msg {
#region Messages

/// <summary>
/// 红包展示 type 3034142600
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RedPacketShow")]
public class RedPacketShow : ProtoBuf.Net.Msg
{
  
  /// <summary>
  /// 红包唯一标识
  /// </summary>
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"packet_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValueAttribute(default(int))]
  public int packet_id;
  
  /// <summary>
  /// 红包类型 0表示普通 1表示拼手气
  /// </summary>
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"packet_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValueAttribute(default(int))]
  public int packet_type;
  
  /// <summary>
  /// 头像展示[ServiceMsgHeadShowBase]
  /// </summary>
  [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"head_show", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValueAttribute(null)]
  public ServiceMsgHeadShowBase head_show;
  
  /// <summary>
  /// 下发红包时间
  /// </summary>
  [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValueAttribute(default(int))]
  public int time;
  
  /// <summary>
  /// 留言备注
  /// </summary>
  [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValueAttribute("")]
  public string message = "";

  /// <summary>
  /// 结束时间
  /// </summary>
  [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"finish_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValueAttribute(default(int))]
  public int finish_time;
  
  /// <summary>
  /// 自己是否领取过红包 0代表领取过 1代表未领取过
  /// </summary>
  [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"is_taken", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValueAttribute(default(int))]
  public int is_taken;
  

  /// <summary>
  /// Lua table holding any fields whose numbers Read does not recognise. It stays null after a Read
  /// that met only known fields, and Write never emits it, so such fields are not sent back out.
  /// </summary>
  public XLua.LuaTable extend;
  public RedPacketShow()
  {
    // The id is the only state the constructor sets. Read also passes it to LuaProtoUtility, so
    // the Lua table for unknown fields is created and filled for this message type.
    MsgId = 3034142600;
  }
  /// <summary>
  /// Fills the instance from the reader's current message or sub-item. Only fields present in the
  /// stream are assigned; absent ones keep whatever value the instance already held, so reading
  /// into a reused instance keeps the old values for missing fields.
  /// </summary>
  public override void Read(ProtoReader reader)
  {
    // Cleared first so unknown fields from a previous Read on this instance are not reported
    // again; the typed fields get no such reset.
    extend = null;     
    
    int field = 0;
    // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
    // loop; any positive value is a field number to dispatch on.
    while((field = reader.ReadFieldHeader()) > 0)
    {
      switch(field)
      {
        // Int32 fields are varint-encoded, so a packet_id of 150 arrives as two bytes and is read
        // straight back as 150.
        case 1: packet_id = reader.ReadInt32(); break;
        case 2: packet_type = reader.ReadInt32(); break;
        // Field 3 is a length-delimited nested message. StartSubItem limits the reader to its
        // bytes so head_show.Read stops at its end rather than consuming the outer message's
        // remaining fields.
        case 3: {
          var token = ProtoReader.StartSubItem(reader);
          // An existing head_show is reused instead of replaced, so a second occurrence of field 3
          // reads into the same object and keeps its earlier values for any fields that occurrence
          // lacks.
          if (head_show == null)
          {
            head_show = new ServiceMsgHeadShowBase();
          }
          head_show.Read(reader);
          // Must be called with the token from the matching StartSubItem. It returns the reader to
          // the outer message so the loop can read field 4 onward.
          ProtoReader.EndSubItem(token,reader);
          break;
        }
        case 4: time = reader.ReadInt32(); break;
        case 5: message = reader.ReadString(); break;
        case 6: finish_time = reader.ReadInt32(); break;
        case 7: is_taken = reader.ReadInt32(); break;
        // Any field number outside 1 to 7 lands here instead of being dropped, so a newer sender's
        // extra fields remain reachable from Lua.
        default:
          {
            var luamgr = LuaManager.Instance.LuaEnv;
            // Created lazily, only on the first unknown field, so messages without extras never
            // allocate a Lua table.
            if (extend == null)
              extend = LuaProtoUtility.CreateLuaTable(luamgr.L, luamgr.translator, MsgId);
            // ReadFieldItem has to consume the field's payload here. The next ReadFieldHeader
            // expects the reader to be positioned just past this field's value.
            LuaProtoUtility.ReadFieldItem(luamgr.L, reader, luamgr.translator, extend, MsgId, field);
          }
          break;
      }
    }
  }
  
  /// <summary>
  /// Fields are written in ascending number order, and each is skipped when it holds its default.
  /// Because of that skip, a value of 0 and a missing field look the same to the receiver.
  /// </summary>
  public override void Write(ProtoWriter writer)
  {
    // For example, packet_id 0 writes nothing, and the reader's int default gives 0 back. A
    // negative value goes out as a sign-extended ten-byte varint.
    if (packet_id != 0)
    {
      ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
      ProtoWriter.WriteInt32(packet_id, writer);
    }
    if (packet_type != 0)
    {
      ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
      ProtoWriter.WriteInt32(packet_type, writer);
    }
    // A null head_show omits field 3 entirely. Otherwise the nested message is written
    // length-delimited, with StartSubItem and EndSubItem framing its bytes.
    if (head_show != null)
    {
      ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
      SubItemToken token = ProtoWriter.StartSubItem(head_show, writer);
      head_show.Write(writer);
      ProtoWriter.EndSubItem(token, writer);
    }
    if (time != 0)
    {
      ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
      ProtoWriter.WriteInt32(time, writer);
    }
    // An empty message is not sent. A receiver therefore leaves its own message field unchanged,
    // which for a new instance is the initializer's empty string.
    if (message != "")
    {
      ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
      ProtoWriter.WriteString(message, writer);
    }
    if (finish_time != 0)
    {
      ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
      ProtoWriter.WriteInt32(finish_time, writer);
    }
    // Per the field's comment, 0 means already taken, so that state is sent as an absent field 7.
    // Only the not-taken value 1 appears on the wire.
    if (is_taken != 0)
    {
      ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
      ProtoWriter.WriteInt32(is_taken, writer);
    }
  }
}

/// <summary>
/// 【3034142600优化-红包展示】主动请求红包 type 594282964
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestRedPacketList")]
public class MsgRequestRedPacketList : ProtoBuf.Net.Msg
{
  
  /// <summary>
  /// 红包类型 0表示普通 1表示拼手气 （获取全部类型不用发）
  /// </summary>
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"packet_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValueAttribute(default(int))]
  public int packet_type;
  

  public XLua.LuaTable extend;
  public MsgRequestRedPacketList()
  {
    MsgId = 594282964;
  }
  public override void Read(ProtoReader reader)
  {
    // Same reset as in RedPacketShow.Read: only extend is cleared, and packet_type keeps any
    // earlier value if field 1 is absent.
    extend = null;     
    
    int field = 0;
    while((field = reader.ReadFieldHeader()) > 0)
    {
      switch(field)
      {
        // The only known field. Every other number goes to the Lua table below.
        case 1: packet_type = reader.ReadInt32(); break;
        default:
          {
            var luamgr = LuaManager.Instance.LuaEnv;
            if (extend == null)
              extend = LuaProtoUtility.CreateLuaTable(luamgr.L, luamgr.translator, MsgId);
            LuaProtoUtility.ReadFieldItem(luamgr.L, reader, luamgr.translator, extend, MsgId, field);
          }
          break;
      }
    }
  }
  
  public override void Write(ProtoWriter writer)
  {
    // A packet_type of 0 is never written, so a request for type 0 produces an empty message. That
    // is the same bytes as the "all types" request described on the field.
    if (packet_type != 0)
    {
      ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
      ProtoWriter.WriteInt32(packet_type, writer);
    }
  }
}

/// <summary>
/// 【3034142600优化-红包展示】返回红包 type 3743741552
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseRedPacketList")]
public class MsgResponseRedPacketList : ProtoBuf.Net.Msg
{
  
  /// <summary>
  /// 红包展示列表[RedPacketShow]
  /// </summary>
  [global::ProtoBuf.ProtoMember(1, Name=@"red_packet_show_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
  public List<RedPacketShow> red_packet_show_list = new List<RedPacketShow>();

  /// <summary>
  /// 红包类型 0表示普通 1表示拼手气
  /// </summary>
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"packet_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValueAttribute(default(int))]
  public int packet_type;
  

  public XLua.LuaTable extend;
  public MsgResponseRedPacketList()
  {
    MsgId = 3743741552;
  }
  /// <summary>
  /// The list is rebuilt from the stream whenever field 1 appears, while packet_type follows the
  /// usual assign-if-present rule.
  /// </summary>
  public override void Read(ProtoReader reader)
  {
    extend = null;     
    
    int field = 0;
    while((field = reader.ReadFieldHeader()) > 0)
    {
      switch(field)
      {
        case 1: {          
          // Captured so the loop below keeps reading only while the next header repeats this same
          // field number.
          var field_num = reader.FieldNumber;
          // Cleared on entry, so a reused instance does not keep items from an earlier message. If
          // field 1 shows up again after a different field, this case runs again and the items
          // gathered before are discarded.
          red_packet_show_list.Clear();
          do
          {
            // Each list item is its own length-delimited sub-item. A new RedPacketShow is made per
            // item, so list entries never share state.
            var token = ProtoReader.StartSubItem(reader);
            RedPacketShow msg = new RedPacketShow();
            msg.Read(reader);
            red_packet_show_list.Add(msg);
            ProtoReader.EndSubItem(token,reader);
          } while(reader.TryReadFieldHeader(field_num));
          break;
        }
        case 2: packet_type = reader.ReadInt32(); break;
        default:
          {
            var luamgr = LuaManager.Instance.LuaEnv;
            if (extend == null)
              extend = LuaProtoUtility.CreateLuaTable(luamgr.L, luamgr.translator, MsgId);
            LuaProtoUtility.ReadFieldItem(luamgr.L, reader, luamgr.translator, extend, MsgId, field);
          }
          break;
      }
    }
  }
  
  public override void Write(ProtoWriter writer)
  {
    // A null list writes nothing, the same as an empty one.
    if (red_packet_show_list != null)
    {
      // Items are written unpacked: each gets its own field-1 header and length prefix, which is
      // the layout the do-while in Read expects.
      foreach (var item in red_packet_show_list)
      {
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(item, writer);
        item.Write(writer);
        ProtoWriter.EndSubItem(token, writer);
      }
    }
    if (packet_type != 0)
    {
      ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
      ProtoWriter.WriteInt32(packet_type, writer);
    }
  }
}

/// <summary>
/// 【3034142600优化-红包展示】被动下发红包 type 662935651
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgNoticeRedPacket")]
public class MsgNoticeRedPacket : ProtoBuf.Net.Msg
{
  
  /// <summary>
  /// 红包展示[RedPacketShow]
  /// </summary>
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"red_packet_show", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValueAttribute(null)]
  public RedPacketShow red_packet_show;
  

  public XLua.LuaTable extend;
  public MsgNoticeRedPacket()
  {
    MsgId = 662935651;
  }
  public override void Read(ProtoReader reader)
  {
    // Only extend is reset. A red_packet_show left from an earlier Read is reused when field 1
    // appears and kept unchanged when it does not.
    extend = null;     
    
    int field = 0;
    while((field = reader.ReadFieldHeader()) > 0)
    {
      switch(field)
      {
        case 1: {
          var token = ProtoReader.StartSubItem(reader);
          // Creates the nested record only on first sight of field 1. Later occurrences read into
          // the same object, matching how RedPacketShow handles head_show.
          if (red_packet_show == null)
          {
            red_packet_show = new RedPacketShow();
          }
          red_packet_show.Read(reader);
          ProtoReader.EndSubItem(token,reader);
          break;
        }
        default:
          {
            var luamgr = LuaManager.Instance.LuaEnv;
            if (extend == null)
              extend = LuaProtoUtility.CreateLuaTable(luamgr.L, luamgr.translator, MsgId);
            LuaProtoUtility.ReadFieldItem(luamgr.L, reader, luamgr.translator, extend, MsgId, field);
          }
          break;
      }
    }
  }
  
  public override void Write(ProtoWriter writer)
  {
    // A notice without a red_packet_show serializes to zero bytes.
    if (red_packet_show != null)
    {
      ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
      SubItemToken token = ProtoWriter.StartSubItem(red_packet_show, writer);
      red_packet_show.Write(writer);
      ProtoWriter.EndSubItem(token, writer);
    }
  }
}

/// <summary>
/// 请求拆开红包 type 3475631507
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestOpenRedPacket")]
public class MsgRequestOpenRedPacket : ProtoBuf.Net.Msg
{
  
  /// <summary>
  /// 红包唯一标识
  /// </summary>
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"packet_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValueAttribute(default(int))]
  public int packet_id;
  

  public XLua.LuaTable extend;
  public MsgRequestOpenRedPacket()
  {
    MsgId = 3475631507;
  }
  public override void Read(ProtoReader reader)
  {
    extend = null;     
    
    int field = 0;
    while((field = reader.ReadFieldHeader()) > 0)
    {
      switch(field)
      {
        case 1: packet_id = reader.ReadInt32(); break;
        default:
          {
            var luamgr = LuaManager.Instance.LuaEnv;
            if (extend == null)
              extend = LuaProtoUtility.CreateLuaTable(luamgr.L, luamgr.translator, MsgId);
            LuaProtoUtility.ReadFieldItem(luamgr.L, reader, luamgr.translator, extend, MsgId, field);
          }
          break;
      }
    }
  }
  
  public override void Write(ProtoWriter writer)
  {
    // With packet_id 0 the request carries no fields at all, and the receiver's default gives 0
    // back.
    if (packet_id != 0)
    {
      ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
      ProtoWriter.WriteInt32(packet_id, writer);
    }
  }
}

/// <summary>
/// 拆红包返回信息 type 861999671
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseOpenRedPacket")]
public class MsgResponseOpenRedPacket : ProtoBuf.Net.Msg
{
  
  /// <summary>
  /// 红包唯一标识
  /// </summary>
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"packet_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValueAttribute(default(int))]
  public int packet_id;
  
  /// <summary>
  /// 是否可以领取 0表示不能领取 1表示可以领取
  /// </summary>
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"is_can_take", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValueAttribute(default(int))]
  public int is_can_take;
  
  /// <summary>
  /// 红包类型 0表示普通 1表示拼手气
  /// </summary>
  [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"packet_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValueAttribute(default(int))]
  public int packet_type;
  

  public XLua.LuaTable extend;
  public MsgResponseOpenRedPacket()
  {
    MsgId = 861999671;
  }
  /// <summary>
  /// Decodes the open reply's three int fields. Any other field number goes to the Lua table.
  /// </summary>
  public override void Read(ProtoReader reader)
  {
    extend = null;     
    
    int field = 0;
    while((field = reader.ReadFieldHeader()) > 0)
    {
      switch(field)
      {
        case 1: packet_id = reader.ReadInt32(); break;
        case 2: is_can_take = reader.ReadInt32(); break;
        case 3: packet_type = reader.ReadInt32(); break;
        default:
          {
            var luamgr = LuaManager.Instance.LuaEnv;
            if (extend == null)
              extend = LuaProtoUtility.CreateLuaTable(luamgr.L, luamgr.translator, MsgId);
            LuaProtoUtility.ReadFieldItem(luamgr.L, reader, luamgr.translator, extend, MsgId, field);
          }
          break;
      }
    }
  }
  
  public override void Write(ProtoWriter writer)
  {
    if (packet_id != 0)
    {
      ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
      ProtoWriter.WriteInt32(packet_id, writer);
    }
    // is_can_take 0 is omitted, so "cannot take" is sent as the absence of field 2.
    if (is_can_take != 0)
    {
      ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
      ProtoWriter.WriteInt32(is_can_take, writer);
    }
    if (packet_type != 0)
    {
      ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
      ProtoWriter.WriteInt32(packet_type, writer);
    }
  }
}

/// <summary>
/// 【3034142600-红包重构】请求拆开红包（抢红包） type 2714535304
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestTakeRedPacket")]
public class MsgRequestTakeRedPacket : ProtoBuf.Net.Msg
{
  
  /// <summary>
  /// 红包唯一标识
  /// </summary>
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"packet_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValueAttribute(default(int))]
  public int packet_id;
  

  public XLua.LuaTable extend;
  public MsgRequestTakeRedPacket()
  {
    MsgId = 2714535304;
  }
  public override void Read(ProtoReader reader)
  {
    extend = null;     
    
    int field = 0;
    while((field = reader.ReadFieldHeader()) > 0)
    {
      switch(field)
      {
        // Same single-field shape as MsgRequestOpenRedPacket, but it carries a different MsgId.
        case 1: packet_id = reader.ReadInt32(); break;
        default:
          {
            var luamgr = LuaManager.Instance.LuaEnv;
            if (extend == null)
              extend = LuaProtoUtility.CreateLuaTable(luamgr.L, luamgr.translator, MsgId);
            LuaProtoUtility.ReadFieldItem(luamgr.L, reader, luamgr.translator, extend, MsgId, field);
          }
          break;
      }
    }
  }
  
  public override void Write(ProtoWriter writer)
  {
    if (packet_id != 0)
    {
      ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
      ProtoWriter.WriteInt32(packet_id, writer);
    }
  }
}

/// <summary>
/// 【3034142600-红包重构】请求拆开红包（抢红包）返回 type 1568963116
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseTakeRedPacket")]
public class MsgResponseTakeRedPacket : ProtoBuf.Net.Msg
{
  
  /// <summary>
  /// 红包唯一标识
  /// </summary>
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"packet_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValueAttribute(default(int))]
  public int packet_id;
  
  /// <summary>
  /// 贡献的t币数量
  /// </summary>
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"take_money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValueAttribute(default(int))]
  public int take_money;
  
  /// <summary>
  /// 贡献的货币类型[EMoneyType]
  /// </summary>
  [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"money_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValueAttribute(default(int))]
  public int money_type;
  
  /// <summary>
  /// 红包类型 0表示普通 1表示拼手气
  /// </summary>
  [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"packet_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValueAttribute(default(int))]
  public int packet_type;
  

  public XLua.LuaTable extend;
  public MsgResponseTakeRedPacket()
  {
    MsgId = 1568963116;
  }
  public override void Read(ProtoReader reader)
  {
    extend = null;     
    
    int field = 0;
    while((field = reader.ReadFieldHeader()) > 0)
    {
      switch(field)
      {
        case 1: packet_id = reader.ReadInt32(); break;
        // take_money is a signed 32-bit varint, so values are limited to the int range.
        case 2: take_money = reader.ReadInt32(); break;
        case 3: money_type = reader.ReadInt32(); break;
        case 4: packet_type = reader.ReadInt32(); break;
        default:
          {
            var luamgr = LuaManager.Instance.LuaEnv;
            if (extend == null)
              extend = LuaProtoUtility.CreateLuaTable(luamgr.L, luamgr.translator, MsgId);
            LuaProtoUtility.ReadFieldItem(luamgr.L, reader, luamgr.translator, extend, MsgId, field);
          }
          break;
      }
    }
  }
  
  /// <summary>
  /// Writes the four fields in number order, skipping any that are 0. A reply with take_money 0
  /// therefore carries no field 2.
  /// </summary>
  public override void Write(ProtoWriter writer)
  {
    if (packet_id != 0)
    {
      ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
      ProtoWriter.WriteInt32(packet_id, writer);
    }
    if (take_money != 0)
    {
      ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
      ProtoWriter.WriteInt32(take_money, writer);
    }
    if (money_type != 0)
    {
      ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
      ProtoWriter.WriteInt32(money_type, writer);
    }
    if (packet_type != 0)
    {
      ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
      ProtoWriter.WriteInt32(packet_type, writer);
    }
  }
}

/// <summary>
/// 红包详情 type 2213757695
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestRedPacketDetail")]
public class MsgRequestRedPacketDetail : ProtoBuf.Net.Msg
{
  
  /// <summary>
  /// 红包唯一标识
  /// </summary>
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"packet_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValueAttribute(default(int))]
  public int packet_id;
  

  public XLua.LuaTable extend;
  public MsgRequestRedPacketDetail()
  {
    MsgId = 2213757695;
  }
  public override void Read(ProtoReader reader)
  {
    extend = null;     
    
    int field = 0;
    while((field = reader.ReadFieldHeader()) > 0)
    {
      switch(field)
      {
        // Reads packet_id. Any other field number goes to the extend table.
        case 1: packet_id = reader.ReadInt32(); break;
        default:
          {
            var luamgr = LuaManager.Instance.LuaEnv;
            if (extend == null)
              extend = LuaProtoUtility.CreateLuaTable(luamgr.L, luamgr.translator, MsgId);
            LuaProtoUtility.ReadFieldItem(luamgr.L, reader, luamgr.translator, extend, MsgId, field);
          }
          break;
      }
    }
  }
  
  public override void Write(ProtoWriter writer)
  {
    if (packet_id != 0)
    {
      ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
      ProtoWriter.WriteInt32(packet_id, writer);
    }
  }
}

/// <summary>
/// 返回红包 type 1687824599
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseRedPacketDetail")]
public class MsgResponseRedPacketDetail : ProtoBuf.Net.Msg
{
  
  /// <summary>
  /// 红包唯一标识
  /// </summary>
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"packet_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValueAttribute(default(int))]
  public int packet_id;
  
  /// <summary>
  /// 红包剩余钱数
  /// </summary>
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"money_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValueAttribute(default(int))]
  public int money_num;
  
  /// <summary>
  /// 剩余数量
  /// </summary>
  [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValueAttribute(default(int))]
  public int num;
  
  /// <summary>
  /// 抢红包玩家列表[TakePlayer]
  /// </summary>
  [global::ProtoBuf.ProtoMember(4, Name=@"take_player_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
  public List<TakePlayer> take_player_list = new List<TakePlayer>();

  /// <summary>
  /// 下发红包时间
  /// </summary>
  [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"send_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValueAttribute(default(int))]
  public int send_time;
  
  /// <summary>
  /// 结束时间
  /// </summary>
  [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"finish_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValueAttribute(default(int))]
  public int finish_time;
  
  /// <summary>
  /// 红包类型 0表示普通 1表示拼手气
  /// </summary>
  [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"packet_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValueAttribute(default(int))]
  public int packet_type;
  
  /// <summary>
  /// 现金类型[EMoneyType]
  /// </summary>
  [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"money_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValueAttribute(default(int))]
  public int money_type;
  

  public XLua.LuaTable extend;
  public MsgResponseRedPacketDetail()
  {
    MsgId = 1687824599;
  }
  /// <summary>
  /// Mixes scalar fields with the repeated field 4. The scalar fields follow assign-if-present, and
  /// field 4 rebuilds take_player_list.
  /// </summary>
  public override void Read(ProtoReader reader)
  {
    extend = null;     
    
    int field = 0;
    while((field = reader.ReadFieldHeader()) > 0)
    {
      switch(field)
      {
        case 1: packet_id = reader.ReadInt32(); break;
        case 2: money_num = reader.ReadInt32(); break;
        case 3: num = reader.ReadInt32(); break;
        // Same repeated-field pattern as red_packet_show_list: Clear, then one new TakePlayer per
        // consecutive field-4 entry until TryReadFieldHeader sees a different number.
        case 4: {          
          var field_num = reader.FieldNumber;
          take_player_list.Clear();
          do
          {
            var token = ProtoReader.StartSubItem(reader);
            TakePlayer msg = new TakePlayer();
            msg.Read(reader);
            take_player_list.Add(msg);
            ProtoReader.EndSubItem(token,reader);
          } while(reader.TryReadFieldHeader(field_num));
          break;
        }
        case 5: send_time = reader.ReadInt32(); break;
        case 6: finish_time = reader.ReadInt32(); break;
        case 7: packet_type = reader.ReadInt32(); break;
        case 8: money_type = reader.ReadInt32(); break;
        default:
          {
            var luamgr = LuaManager.Instance.LuaEnv;
            if (extend == null)
              extend = LuaProtoUtility.CreateLuaTable(luamgr.L, luamgr.translator, MsgId);
            LuaProtoUtility.ReadFieldItem(luamgr.L, reader, luamgr.translator, extend, MsgId, field);
          }
          break;
      }
    }
  }
  
  public override void Write(ProtoWriter writer)
  {
    if (packet_id != 0)
    {
      ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
      ProtoWriter.WriteInt32(packet_id, writer);
    }
    if (money_num != 0)
    {
      ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
      ProtoWriter.WriteInt32(money_num, writer);
    }
    if (num != 0)
    {
      ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
      ProtoWriter.WriteInt32(num, writer);
    }
    // Each TakePlayer is written with its own field-4 header and length prefix, between num and
    // send_time, keeping ascending field order.
    if (take_player_list != null)
    {
      foreach (var item in take_player_list)
      {
        ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(item, writer);
        item.Write(writer);
        ProtoWriter.EndSubItem(token, writer);
      }
    }
    if (send_time != 0)
    {
      ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
      ProtoWriter.WriteInt32(send_time, writer);
    }
    if (finish_time != 0)
    {
      ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
      ProtoWriter.WriteInt32(finish_time, writer);
    }
    if (packet_type != 0)
    {
      ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
      ProtoWriter.WriteInt32(packet_type, writer);
    }
    if (money_type != 0)
    {
      ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
      ProtoWriter.WriteInt32(money_type, writer);
    }
  }
}
/// <summary>
///请求：发红包
/// </summary>
public class MsgRequestSendRedPacketHelper
{
	/// <summary>
	/// Copies every field unconditionally, including zeros and empty strings, so dest ends up
	/// matching src field for field.
	/// </summary>
	public static void Copy(MsgRequestSendRedPacket dest, MsgRequestSendRedPacket src)
	{
    dest.packet_type = src.packet_type;
    dest.money_type = src.money_type;
    dest.money_num = src.money_num;
    dest.num = src.num;
    // Only the string reference is assigned. Because strings are immutable, later changes to
    // src.message cannot affect dest.
    dest.message = src.message;
	}

  /// <summary>
  /// Overwrites dest only where src holds a non-default value. For example, src.num 0 with dest.num
  /// 5 leaves 5, so Merge cannot reset a field to 0 or an empty string.
  /// </summary>
  public static void Merge(MsgRequestSendRedPacket dest, MsgRequestSendRedPacket src)
	{
    if (src.packet_type != 0)
    {
      dest.packet_type = src.packet_type;
    }
    if (src.money_type != 0)
    {
      dest.money_type = src.money_type;
    }
    if (src.money_num != 0)
    {
      dest.money_num = src.money_num;
    }
    if (src.num != 0)
    {
      dest.num = src.num;
    }
    if (src.message != "")
    {
      dest.message = src.message;
    }
	}
}

/// <summary>
///发红包返回
/// </summary>
public class MsgResponseSendRedPacketHelper
{
	public static void Copy(MsgResponseSendRedPacket dest, MsgResponseSendRedPacket src)
	{
	}

  public static void Merge(MsgResponseSendRedPacket dest, MsgResponseSendRedPacket src)
	{
	}
}

/// <summary>
///红包展示 type 3034142600
/// </summary>
public class RedPacketShowHelper
{
	/// <summary>
	/// Copies the scalar fields and deep-copies head_show. The extend table is not copied.
	/// </summary>
	public static void Copy(RedPacketShow dest, RedPacketShow src)
	{
    dest.packet_id = src.packet_id;
    dest.packet_type = src.packet_type;
    // A null source head clears dest's head, so Copy mirrors src exactly for this field.
    if (src.head_show == null)
    {
      dest.head_show = null;
    }
    else
    {
      // Reuses dest's existing head object when there is one, then copies into it through the
      // nested helper rather than sharing src's instance.
      if (dest.head_show == null)
        dest.head_show = new ServiceMsgHeadShowBase();
      ServiceMsgHeadShowBaseHelper.Copy(dest.head_show, src.head_show);
    }
    dest.time = src.time;
    dest.message = src.message;
    dest.finish_time = src.finish_time;
    dest.is_taken = src.is_taken;
	}

  /// <summary>
  /// Field-by-field merge: zero or empty values in src leave dest's values in place.
  /// </summary>
  public static void Merge(RedPacketShow dest, RedPacketShow src)
	{
    if (src.packet_id != 0)
    {
      dest.packet_id = src.packet_id;
    }
    if (src.packet_type != 0)
    {
      dest.packet_type = src.packet_type;
    }
    // A null src.head_show leaves dest.head_show untouched. Otherwise the heads are merged
    // recursively, so dest keeps head fields that src leaves at default.
    if (src.head_show != null)
    {
      if (dest.head_show == null)
        dest.head_show = new ServiceMsgHeadShowBase();
      ServiceMsgHeadShowBaseHelper.Merge(dest.head_show, src.head_show);
    }
    if (src.time != 0)
    {
      dest.time = src.time;
    }
    if (src.message != "")
    {
      dest.message = src.message;
    }
    if (src.finish_time != 0)
    {
      dest.finish_time = src.finish_time;
    }
    if (src.is_taken != 0)
    {
      dest.is_taken = src.is_taken;
    }
	}
}

/// <summary>
///【3034142600优化-红包展示】主动请求红包 type 594282964
/// </summary>
public class MsgRequestRedPacketListHelper
{
	public static void Copy(MsgRequestRedPacketList dest, MsgRequestRedPacketList src)
	{
    dest.packet_type = src.packet_type;
	}

  public static void Merge(MsgRequestRedPacketList dest, MsgRequestRedPacketList src)
	{
    if (src.packet_type != 0)
    {
      dest.packet_type = src.packet_type;
    }
	}
}

/// <summary>
///【3034142600优化-红包展示】返回红包 type 3743741552
/// </summary>
public class MsgResponseRedPacketListHelper
{
	/// <summary>
	/// Rebuilds dest's list as deep copies of src's items and then copies packet_type. The two
	/// lists share no RedPacketShow objects afterward.
	/// </summary>
	public static void Copy(MsgResponseRedPacketList dest, MsgResponseRedPacketList src)
	{
    dest.red_packet_show_list.Clear();
    foreach(var item in src.red_packet_show_list)
    {
      // A fresh RedPacketShow per item keeps later edits to src's entries from showing up in dest.
      RedPacketShow value = new RedPacketShow();
      RedPacketShowHelper.Copy(value, item);
      dest.red_packet_show_list.Add(value);
    }
    dest.packet_type = src.packet_type;
	}

  /// <summary>
  /// Unlike the scalar fields, the list is replaced rather than merged: an empty src list empties
  /// dest's list.
  /// </summary>
  public static void Merge(MsgResponseRedPacketList dest, MsgResponseRedPacketList src)
	{
    // The list handling matches Copy exactly, clearing and deep-copying. Only packet_type below
    // follows the skip-if-zero merge rule.
    dest.red_packet_show_list.Clear();
    foreach(var item in src.red_packet_show_list)
    {
      RedPacketShow value = new RedPacketShow();
      RedPacketShowHelper.Copy(value, item);
      dest.red_packet_show_list.Add(value);
    }
    if (src.packet_type != 0)
    {
      dest.packet_type = src.packet_type;
    }
	}
}
#endregion
}

#pragma warning restore 1591
