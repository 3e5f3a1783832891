/*
 * Holds protobuf message classes with hand-written serialization, static Copy/Merge helpers for
 * message types, and classes that register message types with MsgFactory under numeric ids. Each
 * message's Read loops over field headers, fills the declared fields by field number and hands any
 * other field number to LuaProtoUtility, which stores it in a Lua table kept in the message's
 * extend field. Write emits only fields that differ from their defaults, in field-number order.
 * The SyncObject types also have SyncReadFromStream, which applies a partial update, records the
 * name of each changed field in mUpdateFieldFlag and then calls DispatchFieldUpdate once. The
 * helpers copy between two existing instances and create no messages of their own, except fresh
 * OpenGiftInfo list items.
 */
using System;
namespace game_common.net_msg
{
using System.ComponentModel;
using XLua;
using ProtoBuf;

[ProtoBuf.ProtoContract(Name = @"MsgRequestBuyOpenGift")]
[System.Serializable]
public partial class MsgRequestBuyOpenGift : ProtoBuf.Net.Msg {
    
  /// <summary>
  /// Lua table that holds every field whose number Read does not declare; it stays null until the
  /// first such field arrives, so a message with only known fields never creates a Lua table.
  /// </summary>
  public LuaTable extend = null;
    /// <summary>
    /// Field 1, encoded as a varint; zero is the default and is left out of the stream by Write.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gift_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int gift_id = default(int);
    
  /// <summary>
  /// The id set here is passed as MsgId to the LuaProtoUtility calls that handle unknown fields.
  /// </summary>
  public MsgRequestBuyOpenGift(){
    MsgId = 1739792211;/*MsgRequestBuyOpenGift */
  }
    
  /// <summary>
  /// Fields missing from the stream keep whatever value the instance already held; only extend is
  /// reset, so reading into a reused instance can leave old values behind.
  /// </summary>
  public override void Read(ProtoBuf.ProtoReader reader){
      // Cleared first so unknown fields from an earlier Read on this instance do not carry over
      // into this one.
      extend = null;
      while(true)
      {
        int field_header = reader.ReadFieldHeader();
        // A header of zero or less marks the end of the message, which ends the loop.
        if (field_header <= 0)
            break;
        switch (field_header)
        {
          case 1:{
            gift_id = reader.ReadInt32();
            break;
          }
          // Any unrecognized field number lands here; the Lua environment is reached through
          // LuaManager only on this path.
          default:{
            LuaEnv lua_env = LuaManager.Instance.LuaEnv;
            if (extend == null)
            {
                // Created lazily on the first unknown field; later unknown fields in the same Read
                // add to this same table.
                extend = LuaProtoUtility.CreateLuaTable(lua_env.L, lua_env.translator, MsgId);
            }
            // Passes the reader, the header and this message's id so LuaProtoUtility can store the
            // field's value in extend.
            LuaProtoUtility.ReadFieldItem(lua_env.L, reader, lua_env.translator, extend, MsgId, field_header);
            break;
          }
        }
    }
    
  }
  /// <summary>
  /// Writes nothing for a zero gift_id; with gift_id = 7 it writes a field-1 varint header followed
  /// by the varint 7.
  /// </summary>
  public override void Write(ProtoBuf.ProtoWriter writer){ 
      
    if(this.gift_id != default(int))
    {
       // The Variant wire type matches the varint ReadInt32 used for field 1 in Read.
       ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
       ProtoBuf.ProtoWriter.WriteInt32(gift_id, writer);
    }
  }
}
[ProtoBuf.ProtoContract(Name = @"MsgResponseBuyOpenGift")]
[System.Serializable]
public partial class MsgResponseBuyOpenGift : ProtoBuf.Net.Msg {
    
  /// <summary>
  /// Same lazily created Lua table for undeclared field numbers as in the request class.
  /// </summary>
  public LuaTable extend = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int result = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"gift_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int gift_id = default(int);
    
  public MsgResponseBuyOpenGift(){
    MsgId = 3297314434;/*MsgResponseBuyOpenGift */
  }
    
