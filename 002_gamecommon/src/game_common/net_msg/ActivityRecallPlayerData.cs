/*
 * Carries a player's recall data: three int32 scalars and a repeated nested ActivityRecallTaskData
 * list, with hand-written protobuf Read and Write. Read dispatches on field number and hands each
 * task entry to ActivityRecallTaskData.Read inside a length-delimited sub-item. Any unrecognised
 * field goes into the Lua table extend. Write omits scalars equal to zero and frames each task as
 * its own length-prefixed sub-message, so on the wire a zero scalar and an absent one look the
 * same.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using XLua;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ActivityRecallPlayerData")]
	public  class ActivityRecallPlayerData : Msg
	{
	
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"binder_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int binder_id;
	
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"unbind_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int unbind_cnt;
	
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"recall_flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int recall_flag;
	
		[global::ProtoBuf.ProtoMember(4, Name = @"task_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ActivityRecallTaskData> task_data = new List<ActivityRecallTaskData>();

        public LuaTable extend;

        public ActivityRecallPlayerData()
        {
	        MsgId = (uint)2635000220;
        }
 
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // Only extend is reset before decoding. The scalars are not reset, so any scalar
            // absent from the input keeps the value it held before Read.
            extend = null;
		    int num;
		    while (((num = reader.ReadFieldHeader()) > 0))
		    {
			    switch (num) {
			    case 1:
				    binder_id = reader.ReadInt32();
				    break;
			    case 2:
				    unbind_cnt = reader.ReadInt32();
				    break;
			    case 3:
				    recall_flag = reader.ReadInt32();
				    break;
			    case 4:
				    {
					    // num2 holds the field number so the do/while can keep consuming
					    // consecutive field-4 headers. The list is cleared at the start of each
					    // such run, so the list ends up holding only the tasks of the last
					    // contiguous run of field 4.
					    int num2 = reader.FieldNumber;
					    this.task_data.Clear();
					    do
					    {
                            // StartSubItem bounds the reader to this task's bytes, so the nested
                            // Read loop stops at the task boundary, and EndSubItem resumes the
                            // outer message right after it.
                            SubItemToken stoken = ProtoReader.StartSubItem(reader);
						    ActivityRecallTaskData activityRecallTaskData = new ActivityRecallTaskData();
						    activityRecallTaskData.Read(reader);
						    task_data.Add(activityRecallTaskData);
						    ProtoReader.EndSubItem(stoken, reader);
					    }
					    while (reader.TryReadFieldHeader(num2));
				    }
				    break;
				default:
                    LuaEnv env = LuaManager.Instance.LuaEnv;
                    if (extend == null) extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
					LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, num);
					break;
			    }
		    }
        }
		
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
		    // Zero is the default and is skipped. A reader that finds no field 1 leaves binder_id
		    // as it was, which is 0 on a new instance.
		    if (binder_id != 0)
		    {
			    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			    global::ProtoBuf.ProtoWriter.WriteInt32(binder_id, writer);
		    }
		    if (unbind_cnt != 0)
		    {
			    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			    global::ProtoBuf.ProtoWriter.WriteInt32(unbind_cnt, writer);
		    }
		    if (recall_flag != 0)
		    {
			    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
			    global::ProtoBuf.ProtoWriter.WriteInt32(recall_flag, writer);
		    }
		    if (task_data != null)
		    {
			    List<ActivityRecallTaskData> list = task_data;
        		    foreach (ActivityRecallTaskData current in list) {
        			    // The String wire type marks a length-delimited entry. StartSubItem and
        			    // EndSubItem place the length prefix around the bytes that current.Write
        			    // produces.
        			    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
        			    SubItemToken stoken = global::ProtoBuf.ProtoWriter.StartSubItem(current, writer);
        			    current.Write(writer);
        			    ProtoWriter.EndSubItem(stoken, writer);
        		    }
		    }
        }
    }
}
