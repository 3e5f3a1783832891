/*
 * Holds a fifteen-field protobuf message, seven of whose fields are nested messages, and registers
 * it so MsgFactory can build it from its id. Read and SyncReadFromStream walk the field headers of
 * a stream, fill the matching fields, and hand each nested field to the nested type's reader of
 * the same kind inside a bounded sub-item. The sync variant also records the name of every field
 * it touches and then dispatches those updates once. Write emits the non-default fields in
 * field-number order. SceneMonsterHelper either deep-copies one instance into another or merges
 * only a source's non-default values over a destination.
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
	public class Monster_register
	{
		/// <summary>
		/// The id passed here is the same one the constructor assigns to MsgId.
		/// </summary>
		public static void Register()
		{
			MsgFactory.RegCreator<SceneMonster>(643202187);
		}
	}
	/// <summary>
	/// The attributes name each field's number and default, but the hand-written Read,
	/// SyncReadFromStream and Write below do the wire work by field number. Changing a field number
	/// means changing it in the attribute and in all three methods, and a new field also needs
	/// matching cases in SceneMonsterHelper.
	/// </summary>
	[Serializable]
	[global::ProtoBuf.ProtoContract(Name="SceneMonster")]
	public class SceneMonster : global::ProtoBuf.Net.SyncObject
	{
		/// <summary>
		/// Holds the values of field numbers outside 1 to 15. It is created on the first such field
		/// only, so it is null for a message that has only known fields.
		/// </summary>
		public LuaTable extend = null;
		[global::ProtoBuf.ProtoMember(1,IsRequired=false, Name="typeid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int typeid = default(int);

		[global::ProtoBuf.ProtoMember(2,IsRequired=false, Name="moveinfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public MoveData moveinfo = default(MoveData);

		[global::ProtoBuf.ProtoMember(3,IsRequired=false, Name="angle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int angle = default(int);

		[global::ProtoBuf.ProtoMember(4,IsRequired=false, Name="base_fight_attr", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public EntityFightAttr base_fight_attr = default(EntityFightAttr);

		[global::ProtoBuf.ProtoMember(5,IsRequired=false, Name="final_fight_attr", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public EntityFightAttr final_fight_attr = default(EntityFightAttr);

		[global::ProtoBuf.ProtoMember(6,IsRequired=false, Name="sync_buff_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public BuffsSyncData sync_buff_data = default(BuffsSyncData);

		[global::ProtoBuf.ProtoMember(7,IsRequired=false, Name="fight_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public EntityFightInfo fight_info = default(EntityFightInfo);

		[global::ProtoBuf.ProtoMember(8,IsRequired=false, Name="skill_sync_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public SkillSyncData skill_sync_data = default(SkillSyncData);

		/// <summary>
		/// Defaults to "" rather than null. Write and Merge both compare against "", so an empty
		/// name is treated as absent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(9,IsRequired=false, Name="dynamic_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string dynamic_name = "";

		[global::ProtoBuf.ProtoMember(10,IsRequired=false, Name="level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int level = default(int);

		[global::ProtoBuf.ProtoMember(11,IsRequired=false, Name="logic_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int logic_state = default(int);

		[global::ProtoBuf.ProtoMember(12,IsRequired=false, Name="cur_dye", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public DyeData cur_dye = default(DyeData);

		/// <summary>
		/// The only unsigned field: it is read with ReadUInt32 and written with WriteUInt32 instead
		/// of the Int32 calls used for the other numeric fields.
		/// </summary>
		[global::ProtoBuf.ProtoMember(13,IsRequired=false, Name="master_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint master_uid = default(uint);

		[global::ProtoBuf.ProtoMember(14,IsRequired=false, Name="monster_logic_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int monster_logic_type = default(int);

		[global::ProtoBuf.ProtoMember(15,IsRequired=false, Name="lock_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int lock_state = default(int);

		/// <summary>
		/// MsgId is set here so it is in place before any read passes it to LuaProtoUtility for
		/// unknown fields.
		/// </summary>
		public SceneMonster()
		{
			MsgId = 643202187;
		}
		/// <summary>
		/// Used for incremental updates. Each field present in the stream is assigned and its name
		/// added to mUpdateFieldFlag. Nested fields go through the nested type's own
		/// SyncReadFromStream rather than Read. Fields absent from the stream keep their current
		/// values.
		/// </summary>
		public override void SyncReadFromStream(global::ProtoBuf.ProtoReader reader) {
			int field;
	
			// ReadFieldHeader returns 0 once the current message has no more fields, which ends
			// the loop. The value is the field number only; the reader keeps the wire type for the
			// following Read call.
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
				case 1:
					typeid = reader.ReadInt32();
					mUpdateFieldFlag.Add("typeid");
					break;
				case 2:
					// StartSubItem reads the length prefix and limits the reader to the nested
					// message's bytes. EndSubItem with the same token must follow to restore the
					// outer limit. Without it, the loop would keep reading inside the nested
					// range.
					var moveinfo_SubItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					// An existing nested instance is read into rather than replaced, so any other
					// reference to this moveinfo object sees the update.
					if(moveinfo == null)
					{
						moveinfo = new MoveData();
					}
					
					moveinfo.SyncReadFromStream(reader);
					global::ProtoBuf.ProtoReader.EndSubItem(moveinfo_SubItemToken, reader);
					// The nested field's name is added once, after the whole nested message is
					// read, no matter which inner fields it contained.
					mUpdateFieldFlag.Add("moveinfo");
					break;
				case 3:
					angle = reader.ReadInt32();
					mUpdateFieldFlag.Add("angle");
					break;
				case 4:
					var base_fight_attr_SubItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					if(base_fight_attr == null)
					{
						base_fight_attr = new EntityFightAttr();
					}
					
					base_fight_attr.SyncReadFromStream(reader);
					global::ProtoBuf.ProtoReader.EndSubItem(base_fight_attr_SubItemToken, reader);
					mUpdateFieldFlag.Add("base_fight_attr");
					break;
				case 5:
					var final_fight_attr_SubItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					if(final_fight_attr == null)
					{
						final_fight_attr = new EntityFightAttr();
					}
					
					final_fight_attr.SyncReadFromStream(reader);
					global::ProtoBuf.ProtoReader.EndSubItem(final_fight_attr_SubItemToken, reader);
					mUpdateFieldFlag.Add("final_fight_attr");
					break;
				case 6:
					var sync_buff_data_SubItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					if(sync_buff_data == null)
					{
						sync_buff_data = new BuffsSyncData();
					}
					
					sync_buff_data.SyncReadFromStream(reader);
					global::ProtoBuf.ProtoReader.EndSubItem(sync_buff_data_SubItemToken, reader);
					mUpdateFieldFlag.Add("sync_buff_data");
					break;
				case 7:
					var fight_info_SubItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					if(fight_info == null)
					{
						fight_info = new EntityFightInfo();
					}
					
					fight_info.SyncReadFromStream(reader);
					global::ProtoBuf.ProtoReader.EndSubItem(fight_info_SubItemToken, reader);
					mUpdateFieldFlag.Add("fight_info");
					break;
				case 8:
					var skill_sync_data_SubItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					if(skill_sync_data == null)
					{
						skill_sync_data = new SkillSyncData();
					}
					
					skill_sync_data.SyncReadFromStream(reader);
					global::ProtoBuf.ProtoReader.EndSubItem(skill_sync_data_SubItemToken, reader);
					mUpdateFieldFlag.Add("skill_sync_data");
					break;
				case 9:
					// A string present on the wire, even an empty one, is assigned and flagged as
					// updated.
					dynamic_name = reader.ReadString();
					mUpdateFieldFlag.Add("dynamic_name");
					break;
				case 10:
					level = reader.ReadInt32();
					mUpdateFieldFlag.Add("level");
					break;
				case 11:
					logic_state = reader.ReadInt32();
					mUpdateFieldFlag.Add("logic_state");
					break;
				case 12:
					var cur_dye_SubItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					if(cur_dye == null)
					{
						cur_dye = new DyeData();
					}
					
					cur_dye.SyncReadFromStream(reader);
					global::ProtoBuf.ProtoReader.EndSubItem(cur_dye_SubItemToken, reader);
					mUpdateFieldFlag.Add("cur_dye");
					break;
				case 13:
					master_uid = reader.ReadUInt32();
					mUpdateFieldFlag.Add("master_uid");
					break;
				case 14:
					monster_logic_type = reader.ReadInt32();
					mUpdateFieldFlag.Add("monster_logic_type");
					break;
				case 15:
					lock_state = reader.ReadInt32();
					mUpdateFieldFlag.Add("lock_state");
					break;
				// Any field number other than 1 to 15 lands here. Its value is read through
				// LuaProtoUtility into the extend table instead of being skipped, and
				// mUpdateFieldFlag is passed along with it.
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
			// Runs a single time after the loop, when every field of this message, nested ones
			// included, has been read and its name added.
			DispatchFieldUpdate();
		}
		
		/// <summary>
		/// Handles the same fields as SyncReadFromStream but records no names and dispatches
		/// nothing. Scalar fields absent from the stream keep their previous values; extend is the
		/// only state cleared first.
		/// </summary>
		public override void Read(global::ProtoBuf.ProtoReader reader){
			extend = null;
			int field;
	
			// The loop ends when ReadFieldHeader returns 0 at the end of this message or of the
			// current sub-item.
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
				case 1:
					typeid = reader.ReadInt32();
					break;
				case 2:
					var moveinfo_SubItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					if(moveinfo == null)
					{
						moveinfo = new MoveData();
					}
					
					// Calls the nested type's plain Read, so this path never switches to the sync
					// path partway down.
					moveinfo.Read(reader);
					global::ProtoBuf.ProtoReader.EndSubItem(moveinfo_SubItemToken, reader);
					break;
				case 3:
					angle = reader.ReadInt32();
					break;
				case 4:
					var base_fight_attr_SubItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					if(base_fight_attr == null)
					{
						base_fight_attr = new EntityFightAttr();
					}
					
					base_fight_attr.Read(reader);
					global::ProtoBuf.ProtoReader.EndSubItem(base_fight_attr_SubItemToken, reader);
					break;
				case 5:
					var final_fight_attr_SubItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					if(final_fight_attr == null)
					{
						final_fight_attr = new EntityFightAttr();
					}
					
					final_fight_attr.Read(reader);
					global::ProtoBuf.ProtoReader.EndSubItem(final_fight_attr_SubItemToken, reader);
					break;
				case 6:
					var sync_buff_data_SubItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					if(sync_buff_data == null)
					{
						sync_buff_data = new BuffsSyncData();
					}
					
					sync_buff_data.Read(reader);
					global::ProtoBuf.ProtoReader.EndSubItem(sync_buff_data_SubItemToken, reader);
					break;
				case 7:
					var fight_info_SubItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					if(fight_info == null)
					{
						fight_info = new EntityFightInfo();
					}
					
					fight_info.Read(reader);
					global::ProtoBuf.ProtoReader.EndSubItem(fight_info_SubItemToken, reader);
					break;
				case 8:
					var skill_sync_data_SubItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					if(skill_sync_data == null)
					{
						skill_sync_data = new SkillSyncData();
					}
					
					skill_sync_data.Read(reader);
					global::ProtoBuf.ProtoReader.EndSubItem(skill_sync_data_SubItemToken, reader);
					break;
				case 9:
					dynamic_name = reader.ReadString();
					break;
				case 10:
					level = reader.ReadInt32();
					break;
				case 11:
					logic_state = reader.ReadInt32();
					break;
				case 12:
					var cur_dye_SubItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					if(cur_dye == null)
					{
						cur_dye = new DyeData();
					}
					
					cur_dye.Read(reader);
					global::ProtoBuf.ProtoReader.EndSubItem(cur_dye_SubItemToken, reader);
					break;
				case 13:
					master_uid = reader.ReadUInt32();
					break;
				case 14:
					monster_logic_type = reader.ReadInt32();
					break;
				case 15:
					lock_state = reader.ReadInt32();
					break;
				default:
					LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
					if(extend == null)
					{
						extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					}
					// Unlike the sync path, this call receives no update-flag set.
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field);
					break;
				}
			}
		}
		
		/// <summary>
		/// Writes fields in ascending number order. A numeric field is skipped when it is 0, a
		/// nested field when it is null, and dynamic_name when it is "". For example, typeid 5,
		/// level 0 and every nested field null produce only field 1 with the value 5.
		/// </summary>
		public override void Write(global::ProtoBuf.ProtoWriter writer){
			if(typeid != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(typeid, writer);
			}
			
			if(moveinfo != null)
			{
				// WireType.String is protobuf's length-delimited type, used for nested messages as
				// well as text. StartSubItem and EndSubItem around the nested Write produce the
				// length prefix that the reader's StartSubItem consumes.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
				// A non-null nested object is written as a sub-item even when its own Write emits
				// nothing.
				var moveinfo_SubItemToken = global::ProtoBuf.ProtoWriter.StartSubItem(moveinfo, writer);
				moveinfo.Write(writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(moveinfo_SubItemToken, writer);
			}
			
			if(angle != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(angle, writer);
			}
			
			if(base_fight_attr != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
				var base_fight_attr_SubItemToken = global::ProtoBuf.ProtoWriter.StartSubItem(base_fight_attr, writer);
				base_fight_attr.Write(writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(base_fight_attr_SubItemToken, writer);
			}
			
			if(final_fight_attr != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
				var final_fight_attr_SubItemToken = global::ProtoBuf.ProtoWriter.StartSubItem(final_fight_attr, writer);
				final_fight_attr.Write(writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(final_fight_attr_SubItemToken, writer);
			}
			
			if(sync_buff_data != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
				var sync_buff_data_SubItemToken = global::ProtoBuf.ProtoWriter.StartSubItem(sync_buff_data, writer);
				sync_buff_data.Write(writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(sync_buff_data_SubItemToken, writer);
			}
			
			if(fight_info != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
				var fight_info_SubItemToken = global::ProtoBuf.ProtoWriter.StartSubItem(fight_info, writer);
				fight_info.Write(writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(fight_info_SubItemToken, writer);
			}
			
			if(skill_sync_data != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
				var skill_sync_data_SubItemToken = global::ProtoBuf.ProtoWriter.StartSubItem(skill_sync_data, writer);
				skill_sync_data.Write(writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(skill_sync_data_SubItemToken, writer);
			}
			
			// An empty name is not sent, so a reader keeps its own value, which for a new instance
			// is "".
			if(dynamic_name != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(dynamic_name, writer);
			}
			
			if(level != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(level, writer);
			}
			
			if(logic_state != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(logic_state, writer);
			}
			
			if(cur_dye != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, writer);
				var cur_dye_SubItemToken = global::ProtoBuf.ProtoWriter.StartSubItem(cur_dye, writer);
				cur_dye.Write(writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(cur_dye_SubItemToken, writer);
			}
			
			// A master_uid of 0 is not sent, matching the unsigned default.
			if(master_uid != default(uint))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(master_uid, writer);
			}
			
			if(monster_logic_type != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(monster_logic_type, writer);
			}
			
			if(lock_state != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(lock_state, writer);
			}
		}
	}
	/// <summary>
	/// Copies or merges one instance's field values into another. Each nested field is handled by
	/// the helper of its nested type.
	/// </summary>
	public class SceneMonsterHelper
	{
		/// <summary>
		/// Overwrites every field of dest with src's value. A null nested field in src sets dest's
		/// field to null. Otherwise dest's own nested instance, created if missing, is filled by
		/// the nested helper's Copy, so dest does not take over src's nested objects.
		/// </summary>
		public static void Copy(SceneMonster dest,SceneMonster src)
		{
			dest.typeid = src.typeid;
			if(src.moveinfo == null)
			{
				dest.moveinfo = null;
			}				
			else
			{
				// dest's existing nested instance is reused, so outside references to it stay
				// attached and see the copied values.
				if(dest.moveinfo == null)
				{
					dest.moveinfo = new MoveData();
				}
				MoveDataHelper.Copy(dest.moveinfo, src.moveinfo);
			}
			dest.angle = src.angle;
			if(src.base_fight_attr == null)
			{
				dest.base_fight_attr = null;
			}				
			else
			{
				if(dest.base_fight_attr == null)
				{
					dest.base_fight_attr = new EntityFightAttr();
				}
				EntityFightAttrHelper.Copy(dest.base_fight_attr, src.base_fight_attr);
			}
			if(src.final_fight_attr == null)
			{
				dest.final_fight_attr = null;
			}				
			else
			{
				if(dest.final_fight_attr == null)
				{
					dest.final_fight_attr = new EntityFightAttr();
				}
				EntityFightAttrHelper.Copy(dest.final_fight_attr, src.final_fight_attr);
			}
			if(src.sync_buff_data == null)
			{
				dest.sync_buff_data = null;
			}				
			else
			{
				if(dest.sync_buff_data == null)
				{
					dest.sync_buff_data = new BuffsSyncData();
				}
				BuffsSyncDataHelper.Copy(dest.sync_buff_data, src.sync_buff_data);
			}
			if(src.fight_info == null)
			{
				dest.fight_info = null;
			}				
			else
			{
				if(dest.fight_info == null)
				{
					dest.fight_info = new EntityFightInfo();
				}
				EntityFightInfoHelper.Copy(dest.fight_info, src.fight_info);
			}
			if(src.skill_sync_data == null)
			{
				dest.skill_sync_data = null;
			}				
			else
			{
				if(dest.skill_sync_data == null)
				{
					dest.skill_sync_data = new SkillSyncData();
				}
				SkillSyncDataHelper.Copy(dest.skill_sync_data, src.skill_sync_data);
			}
			// Strings are immutable, so sharing the reference gives the same result as copying the
			// text.
			dest.dynamic_name = src.dynamic_name;
			dest.level = src.level;
			dest.logic_state = src.logic_state;
			if(src.cur_dye == null)
			{
				dest.cur_dye = null;
			}				
			else
			{
				if(dest.cur_dye == null)
				{
					dest.cur_dye = new DyeData();
				}
				DyeDataHelper.Copy(dest.cur_dye, src.cur_dye);
			}
			dest.master_uid = src.master_uid;
			dest.monster_logic_type = src.monster_logic_type;
			dest.lock_state = src.lock_state;
		}
		/// <summary>
		/// Only src values that differ from their defaults overwrite dest, so 0, "" and null in src
		/// leave dest's value in place. For example, dest.level 7 with src.level 0 stays 7, while
		/// src.level 3 makes it 3. Merge therefore cannot reset a dest field to its default; Copy
		/// can.
		/// </summary>
		public static void Merge(SceneMonster dest,SceneMonster src)
		{
			if(src.typeid != default(int))
			{
				dest.typeid = src.typeid;
			}
			// A non-null nested field in src is merged into dest's instance, created if missing,
			// through the nested helper's Merge. A null nested field in src never clears dest's.
			if(src.moveinfo != null)
			{
				if(dest.moveinfo == null)
				{
					dest.moveinfo = new MoveData();
				}
				MoveDataHelper.Merge(dest.moveinfo, src.moveinfo);
			}
			if(src.angle != default(int))
			{
				dest.angle = src.angle;
			}
			if(src.base_fight_attr != null)
			{
				if(dest.base_fight_attr == null)
				{
					dest.base_fight_attr = new EntityFightAttr();
				}
				EntityFightAttrHelper.Merge(dest.base_fight_attr, src.base_fight_attr);
			}
			if(src.final_fight_attr != null)
			{
				if(dest.final_fight_attr == null)
				{
					dest.final_fight_attr = new EntityFightAttr();
				}
				EntityFightAttrHelper.Merge(dest.final_fight_attr, src.final_fight_attr);
			}
			if(src.sync_buff_data != null)
			{
				if(dest.sync_buff_data == null)
				{
					dest.sync_buff_data = new BuffsSyncData();
				}
				BuffsSyncDataHelper.Merge(dest.sync_buff_data, src.sync_buff_data);
			}
			if(src.fight_info != null)
			{
				if(dest.fight_info == null)
				{
					dest.fight_info = new EntityFightInfo();
				}
				EntityFightInfoHelper.Merge(dest.fight_info, src.fight_info);
			}
			if(src.skill_sync_data != null)
			{
				if(dest.skill_sync_data == null)
				{
					dest.skill_sync_data = new SkillSyncData();
				}
				SkillSyncDataHelper.Merge(dest.skill_sync_data, src.skill_sync_data);
			}
			// An empty src name never replaces a non-empty dest name.
			if(src.dynamic_name != "")
			{
				dest.dynamic_name = src.dynamic_name;
			}
			if(src.level != default(int))
			{
				dest.level = src.level;
			}
			if(src.logic_state != default(int))
			{
				dest.logic_state = src.logic_state;
			}
			if(src.cur_dye != null)
			{
				if(dest.cur_dye == null)
				{
					dest.cur_dye = new DyeData();
				}
				DyeDataHelper.Merge(dest.cur_dye, src.cur_dye);
			}
			// Compared against the unsigned default 0, like the other numeric fields.
			if(src.master_uid != default(uint))
			{
				dest.master_uid = src.master_uid;
			}
			if(src.monster_logic_type != default(int))
			{
				dest.monster_logic_type = src.monster_logic_type;
			}
			// The last field, handled the same way as the other numeric fields: a src lock_state
			// of 0 keeps dest's value.
			if(src.lock_state != default(int))
			{
				dest.lock_state = src.lock_state;
			}
		}
	}
}
