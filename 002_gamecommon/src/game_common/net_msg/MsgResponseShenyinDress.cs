/*
 * Holds a single int32 result in field 1. Read collects unknown field numbers in the Lua table
 * extend, and Write skips result when it is zero.
 */
namespace game_common.net_msg {

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseShenyinDress")]
  public class MsgResponseShenyinDress : global::ProtoBuf.Net.Msg {
    public XLua.LuaTable extend;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int result;

#region READ/WRITE DATA TO IOBUFFER

    /// <summary>
    /// ShenyinMsg_register registers this response under this same id.
    /// </summary>
    public MsgResponseShenyinDress() { MsgId = 401311831; }

    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
      extend = null;
      int field_number;
      while ((field_number = reader.ReadFieldHeader()) > 0)
      {
        switch(field_number)
        {
          // If field 1 appears more than once on the wire, each one overwrites result, so the last
          // value is kept.
          case 1:
          {
               result = reader.ReadInt32();
            break;
          }
          default:
          {
            // Unknown fields go through LuaProtoUtility.ReadFieldItem, keyed by MsgId and the
            // field number.
            var luaEnv = LuaManager.Instance.LuaEnv;
            if (extend == null)
              extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field_number);
            break;
          }
        } // end switch
      } // end while
    }

    public override void Write(global::ProtoBuf.ProtoWriter writer)
    {    
      // Because zero is omitted, an all-default response serialises to zero bytes.
      if (result != 0)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);        
      }
    }

#endregion
  }

}
