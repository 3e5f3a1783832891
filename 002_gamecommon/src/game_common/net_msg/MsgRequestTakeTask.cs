/*
 * Protobuf message with one int, take_index, as field 1. Other field numbers go to the Lua table
 * extend during Read.
 */
using XLua;
using ProtoBuf;

namespace game_common.net_msg
{
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestTakeTask")]
public class MsgRequestTakeTask : ProtoBuf.Net.Msg
{
    public MsgRequestTakeTask() {MsgId = 2724820990;}
    
  	[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"take_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  	[global::System.ComponentModel.DefaultValue(default(int))]
  	public int take_index = default(int);

    public LuaTable extend = null;
    public override void Read(ProtoBuf.ProtoReader reader)
    {
        // Clearing extend here keeps a reused instance from mixing unknown fields from two
        // payloads. take_index is not cleared.
        extend = null;


        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
         {

             switch (fieldNumber)
             {
                case 1:
                    take_index = reader.ReadInt32();
                    break;
                default:
                {
                    // The Lua environment is fetched only on this path, so a payload with only
                    // field 1 never touches LuaManager.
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


          // A take_index of 0 is not written. Because Read leaves the field unchanged when it is
          // absent, a reused instance reading that payload keeps its old index.
          if (take_index != default(int)) {   global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);  global::ProtoBuf.ProtoWriter.WriteInt32(take_index, writer);  }


    }
  
}





}
