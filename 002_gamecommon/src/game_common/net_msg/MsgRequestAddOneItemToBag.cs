/*
 * Request message carrying a single Int32 index as protobuf field 1, under the MsgId that
 * DrawMsg_register registers for it. Read assigns index when field 1 appears and routes any other
 * field number to the Lua table extend. Write emits field 1 only when index is nonzero.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
  [Serializable, ProtoContract(Name="MsgRequestAddOneItemToBag")]
  public class MsgRequestAddOneItemToBag : ProtoBuf.Net.Msg
  {

    public MsgRequestAddOneItemToBag()
    {
      MsgId = 684462646;
    }

    public override void Read(ProtoReader reader)
    {
      // Clearing extend first means unknown fields from an earlier read never carry into this one.
      extend = null;
      System.Int32 field = 0;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        switch (field)
        {
          case 1:
            this.index = reader.ReadInt32();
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
      // An index of 0 is not written, so a reader leaves index at its current value, which is 0
      // for a new instance.
      if ((System.Int32)(0) != index)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(index, writer);
      }
    }

    [DefaultValue((System.Int32)(0)), ProtoMember(1, IsRequired = false, Name = @"index",  DataFormat = DataFormat.TwosComplement)]
    public System.Int32 index = ((System.Int32)(0));
    public XLua.LuaTable extend;
  }


}
