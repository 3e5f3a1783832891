/*
 * Holds a request made of a compose_id and a list of grid indices, and converts it to and from
 * protobuf wire format by hand through ProtoReader and ProtoWriter. Read walks field headers until
 * none remain. It fills the two known fields and hands any other field number to LuaProtoUtility,
 * which stores it in the Lua table extend. Write emits only the declared fields and leaves out
 * compose_id when it is zero.
 */
namespace game_common.net_msg {

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestComposeShenYin")]
  public class MsgRequestComposeShenYin : global::ProtoBuf.Net.Msg {
    /// <summary>
    /// Collects the fields this class does not declare; it stays null unless Read meets an unknown
    /// field number.
    /// </summary>
    public XLua.LuaTable extend;
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"compose_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int compose_id;

    [global::ProtoBuf.ProtoMember(2, Name=@"grid_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> grid_list = new global::System.Collections.Generic.List<int>();

#region READ/WRITE DATA TO IOBUFFER

    /// <summary>
    /// ShenyinMsg_register registers this same number for this type.
    /// </summary>
    public MsgRequestComposeShenYin() { MsgId = 2698395634; }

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
               compose_id = reader.ReadInt32();
            break;
          }
          case 2:
          {
            // Accepts both encodings of a repeated int: one varint per header (unpacked), or a
            // single length-delimited block of varints (packed, wire type String) read until the
            // block runs out.
            if (reader.WireType != global::ProtoBuf.WireType.String)
            {
               int field_id = reader.FieldNumber;
               do
               {
                  grid_list.Add(reader.ReadInt32());
               }
               while (reader.TryReadFieldHeader(field_id));
            }
            else
            {
               global::ProtoBuf.SubItemToken field_tk = global::ProtoBuf.ProtoReader.StartSubItem(reader);
               while (ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
               {
                  grid_list.Add(reader.ReadInt32());
               }
               ProtoBuf.ProtoReader.EndSubItem(field_tk, reader);
            }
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
      // Zero is omitted, so a peer that gets no field 1 keeps compose_id at its default of 0; a
      // value of 5 is written as header 1 followed by varint 5.
      if (compose_id != 0)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(compose_id, writer);        
      }
      if (grid_list != null){
        global::System.Collections.Generic.List<int>.Enumerator enumerator_grid_list = grid_list.GetEnumerator();
        while (enumerator_grid_list.MoveNext())
        {
          // Writes the unpacked form: a list of [3, 7] becomes two field-2 headers, each followed
          // by its varint.
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteInt32(enumerator_grid_list.Current, writer);
        }
      }
    }

#endregion
  }

}