  /// <summary>
  /// Same loop as the request's Read, with two declared fields; a stream holding only field 2
  /// leaves result unchanged.
  /// </summary>
  public override void Read(ProtoBuf.ProtoReader reader){
      extend = null;
      while(true)
      {
        int field_header = reader.ReadFieldHeader();
        if (field_header <= 0)
            break;
        switch (field_header)
        {
          case 1:{
            result = reader.ReadInt32();
            break;
          }
          case 2:{
            gift_id = reader.ReadInt32();
            break;
          }
          default:{
            LuaEnv lua_env = LuaManager.Instance.LuaEnv;
            if (extend == null)
            {
                extend = LuaProtoUtility.CreateLuaTable(lua_env.L, lua_env.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(lua_env.L, reader, lua_env.translator, extend, MsgId, field_header);
            break;
          }
        }
    }
    
  }
  /// <summary>
  /// Each field is written only if non-zero: with result = 0 and gift_id = 5 only field 2 is
  /// emitted, so a reader sees no result field at all.
  /// </summary>
  public override void Write(ProtoBuf.ProtoWriter writer){ 
      
    if(this.result != default(int))
    {
       ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
       ProtoBuf.ProtoWriter.WriteInt32(result, writer);
    }
    if(this.gift_id != default(int))
    {
       ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
       ProtoBuf.ProtoWriter.WriteInt32(gift_id, writer);
    }
  }
}
}
namespace game_common.net_msg {
/// <summary>
/// Both methods leave dest unchanged.
/// </summary>
public class MsgCheckRewardRequestHelper {
    public static void Copy(MsgCheckRewardRequest dest, MsgCheckRewardRequest src) {
    }
    public static void Merge(MsgCheckRewardRequest dest, MsgCheckRewardRequest src) {
    }
}

/// <summary>
/// Copy replaces dest's fields with src's, including zero values.
/// </summary>
public class MsgCheckRewardResponseHelper {
    public static void Copy(MsgCheckRewardResponse dest, MsgCheckRewardResponse src) {
        // The list is cleared and refilled, so dest ends up with exactly src's items in src's
        // order.
        dest.rewardset.Clear();
        var sourceList = src.rewardset;
        foreach(var item in sourceList)
        {
            // Items are added as they are, without the per-item Copy that the gift_list helper
            // uses.
            dest.rewardset.Add(item);
        }
        dest.loginday = src.loginday;
        dest.recharge = src.recharge;
    }
    /// <summary>
    /// Merge always replaces rewardset, even when src's list is empty, but overwrites each scalar
    /// only when src's value is non-zero.
    /// </summary>
    public static void Merge(MsgCheckRewardResponse dest, MsgCheckRewardResponse src) {
        dest.rewardset.Clear();
        var sourceList = src.rewardset;
        foreach(var item in sourceList)
        {
            dest.rewardset.Add(item);
        }
        // Example: dest.loginday = 5, src.loginday = 0 keeps 5, while src.recharge = 3 sets
        // dest.recharge to 3.
        if (src.loginday != 0)
        {
            dest.loginday = src.loginday;
        }
        if (src.recharge != 0)
        {
            dest.recharge = src.recharge;
        }
    }
}

public class MsgRewardRequestHelper {
    public static void Copy(MsgRewardRequest dest, MsgRewardRequest src) {
        dest.rewardid = src.rewardid;
    }
    /// <summary>
    /// Zero in src means "not set" here, so dest keeps its own rewardid.
    /// </summary>
    public static void Merge(MsgRewardRequest dest, MsgRewardRequest src) {
        if(src.rewardid != 0)
        {
            dest.rewardid = src.rewardid;
        }
    }
}

public class MsgRewardResponseHelper {
    public static void Copy(MsgRewardResponse dest, MsgRewardResponse src) {
        dest.result = src.result;
        dest.rewardid = src.rewardid;
    }
    /// <summary>
    /// Each field is merged separately: src.result = 0 with src.rewardid = 9 changes only
    /// dest.rewardid.
    /// </summary>
    public static void Merge(MsgRewardResponse dest, MsgRewardResponse src) {
        if(src.result != 0)
        {
            dest.result = src.result;
        }
        if(src.rewardid != 0)
        {
            dest.rewardid = src.rewardid;
        }
    }
}

/// <summary>
/// Both methods leave dest unchanged.
/// </summary>
public class MsgCheckSignRequestHelper {
    public static void Copy(MsgCheckSignRequest dest, MsgCheckSignRequest src) {
    }
    public static void Merge(MsgCheckSignRequest dest, MsgCheckSignRequest src) {
    }
}

/// <summary>
/// Copy overwrites all three scalars and rebuilds reward_index_list from src.
/// </summary>
public class MsgCheckSignResponseHelper {
    public static void Copy(MsgCheckSignResponse dest, MsgCheckSignResponse src) {
        dest.month = src.month;
        dest.signday = src.signday;
        dest.result = src.result;
        dest.reward_index_list.Clear();
        var sourceList = src.reward_index_list;
        foreach(var item in sourceList)
        {
            dest.reward_index_list.Add(item);
        }
    }
    /// <summary>
    /// Scalars are merged only when non-zero, but the list is always replaced: dest.month = 4 with
    /// src.month = 0 stays 4, while an empty src list empties dest's list.
    /// </summary>
    public static void Merge(MsgCheckSignResponse dest, MsgCheckSignResponse src) {
        if (src.month != 0)
        {
            dest.month = src.month;
        }
        if (src.signday != 0)
        {
            dest.signday = src.signday;
        }
        if (src.result != 0)
        {
            dest.result = src.result;
        }
        dest.reward_index_list.Clear();
        var sourceList = src.reward_index_list;
        foreach(var item in sourceList)
        {
            dest.reward_index_list.Add(item);
        }
    }
}

/// <summary>
/// Copy always overwrites; Merge overwrites only for a non-zero reward_index.
/// </summary>
public class MsgRequestSignRewardHelper {
    public static void Copy(MsgRequestSignReward dest, MsgRequestSignReward src) {
        dest.reward_index = src.reward_index;
    }
    public static void Merge(MsgRequestSignReward dest, MsgRequestSignReward src) {
        if(src.reward_index != 0)
        {
            dest.reward_index = src.reward_index;
        }
    }
}

/// <summary>
/// Both methods leave dest unchanged.
/// </summary>
public class MsgSignRequestHelper {
    public static void Copy(MsgSignRequest dest, MsgSignRequest src) {
    }
    public static void Merge(MsgSignRequest dest, MsgSignRequest src) {
    }
}

public class MsgSignResponseHelper {
    public static void Copy(MsgSignResponse dest, MsgSignResponse src) {
        dest.result = src.result;
    }
    public static void Merge(MsgSignResponse dest, MsgSignResponse src) {
        if(src.result != 0)
        {
            dest.result = src.result;
        }
    }
}

/// <summary>
/// Copy always overwrites point_id; Merge skips a zero point_id.
/// </summary>
public class MsgRequestRecDailyActivityRewardHelper {
    public static void Copy(MsgRequestRecDailyActivityReward dest, MsgRequestRecDailyActivityReward src) {
        dest.point_id = src.point_id;
    }
    public static void Merge(MsgRequestRecDailyActivityReward dest, MsgRequestRecDailyActivityReward src) {
        if(src.point_id != 0)
        {
            dest.point_id = src.point_id;
        }
    }
}

/// <summary>
/// The two fields are merged independently, each only when src holds a non-zero value.
/// </summary>
public class MsgResponseRecDailyActivityRewardHelper {
    public static void Copy(MsgResponseRecDailyActivityReward dest, MsgResponseRecDailyActivityReward src) {
        dest.point_id = src.point_id;
        dest.result = src.result;
    }
    public static void Merge(MsgResponseRecDailyActivityReward dest, MsgResponseRecDailyActivityReward src) {
        if(src.point_id != 0)
        {
            dest.point_id = src.point_id;
        }
        if(src.result != 0)
        {
            dest.result = src.result;
        }
    }
}

/// <summary>
/// Copy always overwrites holiday_id; Merge skips a zero holiday_id.
/// </summary>
public class MsgRequestTackHolidayRewardHelper {
    public static void Copy(MsgRequestTackHolidayReward dest, MsgRequestTackHolidayReward src) {
        dest.holiday_id = src.holiday_id;
    }
    public static void Merge(MsgRequestTackHolidayReward dest, MsgRequestTackHolidayReward src) {
        if(src.holiday_id != 0)
        {
            dest.holiday_id = src.holiday_id;
        }
    }
}

/// <summary>
/// Only result is carried over; Merge ignores a zero result.
/// </summary>
public class MsgResponseTackHolidayRewardHelper {
    public static void Copy(MsgResponseTackHolidayReward dest, MsgResponseTackHolidayReward src) {
        dest.result = src.result;
    }
    public static void Merge(MsgResponseTackHolidayReward dest, MsgResponseTackHolidayReward src) {
        if(src.result != 0)
        {
            dest.result = src.result;
        }
    }
}

/// <summary>
/// Also used by the open-gift response helper to copy each list item into a new instance.
/// </summary>
public class OpenGiftInfoHelper {
    public static void Copy(OpenGiftInfo dest, OpenGiftInfo src) {
        dest.gift_id = src.gift_id;
        dest.num = src.num;
    }
    public static void Merge(OpenGiftInfo dest, OpenGiftInfo src) {
        if(src.gift_id != 0)
        {
            dest.gift_id = src.gift_id;
        }
        if(src.num != 0)
        {
            dest.num = src.num;
        }
    }
}

/// <summary>
/// Both methods leave dest unchanged.
/// </summary>
public class MsgRequestCheckOpenGiftHelper {
    public static void Copy(MsgRequestCheckOpenGift dest, MsgRequestCheckOpenGift src) {
    }
    public static void Merge(MsgRequestCheckOpenGift dest, MsgRequestCheckOpenGift src) {
    }
}

/// <summary>
/// Copy overwrites result and rebuilds gift_list with new OpenGiftInfo objects.
/// </summary>
public class MsgResponseCheckOpenGiftHelper {
    public static void Copy(MsgResponseCheckOpenGift dest, MsgResponseCheckOpenGift src) {
        dest.result = src.result;
        dest.gift_list.Clear();
        var sourceList = src.gift_list;
        foreach(var item in sourceList)
        {
            // A new instance per item means that editing dest's list entries later does not change
            // the entries in src.
            var copy = new OpenGiftInfo();
            OpenGiftInfoHelper.Copy(copy, item);
            dest.gift_list.Add(copy);
        }
    }
    /// <summary>
    /// result is merged only when non-zero; gift_list is always replaced, and items go through
    /// Copy, not Merge, so zero fields in src items are copied too.
    /// </summary>
    public static void Merge(MsgResponseCheckOpenGift dest, MsgResponseCheckOpenGift src) {
        if (src.result != 0)
        {
            dest.result = src.result;
        }
        dest.gift_list.Clear();
        var sourceList = src.gift_list;
        foreach(var item in sourceList)
        {
            var copy = new OpenGiftInfo();
            OpenGiftInfoHelper.Copy(copy, item);
            dest.gift_list.Add(copy);
        }
    }
}

/// <summary>
/// Copy always overwrites gift_id; Merge skips a zero gift_id.
/// </summary>
public class MsgRequestBuyOpenGiftHelper {
    public static void Copy(MsgRequestBuyOpenGift dest, MsgRequestBuyOpenGift src) {
        dest.gift_id = src.gift_id;
    }
    public static void Merge(MsgRequestBuyOpenGift dest, MsgRequestBuyOpenGift src) {
        if(src.gift_id != 0)
        {
            dest.gift_id = src.gift_id;
        }
    }
}

/// <summary>
/// Each field is merged only when non-zero: src.result = 0 with src.gift_id = 2 changes only
/// dest.gift_id.
/// </summary>
public class MsgResponseBuyOpenGiftHelper {
    public static void Copy(MsgResponseBuyOpenGift dest, MsgResponseBuyOpenGift src) {
        dest.result = src.result;
        dest.gift_id = src.gift_id;
    }
    public static void Merge(MsgResponseBuyOpenGift dest, MsgResponseBuyOpenGift src) {
        if(src.result != 0)
        {
            dest.result = src.result;
        }
        if(src.gift_id != 0)
        {
            dest.gift_id = src.gift_id;
        }
    }
}
}
namespace game_common.net_msg {
using System.ComponentModel;
using XLua;
using ProtoBuf;

/// <summary>
/// Registers the two RPC message types with MsgFactory.
/// </summary>
public class RpcMsg_register {
  public static void Register() {
    // Each id passed here equals the MsgId that the type's constructor sets, so changing one means
    // changing the other to keep them matched.
    MsgFactory.RegCreator<RpcRequest>(3361276256 /*RpcRequest*/);/*RpcRequest*/
    MsgFactory.RegCreator<RpcRespone>(487353098 /*RpcRespone*/);/*RpcRespone*/
  }
}

[ProtoBuf.ProtoContract(Name = @"RpcRequest")]
[System.Serializable]
public partial class RpcRequest : ProtoBuf.Net.Msg {
    
