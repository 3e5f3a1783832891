/*
 * Carries one bag_index as optional int32 field 1. Read decodes it and stores other field numbers
 * in the Lua table extend, and Write emits it only when it is not zero.
 */
namespace game_common.net_msg {

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestShenyinUnDress")]
  public class MsgRequestShenyinUnDress : global::ProtoBuf.Net.Msg {
    public XLua.LuaTable extend;
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bag_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int bag_index;

#region READ/WRITE DATA TO IOBUFFER

    /// <summary>
    /// ShenyinMsg_register registers this type under this same number.
    /// </summary>
    public MsgRequestShenyinUnDress() { MsgId = 2719091617; }

    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
      // Cleared first so that fields left from an earlier decode on this object do not carry over.
      extend = null;
      int field_number;
      while ((field_number = reader.ReadFieldHeader()) > 0)
      {
        switch(field_number)
        {
          case 1:
          {
               bag_index = reader.ReadInt32();
            break;
          }
          default:
          {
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
      // For a bag_index of 2 the output is header 1 with wire type Variant, followed by varint 2.
      if (bag_index != 0)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(bag_index, writer);        
      }
    }

#endregion
  }

}
