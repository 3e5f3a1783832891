/*
 * Defines protobuf-net message classes for a personal boss feature and for pet data, each reading
 * and writing its own fields by hand through ProtoReader and ProtoWriter. Write emits a field only
 * when it differs from its default. Read walks field headers until the stream ends and routes any
 * field number it has no case for into a Lua table, extend, through LuaProtoUtility. ScenePet and
 * PetTrans derive from SyncObject and add SyncReadFromStream, which applies a partial update,
 * records each field it touched in mUpdateFieldFlag and then calls DispatchFieldUpdate. Helper
 * classes copy or merge the plain fields, and the _register classes bind message ids to types in
 * MsgFactory.
 */
namespace game_common.net_msg
{
	using System;
	using ProtoBuf;
	using ProtoBuf.Net;
	using System.ComponentModel;
	using XLua;
	/// <summary>
	/// The ProtoContract and ProtoMember attributes describe the schema, but reading and writing go
	/// through the overridden Read and Write below, so any change to field numbers or types must be
	/// made in both places.
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgPersonBossInfo")]
	public class MsgPersonBossInfo : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Holds fields whose numbers have no case in Read. It stays null until the first such
		/// field arrives, so code reading it must allow for null.
		/// </summary>
		public XLua.LuaTable extend;
		
		
		
		
		
