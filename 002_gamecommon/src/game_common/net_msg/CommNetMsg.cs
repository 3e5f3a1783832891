/*
 * Defines protobuf wire messages for a mirror arena feature and a MOBA battle feature, along with
 * helper classes that copy and merge them. Each message class here sets a fixed numeric MsgId in
 * its constructor and has hand-written Read and Write methods that decode and encode fields by
 * tag. Any tag a class does not recognise is handed to LuaProtoUtility and stored in the
 * instance's extend Lua table. Each Copy method overwrites every field of dest from src, while
 * each Merge method overwrites only the fields whose source value is not the type default.
 * MobaBattleMsg_register pairs each MOBA type with the same id that the type's constructor
 * assigns.
 */
namespace game_common.net_msg 
{
	/// <summary>
	/// Response carrying a list of enemy entries (tag 1), a result code (tag 2) and the player's
	/// own mirror data (tag 3).
	/// </summary>
	[global::System.Serializable, ProtoBuf.ProtoContract(Name=@"MsgRespRefreshMirrorArenaEnemy")]
	public class MsgRespRefreshMirrorArenaEnemy : ProtoBuf.Net.Msg
	{
		public MsgRespRefreshMirrorArenaEnemy()
			{
				// Read passes this id to LuaProtoUtility, which uses it when building the extend
				// table for unknown fields, so it must stay the same as the id this type is
				// registered under.
				MsgId = 3067973085;
			}
		
		
		/// <summary>
		/// Holds fields whose tag Read does not recognise. Read sets it to null first and creates
		/// it only when such a tag appears, so it stays null for messages with known tags only.
		/// Write never emits it.
		/// </summary>
		public XLua.LuaTable extend;
			[global::System.ComponentModel.DefaultValue(default(int))]
		[ProtoBuf.ProtoMember(2, IsRequired=false, Name=@"result", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int result = default(int);
			[global::System.ComponentModel.DefaultValue(null)]
		[ProtoBuf.ProtoMember(3, IsRequired=false, Name=@"self_mirror_data", DataFormat = ProtoBuf.DataFormat.Default)]
		public MirrorData self_mirror_data = null;
		[ProtoBuf.ProtoMember(1, Name=@"enemys", DataFormat = ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<MirrorBaseInfo> enemys = new global::System.Collections.Generic.List<MirrorBaseInfo>();
		
		/// <summary>
		/// Reads field headers until ReadFieldHeader returns zero or less, which marks the end of
		/// this message or of the enclosing sub-item. Each known tag fills its field, and any other
		/// tag goes to the Lua extend table.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			// Clears any Lua data left over from an earlier Read of the same instance, so extend
			// reflects only the current message.
			this.extend = null;
			while (true)
			{
				int i = reader.ReadFieldHeader();
				if (i <= 0)
					break;
				
				switch (i)
				{
				
					// Although default is listed first, C# matches the numbered cases no matter
					// where they appear. The Lua table is created once per Read, on the first
					// unknown tag, and later unknown tags are added to the same table.
					default:
						XLua.LuaEnv lua = LuaManager.Instance.LuaEnv;
						if (this.extend== null)
						{
							this.extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId);
						}
						// The tag number i is passed along with the reader so the helper can store
						// the value under that tag. The reader is then positioned after this field
						// for the next header.
						LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, this.extend, MsgId, i);
						break;
						
					case 1:
				
					{
					    
						// FieldNumber is the tag that was just read, which is 1 here. The loop
						// reads one enemy per pass and continues while TryReadFieldHeader finds
						// that same tag next. For example, with the tag sequence 1,1,1,2 the loop
						// adds three entries and exits, and the outer loop then reads tag 2.
						int read_times = reader.FieldNumber;
						// Clearing here means the list holds only the run of tag-1 entries being
						// read. If tag 1 appeared again later in a separate run, the earlier
						// entries would be dropped.
						this.enemys.Clear();
						do 
						{
							// Each entry is length-delimited. The token bounds the nested read, so
							// instance.Read stops at the end of this entry instead of consuming
							// the parent's fields. EndSubItem then returns the reader to the
							// parent level.
							ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(reader);
							MirrorBaseInfo instance = new MirrorBaseInfo();
							instance.Read(reader);
							this.enemys.Add(instance);
							ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
						} while (reader.TryReadFieldHeader(read_times));
							
						break;
					}
						
					case 2:
						this.result = reader.ReadInt32();
						break;
					case 3:
					{
						ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(reader);
						// An existing instance is reused rather than replaced. A new MirrorData is
						// created only when the field is still null.
						if (this.self_mirror_data == null)
						{
							this.self_mirror_data = new MirrorData();
						}
						this.self_mirror_data.Read(reader);
						ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
						break;
					}
				}
			}
		}
		
		/// <summary>
		/// Writes fields in tag order: every enemy under tag 1, then the result if it is nonzero,
		/// then the own mirror data if it is present. The extend table is not written.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			{
				if(this.enemys != null)
				{
					foreach(MirrorBaseInfo item in this.enemys)
					{
						// Each list element gets its own tag-1 header with the length-delimited
						// wire type. The list is therefore sent as repeated individual
						// sub-messages, which is the form Read's do-while loop consumes.
						ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
						// StartSubItem and EndSubItem wrap the element so its byte length is
						// recorded around what item.Write produces.
						ProtoBuf.SubItemToken subToken = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
						item.Write(writer);
						ProtoBuf.ProtoWriter.EndSubItem(subToken, writer);
					}
				}
			}
			
			
			// Comparing with default(int) skips zero, so an empty response carries only its
			// enemies and mirror data.
			if (this.result != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
			}
			if (this.self_mirror_data != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken subToken = ProtoBuf.ProtoWriter.StartSubItem(this.self_mirror_data, writer);
				this.self_mirror_data.Write(writer);
				ProtoBuf.ProtoWriter.EndSubItem(subToken, writer);
			}
		}
	
	}
	/// <summary>
	/// Request naming one mirror by mirror_id under tag 1. Its Read and Write follow the same
	/// pattern as the response above.
	/// </summary>
	[global::System.Serializable, ProtoBuf.ProtoContract(Name=@"MsgReqChallengeMirrorArenaEnemy")]
	public class MsgReqChallengeMirrorArenaEnemy : ProtoBuf.Net.Msg
	{
		public MsgReqChallengeMirrorArenaEnemy()
			{
				MsgId = 3766532602;
			}
		
		
		public XLua.LuaTable extend;
			[global::System.ComponentModel.DefaultValue(default(int))]
		[ProtoBuf.ProtoMember(1, IsRequired=false, Name=@"mirror_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int mirror_id = default(int);
		
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			while (true)
			{
				int i = reader.ReadFieldHeader();
				if (i <= 0)
					break;
				
				switch (i)
				{
				
					default:
						XLua.LuaEnv lua = LuaManager.Instance.LuaEnv;
						if (this.extend== null)
						{
							this.extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, this.extend, MsgId, i);
						break;
						
					case 1:
						// The value is read as a varint. A mirror_id of 0 is never written, so 0
						// on the receiving side means the field was absent.
						this.mirror_id = reader.ReadInt32();
						break;
				}
			}
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if (this.mirror_id != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.mirror_id, writer);
			}
		}
	}
	/// <summary>
	/// Response to the challenge request; it carries only a result code under tag 1.
	/// </summary>
	[global::System.Serializable, ProtoBuf.ProtoContract(Name=@"MsgRespChallengeMirrorArenaEnemy")]
	public class MsgRespChallengeMirrorArenaEnemy : ProtoBuf.Net.Msg
	{
		public MsgRespChallengeMirrorArenaEnemy()
			{
				MsgId = 3804759666;
			}
		
		
		public XLua.LuaTable extend;
			[global::System.ComponentModel.DefaultValue(default(int))]
		[ProtoBuf.ProtoMember(1, IsRequired=false, Name=@"result", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int result = default(int);
		
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			while (true)
			{
				int i = reader.ReadFieldHeader();
				if (i <= 0)
					break;
				
				switch (i)
				{
				
					default:
						XLua.LuaEnv lua = LuaManager.Instance.LuaEnv;
						if (this.extend== null)
						{
							this.extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, this.extend, MsgId, i);
						break;
						
					case 1:
						this.result = reader.ReadInt32();
						break;
				}
			}
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if (this.result != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
			}
		}
	}
	
	/// <summary>
	/// Copy assigns all four fields unconditionally. Merge takes only the source values that are
	/// set: for example, with src.result 0 and src.fight_mode 2, dest keeps its result and gets
	/// fight_mode 2.
	/// </summary>
	public class MirrorFightRecordHelper
	{
		public static void Copy(MirrorFightRecord dest, MirrorFightRecord src)
		{
			dest.result = src.result;
			dest.enemy_name = src.enemy_name;
			dest.fight_mode = src.fight_mode;
			dest.current_arena_cup = src.current_arena_cup;
		}
		
		public static void Merge(MirrorFightRecord dest, MirrorFightRecord src)
		{
			if(src.result != default(int))
			{
				dest.result = src.result;
			}
			
			// The comparison is with the empty string, so an empty source name leaves dest
			// unchanged, while a null source name counts as set and is copied.
			if(src.enemy_name != "")
			{
				dest.enemy_name = src.enemy_name;
			}
			
			if(src.fight_mode != default(int))
			{
				dest.fight_mode = src.fight_mode;
			}
			
			if(src.current_arena_cup != default(int))
			{
				dest.current_arena_cup = src.current_arena_cup;
			}
		}
	}
	/// <summary>
	/// Copies pet mirror fields. The byte arrays are assigned by reference, so after Copy, dest and
	/// src share the same array objects.
	/// </summary>
	public class MirrorPetDataHelper
	{
		public static void Copy(MirrorPetData dest, MirrorPetData src)
		{
			dest.pet_id = src.pet_id;
			dest.uid = src.uid;
			dest.model_id = src.model_id;
			dest.level = src.level;
			dest.name = src.name;
			dest.base_fight_attr_bytes = src.base_fight_attr_bytes;
			dest.combat_fight_attr_bytes = src.combat_fight_attr_bytes;
			dest.skill_sync_data_bytes = src.skill_sync_data_bytes;
			dest.extend_fight_attr_bytes = src.extend_fight_attr_bytes;
		}
		
		public static void Merge(MirrorPetData dest, MirrorPetData src)
		{
			if(src.pet_id != default(int))
			{
				dest.pet_id = src.pet_id;
			}
			
			if(src.uid != default(int))
			{
				dest.uid = src.uid;
			}
			
			if(src.model_id != default(int))
			{
				dest.model_id = src.model_id;
			}
			
			if(src.level != default(int))
			{
				dest.level = src.level;
			}
			
			if(src.name != "")
			{
				dest.name = src.name;
			}
			
			// default(byte[]) is null, so Merge skips only null arrays. An empty non-null array
			// still replaces dest's array.
			if(src.base_fight_attr_bytes != default(byte[]))
			{
				dest.base_fight_attr_bytes = src.base_fight_attr_bytes;
			}
			
			if(src.combat_fight_attr_bytes != default(byte[]))
			{
				dest.combat_fight_attr_bytes = src.combat_fight_attr_bytes;
			}
			
			if(src.skill_sync_data_bytes != default(byte[]))
			{
				dest.skill_sync_data_bytes = src.skill_sync_data_bytes;
			}
			
			if(src.extend_fight_attr_bytes != default(byte[]))
			{
				dest.extend_fight_attr_bytes = src.extend_fight_attr_bytes;
			}
		}
	}
	/// <summary>
	/// Same Copy and Merge pattern for attendant data: an int id plus three attribute byte arrays
	/// that are shared by reference.
	/// </summary>
	public class MirrorAttendantDataHelper
	{
		public static void Copy(MirrorAttendantData dest, MirrorAttendantData src)
		{
			dest.attendant_id = src.attendant_id;
			dest.base_fight_attr_bytes = src.base_fight_attr_bytes;
			dest.combat_fight_attr_bytes = src.combat_fight_attr_bytes;
			dest.extend_fight_attr_bytes = src.extend_fight_attr_bytes;
		}
		
		public static void Merge(MirrorAttendantData dest, MirrorAttendantData src)
		{
			if(src.attendant_id != default(int))
			{
				dest.attendant_id = src.attendant_id;
			}
			
			if(src.base_fight_attr_bytes != default(byte[]))
			{
				dest.base_fight_attr_bytes = src.base_fight_attr_bytes;
			}
			
			if(src.combat_fight_attr_bytes != default(byte[]))
			{
				dest.combat_fight_attr_bytes = src.combat_fight_attr_bytes;
			}
			
			if(src.extend_fight_attr_bytes != default(byte[]))
			{
				dest.extend_fight_attr_bytes = src.extend_fight_attr_bytes;
			}
		}
	}
	/// <summary>
	/// Copy makes dest equal to src. Scalars and strings are assigned, and byte arrays are shared
	/// by reference. Fight records and attendant entries are rebuilt as new objects through their
	/// helpers' Copy, and pet_data follows src, including being set to null.
	/// </summary>
	public class MirrorDataHelper
	{
		public static void Copy(MirrorData dest, MirrorData src)
		{
			dest.mirror_id = src.mirror_id;
			dest.name = src.name;
			dest.combat = src.combat;
			dest.level = src.level;
			dest.career = src.career;
			dest.model_id = src.model_id;
			dest.mirror_arena_score = src.mirror_arena_score;
			dest.base_fight_attr_bytes = src.base_fight_attr_bytes;
			dest.combat_fight_attr_bytes = src.combat_fight_attr_bytes;
			dest.skill_sync_data_bytes = src.skill_sync_data_bytes;
			dest.extend_fight_attr_bytes = src.extend_fight_attr_bytes;
			dest.arena_cup = src.arena_cup;
			dest.guild_name = src.guild_name;
			
			// Clearing before the loop leaves dest holding exactly src's records, with none of its
			// own. This relies on dest.fight_records being non-null.
			dest.fight_records.Clear();
			foreach (MirrorFightRecord srcT in src.fight_records)
			{
				// Each record is a fresh object, so later edits to a dest record do not reach the
				// src list.
				MirrorFightRecord temp = new MirrorFightRecord();
				MirrorFightRecordHelper.Copy(temp, srcT);
				dest.fight_records.Add(temp);
			}
			
			dest.cur_dye_bytes = src.cur_dye_bytes;
			if(src.pet_data == null)
			{
				dest.pet_data = null;
			}
			else
			{
				// An existing dest.pet_data object is reused and overwritten field by field rather
				// than replaced.
				if(dest.pet_data == null)
				{
					dest.pet_data = new MirrorPetData();
				}
				MirrorPetDataHelper.Copy(dest.pet_data, src.pet_data);
			}
			
			dest.attendant_datas.Clear();
			foreach (MirrorAttendantData srcT1 in src.attendant_datas)
			{
				MirrorAttendantData temp1 = new MirrorAttendantData();
				MirrorAttendantDataHelper.Copy(temp1, srcT1);
				dest.attendant_datas.Add(temp1);
			}
		}
		
		/// <summary>
		/// Merge applies only the scalar, string and array values from src that are not the
		/// default. The two lists, however, are always replaced by copies of src's lists, even when
		/// src's lists are empty. pet_data is merged field by field, but only when src has one.
		/// </summary>
		public static void Merge(MirrorData dest, MirrorData src)
		{
			if(src.mirror_id != default(int))
			{
				dest.mirror_id = src.mirror_id;
			}
			
			if(src.name != "")
			{
				dest.name = src.name;
			}
			
			if(src.combat != default(int))
			{
				dest.combat = src.combat;
			}
			
			if(src.level != default(int))
			{
				dest.level = src.level;
			}
			
			if(src.career != default(int))
			{
				dest.career = src.career;
			}
			
			if(src.model_id != default(int))
			{
				dest.model_id = src.model_id;
			}
			
			if(src.mirror_arena_score != default(int))
			{
				dest.mirror_arena_score = src.mirror_arena_score;
			}
			
			if(src.base_fight_attr_bytes != default(byte[]))
			{
				dest.base_fight_attr_bytes = src.base_fight_attr_bytes;
			}
			
			if(src.combat_fight_attr_bytes != default(byte[]))
			{
				dest.combat_fight_attr_bytes = src.combat_fight_attr_bytes;
			}
			
			if(src.skill_sync_data_bytes != default(byte[]))
			{
				dest.skill_sync_data_bytes = src.skill_sync_data_bytes;
			}
			
			if(src.extend_fight_attr_bytes != default(byte[]))
			{
				dest.extend_fight_attr_bytes = src.extend_fight_attr_bytes;
			}
			
			if(src.arena_cup != default(int))
			{
				dest.arena_cup = src.arena_cup;
			}
			
			if(src.guild_name != "")
			{
				dest.guild_name = src.guild_name;
			}
			
			// Unlike the scalar fields, this list has no emptiness check. For example, a src with
			// zero fight records leaves dest with zero, even if dest had three.
			dest.fight_records.Clear();
			foreach (MirrorFightRecord srcT in src.fight_records)
			{
				MirrorFightRecord temp = new MirrorFightRecord();
				// List entries use Copy, not Merge, so every field of each record comes from src,
				// including zeros.
				MirrorFightRecordHelper.Copy(temp, srcT);
				dest.fight_records.Add(temp);
			}
			
			if(src.cur_dye_bytes != default(byte[]))
			{
				dest.cur_dye_bytes = src.cur_dye_bytes;
			}
			
			// A null src.pet_data leaves dest.pet_data as it is, whereas Copy would set it to
			// null.
			if(src.pet_data != null)
			{
				if(dest.pet_data == null)
				{
					dest.pet_data = new MirrorPetData();
				}
				MirrorPetDataHelper.Merge(dest.pet_data, src.pet_data);
			}
			
			dest.attendant_datas.Clear();
			foreach (MirrorAttendantData srcT1 in src.attendant_datas)
			{
				MirrorAttendantData temp1 = new MirrorAttendantData();
				// The attendant list is handled like fight_records: it is cleared, then filled
				// with fresh copies of src's entries.
				MirrorAttendantDataHelper.Copy(temp1, srcT1);
				dest.attendant_datas.Add(temp1);
			}
		}
	}
	public class MirrorBaseInfoHelper
	{
		public static void Copy(MirrorBaseInfo dest, MirrorBaseInfo src)
		{
			dest.mirror_id = src.mirror_id;
			dest.name = src.name;
			dest.level = src.level;
			dest.model_id = src.model_id;
			dest.career = src.career;
			dest.combat = src.combat;
			dest.arena_cup = src.arena_cup;
		}
		
		public static void Merge(MirrorBaseInfo dest, MirrorBaseInfo src)
		{
			if(src.mirror_id != default(int))
			{
				dest.mirror_id = src.mirror_id;
			}
			
			if(src.name != "")
			{
				dest.name = src.name;
			}
			
			// The level is compared with the uint default, which is zero.
			if(src.level != default(uint))
			{
				dest.level = src.level;
			}
			
			if(src.model_id != default(int))
			{
				dest.model_id = src.model_id;
			}
			
			if(src.career != default(int))
			{
				dest.career = src.career;
			}
			
			if(src.combat != default(int))
			{
				dest.combat = src.combat;
			}
			
			if(src.arena_cup != default(int))
			{
				dest.arena_cup = src.arena_cup;
			}
		}
	}
	/// <summary>
	/// Both methods have empty bodies, so calling them leaves dest unchanged.
	/// </summary>
	public class MsgReqRefreshMirrorArenaEnemyHelper
	{
		public static void Copy(MsgReqRefreshMirrorArenaEnemy dest, MsgReqRefreshMirrorArenaEnemy src)
		{
		}
		
		public static void Merge(MsgReqRefreshMirrorArenaEnemy dest, MsgReqRefreshMirrorArenaEnemy src)
		{
		}
	}
	public class MsgRespRefreshMirrorArenaEnemyHelper
	{
		/// <summary>
		/// The enemy list is rebuilt from new MirrorBaseInfo copies, the result is assigned, and
		/// self_mirror_data is deep-copied or set to null to match src.
		/// </summary>
		public static void Copy(MsgRespRefreshMirrorArenaEnemy dest, MsgRespRefreshMirrorArenaEnemy src)
		{
			dest.enemys.Clear();
			foreach (MirrorBaseInfo srcT in src.enemys)
			{
				MirrorBaseInfo temp = new MirrorBaseInfo();
				MirrorBaseInfoHelper.Copy(temp, srcT);
				dest.enemys.Add(temp);
			}
			dest.result = src.result;
			if(src.self_mirror_data == null)
			{
				dest.self_mirror_data = null;
			}
			else
			{
				if(dest.self_mirror_data == null)
				{
					dest.self_mirror_data = new MirrorData();
				}
				MirrorDataHelper.Copy(dest.self_mirror_data, src.self_mirror_data);
			}
		}
		
		/// <summary>
		/// The enemy list is always replaced. The result changes only when src's result is nonzero,
		/// and self_mirror_data goes through MirrorDataHelper.Merge, which in turn replaces that
		/// object's fight_records and attendant_datas lists.
		/// </summary>
		public static void Merge(MsgRespRefreshMirrorArenaEnemy dest, MsgRespRefreshMirrorArenaEnemy src)
		{
			dest.enemys.Clear();
			foreach (MirrorBaseInfo srcT in src.enemys)
			{
				MirrorBaseInfo temp = new MirrorBaseInfo();
				MirrorBaseInfoHelper.Copy(temp, srcT);
				dest.enemys.Add(temp);
			}
			
			if(src.result != default(int))
			{
				dest.result = src.result;
			}
			
			if(src.self_mirror_data != null)
			{
				if(dest.self_mirror_data == null)
				{
					dest.self_mirror_data = new MirrorData();
				}
				MirrorDataHelper.Merge(dest.self_mirror_data, src.self_mirror_data);
			}
		}
	}
	public class MsgReqChallengeMirrorArenaEnemyHelper
	{
		public static void Copy(MsgReqChallengeMirrorArenaEnemy dest, MsgReqChallengeMirrorArenaEnemy src)
		{
			// Copy assigns mirror_id even when it is 0. Merge below skips 0.
			dest.mirror_id = src.mirror_id;
		}
		
		public static void Merge(MsgReqChallengeMirrorArenaEnemy dest, MsgReqChallengeMirrorArenaEnemy src)
		{
			if(src.mirror_id != default(int))
			{
				dest.mirror_id = src.mirror_id;
			}
		}
	}
	public class MsgRespChallengeMirrorArenaEnemyHelper
	{
		public static void Copy(MsgRespChallengeMirrorArenaEnemy dest, MsgRespChallengeMirrorArenaEnemy src)
		{
			dest.result = src.result;
		}
		
		public static void Merge(MsgRespChallengeMirrorArenaEnemy dest, MsgRespChallengeMirrorArenaEnemy src)
		{
			if(src.result != default(int))
			{
				dest.result = src.result;
			}
		}
	}
}
namespace game_common.net_msg 
{
	/// <summary>
	/// Pairs each MOBA message type with a numeric id in MsgFactory. For the four classes defined
	/// below, the id passed here is the same value their constructors assign; for example,
	/// SMobaDropItemInfo uses 4102506045 in both places. A new message type needs its id kept the
	/// same in both spots.
	/// </summary>
	public class MobaBattleMsg_register
	{
		public static void Register()
		{
			MsgFactory.RegCreator<SMobaDropItemInfo>(4102506045);
			MsgFactory.RegCreator<MsgRequestMobaPlayerInfo>(4054303410);
			MsgFactory.RegCreator<MsgResponseMobaPlayerInfo>(551611836);
			MsgFactory.RegCreator<MsgRequestJoinMoba>(905724081);
			MsgFactory.RegCreator<MsgRequestInviteFriend>(576865389);
			MsgFactory.RegCreator<MsgNoticeInviteFriend>(3828131264);
			MsgFactory.RegCreator<MsgRequestConfirmInvite>(2949150232);
			MsgFactory.RegCreator<MsgRequestEnterMobaMatchMap>(1018140376);
			MsgFactory.RegCreator<MsgRequestMobaStartMatch>(1934685146);
			MsgFactory.RegCreator<MsgRequestMobaCancelMatch>(1677022626);
			MsgFactory.RegCreator<MsgRequestMobaReadyFight>(3293115823);
			MsgFactory.RegCreator<MsgRequestMobaEnterProgress>(555630519);
			MsgFactory.RegCreator<MsgRequestMobaExit>(2237304448);
			MsgFactory.RegCreator<MsgRequestMobaUpdateUseSkills>(1700735956);
			MsgFactory.RegCreator<MsgRequestMobaPlayerState>(1942612735);
			MsgFactory.RegCreator<MsgRequestMobaConfirmFight>(340336656);
			MsgFactory.RegCreator<MsgRequestMobaLoginInfo>(80358855);
			MsgFactory.RegCreator<MobaTeamerData>(2807261210);
			MsgFactory.RegCreator<MsgBroadcastMobaFightTeamerList>(4003407852);
			MsgFactory.RegCreator<MsgResponsePlayerMobaState>(433974822);
			MsgFactory.RegCreator<MsgResponseMobaMatchFinishInfo>(40620213);
			MsgFactory.RegCreator<MsgResponseMobaMatchFinishInfoUpdate>(3017304509);
			MsgFactory.RegCreator<MsgResponseMobaReadyToFightData>(3534430404);
			MsgFactory.RegCreator<MsgResponseMobaReadyToFightDataUpdate>(3226877106);
			MsgFactory.RegCreator<MsgResponseMobaEnterProgress>(3508862514);
			MsgFactory.RegCreator<MsgResponseMobaEnterFightInfo>(3176415007);
			MsgFactory.RegCreator<MsgRequestBuyMobaEquip>(3254777759);
			MsgFactory.RegCreator<MsgResponseBuyMobaEquip>(814231492);
			MsgFactory.RegCreator<MsgNoticeMobaKillObj>(912310783);
			MsgFactory.RegCreator<MobaBattleReportInfo>(3892383292);
			MsgFactory.RegCreator<MsgBroadcastMobaBattleReportInfo>(2736751624);
			MsgFactory.RegCreator<MsgRequestMobaBattlePlayerData>(1062710308);
			MsgFactory.RegCreator<MsgSyncMobaBattlePlayerData>(4109883646);
			MsgFactory.RegCreator<MsgRequestMobaBattleSceneInfo>(807752197);
			MsgFactory.RegCreator<MsgResponseMobaBattleSceneInfo>(2595372055);
			MsgFactory.RegCreator<MsgResponseMobaPlayerState>(2493546711);
			MsgFactory.RegCreator<MobaBattlePlayerSceneInfo>(2425140137);
			MsgFactory.RegCreator<MsgRequestMobaBattlePlayerSceneInfo>(1705344591);
			MsgFactory.RegCreator<MsgResponseMobaBattlePlayerSceneInfo>(4190180696);
			MsgFactory.RegCreator<MsgRequestGiveUpMobaFight>(3417601861);
			MsgFactory.RegCreator<MsgResponseGiveUpMobaFight>(752688493);
			MsgFactory.RegCreator<MsgResponseGameTypeMatchNum>(2181750226);
			MsgFactory.RegCreator<MsgRequestRefreshMonsterCount>(2234617256);
			MsgFactory.RegCreator<MsgBroadcastRefreshMonsterCount>(1792190377);
		}
	}
	
