/*
 * Wraps a single bag_index as optional int32 field 1. Read decodes it and sends unknown fields to
 * the Lua table extend, and Write encodes it only when it is non-zero.
 */
namespace game_common.net_msg {

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestShenyinDress")]
  public class MsgRequestShenyinDress : global::ProtoBuf.Net.Msg {
    public XLua.LuaTable extend;
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bag_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int bag_index;

#region READ/WRITE DATA TO IOBUFFER

    /// <summary>
    /// ShenyinMsg_register registers MsgRequestShenyinDress under this same number.
    /// </summary>
    public MsgRequestShenyinDress() { MsgId = 3869003788; }

    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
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
      // A bag_index of 0 produces an empty message, which Read on the receiving side decodes back
      // to 0; a negative value is written as a ten-byte varint.
      if (bag_index != 0)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(bag_index, writer);        
      }
    }

#endregion
  }

}
