/*
 * Request message with two Int32 members: draw_id as field 1 and times as field 2. Read assigns
 * whichever of them appears and sends other field numbers to the Lua table extend. Write sends
 * each member only when it is nonzero.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
  [Serializable, ProtoContract(Name="MsgRequestPlayerDraw")]
  public class MsgRequestPlayerDraw : ProtoBuf.Net.Msg
  {

    public MsgRequestPlayerDraw()
    {
      MsgId = 3900172961;
    }

    public override void Read(ProtoReader reader)
    {
      // Resets extend so each read starts without leftover unknown fields; draw_id and times are
      // not reset.
      extend = null;
      System.Int32 field = 0;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        switch (field)
        {
          case 1:
            this.draw_id = reader.ReadInt32();
            break;
          case 2:
            this.times = reader.ReadInt32();
            break;
          default:
            {
              // The Lua table is created on the first unknown field, then filled by
              // LuaProtoUtility.ReadFieldItem using this message's MsgId.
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
      // Zero values are omitted. For example, draw_id 7 with times 0 writes only field 1, and a
      // fresh reader then holds times 0 from its initializer.
      if ((System.Int32)(0) != draw_id)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(draw_id, writer);
      }
      if ((System.Int32)(0) != times)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(times, writer);
      }
    }

    [DefaultValue((System.Int32)(0)), ProtoMember(1, IsRequired = false, Name = @"draw_id",  DataFormat = DataFormat.TwosComplement)]
    public System.Int32 draw_id = ((System.Int32)(0));
    [DefaultValue((System.Int32)(0)), ProtoMember(2, IsRequired = false, Name = @"times",  DataFormat = DataFormat.TwosComplement)]
    public System.Int32 times = ((System.Int32)(0));
    public XLua.LuaTable extend;
  }


}
