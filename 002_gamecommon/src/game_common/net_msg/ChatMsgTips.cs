/*
 * Protobuf message classes for reporting a player and for chat tip requests and responses, each
 * with explicit Read and Write methods, plus copy and merge helpers and a registration routine for
 * the tip messages. Each constructor stamps the type's MsgId, and ChatMsgTips_register maps the
 * same ids to creators in MsgFactory. Read walks field headers until the reader returns 0, fills
 * known fields by tag, and passes any unknown tag to LuaProtoUtility, which stores it in the Lua
 * table held in extend. Write emits only fields that differ from their default, so zero integers,
 * empty strings and null sub-messages are absent from the output.
 */
using System;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;
using System.ComponentModel;

namespace game_common.net_msg
{
    /// <summary>
    /// The field numbers in ProtoMember must match the literal tags in Read and Write, because
    /// those methods use the numbers directly rather than reading the attributes.
    /// </summary>
    [Serializable, ProtoContract(Name=@"MsgRequestReportPlayer")]
    public class MsgRequestReportPlayer : Msg
    {
        /// <summary>
        /// Holds fields whose tags this class does not know. It is reset at the start of each Read
        /// and filled only when such a tag arrives, so it stays null for input made only of known
        /// fields.
        /// </summary>
        public XLua.LuaTable extend;
  
        /// <summary>
        /// DefaultValue mirrors the initializer, and Write's skip tests compare against the same
        /// default.
        /// </summary>
        [DefaultValue(default(Int32))]
        [ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = DataFormat.TwosComplement)]
        public Int32 player_id = default(Int32);
    
        [DefaultValue(default(Int32))]
        [ProtoMember(2, IsRequired = false, Name=@"reason_type", DataFormat = DataFormat.TwosComplement)]
        public Int32 reason_type = default(Int32);
    
        [DefaultValue("")]
        [ProtoMember(3, IsRequired = false, Name=@"reason_content", DataFormat = DataFormat.Default)]
        public string reason_content = "";

        public MsgRequestReportPlayer()
        {
            // MsgId identifies the message type on the wire; any factory registration for this
            // type must use the same number.
            MsgId = 3372010479u;
        }

        /// <summary>
        /// Known fields are not reset before reading, so a reused instance keeps old values for any
        /// field absent from the input; only extend is cleared.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            extend = null;
            int tag;
            // ReadFieldHeader returns 0 at the end of the message, which ends the loop. A repeated
            // tag simply overwrites, so its last occurrence wins.
            while ((tag = reader.ReadFieldHeader()) > 0)
                switch (tag)
                {
                    case 1:
                        player_id = reader.ReadInt32();
                        break;
                    case 2:
                        reason_type = reader.ReadInt32();
                        break;
                    case 3:
                        reason_content = reader.ReadString();
                        break;
                    default:
                        // The Lua environment is fetched only when an unknown tag appears, so
                        // input made entirely of known fields is read without touching Lua.
                        var l = LuaManager.Instance.LuaEnv;
                        // The table is created once per Read, shaped by MsgId, and every later
                        // unknown field in the same message is added to it.
                        if(extend == null)
                            extend = LuaProtoUtility.CreateLuaTable(l.L, l.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(l.L, reader, l.translator, extend, MsgId, tag);
                        break;
                }
        }

