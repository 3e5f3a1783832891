/*
 * Defines skill sync messages that decode protobuf wire data field by field and encode only the
 * fields that are not zero. Skill_register.Register binds numeric message ids to creators in
 * MsgFactory, and each class shown here puts the same id into MsgId in its constructor. Each
 * SyncObject subclass has two decode paths. Read fills fields from scratch and drops the Lua
 * extension table. SyncReadFromStream applies a partial update, records each changed field name in
 * mUpdateFieldFlag and calls DispatchFieldUpdate once after the loop. Field numbers with no C#
 * member go to LuaProtoUtility and are stored in a Lua table named extend, which is created only
 * when first needed.
 */
namespace game_common.net_msg{
	using System;
	
	using XLua;
	using ProtoBuf;
	using ProtoBuf.Net;
	
	
	public class Skill_register
	{
		/// <summary>
		/// Each id here matches the MsgId that type's constructor sets, for example 3722618306 for
		/// SkillSync in both places, so changing one without the other breaks the pairing between
		/// id and type.
		/// </summary>
		public static void Register()
		{
			MsgFactory.RegCreator<game_common.net_msg.SkillSync>(3722618306U);
			MsgFactory.RegCreator<game_common.net_msg.LifeSkillSync>(75695078U);
			MsgFactory.RegCreator<game_common.net_msg.SkillTypeData>(642073870U);
			MsgFactory.RegCreator<game_common.net_msg.NeiGongSync>(2885139925U);
			MsgFactory.RegCreator<game_common.net_msg.SkillSyncData>(2585582172U);
			MsgFactory.RegCreator<game_common.net_msg.SkillSaveData>(2934472099U);
			MsgFactory.RegCreator<game_common.net_msg.LifeSkillSyncData>(3947950961U);
			MsgFactory.RegCreator<game_common.net_msg.LifeSkillSaveData>(3752088718U);
			MsgFactory.RegCreator<game_common.net_msg.NeiGongSyncData>(3409212847U);
			MsgFactory.RegCreator<game_common.net_msg.NeiGongSaveData>(4290826832U);
		}
	}
	
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name="SkillSync")]
	public class SkillSync : ProtoBuf.Net.SyncObject
	{
		/// <summary>
		/// Holds the values of field numbers this class has no member for; it stays null until such
		/// a field arrives and is created by LuaProtoUtility for this MsgId.
		/// </summary>
		public LuaTable extend;
		
		/// <summary>
		/// Zero is the default, and Write skips zero fields, so a receiver using SyncReadFromStream
		/// keeps its previous value; for example, a skill_level that drops to 0 is not sent at all.
		/// </summary>
		[global::System.ComponentModel.DefaultValue(default(Int32))]
		[ProtoBuf.ProtoMember(1, IsRequired=false, Name=@"skill_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public Int32 skill_id;
		
		[global::System.ComponentModel.DefaultValue(default(Int32))]
		[ProtoBuf.ProtoMember(2, IsRequired=false, Name=@"skill_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public Int32 skill_level;
		
		/// <summary>
		/// An unsigned 64-bit value carried as a varint through ReadUInt64 and WriteUInt64.
		/// </summary>
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		[ProtoBuf.ProtoMember(3, IsRequired=false, Name=@"last_cast_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong last_cast_time;
		
		[global::System.ComponentModel.DefaultValue(default(Int32))]
		[ProtoBuf.ProtoMember(4, IsRequired=false, Name=@"is_fight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public Int32 is_fight;
		
		[global::System.ComponentModel.DefaultValue(default(Int32))]
		[ProtoBuf.ProtoMember(5, IsRequired=false, Name=@"exchange_skill_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public Int32 exchange_skill_id;
		
		/// <summary>
		/// Both floats use the FixedSize format, so they travel as 4-byte Fixed32 values, which
		/// matches ReadSingle and the Fixed32 header in Write.
		/// </summary>
		[global::System.ComponentModel.DefaultValue(default(float))]
		[ProtoBuf.ProtoMember(6, IsRequired=false, Name=@"real_cd_time", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float real_cd_time;
		
		[global::System.ComponentModel.DefaultValue(default(float))]
		[ProtoBuf.ProtoMember(7, IsRequired=false, Name=@"real_cost_value", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float real_cost_value;
		
		/// <summary>
		/// Sets the same id that Skill_register registers for this type.
		/// </summary>
		public SkillSync()
		{
			this.MsgId = 3722618306U;
		}
		
		/// <summary>
		/// Applies a partial update in place: fields missing from the stream keep their current
		/// values, and extend is not reset, so earlier unknown fields remain. Each decoded field's
		/// name is added to mUpdateFieldFlag; for example, a stream carrying fields 2 and 6 leaves
		/// skill_level and real_cd_time flagged.
		/// </summary>
		public override void SyncReadFromStream(ProtoBuf.ProtoReader reader)
		{
			int fieldNumber = 0;
			// ReadFieldHeader returns 0 at the end of the message, which ends the loop.
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
					case 1:
						this.skill_id = reader.ReadInt32();
						this.mUpdateFieldFlag.Add("skill_id");
						break;
					
					case 2:
						this.skill_level = reader.ReadInt32();
						this.mUpdateFieldFlag.Add("skill_level");
						break;
					
					case 3:
						this.last_cast_time = reader.ReadUInt64();
						this.mUpdateFieldFlag.Add("last_cast_time");
						break;
					
					case 4:
						this.is_fight = reader.ReadInt32();
						this.mUpdateFieldFlag.Add("is_fight");
						break;
					
					case 5:
						this.exchange_skill_id = reader.ReadInt32();
						this.mUpdateFieldFlag.Add("exchange_skill_id");
						break;
					
					case 6:
						this.real_cd_time = reader.ReadSingle();
						this.mUpdateFieldFlag.Add("real_cd_time");
						break;
					
					case 7:
						this.real_cost_value = reader.ReadSingle();
						this.mUpdateFieldFlag.Add("real_cost_value");
						break;
					
					// Unknown field numbers go to Lua, so LuaManager.Instance must already hold a
					// Lua environment; the table is made only on the first such field.
					// SyncReadFieldItem also receives mUpdateFieldFlag, so extension fields join
					// the set of changed fields.
					default:
						LuaEnv env0 = LuaManager.Instance.LuaEnv;
						if (this.extend == null)
						{
							this.extend = LuaProtoUtility.CreateLuaTable(env0.L, env0.translator, this.MsgId);
						}
						LuaProtoUtility.SyncReadFieldItem(env0.L, reader, env0.translator,
                                                         this.extend, this.MsgId, fieldNumber, this.mUpdateFieldFlag);
						break;
				}
			}
			// Runs once after the whole message is read, so handlers see every changed field
			// together rather than one at a time.
			this.DispatchFieldUpdate();
		}
		
		/// <summary>
		/// A full decode: extend is cleared first so unknown fields from an earlier message do not
		/// linger. Known fields are only overwritten, never reset, so a field missing from the
		/// stream keeps its old value, and nothing is flagged or dispatched.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			int fieldNumber = 0;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
					case 1:
						this.skill_id = reader.ReadInt32();
						break;
					
					case 2:
						this.skill_level = reader.ReadInt32();
						break;
					
					case 3:
						this.last_cast_time = reader.ReadUInt64();
						break;
					
					case 4:
						this.is_fight = reader.ReadInt32();
						break;
					
					case 5:
						this.exchange_skill_id = reader.ReadInt32();
						break;
					
					case 6:
						this.real_cd_time = reader.ReadSingle();
						break;
					
					case 7:
						this.real_cost_value = reader.ReadSingle();
						break;
					
					default:
						LuaEnv env0 = LuaManager.Instance.LuaEnv;
						if (this.extend == null)
						{
							this.extend = LuaProtoUtility.CreateLuaTable(env0.L, env0.translator, this.MsgId);
						}
						LuaProtoUtility.ReadFieldItem(env0.L, reader, env0.translator, this.extend, this.MsgId, fieldNumber);
						break;
				}
			}
		}
		
		/// <summary>
		/// Writes only non-zero fields in ascending field-number order: the ints and the ulong as
		/// varints, the floats as Fixed32. The contents of extend are not written back.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if(this.skill_id != default(Int32))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.skill_id, writer);
			}
			if(this.skill_level != default(Int32))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.skill_level, writer);
			}
			if(this.last_cast_time != default(ulong))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt64(this.last_cast_time, writer);
			}
			if(this.is_fight != default(Int32))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.is_fight, writer);
			}
			if(this.exchange_skill_id != default(Int32))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.exchange_skill_id, writer);
			}
			// A float equal to 0 or -0 compares equal to the default, so either value is left out.
			if(this.real_cd_time != default(float))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Fixed32, writer);
				ProtoBuf.ProtoWriter.WriteSingle(this.real_cd_time, writer);
			}
			if(this.real_cost_value != default(float))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Fixed32, writer);
				ProtoBuf.ProtoWriter.WriteSingle(this.real_cost_value, writer);
			}
		}
	}
	
	/// <summary>
	/// A two-field sync message that follows the same Read, SyncReadFromStream and Write pattern as
	/// SkillSync.
	/// </summary>
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name="LifeSkillSync")]
	public class LifeSkillSync : ProtoBuf.Net.SyncObject
	{
		public LuaTable extend;
		
		[global::System.ComponentModel.DefaultValue(default(Int32))]
		[ProtoBuf.ProtoMember(1, IsRequired=false, Name=@"life_skill_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public Int32 life_skill_id;
		
		[global::System.ComponentModel.DefaultValue(default(Int32))]
		[ProtoBuf.ProtoMember(2, IsRequired=false, Name=@"life_skill_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public Int32 life_skill_level;
		
		public LifeSkillSync()
		{
			this.MsgId = 75695078U;
		}
		
		/// <summary>
		/// For example, a stream holding only field 2 changes life_skill_level, flags it, and
		/// leaves life_skill_id as it was.
		/// </summary>
		public override void SyncReadFromStream(ProtoBuf.ProtoReader reader)
		{
			int fieldNumber = 0;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
					case 1:
						this.life_skill_id = reader.ReadInt32();
						this.mUpdateFieldFlag.Add("life_skill_id");
						break;
					
					case 2:
						this.life_skill_level = reader.ReadInt32();
						this.mUpdateFieldFlag.Add("life_skill_level");
						break;
					
					default:
						LuaEnv env0 = LuaManager.Instance.LuaEnv;
						if (this.extend == null)
						{
							this.extend = LuaProtoUtility.CreateLuaTable(env0.L, env0.translator, this.MsgId);
						}
						LuaProtoUtility.SyncReadFieldItem(env0.L, reader, env0.translator,
                                                         this.extend, this.MsgId, fieldNumber, this.mUpdateFieldFlag);
						break;
				}
			}
			this.DispatchFieldUpdate();
		}
		
		/// <summary>
		/// Clears extend, then overwrites only the fields present in the stream.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			int fieldNumber = 0;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
					case 1:
						this.life_skill_id = reader.ReadInt32();
						break;
					
					case 2:
						this.life_skill_level = reader.ReadInt32();
						break;
					
					default:
						LuaEnv env0 = LuaManager.Instance.LuaEnv;
						if (this.extend == null)
						{
							this.extend = LuaProtoUtility.CreateLuaTable(env0.L, env0.translator, this.MsgId);
						}
						LuaProtoUtility.ReadFieldItem(env0.L, reader, env0.translator, this.extend, this.MsgId, fieldNumber);
						break;
				}
			}
		}
		
		/// <summary>
		/// Both values are left out when they are zero, so an all-zero instance encodes to no
		/// bytes.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if(this.life_skill_id != default(Int32))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.life_skill_id, writer);
			}
			if(this.life_skill_level != default(Int32))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.life_skill_level, writer);
			}
		}
	}
	
	/// <summary>
	/// Three int fields that share SkillSync's decode and encode pattern.
	/// </summary>
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name="SkillTypeData")]
	public class SkillTypeData : ProtoBuf.Net.SyncObject
	{
		public LuaTable extend;
		
		[global::System.ComponentModel.DefaultValue(default(Int32))]
		[ProtoBuf.ProtoMember(1, IsRequired=false, Name=@"skill_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public Int32 skill_type;
		
		[global::System.ComponentModel.DefaultValue(default(Int32))]
		[ProtoBuf.ProtoMember(2, IsRequired=false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public Int32 level;
		
		[global::System.ComponentModel.DefaultValue(default(Int32))]
		[ProtoBuf.ProtoMember(3, IsRequired=false, Name=@"stage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public Int32 stage;
		
		public SkillTypeData()
		{
			this.MsgId = 642073870U;
		}
		
		/// <summary>
		/// Flags use the C# member names, so field 2 is flagged as "level".
		/// </summary>
		public override void SyncReadFromStream(ProtoBuf.ProtoReader reader)
		{
			int fieldNumber = 0;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
					case 1:
						this.skill_type = reader.ReadInt32();
						this.mUpdateFieldFlag.Add("skill_type");
						break;
					
					case 2:
						this.level = reader.ReadInt32();
						this.mUpdateFieldFlag.Add("level");
						break;
					
					case 3:
						this.stage = reader.ReadInt32();
						this.mUpdateFieldFlag.Add("stage");
						break;
					
					default:
						LuaEnv env0 = LuaManager.Instance.LuaEnv;
						if (this.extend == null)
						{
							this.extend = LuaProtoUtility.CreateLuaTable(env0.L, env0.translator, this.MsgId);
						}
						LuaProtoUtility.SyncReadFieldItem(env0.L, reader, env0.translator,
                                                         this.extend, this.MsgId, fieldNumber, this.mUpdateFieldFlag);
						break;
				}
			}
			// Sits outside the loop, so it runs even when the message carried no fields.
			this.DispatchFieldUpdate();
		}
		
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			int fieldNumber = 0;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
					case 1:
						this.skill_type = reader.ReadInt32();
						break;
					
					case 2:
						this.level = reader.ReadInt32();
						break;
					
					case 3:
						this.stage = reader.ReadInt32();
						break;
					
					default:
						LuaEnv env0 = LuaManager.Instance.LuaEnv;
						if (this.extend == null)
						{
							this.extend = LuaProtoUtility.CreateLuaTable(env0.L, env0.translator, this.MsgId);
						}
						LuaProtoUtility.ReadFieldItem(env0.L, reader, env0.translator, this.extend, this.MsgId, fieldNumber);
						break;
				}
			}
		}
		
		/// <summary>
		/// Writes fields 1 to 3 in ascending order, each only when it is not zero.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if(this.skill_type != default(Int32))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.skill_type, writer);
			}
			if(this.level != default(Int32))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.level, writer);
			}
			if(this.stage != default(Int32))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.stage, writer);
			}
		}
	}
	
	/// <summary>
	/// A sync message with three int fields, handled the same way as SkillTypeData.
	/// </summary>
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name="NeiGongSync")]
	public class NeiGongSync : ProtoBuf.Net.SyncObject
	{
		public LuaTable extend;
		
		[global::System.ComponentModel.DefaultValue(default(Int32))]
		[ProtoBuf.ProtoMember(1, IsRequired=false, Name=@"nei_gong_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public Int32 nei_gong_id;
		
		[global::System.ComponentModel.DefaultValue(default(Int32))]
		[ProtoBuf.ProtoMember(2, IsRequired=false, Name=@"nei_gong_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public Int32 nei_gong_level;
		
		/// <summary>
		/// A signed 32-bit value written as a varint; under TwosComplement a negative value takes
		/// ten bytes on the wire.
		/// </summary>
		[global::System.ComponentModel.DefaultValue(default(Int32))]
		[ProtoBuf.ProtoMember(3, IsRequired=false, Name=@"nei_gong_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public Int32 nei_gong_exp;
		
		public NeiGongSync()
		{
			this.MsgId = 2885139925U;
		}
		
		/// <summary>
		/// Partial update; for example, a stream with only field 3 changes nei_gong_exp, adds
		/// "nei_gong_exp" to the flags, and keeps the id and level.
		/// </summary>
		public override void SyncReadFromStream(ProtoBuf.ProtoReader reader)
		{
			int fieldNumber = 0;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
					case 1:
						this.nei_gong_id = reader.ReadInt32();
						this.mUpdateFieldFlag.Add("nei_gong_id");
						break;
					
					case 2:
						this.nei_gong_level = reader.ReadInt32();
						this.mUpdateFieldFlag.Add("nei_gong_level");
						break;
					
					case 3:
						this.nei_gong_exp = reader.ReadInt32();
						this.mUpdateFieldFlag.Add("nei_gong_exp");
						break;
					
					default:
						LuaEnv env0 = LuaManager.Instance.LuaEnv;
						if (this.extend == null)
						{
							this.extend = LuaProtoUtility.CreateLuaTable(env0.L, env0.translator, this.MsgId);
						}
						LuaProtoUtility.SyncReadFieldItem(env0.L, reader, env0.translator,
                                                         this.extend, this.MsgId, fieldNumber, this.mUpdateFieldFlag);
						break;
				}
			}
			this.DispatchFieldUpdate();
		}
		
		/// <summary>
		/// Clears extend and overwrites only the fields present, without flagging or dispatching
		/// anything.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			int fieldNumber = 0;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
					case 1:
						this.nei_gong_id = reader.ReadInt32();
						break;
					
					case 2:
						this.nei_gong_level = reader.ReadInt32();
						break;
					
					case 3:
						this.nei_gong_exp = reader.ReadInt32();
						break;
					
					default:
						LuaEnv env0 = LuaManager.Instance.LuaEnv;
						if (this.extend == null)
						{
							this.extend = LuaProtoUtility.CreateLuaTable(env0.L, env0.translator, this.MsgId);
						}
						LuaProtoUtility.ReadFieldItem(env0.L, reader, env0.translator, this.extend, this.MsgId, fieldNumber);
						break;
				}
			}
		}
		
		/// <summary>
		/// Zero values are omitted, so a receiver applying this with SyncReadFromStream cannot see
		/// a field change to 0.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if(this.nei_gong_id != default(Int32))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.nei_gong_id, writer);
			}
			if(this.nei_gong_level != default(Int32))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.nei_gong_level, writer);
			}
			if(this.nei_gong_exp != default(Int32))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.nei_gong_exp, writer);
			}
		}
	}
}
