/*
 * Protobuf messages for a mail feature, plus helpers that copy or merge mail-related objects. Each
 * message class stamps a fixed MsgId in its constructor and implements Read and Write by hand
 * against the ProtoBuf reader and writer. Read decodes the fields it knows. Any other field number
 * is handed to LuaProtoUtility, which stores it in a Lua table named extend. Write sends only
 * fields that differ from their defaults. Each helper pair follows one pattern: Copy overwrites
 * every field, while Merge overwrites only the fields the source holds with a non-default value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;
using LuaInterface = XLua;
namespace game_common.net_msg
{
    /// <summary>
    /// Carries no fields, so Read and Write have empty bodies, the encoded body is empty, and
    /// extend is never filled. The type is identified only by the MsgId set in its constructor.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgMailListRequest")]
  public class MsgMailListRequest : Msg
  {
    public MsgMailListRequest()
    {
            this.MsgId = 549333902u;
    }

    public LuaInterface.LuaTable extend = null;

    public  override void Read(ProtoBuf.ProtoReader reader)
    {
    }
    public  override void Write(ProtoBuf.ProtoWriter writer)
    {
    }
  }
    [Serializable, ProtoContract(Name = @"MsgReadMailRequest")]
  public class MsgReadMailRequest : Msg
  {
    public MsgReadMailRequest()
    {
            this.MsgId = 824058001u;
    }

    /// <summary>
    /// Field 1 is encoded as a plain varint. Because Write skips zero, a mailid of 0 is never sent,
    /// and a reader sees it as absent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"mailid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int mailid = default(int);
    public LuaInterface.LuaTable extend = null;

    /// <summary>
    /// Read loops over field headers and decodes field 1 into mailid. Read does not reset mailid,
    /// so if field 1 is missing from the stream, the value the object already had is kept.
    /// </summary>
    public  override void Read(ProtoBuf.ProtoReader reader)
    {
      // Clearing extend first means a reused instance cannot carry unknown fields over from an
      // earlier decode.
      this.extend = null;
      int field;
      // ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the loop.
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        switch (field)
        {
          case 1:
            mailid = reader.ReadInt32();
            break;
          // For an unknown field number, the Lua table is created on first need from the shared
          // Lua environment and this MsgId. Every later unknown field is then added to that same
          // table.
          default:
          XLua.LuaEnv L = LuaManager.Instance.LuaEnv;
            if (this.extend == null)
              this.extend = LuaProtoUtility.CreateLuaTable(L.L, L.translator, this.MsgId);
            LuaProtoUtility.ReadFieldItem(L.L, reader, L.translator, this.extend, this.MsgId, field);
            break;
        }
      }
    }
    /// <summary>
    /// Write emits header 1 as a varint followed by the value, and only when mailid is non-zero.
    /// For example, mailid = 42 is written as one field, while mailid = 0 writes nothing at all.
    /// </summary>
    public  override void Write(ProtoBuf.ProtoWriter writer)
    {
      if (mailid != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(mailid, writer);
      }
    }
  }
    /// <summary>
    /// Has the same wire layout as MsgReadMailRequest: a single int mailid on field 1, with its own
    /// MsgId.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgGetAttachRequest")]
  public class MsgGetAttachRequest : Msg
  {
    public MsgGetAttachRequest()
    {
            this.MsgId = 1541368242u;
    }

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"mailid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int mailid = default(int);
    public LuaInterface.LuaTable extend = null;

    public  override void Read(ProtoBuf.ProtoReader reader)
    {
      this.extend = null;
      int field;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        switch (field)
        {
          case 1:
            mailid = reader.ReadInt32();
            break;
          default:
          XLua.LuaEnv L = LuaManager.Instance.LuaEnv;
            if (this.extend == null)
              this.extend = LuaProtoUtility.CreateLuaTable(L.L, L.translator, this.MsgId);
            LuaProtoUtility.ReadFieldItem(L.L, reader, L.translator, this.extend, this.MsgId, field);
            break;
        }
      }
    }
    public  override void Write(ProtoBuf.ProtoWriter writer)
    {
      if (mailid != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(mailid, writer);
      }
    }
  }
    /// <summary>
    /// Carries an int op on field 1 and a repeated list of MailStruct entries on field 2. Each list
    /// entry is a length-delimited sub-message.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgMailListResponse")]
  public class MsgMailListResponse : Msg
  {
    public MsgMailListResponse()
    {
            this.MsgId = 1422918317u;
    }

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"op", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int op = default(int);
    /// <summary>
    /// The list starts out non-null and empty, so Read and the helpers can call Clear and Add
    /// without a null check.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name = @"mails", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<MailStruct> mails = new List<MailStruct>();
    public LuaInterface.LuaTable extend = null;

    public  override void Read(ProtoBuf.ProtoReader reader)
    {
      this.extend = null;
      int field;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        switch (field)
        {
          case 1:
            op = reader.ReadInt32();
            break;
          // The field number is saved so that the do-while loop keeps consuming entries while the
          // next header carries the same number.
          case 2:
            {
              int _mails_fieldNum = (int)reader.FieldNumber;
              {
                  // The list is cleared each time a run of field-2 entries begins. As a result,
                  // only the last contiguous run in the stream is kept.
                  mails.Clear();
                  do
                  {
                      // Each entry is its own sub-item. StartSubItem and EndSubItem bound the
                      // reader so that MailStruct.Read stops at the end of that entry.
                      var entity = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                      MailStruct new_entity = new MailStruct();
                      new_entity.Read(reader);
                      mails.Add(new_entity);
                      global::ProtoBuf.ProtoReader.EndSubItem(entity, reader);
                  } while (reader.TryReadFieldHeader(_mails_fieldNum));
              }
              break;
            }
          default:
          XLua.LuaEnv L = LuaManager.Instance.LuaEnv;
            if (this.extend == null)
              this.extend = LuaProtoUtility.CreateLuaTable(L.L, L.translator, this.MsgId);
            LuaProtoUtility.ReadFieldItem(L.L, reader, L.translator, this.extend, this.MsgId, field);
            break;
        }
      }
    }
    public  override void Write(ProtoBuf.ProtoWriter writer)
    {
      if (op != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(op, writer);
      }
      // Each element is written with header 2 and the length-delimited wire type, wrapped in a
      // sub-item so its length gets recorded. An empty list writes nothing.
      if (this.mails != null)
      {
        foreach (var w in mails)
        {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            var writer_mails_wrapped = global::ProtoBuf.ProtoWriter.StartSubItem(w, writer);
            w.Write(writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(writer_mails_wrapped, writer);
        }
      }
    }

  }
    /// <summary>
    /// Has no fields. The request is recognised purely by its MsgId, and Read and Write do nothing.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgGetMailAttachOneKeyRequest")]
  public class MsgGetMailAttachOneKeyRequest : Msg
  {
    public MsgGetMailAttachOneKeyRequest()
    {
            this.MsgId = 237037453u;
    }

    public LuaInterface.LuaTable extend = null;

    public  override void Read(ProtoBuf.ProtoReader reader)
    {
    }
    public  override void Write(ProtoBuf.ProtoWriter writer)
    {
    }
  }
    /// <summary>
    /// Has no fields either. Like the request above, only its MsgId sets it apart on the wire.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgDelMailOneKeyRequest")]
  public class MsgDelMailOneKeyRequest : Msg
  {
    public MsgDelMailOneKeyRequest()
    {
            this.MsgId = 3122159214u;
    }

    public LuaInterface.LuaTable extend = null;

    public  override void Read(ProtoBuf.ProtoReader reader)
    {
    }
    public  override void Write(ProtoBuf.ProtoWriter writer)
    {
    }
  }

  /// <summary>
  /// The field-less messages give Copy and Merge nothing to transfer, so both methods have empty
  /// bodies.
  /// </summary>
  public class MsgMailListRequestHelper 
  {
      public static void Copy(MsgMailListRequest dest, MsgMailListRequest src)
      {
      }

      public static void Merge(MsgMailListRequest dest, MsgMailListRequest src)
      {
      }


      
  }

  public class MsgReadMailRequestHelper 
  {
      public static void Copy(MsgReadMailRequest dest, MsgReadMailRequest src)
      {
          dest.mailid = src.mailid;
      }

      /// <summary>
      /// Zero counts as "unset" here, so Merge can never set mailid to 0. For example, with dest 5
      /// and src 0, dest stays 5; with src 9, dest becomes 9.
      /// </summary>
      public static void Merge(MsgReadMailRequest dest, MsgReadMailRequest src)
      {
          if (src.mailid != default(int))
          {
              dest.mailid = src.mailid;
          }

      }


      
  }

  public class MsgGetAttachRequestHelper 
  {
      public static void Copy(MsgGetAttachRequest dest, MsgGetAttachRequest src)
      {
          dest.mailid = src.mailid;
      }

      public static void Merge(MsgGetAttachRequest dest, MsgGetAttachRequest src)
      {
          if (src.mailid != default(int))
          {
              dest.mailid = src.mailid;
          }

      }


      
  }

  public class MsgMailListResponseHelper 
  {
      public static void Copy(MsgMailListResponse dest, MsgMailListResponse src)
      {
          dest.op = src.op;
          // Copy deep-copies the list: each entry becomes a fresh MailStruct filled by
          // MailStructHelper.Copy, so dest shares no entries with src.
          dest.mails.Clear();
          foreach (var src_mails_item in src.mails)
          {
              var dest_mails_item = new MailStruct();
              MailStructHelper.Copy(dest_mails_item, src_mails_item);
              dest.mails.Add(dest_mails_item);
          }
      }

      /// <summary>
      /// op follows the non-zero rule, but the mail list is not merged entry by entry. It is
      /// replaced with a deep copy of the source list, the same way Copy does it.
      /// </summary>
      public static void Merge(MsgMailListResponse dest, MsgMailListResponse src)
      {
          if (src.op != default(int))
          {
              dest.op = src.op;
          }
          dest.mails.Clear();
          foreach (var src_mails_item in src.mails)
          {
              var dest_mails_item = new MailStruct();
              MailStructHelper.Copy(dest_mails_item, src_mails_item);
              dest.mails.Add(dest_mails_item);
          }
      }


      
  }

  public class MsgGetMailAttachOneKeyRequestHelper 
  {
      public static void Copy(MsgGetMailAttachOneKeyRequest dest, MsgGetMailAttachOneKeyRequest src)
      {
      }

      public static void Merge(MsgGetMailAttachOneKeyRequest dest, MsgGetMailAttachOneKeyRequest src)
      {
      }


      
  }

  public class MsgDelMailOneKeyRequestHelper 
  {
      public static void Copy(MsgDelMailOneKeyRequest dest, MsgDelMailOneKeyRequest src)
      {
      }

      public static void Merge(MsgDelMailOneKeyRequest dest, MsgDelMailOneKeyRequest src)
      {
      }


  }

  /// <summary>
  /// Merge takes itemid, num and isbind from src only where they are non-zero. For example, dest
  /// {itemid 3, num 5} merged with src {itemid 0, num 2} becomes {itemid 3, num 2}.
  /// </summary>
  public class MailAttachHelper 
  {
      public static void Copy(MailAttach dest, MailAttach src)
      {
          dest.itemid = src.itemid;
          dest.num = src.num;
          dest.isbind = src.isbind;
      }

      public static void Merge(MailAttach dest, MailAttach src)
      {
          if (src.itemid != default(int))
          {
              dest.itemid = src.itemid;
          }
          if (src.num != default(int))
          {
              dest.num = src.num;
          }
          if (src.isbind != default(int))
          {
              dest.isbind = src.isbind;
          }

      }


      
  }

  public class MailStructHelper 
  {
      /// <summary>
      /// Copy overwrites every scalar and string field. It rebuilds attachs from new MailAttach
      /// objects, so later edits on either side do not reach the other.
      /// </summary>
      public static void Copy(MailStruct dest, MailStruct src)
      {
          dest.uid = src.uid;
          dest.playerid = src.playerid;
          dest.isread = src.isread;
          dest.isgetattach = src.isgetattach;
          dest.mailid = src.mailid;
          dest.attachs.Clear();
          foreach (var src_attachs_item in src.attachs)
          {
              var dest_attachs_item = new MailAttach();
              MailAttachHelper.Copy(dest_attachs_item, src_attachs_item);
              dest.attachs.Add(dest_attachs_item);
          }
          dest.param1 = src.param1;
          dest.param2 = src.param2;
          dest.param3 = src.param3;
          dest.param4 = src.param4;
          dest.param5 = src.param5;
          dest.sendtime = src.sendtime;
          dest.readtime = src.readtime;
      }

      public static void Merge(MailStruct dest, MailStruct src)
      {
          if (src.uid != default(int))
          {
              dest.uid = src.uid;
          }
          if (src.playerid != default(int))
          {
              dest.playerid = src.playerid;
          }
          if (src.isread != default(int))
          {
              dest.isread = src.isread;
          }
          if (src.isgetattach != default(int))
          {
              dest.isgetattach = src.isgetattach;
          }
          if (src.mailid != default(int))
          {
              dest.mailid = src.mailid;
          }
          // The attachment list is replaced with a deep copy even while merging, so an empty
          // source list leaves dest with no attachments.
          dest.attachs.Clear();
          foreach (var src_attachs_item in src.attachs)
          {
              var dest_attachs_item = new MailAttach();
              MailAttachHelper.Copy(dest_attachs_item, src_attachs_item);
              dest.attachs.Add(dest_attachs_item);
          }
          // A param is taken from src when it is anything other than the empty string. Under C#
          // string comparison, a null src param passes this check and replaces dest's.
          if (src.param1 != "") {
              dest.param1 = src.param1;
          }
          if (src.param2 != "") {
              dest.param2 = src.param2;
          }
          if (src.param3 != "") {
              dest.param3 = src.param3;
          }
          if (src.param4 != "") {
              dest.param4 = src.param4;
          }
          if (src.param5 != "") {
              dest.param5 = src.param5;
          }
          if (src.sendtime != default(int))
          {
              dest.sendtime = src.sendtime;
          }
          if (src.readtime != default(int))
          {
              dest.readtime = src.readtime;
          }

      }


      
  }

  public class MailRecordHelper 
  {
      /// <summary>
      /// A null source map makes the destination map null. Otherwise an existing destination
      /// SyncMap is reused, or a new one is created, before SyncMapHelper.Copy fills it.
      /// </summary>
      public static void Copy(MailRecord dest, MailRecord src)
      {
          if (src.mails == null) 
          {
               dest.mails = null;
          }
          else
          {
              if (dest.mails == null)
              {
                  dest.mails=new SyncMap();
              }
              SyncMapHelper.Copy(dest.mails, src.mails);
          }
          dest.mailautoid = src.mailautoid;
      }

      /// <summary>
      /// Unlike Copy, a null source map leaves the destination map untouched. mailautoid follows
      /// the non-zero rule.
      /// </summary>
      public static void Merge(MailRecord dest, MailRecord src)
      {
          if (src.mails != null) 
          {
              if (dest.mails == null)
              {
                  dest.mails=new SyncMap();
              }
              SyncMapHelper.Merge(dest.mails, src.mails);
          }
          if (src.mailautoid != default(int))
          {
              dest.mailautoid = src.mailautoid;
          }

      }


  }

  /// <summary>
  /// Copy and Merge behave identically here: both clear dest.mails and refill it with deep copies
  /// of the source entries.
  /// </summary>
  public class SaveMailListHelper 
  {
      public static void Copy(SaveMailList dest, SaveMailList src)
      {
          dest.mails.Clear();
          foreach (var src_mails_item in src.mails)
          {
              var dest_mails_item = new MailStruct();
              MailStructHelper.Copy(dest_mails_item, src_mails_item);
              dest.mails.Add(dest_mails_item);
          }
      }

      public static void Merge(SaveMailList dest, SaveMailList src)
      {
          dest.mails.Clear();
          foreach (var src_mails_item in src.mails)
          {
              var dest_mails_item = new MailStruct();
              MailStructHelper.Copy(dest_mails_item, src_mails_item);
              dest.mails.Add(dest_mails_item);
          }
      }


      
  }

}
