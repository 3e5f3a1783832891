/*
 * Defines a two-field message that MsgFactory can create by id and that reads and writes itself
 * through protobuf-net's low-level reader and writer. Read fills the fields from a stream;
 * SyncReadFromStream does the same but also records each updated field name and then calls
 * DispatchFieldUpdate. Write emits only fields that differ from their defaults. Field numbers the
 * class does not know are kept in a Lua table instead of being dropped.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Net;
using XLua;
using XLua.LuaDLL;

namespace game_common.net_msg
{
	public class MountData_register
	{
		/// <summary>
		/// Registers each message type with MsgFactory under a numeric id. The id given for
		/// MountTransRecord is the same one its constructor assigns to MsgId.
		/// </summary>
		public static void Register()
		{
			MsgFactory.RegCreator<MountTransRecord>(108974050);
			MsgFactory.RegCreator<MountSyncRecord>(3881219647);
		}
	}
	[Serializable]
	[global::ProtoBuf.ProtoContract(Name="MountTransRecord")]
	public class MountTransRecord : global::ProtoBuf.Net.SyncObject
	{
		/// <summary>
		/// Holds the values of unknown field numbers. It is created on the first unknown field
		/// only, so it stays null when every field in the stream is known.
		/// </summary>
		public LuaTable extend = null;
		[global::ProtoBuf.ProtoMember(1,IsRequired=false, Name="mount_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int mount_id = default(int);

		[global::ProtoBuf.ProtoMember(2,IsRequired=false, Name="lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int lv = default(int);

		public MountTransRecord()
		{
			MsgId = 108974050;
		}
		public override void SyncReadFromStream(global::ProtoBuf.ProtoReader reader) {
			int field;
	
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
				case 1:
					mount_id = reader.ReadInt32();
					// Field names are added only on this sync path; Read never touches
					// mUpdateFieldFlag.
					mUpdateFieldFlag.Add("mount_id");
					break;
				case 2:
					lv = reader.ReadInt32();
					mUpdateFieldFlag.Add("lv");
					break;
				default:
					LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
					if(extend == null)
					{
						extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					}
					LuaProtoUtility.SyncReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field, mUpdateFieldFlag);
					break;
				}
			}
			// Runs once after the loop, so every field name added during this read is already in
			// mUpdateFieldFlag.
			DispatchFieldUpdate();
		}
		
		public override void Read(global::ProtoBuf.ProtoReader reader){
			// Read clears extend first, so unknown fields from an earlier message do not linger.
			// SyncReadFromStream keeps the table and adds to it.
			extend = null;
			int field;
	
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
				case 1:
					mount_id = reader.ReadInt32();
					break;
				case 2:
					lv = reader.ReadInt32();
					break;
				default:
					LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
					if(extend == null)
					{
						extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field);
					break;
				}
			}
		}
		
		public override void Write(global::ProtoBuf.ProtoWriter writer){
			// Zero is the default and is not sent. For example, mount_id 0 and lv 5 emit only
			// field 2 with the value 5.
			if(mount_id != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(mount_id, writer);
			}
			
			if(lv != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(lv, writer);
			}
		}
	}
}
