/*
 * Carries building_level and a list of GuildSalaryTask records as repeated field 2. Read stores
 * field 1 and decodes each consecutive field-2 entry as a nested GuildSalaryTask inside its own
 * sub-item bounds. Unknown field numbers are passed to the Lua table extend. Write emits
 * building_level when it is non-zero, then one length-delimited block per task.
 */
using XLua;
using ProtoBuf;
using System.Collections.Generic;

namespace game_common.net_msg
{

[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseGuildSalary")]
public class MsgResponseGuildSalary : ProtoBuf.Net.Msg
{
    public MsgResponseGuildSalary() {MsgId = 2218431703;}
    
  	[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"building_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  	[global::System.ComponentModel.DefaultValue(default(int))]
  	public int building_level = default(int);
  	[global::ProtoBuf.ProtoMember(2, Name=@"salary_task_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
  	public List<GuildSalaryTask> salary_task_list = new List<GuildSalaryTask>();

    public LuaTable extend = null;
    public override void Read(ProtoBuf.ProtoReader reader)
    {
        extend = null;


        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
         {

             switch (fieldNumber)
             {
                case 1:
                    building_level = reader.ReadInt32();
                    break;
                 case 2:

                 // The field number is saved so the loop below continues only while headers repeat
                 // field 2.
                 var p = reader.FieldNumber;
                 // Emptied first, so entries held before this Read are dropped.
                 salary_task_list.Clear();
                 do
                 {

                     var to1 = ProtoBuf.ProtoReader.StartSubItem(reader);
                     // A new GuildSalaryTask is made for each element. Its Read resets its own
                     // extend and fills task_id, process and status from the bounded block.
                     var instance = new GuildSalaryTask();
                     instance.Read(reader);
                     salary_task_list.Add(instance);
                     ProtoBuf.ProtoReader.EndSubItem(to1, reader);
                 }
                 while (reader.TryReadFieldHeader(p));
                  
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


          // Written before the list, so field 1 precedes all tasks in the stream.
          if (building_level != default(int)) {   global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);  global::ProtoBuf.ProtoWriter.WriteInt32(building_level, writer);  }

          // Each task is written in list order with tag 18 (field 2, length-delimited), followed
          // by the task's non-zero fields.
          if (salary_task_list != null)
    		{
      			var  r0 = salary_task_list;
      			foreach (var p2 in  r0)
      			{
        			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
         			var to3 =global::ProtoBuf.ProtoWriter.StartSubItem(p2, writer);
          			p2.Write(writer);
          			global::ProtoBuf.ProtoWriter.EndSubItem(to3, writer);
      			}
    		}
    }
  
}





}
