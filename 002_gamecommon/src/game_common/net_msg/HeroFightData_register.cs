/*
 * Defines the HeroFightTaskData network message and registers it with MsgFactory. Register binds
 * the type to the same id that the constructor stores in MsgId, so a factory lookup by that id
 * yields this type. Read decodes protobuf fields by number into task_list and auto_id and passes
 * any other field to a Lua table held in extend. Write emits task_list and auto_id.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Net;
using System.ComponentModel;
using XLua;

namespace game_common.net_msg
{
    public  class HeroFightData_register
	{
		public static  void  Register()
		{
			MsgFactory.RegCreator<  game_common.net_msg.HeroFightTaskData >(4211689142u);
		}			
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"HeroFightTaskData")]
    public class HeroFightTaskData : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend = null;
		public HeroFightTaskData()
		{
			MsgId = 4211689142u;
		}
		
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			// Read resets extend each time but does not clear task_list, so reading into an
			// instance already in use appends to the ids it holds.
			extend = null;
			int fieldId;
			while ((fieldId = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldId) {
							case 1:
								// A repeated int can arrive unpacked, with one header per value,
								// or packed as a single length-delimited block. The wire type
								// decides which branch runs.
								if(reader.WireType != ProtoBuf.WireType.String)
								{
									var field_number = reader.FieldNumber;
									// After the first value, TryReadFieldHeader consumes the next
									// header only when it has the same field number, so a run of
									// unpacked entries is gathered in one pass.
									do
                                    {
										task_list.Add(reader.ReadInt32());
                                    }
                                    while (reader.TryReadFieldHeader(field_number));
                                }
								else
								{
								    // In packed form, varints are read until the sub-item's length
								    // is used up, and EndSubItem then returns the reader to the
								    // outer message.
								    var token0 = ProtoBuf.ProtoReader.StartSubItem(reader);
                                    while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                                    {
										task_list.Add(reader.ReadInt32());
                                    }
                                    ProtoBuf.ProtoReader.EndSubItem(token0, reader);
								}
								break;
							case 2:
								auto_id = reader.ReadInt32();
								break;

					default:
							{
								var luaEnv = global::LuaManager.Instance.LuaEnv;
								// The Lua table is created only on the first unknown field, so a
								// message that holds only fields 1 and 2 leaves extend null.
								if(extend == null){
									extend = global::LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
								}
								global::LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldId);
							}
							break;
				}
			}
		}
		
		
		/// <summary>
        /// 任务list.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name = @"task_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> task_list = new List<int>();

		/// <summary>
		/// 自动id.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired=false, Name=@"auto_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int auto_id;


		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			// task_list = 1:List<int>
			if(this.task_list != null)
			{
				// Write always uses the unpacked form, with one Variant header per element; an
				// empty list writes nothing.
				foreach(var item in task_list)
                {
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
					global::ProtoBuf.ProtoWriter.WriteInt32(item, writer);
				}
			}
			// auto_id = 2:int
			if(this.auto_id != 0)
			{
				// auto_id is written only when it is non-zero, matching its DefaultValue of 0, so
				// a zero value never appears on the wire.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(auto_id, writer);
			}
			
		}
	}
}
