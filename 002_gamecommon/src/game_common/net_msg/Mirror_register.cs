/*
 * Defines SceneMirror, a synchronised scene object holding ids, movement, angle, fight attributes,
 * buffs, fight info, skill state and a name. Register adds it to MsgFactory under the id its
 * constructor also assigns to MsgId. Write encodes every non-default field, and Read decodes a
 * full message. SyncReadFromStream applies an incremental update, records each changed field's
 * name in mUpdateFieldFlag and then calls DispatchFieldUpdate. Nested objects are decoded by their
 * own Read or SyncReadFromStream inside a StartSubItem/EndSubItem pair, and field numbers outside
 * 1–10 go to the Lua table in extend.
 */
using System;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg
{
	public class Mirror_register
	{
		public static void Register()
		{
			MsgFactory.RegCreator<SceneMirror>(1049521801);
		}
	}


    [ProtoContract(Name = "SceneMirror")]
	[System.Serializable]
	public class SceneMirror : SyncObject
	{
		/// <summary>
		/// Collects fields whose numbers this class does not declare. It is built from the current
		/// Lua environment when the first such field arrives.
		/// </summary>
		public LuaTable extend;

		/// <summary>
		/// MsgId must equal the id given to RegCreator in Register, so both numbers change
		/// together.
		/// </summary>
		public SceneMirror()
		{
			MsgId = 1049521801;
		}

		[ProtoMember(1, IsRequired = false, Name="real_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int real_id;

		[ProtoMember(2, IsRequired = false, Name="mirror_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int mirror_id;

		[ProtoMember(3, IsRequired = false, Name="move_info", DataFormat = ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public MoveData move_info;

		[ProtoMember(4, IsRequired = false, Name="angle", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int angle;

		[ProtoMember(5, IsRequired = false, Name="base_fight_attr", DataFormat = ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public EntityFightAttr base_fight_attr;

		[ProtoMember(6, IsRequired = false, Name="final_fight_attr", DataFormat = ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public EntityFightAttr final_fight_attr;

		[ProtoMember(7, IsRequired = false, Name="sync_buff_data", DataFormat = ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public BuffsSyncData sync_buff_data;

		[ProtoMember(8, IsRequired = false, Name="fight_info", DataFormat = ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public EntityFightInfo fight_info;

		[ProtoMember(9, IsRequired = false, Name="skill_sync_data", DataFormat = ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public SkillSyncData skill_sync_data;

		[ProtoMember(10, IsRequired = false, Name="real_name", DataFormat = ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string real_name = "";



		/// <summary>
		/// Applies a partial update on top of the current state, so only fields present in the
		/// stream change. Each field read adds its name to mUpdateFieldFlag. Unlike Read, extend is
		/// not reset here, so unknown fields collected by earlier updates stay in the table.
		/// </summary>
		public override void SyncReadFromStream(ProtoReader reader)
		{
			var num = 0;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				SubItemToken token12;
				LuaEnv curEnv = default(LuaEnv);
				var field = num;
				switch (field)
				{
					case 1:
						real_id = reader.ReadInt32();
						mUpdateFieldFlag.Add("real_id");
						break;
					case 2:
						mirror_id = reader.ReadInt32();
						mUpdateFieldFlag.Add("mirror_id");
						break;
					case 3:
					{
						// An existing nested object is updated in place, so an update carrying
						// only part of move_info keeps its other values. A new object is created
						// only when the field is still null.
						var token = ProtoReader.StartSubItem(reader);
						if (move_info == null)
						{
							move_info = new MoveData();
						}
						move_info.SyncReadFromStream(reader);
						// EndSubItem must receive the token from the matching StartSubItem so the
						// reader resumes after the nested message's bytes.
						ProtoReader.EndSubItem(token, reader);
                        mUpdateFieldFlag.Add("move_info");
					}
						break;
					case 4:
						angle = reader.ReadInt32();
						mUpdateFieldFlag.Add("angle");
						break;
					case 5:
					{
						var token2 = ProtoReader.StartSubItem(reader);
						if (base_fight_attr == null)
						{
							base_fight_attr = new EntityFightAttr();
						}
						base_fight_attr.SyncReadFromStream(reader);
						ProtoReader.EndSubItem(token2, reader);
                        mUpdateFieldFlag.Add("base_fight_attr");
					}
						break;
					case 6:
					{
						var token3 = ProtoReader.StartSubItem(reader);
						if (final_fight_attr == null)
						{
							final_fight_attr = new EntityFightAttr();
						}
						final_fight_attr.SyncReadFromStream(reader);
						ProtoReader.EndSubItem(token3, reader);
                        mUpdateFieldFlag.Add("final_fight_attr");
					}
						break;
					case 7:
					{
						var token4 = ProtoReader.StartSubItem(reader);
						if (sync_buff_data == null)
						{
							sync_buff_data = new BuffsSyncData();
						}
						sync_buff_data.SyncReadFromStream(reader);
						ProtoReader.EndSubItem(token4, reader);
                        mUpdateFieldFlag.Add("sync_buff_data");
					}
						break;
					case 8:
					{
						var token5 = ProtoReader.StartSubItem(reader);
						if (fight_info == null)
						{
							fight_info = new EntityFightInfo();
						}
						fight_info.SyncReadFromStream(reader);
						ProtoReader.EndSubItem(token5, reader);
                        mUpdateFieldFlag.Add("fight_info");
					}
						break;
					case 9:
					{
						token12 = ProtoReader.StartSubItem(reader);
						if (skill_sync_data == null)
						{
							skill_sync_data = new SkillSyncData();
						}
						skill_sync_data.SyncReadFromStream(reader);
						ProtoReader.EndSubItem(token12, reader);
                        mUpdateFieldFlag.Add("skill_sync_data");
					}
						break;
					case 10:
						real_name = reader.ReadString();
						mUpdateFieldFlag.Add("real_name");
						break;
	          		default:
	          			curEnv = LuaManager.Instance.LuaEnv;
	          			if (extend == null) 
	          				extend = LuaProtoUtility.CreateLuaTable(curEnv.L, curEnv.translator, MsgId);
	                    // Unknown fields are read through the Lua helper, which also receives
	                    // mUpdateFieldFlag.
	                    LuaProtoUtility.SyncReadFieldItem(curEnv.L, reader, curEnv.translator, extend, MsgId, num, mUpdateFieldFlag);
						break;
				}
			}
			// This runs once, after the whole stream is consumed, so every field of this update is
			// already applied and recorded by then.
			DispatchFieldUpdate();
		}

		/// <summary>
		/// Decodes a full message. Only extend is reset, so declared fields missing from the stream
		/// keep the instance's current values. Nested objects are read into existing instances when
		/// present. No change names are recorded and DispatchFieldUpdate is not called.
		/// </summary>
		public override void Read(ProtoReader reader)
		{
			extend = null;
			var num = 0;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				SubItemToken token12;
				LuaEnv curEnv = default(LuaEnv);
				var field = num;
				switch (field)
				{
					case 1:
						real_id = reader.ReadInt32();
						break;
					case 2:
						mirror_id = reader.ReadInt32();
						break;
					case 3:
					{
						var token = ProtoReader.StartSubItem(reader);
						if (move_info == null)
						{
							move_info = new MoveData();
						}
						move_info.Read(reader);
						ProtoReader.EndSubItem(token, reader);
					}
						break;
					case 4:
						angle = reader.ReadInt32();
						break;
					case 5:
					{
						var token2 = ProtoReader.StartSubItem(reader);
						if (base_fight_attr == null)
						{
							base_fight_attr = new EntityFightAttr();
						}
						base_fight_attr.Read(reader);
						ProtoReader.EndSubItem(token2, reader);
					}
						break;
					case 6:
					{
						var token3 = ProtoReader.StartSubItem(reader);
						if (final_fight_attr == null)
						{
							final_fight_attr = new EntityFightAttr();
						}
						final_fight_attr.Read(reader);
						ProtoReader.EndSubItem(token3, reader);
					}
						break;
					case 7:
					{
						var token4 = ProtoReader.StartSubItem(reader);
						if (sync_buff_data == null)
						{
							sync_buff_data = new BuffsSyncData();
						}
						sync_buff_data.Read(reader);
						ProtoReader.EndSubItem(token4, reader);
					}
						break;
					case 8:
					{
						var token5 = ProtoReader.StartSubItem(reader);
						if (fight_info == null)
						{
							fight_info = new EntityFightInfo();
						}
						fight_info.Read(reader);
						ProtoReader.EndSubItem(token5, reader);
					}
						break;
					case 9:
					{
						token12 = ProtoReader.StartSubItem(reader);
						if (skill_sync_data == null)
						{
							skill_sync_data = new SkillSyncData();
						}
						skill_sync_data.Read(reader);
						ProtoReader.EndSubItem(token12, reader);
					}
						break;
					case 10:
						real_name = reader.ReadString();
						break;
	          		default:
	          			curEnv = LuaManager.Instance.LuaEnv;
	          			if (extend == null) 
	          				extend = LuaProtoUtility.CreateLuaTable(curEnv.L, curEnv.translator, MsgId);
	                    LuaProtoUtility.ReadFieldItem(curEnv.L, reader, curEnv.translator, extend, MsgId, num);
						break;
				}
			}
		}
		
		/// <summary>
		/// Writes only non-default fields, in field-number order. Integers go out as varints,
		/// nested objects as length-delimited sub-messages and real_name as a string. For example,
		/// real_id 5, angle 0 and only move_info set produce fields 1 and 3, with angle left out.
		/// </summary>
		public override void Write(ProtoWriter writer)
		{
			if (real_id != default(int)) 
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(real_id, writer);
			}
			if (mirror_id != default(int)) 
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(mirror_id, writer);
			}
			if (move_info != null) 
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				// StartSubItem and EndSubItem wrap the nested Write so the writer can emit the
				// sub-message's length prefix.
				var token = ProtoWriter.StartSubItem(move_info, writer);
				move_info.Write(writer);
				ProtoWriter.EndSubItem(token, writer);
			}
			if (angle != default(int)) 
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteInt32(angle, writer);
			}
			if (base_fight_attr != null) 
			{
				ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
				var token2 = ProtoWriter.StartSubItem(base_fight_attr, writer);
				base_fight_attr.Write(writer);
				ProtoWriter.EndSubItem(token2, writer);
			}
			if (final_fight_attr != null) 
			{
				ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
				var token3 = ProtoWriter.StartSubItem(final_fight_attr, writer);
				final_fight_attr.Write(writer);
				ProtoWriter.EndSubItem(token3, writer);
			}
			if (sync_buff_data != null) 
			{
				ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
				var token4 = ProtoWriter.StartSubItem(sync_buff_data, writer);
				sync_buff_data.Write(writer);
				ProtoWriter.EndSubItem(token4, writer);
			}
			if (fight_info != null) 
			{
				ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
				var token5 = ProtoWriter.StartSubItem(fight_info, writer);
				fight_info.Write(writer);
				ProtoWriter.EndSubItem(token5, writer);
			}
			if (skill_sync_data != null) 
			{
				ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
				var token6 = ProtoWriter.StartSubItem(skill_sync_data, writer);
				skill_sync_data.Write(writer);
				ProtoWriter.EndSubItem(token6, writer);
			}
			// An empty name is omitted, which matches the "" default the field starts with.
			if (real_name != "") 
			{
				ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
				ProtoWriter.WriteString(real_name, writer);
			}
		}
	}
}