  /// <summary>
  /// Lua table for field numbers beyond 7, created on first use during Read.
  /// </summary>
  public LuaTable extend = null;
    /// <summary>
    /// String fields default to "" and are written only when they differ from "".
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"funcname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string funcname = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"requestparam", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string requestparam = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"channelname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string channelname = "";
    /// <summary>
    /// Unsigned field, read with ReadUInt32 and written as a varint; zero is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"isglobal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint isglobal = default(uint);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"requestid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string requestid = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"playercall", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint playercall = default(uint);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"callbackname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string callbackname = "";
    
  /// <summary>
  /// Must match the id registered for RpcRequest in RpcMsg_register.
  /// </summary>
  public RpcRequest(){
    MsgId = 3361276256;/*RpcRequest */
  }
    
  /// <summary>
  /// Reads fields 1 to 7 by number in any order they arrive; absent fields keep their current
  /// values.
  /// </summary>
  public override void Read(ProtoBuf.ProtoReader reader){
      extend = null;
      while(true)
      {
        int field_header = reader.ReadFieldHeader();
        if (field_header <= 0)
            break;
        switch (field_header)
        {
          case 1:{
            funcname = reader.ReadString();
            break;
          }
          case 2:{
            requestparam = reader.ReadString();
            break;
          }
          case 3:{
            channelname = reader.ReadString();
            break;
          }
          case 4:{
            isglobal = reader.ReadUInt32();
            break;
          }
          case 5:{
            requestid = reader.ReadString();
            break;
          }
          case 6:{
            playercall = reader.ReadUInt32();
            break;
          }
          case 7:{
            callbackname = reader.ReadString();
            break;
          }
          default:{
            LuaEnv lua_env = LuaManager.Instance.LuaEnv;
            if (extend == null)
            {
                extend = LuaProtoUtility.CreateLuaTable(lua_env.L, lua_env.translator, MsgId);
            }
            // Field numbers 8 and up, or any other number not listed above, are stored in extend
            // under this message's id.
            LuaProtoUtility.ReadFieldItem(lua_env.L, reader, lua_env.translator, extend, MsgId, field_header);
            break;
          }
        }
    }
    
  }
  /// <summary>
  /// Writes only fields that differ from their defaults, in order 1 to 7: funcname "a" with every
  /// other field empty or zero yields a single length-delimited field 1.
  /// </summary>
  public override void Write(ProtoBuf.ProtoWriter writer){ 
      
    if(this.funcname != "")
    {
       // WireType.String is the length-delimited wire type that ReadString expects on the read
       // side.
       ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
       ProtoBuf.ProtoWriter.WriteString(funcname, writer);
    }
    if(this.requestparam != "")
    {
       ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
       ProtoBuf.ProtoWriter.WriteString(requestparam, writer);
    }
    if(this.channelname != "")
    {
       ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
       ProtoBuf.ProtoWriter.WriteString(channelname, writer);
    }
    // Unsigned values are written as plain varints, so for example 1 takes one byte.
    if(this.isglobal != default(uint))
    {
       ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
       ProtoBuf.ProtoWriter.WriteUInt32(isglobal, writer);
    }
    if(this.requestid != "")
    {
       ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
       ProtoBuf.ProtoWriter.WriteString(requestid, writer);
    }
    if(this.playercall != default(uint))
    {
       ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
       ProtoBuf.ProtoWriter.WriteUInt32(playercall, writer);
    }
    if(this.callbackname != "")
    {
       ProtoBuf.ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
       ProtoBuf.ProtoWriter.WriteString(callbackname, writer);
    }
  }
}
[ProtoBuf.ProtoContract(Name = @"RpcRespone")]
[System.Serializable]
public partial class RpcRespone : ProtoBuf.Net.Msg {
    
