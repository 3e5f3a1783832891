/*
 * Carries a list of ShenYinDecomposeGrid entries as repeated embedded messages in protobuf form.
 * Read clears the list and rebuilds it from consecutive field-1 entries, each decoded by
 * ShenYinDecomposeGrid.Read inside its own sub-item. Write does the reverse and frames each entry
 * as a length-delimited sub-item.
 */
namespace game_common.net_msg {

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestDecomposeShenYin")]
  public class MsgRequestDecomposeShenYin : global::ProtoBuf.Net.Msg {
    public XLua.LuaTable extend;
    [global::ProtoBuf.ProtoMember(1, Name=@"decompose_grids", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<game_common.net_msg.ShenYinDecomposeGrid> decompose_grids = new global::System.Collections.Generic.List<game_common.net_msg.ShenYinDecomposeGrid>();

#region READ/WRITE DATA TO IOBUFFER

    public MsgRequestDecomposeShenYin() { MsgId = 3017617901; }

    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
      // Reset so that a reused instance does not keep unknown fields from a previous decode.
      extend = null;
      int field_number;
      while ((field_number = reader.ReadFieldHeader()) > 0)
      {
        switch(field_number)
        {
          case 1:
          {
              int _repeated_field1_tag_ = reader.FieldNumber;
              // Clearing before the loop makes the read replace the list rather than append to it;
              // the do-while then keeps consuming while the next header is still field 1.
              decompose_grids.Clear();
              do
              {
                 // StartSubItem bounds the reader to this entry's length prefix, so the nested
                 // Read stops at the entry's end; EndSubItem must follow to restore the outer
                 // position.
                 global::ProtoBuf.SubItemToken this_subitemtoken1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                 var instance = new game_common.net_msg.ShenYinDecomposeGrid();
                 instance.Read(reader);
                 decompose_grids.Add(instance);
                 ProtoBuf.ProtoReader.EndSubItem(this_subitemtoken1, reader);
              }
              while (reader.TryReadFieldHeader(_repeated_field1_tag_));
            break;
          }
          default:
          {
            // Unknown field numbers are decoded by LuaProtoUtility into extend, which is created
            // when the first such field appears.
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
      if (decompose_grids != null){
        global::System.Collections.Generic.List<game_common.net_msg.ShenYinDecomposeGrid>.Enumerator enumerator_decompose_grids = decompose_grids.GetEnumerator();
        while (enumerator_decompose_grids.MoveNext())
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
          var this_subitemtoken1 = global::ProtoBuf.ProtoWriter.StartSubItem(enumerator_decompose_grids.Current, writer);
          enumerator_decompose_grids.Current.Write(writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(this_subitemtoken1, writer);
        }
      }
    }

#endregion
  }

}
