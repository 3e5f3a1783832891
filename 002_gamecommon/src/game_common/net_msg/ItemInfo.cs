/*
 * Holds an item entry of three Int32 members (item_id, num, bind) and encodes them as protobuf
 * fields 1 to 3. SyncReadFromStream applies an update, flags each field it reads and then calls
 * DispatchFieldUpdate. Read applies the same fields without flags after clearing extend.
 * DrawStruct fills its drawitems entries through Read, so those entries never flag changes
 * themselves.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
  [Serializable, ProtoContract(Name="ItemInfo")]
  public class ItemInfo : SyncObject 
  {

    public ItemInfo()
    {
      MsgId = 3623765218;
    }

    /// <summary>
    /// Fields missing from the stream keep their previous values; only fields that are present are
    /// assigned and flagged.
    /// </summary>
    public override void SyncReadFromStream(ProtoReader reader)
    {
      System.Int32 field = 0;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        switch (field)
        {
          case 1:
            this.item_id = reader.ReadInt32();
            mUpdateFieldFlag.Add("item_id");
            break;
          case 2:
            this.num = reader.ReadInt32();
            mUpdateFieldFlag.Add("num");
            break;
          case 3:
            this.bind = reader.ReadInt32();
            mUpdateFieldFlag.Add("bind");
            break;
          default:
            {
              var luaenv = LuaManager.Instance.LuaEnv;
              if (null == this.extend)
              {
                this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
              }
              // Any field number other than 1, 2 or 3 is read into extend by the Lua helper, which
              // also gets the flag set.
              LuaProtoUtility.SyncReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, field, mUpdateFieldFlag);
            }
            break;
        }

      }
      DispatchFieldUpdate();
    }

    public override void Read(ProtoReader reader)
    {
      // Drops unknown fields from any previous read; the default branch recreates extend if
      // needed.
      extend = null;
      System.Int32 field = 0;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        switch (field)
        {
          case 1:
            this.item_id = reader.ReadInt32();
            break;
          case 2:
            this.num = reader.ReadInt32();
            break;
          case 3:
            this.bind = reader.ReadInt32();
            break;
          default:
            {
              var luaenv = LuaManager.Instance.LuaEnv;
              if (null == this.extend)
              {
                this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
              }
              LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, field);
            }
            break;
        }

      }
    }

    /// <summary>
    /// Zero members are not written. An item with num 0 arrives with no field 2, so a reused
    /// receiving instance keeps its old num.
    /// </summary>
    public override void Write(ProtoWriter writer)
    {
      if ((System.Int32)(0) != item_id)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(item_id, writer);
      }
      if ((System.Int32)(0) != num)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num, writer);
      }
      if ((System.Int32)(0) != bind)
      {
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(bind, writer);
      }
    }

    [DefaultValue((System.Int32)(0)), ProtoMember(1, IsRequired = false, Name = @"item_id",  DataFormat = DataFormat.TwosComplement)]
    public System.Int32 item_id = ((System.Int32)(0));
    [DefaultValue((System.Int32)(0)), ProtoMember(2, IsRequired = false, Name = @"num",  DataFormat = DataFormat.TwosComplement)]
    public System.Int32 num = ((System.Int32)(0));
    [DefaultValue((System.Int32)(0)), ProtoMember(3, IsRequired = false, Name = @"bind",  DataFormat = DataFormat.TwosComplement)]
    public System.Int32 bind = ((System.Int32)(0));
    /// <summary>
    /// Receives fields numbered other than 1 to 3; Write does not emit it.
    /// </summary>
    public XLua.LuaTable extend;
  }


}
