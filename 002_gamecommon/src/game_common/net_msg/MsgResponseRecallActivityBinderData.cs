/*
 * Holds a message with activity_uid, player_id, name, level, head_id, a repeated list of
 * ActivityTaskData and mine_recall_code, as fields 1 to 7. Read decodes the scalars directly. It
 * decodes each task_data element as a length-delimited sub-message through ActivityTaskData.Read
 * and sends unknown fields to the Lua extend table. Write mirrors this: it skips zero ints, empty
 * strings and an empty list, and frames each task element with StartSubItem and EndSubItem.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using UnityEngine;
using XLua;
using game_common;

namespace game_common.net_msg
{
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name = @"MsgResponseRecallActivityBinderData")]
	public class MsgResponseRecallActivityBinderData : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
		
		private int _activity_uid;
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"activity_uid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int activity_uid
		{
			get { return _activity_uid; }
			set { _activity_uid = value; }
		}
		
		private int _player_id;
		[ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"player_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int player_id
		{
			get { return _player_id; }
			set { _player_id = value; }
		}
		
		private string _name = "";
		[ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"name", DataFormat = ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		
		private int _level;
		[ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"level", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
		
		private int _head_id;
		[ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"head_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int head_id
		{
			get { return _head_id; }
			set { _head_id = value; }
		}
		
		/// <summary>
		/// The list is readonly and created with the instance, so it has no setter and is never
		/// null. Callers and Read fill it in place.
		/// </summary>
		private readonly List<ActivityTaskData> _task_data = new List<ActivityTaskData>();
		[ProtoBuf.ProtoMember(6, Name = @"task_data", DataFormat = ProtoBuf.DataFormat.Default)]
		public List<ActivityTaskData> task_data
		{
			get { return _task_data; }
		}
		
		private string _mine_recall_code = "";
		[ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"mine_recall_code", DataFormat = ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string mine_recall_code
		{
			get { return _mine_recall_code; }
			set { _mine_recall_code = value; }
		}
		public MsgResponseRecallActivityBinderData()
		{
			MsgId = 338381055;
		}
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			int field_number;
			while ((field_number = reader.ReadFieldHeader()) > 0)
			{
				switch (field_number)
				{
					case 1:
					{
						_activity_uid = reader.ReadInt32();
						break;
					}
					case 2:
					{
						_player_id = reader.ReadInt32();
						break;
					}
					case 3:
					{
						_name = reader.ReadString();
						break;
					}
					case 4:
					{
						_level = reader.ReadInt32();
						break;
					}
					case 5:
					{
						_head_id = reader.ReadInt32();
						break;
					}
					case 6:
					{
						// Remembers field number 6 so the loop below keeps reading elements while
						// the following headers carry that same number.
						int _task_data_continue_field = reader.FieldNumber;
						// Clearing happens each time this case is entered, so if field 6 arrives
						// in two separate runs, only the elements of the last run remain.
						_task_data.Clear();
						do
						{
							// StartSubItem reads the element's length prefix and limits the reader
							// to it, so ActivityTaskData.Read sees field header 0 at the element's
							// end. EndSubItem then returns to the outer message.
							ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
							ActivityTaskData new_instance = new ActivityTaskData();
							new_instance.Read(reader);
							_task_data.Add(new_instance);
							ProtoBuf.ProtoReader.EndSubItem(token, reader);
						} while (reader.TryReadFieldHeader(_task_data_continue_field));
						break;
					}
					case 7:
					{
						_mine_recall_code = reader.ReadString();
						break;
					}
					default:
					{
						LuaEnv luaenv = LuaManager.Instance.LuaEnv;
						if(extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, field_number);
						break;
					}
				}
			}
		}
			
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if (activity_uid != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(activity_uid, writer);
			}
			if (player_id != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(player_id, writer);
			}
			// Strings are compared with "", so a name of "" is omitted and read back as the
			// initial empty value.
			if (name != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(name, writer);
			}
			if (level != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(level, writer);
			}
			if (head_id != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(head_id, writer);
			}
			if (task_data != null)
			{
				List<ActivityTaskData> instances = task_data;
				// Each element gets its own field 6 header with the length-delimited wire type,
				// matching how the read loop expects them. An empty list writes nothing.
				foreach (ActivityTaskData item in instances)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
					// StartSubItem and EndSubItem wrap item.Write so the writer can prefix the
					// element with its encoded length.
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
					item.Write(writer);
					ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
			if (mine_recall_code != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(mine_recall_code, writer);
			}
		}
	}
}
