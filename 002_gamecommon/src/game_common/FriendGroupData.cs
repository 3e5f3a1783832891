/*
 * Defines a group record that derives from SyncObject and can be read two ways. Read does a plain
 * decode of all five fields and resets extend first. SyncReadFromStream decodes the same tags,
 * adds each decoded field's name to mUpdateFieldFlag and calls DispatchFieldUpdate after the loop.
 * Unknown tags land in the Lua table extend on both paths, and the sync path also passes
 * mUpdateFieldFlag to the Lua helper. Write emits only nonzero or nonempty fields.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;
using game_common.net_msg;

namespace game_common
{
	namespace net_msg
	{
		namespace net_cmd
		{
		}

		[Serializable, ProtoContract(Name = @"FriendGroupData")]
		public class FriendGroupData : SyncObject
		{
			public FriendGroupData()
			{
				MsgId = 3625350015;

			}

			[DefaultValue(0L), ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = DataFormat.TwosComplement)]
			public uint uid = 0;

			[DefaultValue("")]
			[ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
			public string name = "";

			[DefaultValue(0L)]
			[ProtoMember(3, IsRequired = false, Name=@"group_type", DataFormat = DataFormat.TwosComplement)]
			public uint group_type = 0;

			[DefaultValue(0)]
			[ProtoMember(4, IsRequired = false, Name=@"index", DataFormat = DataFormat.TwosComplement)]
			public int index = 0;

			[DefaultValue(0L)]
			[ProtoMember(5, IsRequired = false, Name=@"op_type", DataFormat = DataFormat.TwosComplement)]
			public uint op_type = 0;
			public XLua.LuaTable extend;

			public override void SyncReadFromStream(ProtoReader reader)
			{
				// Unlike Read, this path does not clear extend, so a sync update adds its unknown
				// fields to the table left by earlier reads.
				int num;
				while ((num = reader.ReadFieldHeader()) > 0)
				{

					switch (num)
					{
						// Only fields present in the stream are flagged, so the dispatch after the
						// loop sees just the names this update carried. The flag strings match the
						// proto field names.
						case 1: uid = reader.ReadUInt32(); mUpdateFieldFlag.Add("uid"); break;
						case 2: name = reader.ReadString(); mUpdateFieldFlag.Add("name"); break;
						case 3: group_type = reader.ReadUInt32(); mUpdateFieldFlag.Add("group_type"); break;
						case 4: index = reader.ReadInt32(); mUpdateFieldFlag.Add("index"); break;
						case 5: op_type = reader.ReadUInt32(); mUpdateFieldFlag.Add("op_type"); break;
						default:
							LuaEnv env = LuaManager.Instance.LuaEnv;
							if (extend == null)
							{
								extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
							}
							LuaProtoUtility.SyncReadFieldItem(env.L, reader, env.translator, extend, MsgId, num, mUpdateFieldFlag);
							break;
					}
				}
				// Runs once, after the whole stream is consumed, with every flagged name already
				// recorded.
				DispatchFieldUpdate();
			}

			public override void Read(ProtoReader reader)
			{
				extend = null;
				int num;
				while ((num = reader.ReadFieldHeader())>0)
				{
					switch(num)
					{
						// uid is unsigned; ReadUInt32 matches the varint that WriteUInt32 emits in
						// Write.
						case 1: uid = reader.ReadUInt32(); break;
						case 2: name = reader.ReadString(); break;
						case 3: group_type = reader.ReadUInt32(); break;
						case 4: index = reader.ReadInt32(); break;
						case 5: op_type = reader.ReadUInt32(); break;
						default:
							LuaEnv env = LuaManager.Instance.LuaEnv;
							if (extend == null)
							{
								extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
							}
							LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, num);
							break;
					}
				}


			}
			
			public override void Write(ProtoWriter writer)
			{
				// Comparing the uint with 0L still promotes to long and tests for zero, so a uid
				// of 0 is omitted.
				if(uid != 0L)
				{
	                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
					ProtoWriter.WriteUInt32(uid, writer);
				}
				if(name != "")
				{
	                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
					ProtoWriter.WriteString(name, writer);
				}
				if(group_type != 0L)
				{
	                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
					ProtoWriter.WriteUInt32(group_type, writer);
				}
				if(index != 0)
				{
	                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
					ProtoWriter.WriteInt32(index, writer);
				}
				if(op_type != 0L)
				{
	                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
					ProtoWriter.WriteUInt32(op_type, writer);
				}
			}
		}
	}
}