  /// <summary>
  /// Lua table for field numbers beyond 5, created on first use during Read.
  /// </summary>
  public LuaTable extend = null;
    /// <summary>
    /// Result code, unsigned; a zero result is not written, so readers see it only as the absence
    /// of field 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint result = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"requestid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string requestid = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"retparams", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string retparams = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"debuginfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string debuginfo = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"callbackname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string callbackname = "";
    
  /// <summary>
  /// Must match the id registered for RpcRespone in RpcMsg_register.
  /// </summary>
  public RpcRespone(){
    MsgId = 487353098;/*RpcRespone */
  }
    
  /// <summary>
  /// Same loop as RpcRequest.Read, over fields 1 to 5.
  /// </summary>
  public override void Read(ProtoBuf.ProtoReader reader){
      extend = null;
      while(true)
      {
        int field_header = reader.ReadFieldHeader();
        if (field_header <= 0)
            break;
        switch (field_header)
        {
          case 1:{
            result = reader.ReadUInt32();
            break;
          }
          case 2:{
            requestid = reader.ReadString();
            break;
          }
          case 3:{
            retparams = reader.ReadString();
            break;
          }
          case 4:{
            debuginfo = reader.ReadString();
            break;
          }
          case 5:{
            callbackname = reader.ReadString();
            break;
          }
          default:{
            LuaEnv lua_env = LuaManager.Instance.LuaEnv;
            if (extend == null)
            {
                extend = LuaProtoUtility.CreateLuaTable(lua_env.L, lua_env.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(lua_env.L, reader, lua_env.translator, extend, MsgId, field_header);
            break;
          }
        }
    }
    
  }
  /// <summary>
  /// Emits non-default fields in order 1 to 5; an empty debuginfo is not sent at all.
  /// </summary>
  public override void Write(ProtoBuf.ProtoWriter writer){ 
      
    if(this.result != default(uint))
    {
       ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
       ProtoBuf.ProtoWriter.WriteUInt32(result, writer);
    }
    if(this.requestid != "")
    {
       ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
       ProtoBuf.ProtoWriter.WriteString(requestid, writer);
    }
    if(this.retparams != "")
    {
       ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
       ProtoBuf.ProtoWriter.WriteString(retparams, writer);
    }
    if(this.debuginfo != "")
    {
       ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
       ProtoBuf.ProtoWriter.WriteString(debuginfo, writer);
    }
    if(this.callbackname != "")
    {
       ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
       ProtoBuf.ProtoWriter.WriteString(callbackname, writer);
    }
  }
}
}
namespace game_common.net_msg {
using System.ComponentModel;
using XLua;
using ProtoBuf;

/// <summary>
/// Registers four Rune types with MsgFactory; each id for a type shown here equals the MsgId its
/// constructor sets.
/// </summary>
public class Rune_register {
  public static void Register() {
    MsgFactory.RegCreator<RuneHoleData>(3932587142 /*RuneHoleData*/);/*RuneHoleData*/
    MsgFactory.RegCreator<RuneStruct>(2784962682 /*RuneStruct*/);/*RuneStruct*/
    MsgFactory.RegCreator<RuneBuyData>(1861543725 /*RuneBuyData*/);/*RuneBuyData*/
    MsgFactory.RegCreator<RuneSysData>(2452596877 /*RuneSysData*/);/*RuneSysData*/
  }
}


[ProtoBuf.ProtoContract(Name = @"RuneHoleData")]
[System.Serializable]
public partial class RuneHoleData : ProtoBuf.Net.SyncObject {
    
