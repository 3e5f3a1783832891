/*
 * Holds an item_id and a use_times count and encodes them as two optional int32 varint fields.
 * Read overwrites whichever of the two fields appear and routes any other field number into the
 * Lua table extend. Write skips each field that is zero.
 */
namespace game_common.net_msg {

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestShenYinUseItemStrength")]
  public class MsgRequestShenYinUseItemStrength : global::ProtoBuf.Net.Msg {
    public XLua.LuaTable extend;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int item_id;

    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"use_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int use_times;

#region READ/WRITE DATA TO IOBUFFER

    /// <summary>
    /// ShenyinMsg_register pairs this same MsgId with this type.
    /// </summary>
    public MsgRequestShenYinUseItemStrength() { MsgId = 2839664698; }

    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
      // Cleared at the start so that extend reflects only the unknown fields from this decode.
      extend = null;
      int field_number;
      while ((field_number = reader.ReadFieldHeader()) > 0)
      {
        switch(field_number)
        {
          case 1:
          {
               item_id = reader.ReadInt32();
            break;
          }
          case 2:
          {
               use_times = reader.ReadInt32();
            break;
          }
          default:
          {
            // LuaManager.Instance.LuaEnv supplies the Lua state and translator that
            // LuaProtoUtility needs to build and fill extend.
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
      if (item_id != 0)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(item_id, writer);        
      }
      // For example, item_id 0 with use_times 3 writes only field 2 with value 3, and the
      // receiver's item_id stays at 0.
      if (use_times != 0)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(use_times, writer);        
      }
    }

#endregion
  }

}
