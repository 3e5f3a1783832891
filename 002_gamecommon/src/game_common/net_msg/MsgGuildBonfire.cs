/*
 * Protobuf message with two ints and two doubles. Read walks field headers until ReadFieldHeader
 * returns 0 and stores fields 1 to 4. Any other field number goes through LuaProtoUtility into the
 * Lua table extend, which is created lazily and keyed by MsgId. Write emits each field only when
 * it differs from its default, with ints as varints and doubles as 64-bit fixed values.
 */
using XLua;
using ProtoBuf;

namespace game_common.net_msg
{
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgGuildBonfire")]
public class MsgGuildBonfire : ProtoBuf.Net.Msg
{
    /// <summary>
    /// The MsgId set here is the id LuaProtoUtility receives when it builds and fills extend.
    /// </summary>
    public MsgGuildBonfire() {MsgId = 3518010397;}
    
  	[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  	[global::System.ComponentModel.DefaultValue(default(int))]
  	public int player_num = default(int);
  	[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"add_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  	[global::System.ComponentModel.DefaultValue(default(double))]
  	public double add_exp = default(double);
  	[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"extra_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  	[global::System.ComponentModel.DefaultValue(default(double))]
  	public double extra_exp = default(double);
  	[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"wood_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  	[global::System.ComponentModel.DefaultValue(default(int))]
  	public int wood_cnt = default(int);

    public LuaTable extend = null;
    public override void Read(ProtoBuf.ProtoReader reader)
    {
        // Reset so that extend reflects only the current payload. player_num and the other fields
        // are not reset.
        extend = null;


        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
         {

             switch (fieldNumber)
             {
                case 1:
                    player_num = reader.ReadInt32();
                    break;
                
                 case 2:
                    // ReadDouble matches the Fixed64 wire type that Write uses for fields 2 and 3.
                    add_exp = reader.ReadDouble();
                    break;
                
                 case 3:
                    extra_exp = reader.ReadDouble();
                    break;
                
                 case 4:
                    wood_cnt = reader.ReadInt32();
                    break;
                default:
                {
                    // ReadFieldItem gets the reader just after the header of the unknown field,
                    // together with the table to store it in.
                    var l = LuaManager.Instance.LuaEnv;
                    if (extend == null)
                        extend = LuaProtoUtility.CreateLuaTable(l.L, l.translator, MsgId);

                    LuaProtoUtility.ReadFieldItem(l.L, reader, l.translator, extend, MsgId, fieldNumber);
                    break;
                }
             }
        }
    }
  
    public override void Write(ProtoBuf.ProtoWriter writer)
    {


          if (player_num != default(int)) {   global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);  global::ProtoBuf.ProtoWriter.WriteInt32(player_num, writer);  }
          // A double always takes 8 bytes after a Fixed64 header. 0.0 is skipped by the != check,
          // and -0.0 compares equal to it and is skipped too. A small value such as 0.001 still
          // costs the full 8 bytes.
          if (add_exp != default(double)) {   global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed64, writer);  global::ProtoBuf.ProtoWriter.WriteDouble(add_exp, writer);  }
          if (extra_exp != default(double)) {   global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed64, writer);  global::ProtoBuf.ProtoWriter.WriteDouble(extra_exp, writer);  }
          // wood_cnt goes out as a varint, like player_num. A negative count would take ten bytes,
          // because Int32 values are sign-extended to 64 bits in this encoding.
          if (wood_cnt != default(int)) {   global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);  global::ProtoBuf.ProtoWriter.WriteInt32(wood_cnt, writer);  }




    }
  
}





}
