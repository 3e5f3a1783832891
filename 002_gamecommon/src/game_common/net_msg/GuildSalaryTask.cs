/*
 * Encodes and decodes one record of three integers as protobuf, switching on each field number
 * when reading and writing only non-zero fields. MsgResponseGuildSalary reads and writes it as a
 * nested length-delimited item of its field 2. Inside that item, ReadFieldHeader returns 0 at the
 * item's end, which ends this loop. Field numbers it does not know go into the Lua table extend.
 */
using XLua;
using ProtoBuf;

namespace game_common.net_msg
{
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildSalaryTask")]
public class GuildSalaryTask : ProtoBuf.Net.Msg
{
    public GuildSalaryTask() {MsgId = 3597934817;}
    
  	[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"task_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  	[global::System.ComponentModel.DefaultValue(default(int))]
  	public int task_id = default(int);
  	[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"process", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  	[global::System.ComponentModel.DefaultValue(default(int))]
  	public int process = default(int);
  	[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  	[global::System.ComponentModel.DefaultValue(default(int))]
  	public int status = default(int);

    /// <summary>
    /// Holds the unknown fields from the last Read. Write emits nothing from it, so it is not sent
    /// back out.
    /// </summary>
    public LuaTable extend = null;
    public override void Read(ProtoBuf.ProtoReader reader)
    {
        // Cleared first so that unknown fields from an earlier Read of the same instance do not
        // carry over. The three int fields are not reset, so each keeps its old value when its
        // field is absent.
        extend = null;


        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
         {

             switch (fieldNumber)
             {
                case 1:
                    task_id = reader.ReadInt32();
                    break;
                
                 case 2:
                    process = reader.ReadInt32();
                    break;
                
                 case 3:
                    status = reader.ReadInt32();
                    break;
                default:
                {
                    var l = LuaManager.Instance.LuaEnv;
                    // The table is created only on the first unknown field, so a payload holding
                    // only fields 1 to 3 leaves extend null.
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


          // Zero is skipped, so a task_id of 0 sends no bytes, and the receiving instance keeps
          // its initial 0.
          if (task_id != default(int)) {   global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);  global::ProtoBuf.ProtoWriter.WriteInt32(task_id, writer);  }
          if (process != default(int)) {   global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);  global::ProtoBuf.ProtoWriter.WriteInt32(process, writer);  }
          if (status != default(int)) {   global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);  global::ProtoBuf.ProtoWriter.WriteInt32(status, writer);  }




    }
  
}





}