            	    /// <summary>
            	    /// The declared default of 0 matches the check in Write: a times of 0 is never
            	    /// sent, and a reader that gets no field 1 leaves times as it was.
            	    /// </summary>
            	    [global::System.ComponentModel.DefaultValue(default(int))]
            	    [ProtoMember(1, IsRequired = false, Name=@"times", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        	    public int times;

		public MsgPersonBossInfo(){
			// The constructor stamps the id that identifies this message type, and the Lua helpers
			// below receive it as MsgId so they can tell which message an extra field belongs to.
			base.MsgId =  1519680342;
		}
		
		/// <summary>
		/// Consumes fields until ReadFieldHeader returns 0, which marks the end of this message or
		/// sub-item. Only extend is reset here; times keeps its earlier value when the stream
		/// carries no field 1.
		/// </summary>
		public override void Read(ProtoReader reader)
		{
			// Clearing extend first keeps a reused instance from carrying Lua fields left over
			// from a previously read message.
			extend = null;
			int num;
			// Field headers come in any order and may repeat; when a field repeats, its last value
			// wins because each case simply assigns.
			while ((num = reader.ReadFieldHeader()) > 0) {
				switch (num) {
				
				
				
				case 1:
					{
						// The field is declared TwosComplement, so it arrives as a plain varint
						// and a negative value occupies the full ten-byte varint form.
						times = reader.ReadInt32();
						break;
					}
				// Unknown field numbers are not skipped. They go to the Lua side, so extension
				// fields can be read without regenerating this class.
				default:
					{
						// Looks up the shared Lua environment only when an unknown field appears,
						// so messages made up solely of known fields never touch it.
						var luaEnv = LuaManager.Instance.LuaEnv;
						if(extend == null)
						{
							// The table is created once per Read, on the first unknown field;
							// later unknown fields in the same message go into that same table.
							extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
						}
						
						LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
						break;
					}
				}
			}
		}
		/// <summary>
		/// Writes only non-default fields in ascending field-number order. A message whose times is
		/// 0 serializes to zero bytes.
		/// </summary>
		public override void Write(ProtoWriter writer)
		{
			
			
			
		if (times != default(int)) {
			// Variant is the varint wire type, which matches the TwosComplement format declared on
			// the field and the ReadInt32 in Read.
			ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(times, writer);
		}
		}
	}
	/// <summary>
	/// Carries a boss id and an int named ticker; both are optional on the wire and default to 0.
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgPersonBossChallenge")]
	public class MsgPersonBossChallenge : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
		
		
		
		
		
            	    /// <summary>
            	    /// boss_id is unsigned, so it is read and written with the UInt32 calls, and a
            	    /// value of 0 is never sent.
            	    /// </summary>
            	    [global::System.ComponentModel.DefaultValue(default(uint))]
            	    [ProtoMember(1, IsRequired = false, Name=@"boss_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        	    public uint boss_id;
				
		
		
		
            	    [global::System.ComponentModel.DefaultValue(default(int))]
            	    [ProtoMember(2, IsRequired = false, Name=@"ticker", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        	    public int ticker;

		public MsgPersonBossChallenge(){
			base.MsgId =  1650758592;
		}
		
		/// <summary>
		/// Uses the same loop as MsgPersonBossInfo.Read, with two known cases; boss_id and ticker
		/// are not reset, so a field missing from the stream leaves the old value in place.
		/// </summary>
		public override void Read(ProtoReader reader)
		{
			extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0) {
				switch (num) {
				
				
				
				case 1:
					{
						boss_id = reader.ReadUInt32();
						break;
					}
				
				
				case 2:
					{
						ticker = reader.ReadInt32();
						break;
					}
				default:
					{
						var luaEnv = LuaManager.Instance.LuaEnv;
						if(extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
						}
						
						LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
						break;
					}
				}
			}
		}
		public override void Write(ProtoWriter writer)
		{
			
			
			
		// Each field is guarded on its own, so a message with boss_id 7 and ticker 0 emits only
		// field 1.
		if (boss_id != default(uint)) {
			ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteUInt32(boss_id, writer);
		}
		
		if (ticker != default(int)) {
			ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(ticker, writer);
		}
		}
	}
	/// <summary>
	/// Both bodies are empty, so Copy and Merge leave dest exactly as it was.
	/// </summary>
	public class MsgReqPersonBossInfoHelper
	{
		public static void Copy(MsgReqPersonBossInfo dest, MsgReqPersonBossInfo src)
		{
			
		}
		
		public static void Merge(MsgReqPersonBossInfo dest, MsgReqPersonBossInfo src)
		{
			
		}
	}
	public class MsgPersonBossInfoHelper
	{
		/// <summary>
		/// Copies unconditionally, so a src.times of 0 does overwrite dest.times; extend is not
		/// copied.
		/// </summary>
		public static void Copy(MsgPersonBossInfo dest, MsgPersonBossInfo src)
		{
			dest.times = src.times;
		}
		
		/// <summary>
		/// Overwrites only when src holds a non-default value: with dest.times 5, a src.times of 0
		/// leaves 5, while a src.times of 3 gives 3. A zero therefore cannot be merged in.
		/// </summary>
		public static void Merge(MsgPersonBossInfo dest, MsgPersonBossInfo src)
		{
			
			if (src.times != default(int)) {
				dest.times = src.times;
			}
			
		}
	}
	public class MsgPersonBossChallengeHelper
	{
		/// <summary>
		/// Copies both fields whatever their values; extend is left untouched on dest.
		/// </summary>
		public static void Copy(MsgPersonBossChallenge dest, MsgPersonBossChallenge src)
		{
			dest.boss_id = src.boss_id;
			dest.ticker = src.ticker;
		}
		
		/// <summary>
		/// Each field is merged on its own: a src with boss_id 9 and ticker 0 sets dest.boss_id to
		/// 9 and keeps dest.ticker.
		/// </summary>
		public static void Merge(MsgPersonBossChallenge dest, MsgPersonBossChallenge src)
		{
			
			if (src.boss_id != default(uint)) {
				dest.boss_id = src.boss_id;
			}
			
			if (src.ticker != default(int)) {
				dest.ticker = src.ticker;
			}
			
		}
	}
	public class Pet_register
	{
		public static void Register()
		{
			// The id registered here equals the one the ScenePet constructor writes into MsgId, so
			// the factory and the instance agree on the type.
			MsgFactory.RegCreator<ScenePet>(3120952226);
		}
	}
	 //场景宠物 
	[Serializable, ProtoContract(Name = @"ScenePet")]
	public class ScenePet : ProtoBuf.Net.SyncObject
	{
		/// <summary>
		/// Used by both Read and SyncReadFromStream. Only Read resets it, so during sync updates it
		/// keeps entries from earlier updates.
		/// </summary>
		public XLua.LuaTable extend;
		
		
		
		
		
            	    [global::System.ComponentModel.DefaultValue(default(int))]
            	    [ProtoMember(1, IsRequired = false, Name=@"petid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        	    public int petid;
				
		
		
		
            	/// <summary>
            	/// Nested message fields default to null; Write sends them only when they are
            	/// non-null, and the reads create them on demand.
            	/// </summary>
            	[global::System.ComponentModel.DefaultValue(default(global::game_common.net_msg.MoveData))]
            	[ProtoMember(2, IsRequired = false, Name=@"moveinfo", DataFormat = ProtoBuf.DataFormat.Default)]
            	public global::game_common.net_msg.MoveData moveinfo;
				
		
		
		
            	[global::System.ComponentModel.DefaultValue(default(global::game_common.net_msg.EntityFightAttr))]
            	[ProtoMember(3, IsRequired = false, Name=@"base_fight_attr", DataFormat = ProtoBuf.DataFormat.Default)]
            	public global::game_common.net_msg.EntityFightAttr base_fight_attr;
				
		
		
		
            	[global::System.ComponentModel.DefaultValue(default(global::game_common.net_msg.EntityFightAttr))]
            	[ProtoMember(4, IsRequired = false, Name=@"final_fight_attr", DataFormat = ProtoBuf.DataFormat.Default)]
            	public global::game_common.net_msg.EntityFightAttr final_fight_attr;
				
		
		
		
            	[global::System.ComponentModel.DefaultValue(default(global::game_common.net_msg.BuffsSyncData))]
            	[ProtoMember(5, IsRequired = false, Name=@"sync_buff_data", DataFormat = ProtoBuf.DataFormat.Default)]
            	public global::game_common.net_msg.BuffsSyncData sync_buff_data;
				
		
		
		
            	[global::System.ComponentModel.DefaultValue(default(global::game_common.net_msg.EntityFightInfo))]
            	[ProtoMember(6, IsRequired = false, Name=@"fight_info", DataFormat = ProtoBuf.DataFormat.Default)]
            	public global::game_common.net_msg.EntityFightInfo fight_info;
				
		
		
		
            	[global::System.ComponentModel.DefaultValue(default(global::game_common.net_msg.SkillSyncData))]
            	[ProtoMember(7, IsRequired = false, Name=@"skill_sync_data", DataFormat = ProtoBuf.DataFormat.Default)]
            	public global::game_common.net_msg.SkillSyncData skill_sync_data;
				
		
		
		
            	    [global::System.ComponentModel.DefaultValue(default(int))]
            	    [ProtoMember(8, IsRequired = false, Name=@"level", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        	    public int level;
				
		
		
		
            	    /// <summary>
            	    /// masterid is unsigned, so it uses ReadUInt32 and WriteUInt32 while the other
            	    /// scalar fields here use the Int32 calls.
            	    /// </summary>
            	    [global::System.ComponentModel.DefaultValue(default(uint))]
            	    [ProtoMember(9, IsRequired = false, Name=@"masterid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        	    public uint masterid;
				
		
		
		
            	    /// <summary>
            	    /// is_show and child_is_show are ints, not bools, so any non-zero value is sent
            	    /// and is stored exactly as received.
            	    /// </summary>
            	    [global::System.ComponentModel.DefaultValue(default(int))]
            	    [ProtoMember(10, IsRequired = false, Name=@"is_show", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        	    public int is_show;
				
		
		
		
            	    [global::System.ComponentModel.DefaultValue(default(int))]
            	    [ProtoMember(11, IsRequired = false, Name=@"child_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        	    public int child_id;
				
		
		
		
            	    [global::System.ComponentModel.DefaultValue(default(int))]
            	    [ProtoMember(12, IsRequired = false, Name=@"child_is_show", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        	    public int child_is_show;

		public ScenePet(){
			base.MsgId =  3120952226;
		}
		
		/// <summary>
		/// Applies an incremental update. Each field present in the stream is assigned and its name
		/// added to mUpdateFieldFlag, and fields absent from the stream keep their current values.
		/// </summary>
		public override void SyncReadFromStream(ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0) {
				switch (num) {
				
				
				
				case 1:
					{
						petid = reader.ReadInt32();
        	            // The string added must match the field name exactly, because that name is
        	            // the only record of which field changed.
        	            mUpdateFieldFlag.Add("petid");
						break;
					}
				
				
				case 2:
					{
							// StartSubItem bounds the reader to the nested message's length
							// prefix, so the nested SyncReadFromStream stops at its end rather
							// than at the end of the outer stream.
							var subToken_game_common_net_msg_MoveData = ProtoReader.StartSubItem(reader);
							// An existing moveinfo is reused and updated in place, so the nested
							// object only receives the fields present in this update instead of
							// being replaced.
							if(moveinfo == null){
							moveinfo = new game_common.net_msg.MoveData();
							}
							moveinfo.SyncReadFromStream(reader);
							// EndSubItem must be paired with the token from StartSubItem before
							// the outer loop reads its next header; skipping it leaves the reader
							// in the wrong position.
							ProtoReader.EndSubItem(subToken_game_common_net_msg_MoveData, reader);
							// The name is added after the nested read completes, and is recorded
							// even when the nested message carried no fields.
							mUpdateFieldFlag.Add("moveinfo");
						break;
					}
				
				
				case 3:
					{
							// Fields 3 and 4 share the EntityFightAttr type but go into separate
							// objects: base_fight_attr here and final_fight_attr in the next case.
							var subToken_game_common_net_msg_EntityFightAttr = ProtoReader.StartSubItem(reader);
							if(base_fight_attr == null){
							base_fight_attr = new game_common.net_msg.EntityFightAttr();
							}
							base_fight_attr.SyncReadFromStream(reader);
							ProtoReader.EndSubItem(subToken_game_common_net_msg_EntityFightAttr, reader);
							mUpdateFieldFlag.Add("base_fight_attr");
						break;
					}
				
				
				case 4:
					{
							var subToken_game_common_net_msg_EntityFightAttr = ProtoReader.StartSubItem(reader);
							if(final_fight_attr == null){
							final_fight_attr = new game_common.net_msg.EntityFightAttr();
							}
							final_fight_attr.SyncReadFromStream(reader);
							ProtoReader.EndSubItem(subToken_game_common_net_msg_EntityFightAttr, reader);
							mUpdateFieldFlag.Add("final_fight_attr");
						break;
					}
				
				
				case 5:
					{
							var subToken_game_common_net_msg_BuffsSyncData = ProtoReader.StartSubItem(reader);
							if(sync_buff_data == null){
							sync_buff_data = new game_common.net_msg.BuffsSyncData();
							}
							sync_buff_data.SyncReadFromStream(reader);
							ProtoReader.EndSubItem(subToken_game_common_net_msg_BuffsSyncData, reader);
							mUpdateFieldFlag.Add("sync_buff_data");
						break;
					}
				
				
				case 6:
					{
							var subToken_game_common_net_msg_EntityFightInfo = ProtoReader.StartSubItem(reader);
							if(fight_info == null){
							fight_info = new game_common.net_msg.EntityFightInfo();
							}
							fight_info.SyncReadFromStream(reader);
							ProtoReader.EndSubItem(subToken_game_common_net_msg_EntityFightInfo, reader);
							mUpdateFieldFlag.Add("fight_info");
						break;
					}
				
				
				case 7:
					{
							var subToken_game_common_net_msg_SkillSyncData = ProtoReader.StartSubItem(reader);
							if(skill_sync_data == null){
							skill_sync_data = new game_common.net_msg.SkillSyncData();
							}
							skill_sync_data.SyncReadFromStream(reader);
							ProtoReader.EndSubItem(subToken_game_common_net_msg_SkillSyncData, reader);
							mUpdateFieldFlag.Add("skill_sync_data");
						break;
					}
				
				
				case 8:
					{
						level = reader.ReadInt32();
        	            mUpdateFieldFlag.Add("level");
						break;
					}
				
				
				case 9:
					{
						masterid = reader.ReadUInt32();
        	            mUpdateFieldFlag.Add("masterid");
						break;
					}
				
				
				case 10:
					{
						is_show = reader.ReadInt32();
        	            mUpdateFieldFlag.Add("is_show");
						break;
					}
				
				
				case 11:
					{
						child_id = reader.ReadInt32();
        	            mUpdateFieldFlag.Add("child_id");
						break;
					}
				
				
				case 12:
					{
						child_is_show = reader.ReadInt32();
        	            mUpdateFieldFlag.Add("child_is_show");
						break;
					}
				// In the sync path, unknown fields go through SyncReadFieldItem, which is also
				// handed mUpdateFieldFlag, unlike the ReadFieldItem call used by Read.
				default:
					{
						var luaEnv = LuaManager.Instance.LuaEnv;
						if(extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
						}
						
						LuaProtoUtility.SyncReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num, mUpdateFieldFlag);
						break;
					}									
				}
			}
        	// Called once, after the loop has consumed the whole stream, so mUpdateFieldFlag holds
        	// every field touched in this update by the time it runs.
        	DispatchFieldUpdate();
		}
		/// <summary>
		/// Full read: it clears extend, but scalar and nested fields are only assigned when
		/// present, and existing nested objects are read into rather than replaced.
		/// </summary>
		public override void Read(ProtoReader reader)
		{
			extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0) {
				switch (num) {
				
				
				
				case 1:
					{
						petid = reader.ReadInt32();
						break;
					}
				
				
				case 2:
					{
							var subToken_game_common_net_msg_MoveData = ProtoReader.StartSubItem(reader);
							if(moveinfo == null){
							moveinfo = new game_common.net_msg.MoveData();
							}
							// Nested objects here use their own Read, not SyncReadFromStream, so a
							// full read records nothing in mUpdateFieldFlag at any depth.
							moveinfo.Read(reader);
							ProtoReader.EndSubItem(subToken_game_common_net_msg_MoveData, reader);
						break;
					}
				
				
				case 3:
					{
							var subToken_game_common_net_msg_EntityFightAttr = ProtoReader.StartSubItem(reader);
							if(base_fight_attr == null){
							base_fight_attr = new game_common.net_msg.EntityFightAttr();
							}
							base_fight_attr.Read(reader);
							ProtoReader.EndSubItem(subToken_game_common_net_msg_EntityFightAttr, reader);
						break;
					}
				
				
				case 4:
					{
							var subToken_game_common_net_msg_EntityFightAttr = ProtoReader.StartSubItem(reader);
							if(final_fight_attr == null){
							final_fight_attr = new game_common.net_msg.EntityFightAttr();
							}
							final_fight_attr.Read(reader);
							ProtoReader.EndSubItem(subToken_game_common_net_msg_EntityFightAttr, reader);
						break;
					}
				
				
				case 5:
					{
							var subToken_game_common_net_msg_BuffsSyncData = ProtoReader.StartSubItem(reader);
							if(sync_buff_data == null){
							sync_buff_data = new game_common.net_msg.BuffsSyncData();
							}
							sync_buff_data.Read(reader);
							ProtoReader.EndSubItem(subToken_game_common_net_msg_BuffsSyncData, reader);
						break;
					}
				
				
				case 6:
					{
							var subToken_game_common_net_msg_EntityFightInfo = ProtoReader.StartSubItem(reader);
							if(fight_info == null){
							fight_info = new game_common.net_msg.EntityFightInfo();
							}
							fight_info.Read(reader);
							ProtoReader.EndSubItem(subToken_game_common_net_msg_EntityFightInfo, reader);
						break;
					}
				
				
				case 7:
					{
							var subToken_game_common_net_msg_SkillSyncData = ProtoReader.StartSubItem(reader);
							if(skill_sync_data == null){
							skill_sync_data = new game_common.net_msg.SkillSyncData();
							}
							skill_sync_data.Read(reader);
							ProtoReader.EndSubItem(subToken_game_common_net_msg_SkillSyncData, reader);
						break;
					}
				
				
				case 8:
					{
						level = reader.ReadInt32();
						break;
					}
				
				
				case 9:
					{
						masterid = reader.ReadUInt32();
						break;
					}
				
				
				case 10:
					{
						is_show = reader.ReadInt32();
						break;
					}
				
				
				case 11:
					{
						child_id = reader.ReadInt32();
						break;
					}
				
				
				case 12:
					{
						child_is_show = reader.ReadInt32();
						break;
					}
				default:
					{
						var luaEnv = LuaManager.Instance.LuaEnv;
						if(extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
						}
						
						LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
						break;
					}
				}
			}
		}
		/// <summary>
		/// Scalars are skipped when they equal 0 and nested messages when they are null, so a fresh
		/// ScenePet serializes to an empty message.
		/// </summary>
		public override void Write(ProtoWriter writer)
		{
			
			
			
		if (petid != default(int)) {
			ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(petid, writer);
		}
			
			
		if (moveinfo != null)
		{
		// String is protobuf's length-delimited wire type, used here for nested messages; the
		// writer's StartSubItem and EndSubItem fill in the length around the nested Write.
		ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
		// The token ties this EndSubItem to its StartSubItem; sub-items must be closed in the
		// reverse order they were opened.
		var subItemToken_game_common_net_msg_MoveData = ProtoWriter.StartSubItem(moveinfo, writer);
		moveinfo.Write(writer);
		ProtoWriter.EndSubItem(subItemToken_game_common_net_msg_MoveData, writer);				
		}
			
			
		if (base_fight_attr != null)
		{
		ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
		var subItemToken_game_common_net_msg_EntityFightAttr = ProtoWriter.StartSubItem(base_fight_attr, writer);
		base_fight_attr.Write(writer);
		ProtoWriter.EndSubItem(subItemToken_game_common_net_msg_EntityFightAttr, writer);				
		}
			
			
		if (final_fight_attr != null)
		{
		ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
		var subItemToken_game_common_net_msg_EntityFightAttr = ProtoWriter.StartSubItem(final_fight_attr, writer);
		final_fight_attr.Write(writer);
		ProtoWriter.EndSubItem(subItemToken_game_common_net_msg_EntityFightAttr, writer);				
		}
			
			
		if (sync_buff_data != null)
		{
		ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
		var subItemToken_game_common_net_msg_BuffsSyncData = ProtoWriter.StartSubItem(sync_buff_data, writer);
		sync_buff_data.Write(writer);
		ProtoWriter.EndSubItem(subItemToken_game_common_net_msg_BuffsSyncData, writer);				
		}
			
			
		if (fight_info != null)
		{
		ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
		var subItemToken_game_common_net_msg_EntityFightInfo = ProtoWriter.StartSubItem(fight_info, writer);
		fight_info.Write(writer);
		ProtoWriter.EndSubItem(subItemToken_game_common_net_msg_EntityFightInfo, writer);				
		}
			
			
		if (skill_sync_data != null)
		{
		ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
		var subItemToken_game_common_net_msg_SkillSyncData = ProtoWriter.StartSubItem(skill_sync_data, writer);
		skill_sync_data.Write(writer);
		ProtoWriter.EndSubItem(subItemToken_game_common_net_msg_SkillSyncData, writer);				
		}
			
			
		// The scalar fields after the nested blocks keep ascending field-number order: 8 through
		// 12 follow 1 through 7.
		if (level != default(int)) {
			ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(level, writer);
		}
		
		if (masterid != default(uint)) {
			ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteUInt32(masterid, writer);
		}
		
		if (is_show != default(int)) {
			ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(is_show, writer);
		}
		
		if (child_id != default(int)) {
			ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(child_id, writer);
		}
		
		if (child_is_show != default(int)) {
			ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(child_is_show, writer);
		}
		}
	}
	/// <summary>
	/// Registers two types at once; each id passed here equals the one that type's constructor
	/// assigns to MsgId, and PetSyncRecord's constructor is not shown here.
	/// </summary>
	public class PetData_register
	{
		public static void Register()
		{
			MsgFactory.RegCreator<PetTrans>(3786808459);
			MsgFactory.RegCreator<PetSyncRecord>(3841944597);
		}
	}
	/// <summary>
	/// A SyncObject pairing pet_id with lv. It follows the same read, sync-read and write pattern
	/// as ScenePet, with two scalar fields.
	/// </summary>
	[Serializable, ProtoContract(Name = @"PetTrans")]
	public class PetTrans : ProtoBuf.Net.SyncObject
	{
		public XLua.LuaTable extend;
		
		
		
		
		
            	    [global::System.ComponentModel.DefaultValue(default(int))]
            	    [ProtoMember(1, IsRequired = false, Name=@"pet_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        	    public int pet_id;
				
		
		
		
            	    [global::System.ComponentModel.DefaultValue(default(int))]
            	    [ProtoMember(2, IsRequired = false, Name=@"lv", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        	    public int lv;

		public PetTrans(){
			base.MsgId =  3786808459;
		}
		
		/// <summary>
		/// Each received field is assigned and its name recorded, then DispatchFieldUpdate runs
		/// once after the loop. An update carrying only lv records "lv" alone and leaves pet_id
		/// unchanged.
		/// </summary>
		public override void SyncReadFromStream(ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0) {
				switch (num) {
				
				
				
				case 1:
					{
						pet_id = reader.ReadInt32();
        	            mUpdateFieldFlag.Add("pet_id");
						break;
					}
				
				
				case 2:
					{
						lv = reader.ReadInt32();
        	            mUpdateFieldFlag.Add("lv");
						break;
					}
				default:
					{
						var luaEnv = LuaManager.Instance.LuaEnv;
						if(extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
						}
						
						// Unknown fields in a sync update go through SyncReadFieldItem, which also
						// receives mUpdateFieldFlag.
						LuaProtoUtility.SyncReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num, mUpdateFieldFlag);
						break;
					}									
				}
			}
        	DispatchFieldUpdate();
		}
		public override void Read(ProtoReader reader)
		{
			// As in the other Read methods, only extend is cleared; pet_id and lv keep their
			// previous values unless the stream carries them.
			extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0) {
				switch (num) {
				
				
				
				case 1:
					{
						pet_id = reader.ReadInt32();
						break;
					}
				
				
				case 2:
					{
						lv = reader.ReadInt32();
						break;
					}
				default:
					{
						var luaEnv = LuaManager.Instance.LuaEnv;
						if(extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
						}
						
						LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
						break;
					}
				}
			}
		}
		/// <summary>
		/// Writing pet_id 0 with lv 4 emits only field 2, and a receiver's SyncReadFromStream then
		/// reports only "lv" as updated.
		/// </summary>
		public override void Write(ProtoWriter writer)
		{
			
			
			
		if (pet_id != default(int)) {
			ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(pet_id, writer);
		}
		
		if (lv != default(int)) {
			ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(lv, writer);
		}
		}
	}
}