	/// <summary>
	/// Three int fields under tags 1 to 3. Write omits any field equal to 0, so a message with all
	/// zeros encodes no fields at all.
	/// </summary>
	[global::System.Serializable, ProtoBuf.ProtoContract(Name=@"SMobaDropItemInfo")]
	public class SMobaDropItemInfo : ProtoBuf.Net.Msg
	{
		public SMobaDropItemInfo()
			{
				MsgId = 4102506045;
			}
		
		
		public XLua.LuaTable extend;
			[global::System.ComponentModel.DefaultValue(default(int))]
		[ProtoBuf.ProtoMember(1, IsRequired=false, Name=@"item_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int item_id = default(int);
			[global::System.ComponentModel.DefaultValue(default(int))]
		[ProtoBuf.ProtoMember(2, IsRequired=false, Name=@"item_num", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int item_num = default(int);
			[global::System.ComponentModel.DefaultValue(default(int))]
		[ProtoBuf.ProtoMember(3, IsRequired=false, Name=@"is_bind", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int is_bind = default(int);
		
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			while (true)
			{
				int i = reader.ReadFieldHeader();
				if (i <= 0)
					break;
				
				switch (i)
				{
				
					default:
						XLua.LuaEnv lua = LuaManager.Instance.LuaEnv;
						if (this.extend== null)
						{
							this.extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, this.extend, MsgId, i);
						break;
						
					case 1:
						this.item_id = reader.ReadInt32();
						break;
					case 2:
						this.item_num = reader.ReadInt32();
						break;
					case 3:
						this.is_bind = reader.ReadInt32();
						break;
				}
			}
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			// Each field is written only when nonzero, in tag order. Read accepts the tags in any
			// order.
			if (this.item_id != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.item_id, writer);
			}
			if (this.item_num != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.item_num, writer);
			}
			if (this.is_bind != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.is_bind, writer);
			}
		}
	
	}
	/// <summary>
	/// Request with a single uint player_id. It is read with ReadUInt32 and written with
	/// WriteUInt32 as a varint.
	/// </summary>
	[global::System.Serializable, ProtoBuf.ProtoContract(Name=@"MsgRequestMobaPlayerInfo")]
	public class MsgRequestMobaPlayerInfo : ProtoBuf.Net.Msg
	{
		public MsgRequestMobaPlayerInfo()
			{
				MsgId = 4054303410;
			}
		
		
		public XLua.LuaTable extend;
			[global::System.ComponentModel.DefaultValue(default(uint))]
		[ProtoBuf.ProtoMember(1, IsRequired=false, Name=@"player_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public uint player_id = default(uint);
		
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			while (true)
			{
				int i = reader.ReadFieldHeader();
				if (i <= 0)
					break;
				
				switch (i)
				{
				
					default:
						XLua.LuaEnv lua = LuaManager.Instance.LuaEnv;
						if (this.extend== null)
						{
							this.extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, this.extend, MsgId, i);
						break;
						
					case 1:
						// A value that was not sent stays 0, because Write omits player_id when it
						// is 0.
						this.player_id = reader.ReadUInt32();
						break;
				}
			}
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if (this.player_id != default(uint))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(this.player_id, writer);
			}
		}
	}
	/// <summary>
	/// Response with four int fields under tags 1 to 4. Here player_id is an int, while the request
	/// above declares it as uint.
	/// </summary>
	[global::System.Serializable, ProtoBuf.ProtoContract(Name=@"MsgResponseMobaPlayerInfo")]
	public class MsgResponseMobaPlayerInfo : ProtoBuf.Net.Msg
	{
		public MsgResponseMobaPlayerInfo()
			{
				MsgId = 551611836;
			}
		
		
		public XLua.LuaTable extend;
			[global::System.ComponentModel.DefaultValue(default(int))]
		[ProtoBuf.ProtoMember(1, IsRequired=false, Name=@"total_score", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int total_score = default(int);
			[global::System.ComponentModel.DefaultValue(default(int))]
		[ProtoBuf.ProtoMember(2, IsRequired=false, Name=@"max_mvp_value", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int max_mvp_value = default(int);
			[global::System.ComponentModel.DefaultValue(default(int))]
		[ProtoBuf.ProtoMember(3, IsRequired=false, Name=@"mvp_num", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int mvp_num = default(int);
			[global::System.ComponentModel.DefaultValue(default(int))]
		[ProtoBuf.ProtoMember(4, IsRequired=false, Name=@"player_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int player_id = default(int);
		
		/// <summary>
		/// Follows the same header loop as the other messages: known tags 1 to 4 fill fields, and
		/// any other tag goes to the extend table.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			while (true)
			{
				int i = reader.ReadFieldHeader();
				if (i <= 0)
					break;
				
				switch (i)
				{
				
					default:
						XLua.LuaEnv lua = LuaManager.Instance.LuaEnv;
						if (this.extend== null)
						{
							this.extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, this.extend, MsgId, i);
						break;
						
					case 1:
						this.total_score = reader.ReadInt32();
						break;
					case 2:
						this.max_mvp_value = reader.ReadInt32();
						break;
					case 3:
						this.mvp_num = reader.ReadInt32();
						break;
					case 4:
						this.player_id = reader.ReadInt32();
						break;
				}
			}
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if (this.total_score != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.total_score, writer);
			}
			if (this.max_mvp_value != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.max_mvp_value, writer);
			}
			if (this.mvp_num != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.mvp_num, writer);
			}
			if (this.player_id != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.player_id, writer);
			}
		}
	}
	/// <summary>
	/// Request with a single int game_type under tag 1. A game_type of 0 is not written, so the
	/// receiver sees it as absent and reads it as 0.
	/// </summary>
	[global::System.Serializable, ProtoBuf.ProtoContract(Name=@"MsgRequestJoinMoba")]
	public class MsgRequestJoinMoba : ProtoBuf.Net.Msg
	{
		public MsgRequestJoinMoba()
			{
				MsgId = 905724081;
			}
		
		
		public XLua.LuaTable extend;
			[global::System.ComponentModel.DefaultValue(default(int))]
		[ProtoBuf.ProtoMember(1, IsRequired=false, Name=@"game_type", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int game_type = default(int);
		
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			while (true)
			{
				int i = reader.ReadFieldHeader();
				if (i <= 0)
					break;
				
				switch (i)
				{
				
					default:
						XLua.LuaEnv lua = LuaManager.Instance.LuaEnv;
						if (this.extend== null)
						{
							this.extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, this.extend, MsgId, i);
						break;
						
					case 1:
						this.game_type = reader.ReadInt32();
						break;
				}
			}
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if (this.game_type != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.game_type, writer);
			}
		}
	}
}
