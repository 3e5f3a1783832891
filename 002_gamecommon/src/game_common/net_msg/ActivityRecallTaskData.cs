/*
 * Encodes a task id and its progress value as two optional int32 fields; ActivityRecallPlayerData
 * reads and writes a list of these as nested sub-messages. Unknown field numbers go into the Lua
 * table extend, and zero values are left off the wire.
 */
using System;
using System.ComponentModel;
using XLua;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ActivityRecallTaskData")]
	public  class ActivityRecallTaskData : Msg
	{
	
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int id;
	
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"process", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int process;

        public LuaTable extend;

        public ActivityRecallTaskData()
        {
	        MsgId = (uint)1171694332;
        }
 
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
		    int num;
		    // When this record is nested, the parent's sub-item makes ReadFieldHeader return 0 at
		    // the record's end, and that is what stops this loop.
		    while (((num = reader.ReadFieldHeader()) > 0))
		    {
			    switch (num) {
			    case 1:
				    id = reader.ReadInt32();
				    break;
			    case 2:
				    process = reader.ReadInt32();
				    break;
				default:
                    LuaEnv env = LuaManager.Instance.LuaEnv;
                    // extend is created only when the first unknown field appears; otherwise it
                    // stays null after the reset above.
                    if (extend == null) extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
					LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, num);
					break;
			    }
		    }
        }
		
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
		    // id and process are written only when nonzero, so decoding such output into a new
		    // instance yields 0 for any field that was skipped.
		    if (id != 0)
		    {
			    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			    global::ProtoBuf.ProtoWriter.WriteInt32(id, writer);
		    }
		    if (process != 0)
		    {
			    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			    global::ProtoBuf.ProtoWriter.WriteInt32(process, writer);
		    }
        }
    }
}
