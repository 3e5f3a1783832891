/*
 * Holds a draw record of four Int32 members (item_id, num, get_time, draw_id), encoded as protobuf
 * fields 1 to 4. SyncReadFromStream assigns and flags each field it finds, then calls
 * DispatchFieldUpdate once at the end. Read assigns fields without flags after clearing extend.
 * DrawStruct reads its specialrecord entries through Read, reusing an existing RecordInfo for each
 * key.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
  [Serializable, ProtoContract(Name="RecordInfo")]
  public class RecordInfo : SyncObject 
  {

    public RecordInfo()
    {
      MsgId = 1511091997;
    }

    /// <summary>
    /// Only fields present in the update change. For instance, an update holding just field 2 sets
    /// num, adds "num" to mUpdateFieldFlag, and leaves item_id, get_time and draw_id as they were.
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
            this.get_time = reader.ReadInt32();
            mUpdateFieldFlag.Add("get_time");
            break;
          case 4:
            this.draw_id = reader.ReadInt32();
            mUpdateFieldFlag.Add("draw_id");
            break;
          default:
            {
              var luaenv = LuaManager.Instance.LuaEnv;
              if (null == this.extend)
              {
                this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
              }
              // Field numbers outside 1 to 4 go through the Lua helper into extend, which is
              // created on first use; the helper also receives the flag set.
              LuaProtoUtility.SyncReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, field, mUpdateFieldFlag);
            }
            break;
        }

      }
      // Dispatch happens after the loop, once per call, with every flag gathered from this stream.
      DispatchFieldUpdate();
    }

    public override void Read(ProtoReader reader)
    {
      // Unknown fields from a previous read are discarded before decoding; the four members
      // themselves are not reset.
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
            this.get_time = reader.ReadInt32();
            break;
          case 4:
            this.draw_id = reader.ReadInt32();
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
    /// Writes fields 1 to 4 in order and skips zeros. A record with get_time 0 arrives without
    /// field 3, and extend is not written.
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
      if ((System.Int32)(0) != get_time)
      {
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(get_time, writer);
      }
      if ((System.Int32)(0) != draw_id)
      {
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(draw_id, writer);
      }
    }

    [DefaultValue((System.Int32)(0)), ProtoMember(1, IsRequired = false, Name = @"item_id",  DataFormat = DataFormat.TwosComplement)]
    public System.Int32 item_id = ((System.Int32)(0));
    [DefaultValue((System.Int32)(0)), ProtoMember(2, IsRequired = false, Name = @"num",  DataFormat = DataFormat.TwosComplement)]
    public System.Int32 num = ((System.Int32)(0));
    [DefaultValue((System.Int32)(0)), ProtoMember(3, IsRequired = false, Name = @"get_time",  DataFormat = DataFormat.TwosComplement)]
    public System.Int32 get_time = ((System.Int32)(0));
    [DefaultValue((System.Int32)(0)), ProtoMember(4, IsRequired = false, Name = @"draw_id",  DataFormat = DataFormat.TwosComplement)]
    public System.Int32 draw_id = ((System.Int32)(0));
    /// <summary>
    /// Receives fields numbered outside 1 to 4; null after Read until one appears.
    /// </summary>
    public XLua.LuaTable extend;
  }


}
