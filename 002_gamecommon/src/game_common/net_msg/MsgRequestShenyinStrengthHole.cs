/*
 * Wraps one unsigned equip_grid as protobuf field 1. It is read with ReadUInt32 and written as a
 * varint only when non-zero, and any other field goes into the Lua table extend.
 */
namespace game_common.net_msg {

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestShenyinStrengthHole")]
  public class MsgRequestShenyinStrengthHole : global::ProtoBuf.Net.Msg {
    public XLua.LuaTable extend;
    /// <summary>
    /// Unlike the bag_index messages this field is a uint, so Read and Write use the UInt32 calls
    /// and a negative value cannot occur.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"equip_grid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint equip_grid;

#region READ/WRITE DATA TO IOBUFFER

    public MsgRequestShenyinStrengthHole() { MsgId = 1121480235; }

    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
      // Reset before decoding so that extend holds only this message's unknown fields.
      extend = null;
      int field_number;
      while ((field_number = reader.ReadFieldHeader()) > 0)
      {
        switch(field_number)
        {
          case 1:
          {
               equip_grid = reader.ReadUInt32();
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
      // Zero is left out, so an absent field and an equip_grid of 0 decode the same way.
      if (equip_grid != 0)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(equip_grid, writer);        
      }
    }

#endregion
  }

}
