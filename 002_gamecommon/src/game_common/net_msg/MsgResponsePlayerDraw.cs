/*
 * Response message carrying a list of item entries as repeated field 1 and an Int32 point as field
 * 2. Read rebuilds items from the stream and routes unknown field numbers to the Lua table extend.
 * Write emits each item as its own length-delimited field 1 entry, then point when it is nonzero.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
  [Serializable, ProtoContract(Name="MsgResponsePlayerDraw")]
  public class MsgResponsePlayerDraw : ProtoBuf.Net.Msg
  {

    public MsgResponsePlayerDraw()
    {
      MsgId = 1852723139;
    }

    public override void Read(ProtoReader reader)
    {
      extend = null;
      System.Int32 field = 0;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        switch (field)
        {
          case 1:
            {
              // Keeps the current field number so the do-while can consume consecutive field 1
              // entries through TryReadFieldHeader.
              var field_number = reader.FieldNumber;
              // Clearing on a field 1 header replaces the old list. If the stream has no field 1
              // at all, items keeps its earlier contents.
              this.items.Clear();
              do
              {
                var subItem = ProtoReader.StartSubItem(reader);
                // Each entry is a new item read inside its own sub-item block, so entries are
                // never reused.
                var new_subitem = new item();
            new_subitem.Read(reader);
                this.items.Add(new_subitem);
                ProtoReader.EndSubItem(subItem, reader);
              } while(reader.TryReadFieldHeader(field_number));
            }
            break;
          case 2:
            this.point = reader.ReadInt32();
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

    public override void Write(ProtoWriter writer)
    {
      // items starts as an empty list, so this check matters only if a caller assigns null; an
      // empty list writes no field 1.
      if (this.items != null)
      {
        foreach (var i in this.items)
        {
          ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
          SubItemToken subItem2 = ProtoWriter.StartSubItem(i, writer);
          i.Write(writer);
          ProtoWriter.EndSubItem(subItem2, writer);
        }
      }
      if ((System.Int32)(0) != point)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(point, writer);
      }
    }

    [ProtoMember(1, Name = @"items",  DataFormat = DataFormat.Default)]
    public List<game_common.net_msg.item> items = new List<game_common.net_msg.item>();

    [DefaultValue((System.Int32)(0)), ProtoMember(2, IsRequired = false, Name = @"point",  DataFormat = DataFormat.TwosComplement)]
    public System.Int32 point = ((System.Int32)(0));
    public XLua.LuaTable extend;
  }


}
