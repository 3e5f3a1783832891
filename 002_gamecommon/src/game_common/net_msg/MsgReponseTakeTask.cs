/*
 * Protobuf message holding one int, take_id, as field 1. Read stores it and passes any other field
 * number to the Lua table extend. Write sends take_id only when it is non-zero.
 */
using XLua;
using ProtoBuf;

namespace game_common.net_msg
{
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgReponseTakeTask")]
public class MsgReponseTakeTask : ProtoBuf.Net.Msg
{
    public MsgReponseTakeTask() {MsgId = 21658256;}
    
  	[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"take_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  	[global::System.ComponentModel.DefaultValue(default(int))]
  	public int take_id = default(int);

    public LuaTable extend = null;
    public override void Read(ProtoBuf.ProtoReader reader)
    {
        // extend is reset, but take_id keeps its prior value if field 1 is absent.
        extend = null;


        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
         {

             switch (fieldNumber)
             {
                case 1:
                    take_id = reader.ReadInt32();
                    break;
                default:
                {
                    var l = LuaManager.Instance.LuaEnv;
                    // Created lazily on the first unknown field and tied to MsgId for
                    // LuaProtoUtility.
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


          // A take_id of 0 produces no bytes, so the encoded message is then empty.
          if (take_id != default(int)) {   global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);  global::ProtoBuf.ProtoWriter.WriteInt32(take_id, writer);  }


    }
  
}





}
