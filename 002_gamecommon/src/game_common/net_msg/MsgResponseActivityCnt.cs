/*
 * Carries a list of ActivityCnt records as repeated field 1, each one a nested length-delimited
 * item. Read decodes a run of consecutive field-1 entries in one pass and puts other field numbers
 * in the Lua table extend. Write emits one header and one nested block per list element, in list
 * order.
 */
using XLua;
using ProtoBuf;
using System.Collections.Generic;

namespace game_common.net_msg
{

[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseActivityCnt")]
public class MsgResponseActivityCnt : ProtoBuf.Net.Msg
{
    public MsgResponseActivityCnt() {MsgId = 1782096228;}
    
  	[global::ProtoBuf.ProtoMember(1, Name=@"activity_cnt_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
  	public List<ActivityCnt> activity_cnt_list = new List<ActivityCnt>();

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

                 // Saved so that TryReadFieldHeader keeps consuming headers only while they repeat
                 // this field number.
                 var p = reader.FieldNumber;
                 // The list is emptied before filling, so entries held before this Read do not
                 // remain.
                 activity_cnt_list.Clear();
                 do
                 {

                     // Each element gets its own sub-item bounds, so ActivityCnt.Read stops at the
                     // end of that element.
                     var to1 = ProtoBuf.ProtoReader.StartSubItem(reader);
                     var instance = new ActivityCnt();
                     instance.Read(reader);
                     activity_cnt_list.Add(instance);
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




          // An empty list writes no bytes. A receiver reading into a fresh instance then keeps its
          // initial empty list.
          if (activity_cnt_list != null)
    		{
      			var  r0 = activity_cnt_list;
      			foreach (var p2 in  r0)
      			{
        			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
         			var to3 =global::ProtoBuf.ProtoWriter.StartSubItem(p2, writer);
          			p2.Write(writer);
          			global::ProtoBuf.ProtoWriter.EndSubItem(to3, writer);
      			}
    		}
    }
  
}






}
