/*
 * Protobuf message with one int field, is_guest, read and written as field 1. Unknown field
 * numbers go to the Lua table extend.
 */
using XLua;
using ProtoBuf;

namespace game_common.net_msg
{
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestEnterContestScene")]
public class MsgRequestEnterContestScene : ProtoBuf.Net.Msg
{
    public MsgRequestEnterContestScene() {MsgId = 1495041673;}
    
  	/// <summary>
  	/// Declared as int, not bool. Write treats only 0 as absent, so any non-zero value, such as 1
  	/// or 2, is sent as it is.
  	/// </summary>
  	[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"is_guest", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  	[global::System.ComponentModel.DefaultValue(default(int))]
  	public int is_guest = default(int);

    public LuaTable extend = null;
    public override void Read(ProtoBuf.ProtoReader reader)
    {
        // Discards unknown fields kept from any earlier Read of this instance.
        extend = null;


        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
         {

             switch (fieldNumber)
             {
                case 1:
                    is_guest = reader.ReadInt32();
                    break;
                default:
                {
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


          // An is_guest of 1 encodes as the two bytes 08 01: the tag for field 1 as a varint, then
          // the value.
          if (is_guest != default(int)) {   global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);  global::ProtoBuf.ProtoWriter.WriteInt32(is_guest, writer);  }


    }
  
}





}