  /// <summary>
  /// Lua table for unknown field numbers; Read resets it, while SyncReadFromStream keeps it and
  /// adds to it.
  /// </summary>
  public LuaTable extend = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"hole_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int hole_index = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int uid = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rune_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int rune_type = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"open_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int open_state = default(int);
    
  /// <summary>
  /// Must match the id registered for RuneHoleData in Rune_register.
  /// </summary>
  public RuneHoleData(){
    MsgId = 3932587142;/*RuneHoleData */
  }
    
  /// <summary>
  /// Applies a partial update: only fields present in the stream change, and each one's name is
  /// added to mUpdateFieldFlag; for example, a stream with fields 3 and 4 records "rune_type" and
  /// "open_state" and leaves hole_index and uid as they were.
  /// </summary>
  public override void SyncReadFromStream(ProtoBuf.ProtoReader reader){
      while(true)
      {
        int field_header = reader.ReadFieldHeader();
        if (field_header <= 0)
            break;
        switch (field_header)
        {
          case 1:{
            hole_index = reader.ReadInt32();
            // The recorded name is the C# field name, in the form the rest of the update path
            // receives it through mUpdateFieldFlag.
            mUpdateFieldFlag.Add("hole_index");
            break;
          }
          case 2:{
            uid = reader.ReadInt32();
            mUpdateFieldFlag.Add("uid");
            break;
          }
          case 3:{
            rune_type = reader.ReadInt32();
            mUpdateFieldFlag.Add("rune_type");
            break;
          }
          case 4:{
            open_state = reader.ReadInt32();
            mUpdateFieldFlag.Add("open_state");
            break;
          }
          default:{
            LuaEnv lua_env = LuaManager.Instance.LuaEnv;
            if (extend == null)
            {
                extend = LuaProtoUtility.CreateLuaTable(lua_env.L, lua_env.translator, MsgId);
            }
            // Unknown fields also get the mUpdateFieldFlag set, so the Lua side can record its own
            // changed fields next to the declared ones.
            LuaProtoUtility.SyncReadFieldItem(lua_env.L, reader, lua_env.translator, extend, MsgId, field_header, mUpdateFieldFlag);
            break;
          }
        }
    }
      // Called once after the whole message is applied, so the update is dispatched with every
      // changed field already set, not one field at a time.
      DispatchFieldUpdate();
      
  }
  /// <summary>
  /// Full read with no change tracking: it neither touches mUpdateFieldFlag nor calls
  /// DispatchFieldUpdate.
  /// </summary>
  public override void Read(ProtoBuf.ProtoReader reader){
      extend = null;
      while(true)
      {
        int field_header = reader.ReadFieldHeader();
        if (field_header <= 0)
            break;
        switch (field_header)
        {
          case 1:{
            hole_index = reader.ReadInt32();
            break;
          }
          case 2:{
            uid = reader.ReadInt32();
            break;
          }
          case 3:{
            rune_type = reader.ReadInt32();
            break;
          }
          case 4:{
            open_state = reader.ReadInt32();
            break;
          }
          default:{
            LuaEnv lua_env = LuaManager.Instance.LuaEnv;
            if (extend == null)
            {
                extend = LuaProtoUtility.CreateLuaTable(lua_env.L, lua_env.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(lua_env.L, reader, lua_env.translator, extend, MsgId, field_header);
            break;
          }
        }
    }
    
  }
  /// <summary>
  /// Emits non-zero fields in order 1 to 4; a hole with every field at zero writes nothing.
  /// </summary>
  public override void Write(ProtoBuf.ProtoWriter writer){ 
      
    if(this.hole_index != default(int))
    {
       ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
       ProtoBuf.ProtoWriter.WriteInt32(hole_index, writer);
    }
    if(this.uid != default(int))
    {
       ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
       ProtoBuf.ProtoWriter.WriteInt32(uid, writer);
    }
    if(this.rune_type != default(int))
    {
       ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
       ProtoBuf.ProtoWriter.WriteInt32(rune_type, writer);
    }
    if(this.open_state != default(int))
    {
       ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
       ProtoBuf.ProtoWriter.WriteInt32(open_state, writer);
    }
  }
}
[ProtoBuf.ProtoContract(Name = @"RuneStruct")]
[System.Serializable]
public partial class RuneStruct : ProtoBuf.Net.SyncObject {
    
  /// <summary>
  /// Lua table for unknown field numbers; it persists across SyncReadFromStream calls.
  /// </summary>
  public LuaTable extend = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rune_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int rune_id = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rune_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int rune_type = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int level = default(int);
    /// <summary>
    /// Bool field written as a varint; only true is sent, so false is never on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"is_using", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(false)]
    public bool is_using = false;
    
  /// <summary>
  /// Must match the id registered for RuneStruct in Rune_register.
  /// </summary>
  public RuneStruct(){
    MsgId = 2784962682;/*RuneStruct */
  }
    
  /// <summary>
  /// Same partial-update pattern as RuneHoleData, recording "rune_id", "rune_type", "level" or
  /// "is_using" for each field present, then dispatching once.
  /// </summary>
  public override void SyncReadFromStream(ProtoBuf.ProtoReader reader){
      while(true)
      {
        int field_header = reader.ReadFieldHeader();
        if (field_header <= 0)
            break;
        switch (field_header)
        {
          case 1:{
            rune_id = reader.ReadInt32();
            mUpdateFieldFlag.Add("rune_id");
            break;
          }
          case 2:{
            rune_type = reader.ReadInt32();
            mUpdateFieldFlag.Add("rune_type");
            break;
          }
          case 3:{
            level = reader.ReadInt32();
            mUpdateFieldFlag.Add("level");
            break;
          }
          case 4:{
            is_using = reader.ReadBoolean();
            mUpdateFieldFlag.Add("is_using");
            break;
          }
          default:{
            LuaEnv lua_env = LuaManager.Instance.LuaEnv;
            if (extend == null)
            {
                extend = LuaProtoUtility.CreateLuaTable(lua_env.L, lua_env.translator, MsgId);
            }
            // Undeclared fields share the same flag set as the declared ones.
            LuaProtoUtility.SyncReadFieldItem(lua_env.L, reader, lua_env.translator, extend, MsgId, field_header, mUpdateFieldFlag);
            break;
          }
        }
    }
      // Runs after the loop even if the stream held no fields.
      DispatchFieldUpdate();
      
  }
  /// <summary>
  /// Plain read: extend is reset and no change tracking or dispatch happens.
  /// </summary>
  public override void Read(ProtoBuf.ProtoReader reader){
      extend = null;
      while(true)
      {
        int field_header = reader.ReadFieldHeader();
        if (field_header <= 0)
            break;
        switch (field_header)
        {
          case 1:{
            rune_id = reader.ReadInt32();
            break;
          }
          case 2:{
            rune_type = reader.ReadInt32();
            break;
          }
          case 3:{
            level = reader.ReadInt32();
            break;
          }
          case 4:{
            is_using = reader.ReadBoolean();
            break;
          }
          default:{
            LuaEnv lua_env = LuaManager.Instance.LuaEnv;
            if (extend == null)
            {
                extend = LuaProtoUtility.CreateLuaTable(lua_env.L, lua_env.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(lua_env.L, reader, lua_env.translator, extend, MsgId, field_header);
            break;
          }
        }
    }
    
  }
  /// <summary>
  /// Emits fields 1 to 4 only when they differ from their defaults.
  /// </summary>
  public override void Write(ProtoBuf.ProtoWriter writer){ 
      
    if(this.rune_id != default(int))
    {
       ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
       ProtoBuf.ProtoWriter.WriteInt32(rune_id, writer);
    }
    if(this.rune_type != default(int))
    {
       ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
       ProtoBuf.ProtoWriter.WriteInt32(rune_type, writer);
    }
    if(this.level != default(int))
    {
       ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
       ProtoBuf.ProtoWriter.WriteInt32(level, writer);
    }
    // The bool uses the Variant wire type, matching ReadBoolean in both read paths.
    if(this.is_using != false)
    {
       ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
       ProtoBuf.ProtoWriter.WriteBoolean(is_using, writer);
    }
  }
}
}
