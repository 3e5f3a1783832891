/*
 * Describes one entry of a decompose request as grid_index and num, two optional int32 varints.
 * MsgRequestDecomposeShenYin reads and writes each entry as an embedded sub-item through these
 * Read and Write methods. Unknown field numbers go to the Lua table extend.
 */
namespace game_common.net_msg {

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ShenYinDecomposeGrid")]
  public class ShenYinDecomposeGrid : global::ProtoBuf.Net.Msg {
    public XLua.LuaTable extend;
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"grid_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int grid_index;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int num;

#region READ/WRITE DATA TO IOBUFFER

    /// <summary>
    /// ShenyinMsg_register also registers this type under this number, although here it is used as
    /// a nested entry.
    /// </summary>
    public ShenYinDecomposeGrid() { MsgId = 2627227725; }

    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
      extend = null;
      int field_number;
      // When this is read as a nested entry, ReadFieldHeader returns 0 at the end of the enclosing
      // sub-item, which ends this loop before the next list element.
      while ((field_number = reader.ReadFieldHeader()) > 0)
      {
        switch(field_number)
        {
          case 1:
          {
               grid_index = reader.ReadInt32();
            break;
          }
          case 2:
          {
               num = reader.ReadInt32();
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
      if (grid_index != 0)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(grid_index, writer);        
      }
      // A num of 0 is not written, so grid_index 4 with num 0 encodes as field 1 only and decodes
      // back to num 0.
      if (num != 0)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);        
      }
    }

#endregion
  }

}
