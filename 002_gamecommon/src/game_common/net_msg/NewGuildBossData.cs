/*
 * Applies the same read and write pattern to a smaller guild boss message of six int32 fields.
 * Read loops over field headers, stores fields 1 to 6 and routes any other number into a Lua
 * table, and Write emits each non-zero value with its field number. No field is repeated or
 * nested, so every typed field is a single varint on the wire.
 */
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::ProtoBuf;
namespace game_common.net_msg {

  #region Messages
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NewGuildBossData")]
  public partial class NewGuildBossData : ProtoBuf.Net.Msg  {
  		public NewGuildBossData() : base()
  		{
  		    // Passed to LuaProtoUtility to create and fill extend for this message type.
  		    MsgId = 2855002432;
  		}
    public XLua.LuaTable extend;
      public override void Read(ProtoBuf.ProtoReader reader)
      {
          // Cleared on each Read so extend holds only this stream's unknown fields; the six int
          // fields are not reset and keep their old values when absent.
          extend = null;
          int fieldNumber;
          // The loop ends when ReadFieldHeader returns 0 at the end of the input.
          while((fieldNumber = reader.ReadFieldHeader()) > 0)
          {
              switch(fieldNumber)
              {       
                  case 1:
                      state = reader.ReadInt32(); break;
                  case 2:
                      call_cnt = reader.ReadInt32(); break;
                  case 3:
                      call_time = reader.ReadInt32(); break;
                  case 4:
                      call_level = reader.ReadInt32(); break;
                  case 5:
                      kill_time = reader.ReadInt32(); break;
                  case 6:
                      scene_id = reader.ReadInt32(); break;
                  // Any number outside 1 to 6 lands here; the table is built on first use and each
                  // field is read into it under MsgId and the field number.
                  default:
                      XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                      if(extend == null) {
                          extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                      }
                      LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, fieldNumber);
                      break;
              }
          }
      }
      
      /// <summary>
      /// Fields are written in ascending number order with zeros skipped, so a message with all six
      /// values at 0 encodes to zero bytes. Example: scene_id = 300 gives tag 0x30 ((6 &lt;&lt; 3)
      /// | 0), then the varint bytes 0xAC 0x02.
      /// </summary>
      public override void Write(ProtoBuf.ProtoWriter writer)
      {      
            if (state != 0) {
              pb.ProtoWriter.WriteFieldHeader(1, pb.WireType.Variant, writer);
              pb.ProtoWriter.WriteInt32(state, writer);
          }    
            if (call_cnt != 0) {
              pb.ProtoWriter.WriteFieldHeader(2, pb.WireType.Variant, writer);
              pb.ProtoWriter.WriteInt32(call_cnt, writer);
          }    
            if (call_time != 0) {
              pb.ProtoWriter.WriteFieldHeader(3, pb.WireType.Variant, writer);
              pb.ProtoWriter.WriteInt32(call_time, writer);
          }    
            if (call_level != 0) {
              pb.ProtoWriter.WriteFieldHeader(4, pb.WireType.Variant, writer);
              pb.ProtoWriter.WriteInt32(call_level, writer);
          }    
            if (kill_time != 0) {
              pb.ProtoWriter.WriteFieldHeader(5, pb.WireType.Variant, writer);
              pb.ProtoWriter.WriteInt32(kill_time, writer);
          }    
            if (scene_id != 0) {
              pb.ProtoWriter.WriteFieldHeader(6, pb.WireType.Variant, writer);
              pb.ProtoWriter.WriteInt32(scene_id, writer);
          }        }
  
    /// <summary>
    /// The number in each ProtoMember must match the case label in Read and the header in Write;
    /// with TwosComplement a negative value still costs ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int state;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"call_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int call_cnt;

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"call_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int call_time;

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"call_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int call_level;

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"kill_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int kill_time;

    /// <summary>
    /// Field 6 is the highest recognized number; anything above it is kept in extend.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"scene_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int scene_id;
  }

  #endregion

}

#pragma warning restore 1591, 0612, 3021
#endregion
