/*
 * Decodes and encodes a reply holding result and compose_id as two optional int32 varints. Read
 * assigns each known field it meets and collects other field numbers in the Lua table extend.
 * Write omits each field whose value is zero.
 */
namespace game_common.net_msg {

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseComposeShenYin")]
  public class MsgResponseComposeShenYin : global::ProtoBuf.Net.Msg {
    public XLua.LuaTable extend;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int result;

    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"compose_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int compose_id;

#region READ/WRITE DATA TO IOBUFFER

    /// <summary>
    /// Matches the id that ShenyinMsg_register gives MsgResponseComposeShenYin.
    /// </summary>
    public MsgResponseComposeShenYin() { MsgId = 1905332476; }

    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
      extend = null;
      int field_number;
      // Loops until ReadFieldHeader returns 0, which marks the end of the current message or
      // sub-item.
      while ((field_number = reader.ReadFieldHeader()) > 0)
      {
        switch(field_number)
        {
          case 1:
          {
               result = reader.ReadInt32();
            break;
          }
          case 2:
          {
               compose_id = reader.ReadInt32();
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
      // A result of 0 is not written, so a reader sees 0 both when the sender set 0 and when it
      // left the field out; for example, result 0 with compose_id 12 sends only field 2.
      if (result != 0)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);        
      }
      if (compose_id != 0)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(compose_id, writer);        
      }
    }

#endregion
  }

}