        /// <summary>
        /// Tags are written in ascending order, and only the declared fields are emitted; extend is
        /// not written.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            // Under TwosComplement a negative Int32 is written as a ten-byte varint. A value of 0
            // is skipped entirely and reads back as the initializer's 0.
            if (player_id != default(Int32))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(player_id, writer);
            }
            if (reason_type != default(Int32))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(reason_type, writer);
            }
            // reason_content uses the length-delimited String wire type; an empty string is
            // omitted.
            if (reason_content != "")
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(reason_content, writer);
            }
        }

    }

    /// <summary>
    /// Report response: result and player_id as Int32 tags 1 and 2, read and written the same way
    /// as the request.
    /// </summary>
    [Serializable, ProtoContract(Name=@"MsgResponseReportPlayer")]
    public class MsgResponseReportPlayer : Msg
    {
        public XLua.LuaTable extend;
  
        [DefaultValue(default(Int32))]
        [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
        public Int32 result = default(Int32);
    
        [DefaultValue(default(Int32))]
        [ProtoMember(2, IsRequired = false, Name=@"player_id", DataFormat = DataFormat.TwosComplement)]
        public Int32 player_id = default(Int32);

        public MsgResponseReportPlayer()
        {
            MsgId = 965415860u;
        }

        public override void Read(ProtoReader reader)
        {
            extend = null;
            int tag;
            while ((tag = reader.ReadFieldHeader()) > 0)
                switch (tag)
                {
                    case 1:
                        result = reader.ReadInt32();
                        break;
                    case 2:
                        player_id = reader.ReadInt32();
                        break;
                    default:
                        var l = LuaManager.Instance.LuaEnv;
                        if(extend == null)
                            extend = LuaProtoUtility.CreateLuaTable(l.L, l.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(l.L, reader, l.translator, extend, MsgId, tag);
                        break;
                }
        }

        public override void Write(ProtoWriter writer)
        {
            if (result != default(Int32))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(result, writer);
            }
            if (player_id != default(Int32))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(player_id, writer);
            }
        }

    }

  /// <summary>
  /// Registers creators for the three chat-tip messages. Each id here equals the MsgId set in that
  /// class's constructor, so the two must change together.
  /// </summary>
  public class ChatMsgTips_register 
  {
     public static  void Register()
     {

          MsgFactory.RegCreator<MsgRequestChatTips>(2345012582u);
          MsgFactory.RegCreator<MsgResponseEquipTips>(1204740909u);
          MsgFactory.RegCreator<MsgGetChatTipsNotice>(1338357558u);

     }
  }

    /// <summary>
    /// Tip request with uid, type and playerid as Int32 tags 1 to 3.
    /// </summary>
    [Serializable, ProtoContract(Name=@"MsgRequestChatTips")]
  public class MsgRequestChatTips : Msg
  {
      public  XLua.LuaTable extend;
      
    [DefaultValue(default(Int32))]
    [ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = DataFormat.TwosComplement)]
    public Int32 uid = default(Int32);
    
    [DefaultValue(default(Int32))]
    [ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    public Int32 type = default(Int32);
    
    [DefaultValue(default(Int32))]
    [ProtoMember(3, IsRequired = false, Name=@"playerid", DataFormat = DataFormat.TwosComplement)]
    public Int32 playerid = default(Int32);

    public MsgRequestChatTips()
    {
      MsgId = 2345012582u;
    }
        public override void Read(ProtoReader reader)
    {
      extend = null;
      int tag;
      while ((tag = reader.ReadFieldHeader()) > 0)
        switch (tag)
        {
          case 1:
            uid = reader.ReadInt32();
            break;
          case 2:
            type = reader.ReadInt32();
            break;
          case 3:
            playerid = reader.ReadInt32();
            break;
          default:
               var l = LuaManager.Instance.LuaEnv;
               if(extend == null)
                    extend = LuaProtoUtility.CreateLuaTable(l.L, l.translator, MsgId);
               LuaProtoUtility.ReadFieldItem(l.L, reader, l.translator, extend, MsgId, tag);
              break;
        }           
    }
    
    public override void Write(ProtoWriter writer)
    {
      if (uid != default(Int32))
      {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(uid, writer);
      }
      if (type != default(Int32))
      {
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(type, writer);
      }
      if (playerid != default(Int32))
      {
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(playerid, writer);
      }
    }
    
  }

    /// <summary>
    /// Tip response carrying an optional nested EquipInfo on tag 2 alongside four Int32 fields.
    /// </summary>
    [Serializable, ProtoContract(Name=@"MsgResponseEquipTips")]
  public class MsgResponseEquipTips : Msg
  {
      public  XLua.LuaTable extend;
      
    [DefaultValue(default(Int32))]
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    public Int32 result = default(Int32);
    
    /// <summary>
    /// Null means the sub-message was absent: Read creates it on demand, and Write skips it when it
    /// is null.
    /// </summary>
    [DefaultValue(null)]
    [ProtoMember(2, IsRequired = false, Name=@"equipinfo", DataFormat = DataFormat.Default)]
    public EquipInfo equipinfo = null;
    
    [DefaultValue(default(Int32))]
    [ProtoMember(3, IsRequired = false, Name=@"itemid", DataFormat = DataFormat.TwosComplement)]
    public Int32 itemid = default(Int32);
    
    [DefaultValue(default(Int32))]
    [ProtoMember(4, IsRequired = false, Name=@"isbind", DataFormat = DataFormat.TwosComplement)]
    public Int32 isbind = default(Int32);
    
    [DefaultValue(default(Int32))]
    [ProtoMember(5, IsRequired = false, Name=@"expirydate", DataFormat = DataFormat.TwosComplement)]
    public Int32 expirydate = default(Int32);

    public MsgResponseEquipTips()
    {
      MsgId = 1204740909u;
    }
        public override void Read(ProtoReader reader)
    {
      extend = null;
      int tag;
      while ((tag = reader.ReadFieldHeader()) > 0)
        switch (tag)
        {
          case 1:
            result = reader.ReadInt32();
            break;
          case 2:
            // StartSubItem limits reading to the sub-message's length, so equipinfo.Read stops at
            // its end instead of consuming the outer message's later fields. EndSubItem must be
            // given the same token to restore the outer limit.
            var subItem = ProtoReader.StartSubItem(reader);
            // An existing equipinfo is read into rather than replaced, so a second tag 2 is
            // layered over the first, as is an instance left from an earlier Read.
            if (equipinfo == null)
              equipinfo = new EquipInfo();
            equipinfo.Read(reader);
            ProtoReader.EndSubItem(subItem, reader);
            break;
          case 3:
            itemid = reader.ReadInt32();
            break;
          case 4:
            isbind = reader.ReadInt32();
            break;
          case 5:
            expirydate = reader.ReadInt32();
            break;
          default:
              var l = LuaManager.Instance.LuaEnv;
              if(extend == null)
                    extend = LuaProtoUtility.CreateLuaTable(l.L, l.translator, MsgId);
              LuaProtoUtility.ReadFieldItem(l.L, reader, l.translator, extend, MsgId, tag);
              break;
        }           
    }
    
    public override void Write(ProtoWriter writer)
    {
      if (result != default(Int32))
      {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(result, writer);
      }
      if (equipinfo != null)
      {
        // Nested messages use the length-delimited String wire type; StartSubItem and EndSubItem
        // bracket EquipInfo.Write so its bytes become one field 2.
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        var t = ProtoWriter.StartSubItem(equipinfo, writer);
            equipinfo.Write(writer);
        ProtoWriter.EndSubItem(t, writer);
      }
      if (itemid != default(Int32))
      {
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(itemid, writer);
      }
      if (isbind != default(Int32))
      {
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(isbind, writer);
      }
      if (expirydate != default(Int32))
      {
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(expirydate, writer);
      }
    }
    
  }

    /// <summary>
    /// Tip notice with playerid, type, uid and responseid as Int32 tags 1 to 4. The tag order
    /// differs from MsgRequestChatTips, where uid is 1 and playerid is 3.
    /// </summary>
    [Serializable, ProtoContract(Name=@"MsgGetChatTipsNotice")]
  public class MsgGetChatTipsNotice : Msg
  {
      public  XLua.LuaTable extend;
      
    [DefaultValue(default(Int32))]
    [ProtoMember(1, IsRequired = false, Name=@"playerid", DataFormat = DataFormat.TwosComplement)]
    public Int32 playerid = default(Int32);
    
    [DefaultValue(default(Int32))]
    [ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    public Int32 type = default(Int32);
    
    [DefaultValue(default(Int32))]
    [ProtoMember(3, IsRequired = false, Name=@"uid", DataFormat = DataFormat.TwosComplement)]
    public Int32 uid = default(Int32);
    
    [DefaultValue(default(Int32))]
    [ProtoMember(4, IsRequired = false, Name=@"responseid", DataFormat = DataFormat.TwosComplement)]
    public Int32 responseid = default(Int32);

    public MsgGetChatTipsNotice()
    {
      MsgId = 1338357558u;
    }
        public override void Read(ProtoReader reader)
    {
      extend = null;
      int tag;
      while ((tag = reader.ReadFieldHeader()) > 0)
        switch (tag)
        {
          case 1:
            playerid = reader.ReadInt32();
            break;
          case 2:
            type = reader.ReadInt32();
            break;
          case 3:
            uid = reader.ReadInt32();
            break;
          case 4:
            responseid = reader.ReadInt32();
            break;
          default:
              var l = LuaManager.Instance.LuaEnv;
              if(extend == null)
                    extend = LuaProtoUtility.CreateLuaTable(l.L, l.translator, MsgId);
              LuaProtoUtility.ReadFieldItem(l.L, reader, l.translator, extend, MsgId, tag);
              break;
        }           
    }
    
    /// <summary>
    /// Every field is skipped at 0, so a notice with all four fields 0 produces no bytes.
    /// </summary>
    public override void Write(ProtoWriter writer)
    {
      if (playerid != default(Int32))
      {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(playerid, writer);
      }
      if (type != default(Int32))
      {
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(type, writer);
      }
      if (uid != default(Int32))
      {
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(uid, writer);
      }
      if (responseid != default(Int32))
      {
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(responseid, writer);
      }
    }
  }

  /// <summary>
  /// Copy and merge helpers for the tip messages, with the same skip-if-default Merge rule as the
  /// chat request helpers; neither method touches extend.
  /// </summary>
  public class MsgRequestChatTipsHelper
  {
     public static void Copy(MsgRequestChatTips dest, MsgRequestChatTips src)
     {
       dest.uid = src.uid;
       dest.type = src.type;
       dest.playerid = src.playerid;
     }
     
     /// <summary>
     /// For example, src {uid 0, type 2, playerid 0} over dest {uid 5, type 1, playerid 8} leaves
     /// dest {5, 2, 8}.
     /// </summary>
     public static void Merge(MsgRequestChatTips dest, MsgRequestChatTips src)
     {
       if(src.uid != default(Int32))
       dest.uid = src.uid;
       if(src.type != default(Int32))
       dest.type = src.type;
       if(src.playerid != default(Int32))
       dest.playerid = src.playerid;
     }
  }
  public class MsgResponseEquipTipsHelper
  {
     public static void Copy(MsgResponseEquipTips dest, MsgResponseEquipTips src)
     {
       dest.result = src.result;
       // A null src.equipinfo sets dest's to null. Otherwise src is copied into dest's own
       // EquipInfo, which is created only when dest has none.
       if(src.equipinfo == null)
       {
        dest.equipinfo = null;
       }
       else
       {
         if(dest.equipinfo == null)
         dest.equipinfo = new EquipInfo();
         EquipInfoHelper.Copy(dest.equipinfo, src.equipinfo);
       }
       dest.itemid = src.itemid;
       dest.isbind = src.isbind;
       dest.expirydate = src.expirydate;
     }
     
     public static void Merge(MsgResponseEquipTips dest, MsgResponseEquipTips src)
     {
       if(src.result != default(Int32))
       dest.result = src.result;
       // A null src.equipinfo leaves dest's untouched; otherwise EquipInfoHelper.Merge combines
       // src into dest's instance, creating one first if needed.
       if(src.equipinfo != null)
       {
        if(dest.equipinfo == null)
        dest.equipinfo = new EquipInfo();
         EquipInfoHelper.Merge(dest.equipinfo, src.equipinfo);
       }
       if(src.itemid != default(Int32))
       dest.itemid = src.itemid;
       if(src.isbind != default(Int32))
       dest.isbind = src.isbind;
       if(src.expirydate != default(Int32))
       dest.expirydate = src.expirydate;
     }
  }
  public class MsgGetChatTipsNoticeHelper
  {
     public static void Copy(MsgGetChatTipsNotice dest, MsgGetChatTipsNotice src)
     {
       dest.playerid = src.playerid;
       dest.type = src.type;
       dest.uid = src.uid;
       dest.responseid = src.responseid;
     }
     
     /// <summary>
     /// None of the four fields can be set back to 0 through Merge; Copy does that.
     /// </summary>
     public static void Merge(MsgGetChatTipsNotice dest, MsgGetChatTipsNotice src)
     {
       if(src.playerid != default(Int32))
       dest.playerid = src.playerid;
       if(src.type != default(Int32))
       dest.type = src.type;
       if(src.uid != default(Int32))
       dest.uid = src.uid;
       if(src.responseid != default(Int32))
       dest.responseid = src.responseid;
     }
  }
}
