/*
 * Defines the wire encoding for a few battle-mode messages on top of the protobuf-net reader and
 * writer, plus static Copy and Merge helpers for a larger set of message types. Each message class
 * sets its own MsgId in its constructor. Read loops over field headers and dispatches on the field
 * number. Any number it does not handle is passed, with the Lua environment, to LuaProtoUtility,
 * which stores it in the message's `extend` table. Write emits only non-default fields, in
 * ascending field number. The response message nests player records as length-delimited sub-items
 * and delegates to the record's own Read and Write.
 */
using ProtoBuf;
using ProtoBuf.Net;
using System.Collections.Generic;
using XLua;

namespace game_common.net_msg
{
    /// <summary>
    /// Per-player record inside a battle. The ProtoMember attributes and the hand-written Read and
    /// Write must use the same field numbers. Changing a number in one place but not the others
    /// makes the two codecs disagree.
    /// </summary>
    [System.Serializable]
	[ProtoContract(Name="MobaBattlePlayerSceneInfo")]
	public class MobaBattlePlayerSceneInfo : Msg
	{
		/// <summary>
		/// Holds fields whose numbers Read does not recognise, created only when the first such
		/// field arrives. It stays null when every field was known. Write never emits it, so those
		/// fields are lost if the message is read and then written back out.
		/// </summary>
		public LuaTable extend;

        /// <summary>
        /// Fields are numbered 1 to 11. Name (6) and the equipment list (7) are declared last, but
        /// Write still emits them in field-number order, between assist_num and career.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = "player_id", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int player_id;
        [ProtoMember(2, IsRequired = false, Name = "camp", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int camp;
        [ProtoMember(3, IsRequired = false, Name = "kill_num", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int kill_num;
        [ProtoMember(4, IsRequired = false, Name = "dead_num", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int dead_num;
        [ProtoMember(5, IsRequired = false, Name = "assist_num", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int assist_num;
        [ProtoMember(8, IsRequired = false, Name = "career", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int career;
        [ProtoMember(9, IsRequired = false, Name = "model_id", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int model_id;
        [ProtoMember(10, IsRequired = false, Name = "level", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int level;
        [ProtoMember(11, IsRequired = false, Name = "total_money", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int total_money;
        /// <summary>
        /// Write skips an empty name, so an empty name and an absent name look identical on the
        /// wire. Reading either leaves the field at whatever value the instance already held.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name = "name", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name = "";
        /// <summary>
        /// Repeated int32 on field 7. Write emits it unpacked, one header per element. Read accepts
        /// both the unpacked and the packed encoding.
        /// </summary>
        [ProtoMember(7, Name = @"moba_equip_id", DataFormat = DataFormat.TwosComplement)]
        public List<int> moba_equip_id = new List<int>();

		public MobaBattlePlayerSceneInfo()
		{
			// Each message class assigns its own constant here, and the constant is the only thing
			// that tells messages apart.
			MsgId = 2425140137;
		}

		/// <summary>
		/// Reads until ReadFieldHeader returns 0, which happens at the end of the input or, when
		/// nested, at the end of the enclosing sub-item. Scalars missing from the input keep their
		/// current values, and field 7 entries are added to the existing list.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			// Discards any extras left by an earlier Read on the same instance, so the table
			// reflects only this input.
			extend = null;
            
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
			 
				// Used only by the packed branch of field 7, which has to bracket its reads with
				// StartSubItem and EndSubItem.
				SubItemToken token;
				
				switch (num) {
					case 1:            
                        this.player_id = reader.ReadInt32();
                        
						break;
					
					case 2:            
                        this.camp = reader.ReadInt32();
                        
						break;
					
					case 3:            
                        this.kill_num = reader.ReadInt32();
                        
						break;
					
					case 4:            
                        this.dead_num = reader.ReadInt32();
                        
						break;
					
					case 5:            
                        this.assist_num = reader.ReadInt32();
                        
						break;
					
					case 6:            
                        this.name = reader.ReadString();
                        
						break;
					
					case 7:
                        // For unpacked input, each element carries its own header with wire type
                        // Variant. The loop reads the first value, then TryReadFieldHeader(7)
                        // consumes the next header only if it is also field 7. So a run of
                        // [7:3][7:5] adds 3 and then 5. Packed input uses a single
                        // length-delimited header instead, and varints are read until the sub-item
                        // is exhausted.
                        if(reader.WireType != ProtoBuf.WireType.String) {
                            int __i7 = reader.FieldNumber;
                            do {
                                this.moba_equip_id.Add(reader.ReadInt32());
                            } while (reader.TryReadFieldHeader(__i7));
                        } else {
                            // StartSubItem confines the reader to the packed block's length
                            // prefix, which is what lets HasSubValue report when the block ends.
                            token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                                moba_equip_id.Add(reader.ReadInt32());
                            // Must pair with the StartSubItem above, or the reader stays confined
                            // to the block's length for the rest of the message.
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        }
                        
						break;
					
					case 8:            
                        this.career = reader.ReadInt32();
                        
						break;
					
					case 9:            
                        this.model_id = reader.ReadInt32();
                        
						break;
					
					case 10:            
                        this.level = reader.ReadInt32();
                        
						break;
					
					case 11:            
                        this.total_money = reader.ReadInt32();
                        
						break;
						
					default:
                        // Any unknown field number reaches this branch, so decoding such input
                        // depends on LuaManager.Instance.LuaEnv being available. The table is
                        // created once per Read, keyed by this message's MsgId. Every later
                        // unknown field is then added to that same table along with its field
                        // number.
                        var luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
						break;
				}
			}
		}

		/// <summary>
		/// Writes each scalar only when it differs from its default, in ascending field number. For
		/// example, kill_num = 3 writes the tag byte 0x18 ((3 &lt;&lt; 3) | 0) followed by 0x03,
		/// while kill_num = 0 writes nothing. Int32 values use plain varints here, so a negative
		/// value takes ten bytes under the protobuf encoding.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
            if(this.player_id != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.player_id, writer);
            }
            
            if(this.camp != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.camp, writer);
            }
            
            if(this.kill_num != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.kill_num, writer);
            }
            
            if(this.dead_num != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.dead_num, writer);
            }
            
            if(this.assist_num != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.assist_num, writer);
            }
            
            // The tag is (6 << 3) | 2 = 50, followed by a length-prefixed UTF-8 string.
            if(this.name != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.name, writer);
            }
            // Each element gets its own header and varint. Three items produce three tag/value
            // pairs, and an empty list writes nothing.
            if(moba_equip_id != null) {
                System.Collections.Generic.List<int> l = this.moba_equip_id;
                 foreach(int item in l) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(item, writer);
                 }
			}
            
            if(this.career != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.career, writer);
            }
            
            if(this.model_id != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.model_id, writer);
            }
            
            if(this.level != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.level, writer);
            }
            
            if(this.total_money != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.total_money, writer);
            }
		}
	}

    /// <summary>
    /// Carries no fields: Read and Write are empty, so the body is empty and only MsgId identifies
    /// the message. `extend` is never assigned in this class.
    /// </summary>
    [System.Serializable]
    [ProtoContract(Name="MsgRequestMobaBattlePlayerSceneInfo")]
    public class MsgRequestMobaBattlePlayerSceneInfo : Msg
    {
        public LuaTable extend;
        
        public MsgRequestMobaBattlePlayerSceneInfo()
        {
            MsgId = 1705344591;
        }
        
        public override void Read(ProtoBuf.ProtoReader reader)
        {
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
        }
    }
    /// <summary>
    /// Response carrying the player records, each encoded as an embedded message under field 1.
    /// </summary>
    [System.Serializable]
    [ProtoContract(Name="MsgResponseMobaBattlePlayerSceneInfo")]
    public class MsgResponseMobaBattlePlayerSceneInfo : Msg
    {
        public LuaTable extend;

        /// <summary>
        /// Field 1 may repeat, and each occurrence holds one complete MobaBattlePlayerSceneInfo.
        /// </summary>
        [ProtoMember(1, Name = @"player_scene_info_list", DataFormat = DataFormat.Default)]
        public List<MobaBattlePlayerSceneInfo> player_scene_info_list = new List<MobaBattlePlayerSceneInfo>();

        public MsgResponseMobaBattlePlayerSceneInfo()
        {
            MsgId = 4190180696;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Cleared so that unknown fields from a previous Read on this instance do not carry
            // over.
            extend = null;

            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {

                SubItemToken token;
                switch (num) {
                    // The list is cleared before a run of field-1 entries is read, so the result
                    // replaces the earlier contents rather than appending to them. The loop then
                    // reads every consecutive field-1 entry that follows.
                    case 1:
                        int __i1 = reader.FieldNumber;
                        this.player_scene_info_list.Clear();
                        do {
                            // A fresh record for each entry, so no values leak between players.
                            // Its constructor also gives it its own MsgId, which its `extend`
                            // lookup uses.
                            MobaBattlePlayerSceneInfo val_player_scene_info_list = new MobaBattlePlayerSceneInfo();
                            // Order matters here. StartSubItem limits the reader to this entry's
                            // length, the nested Read stops at that limit, and EndSubItem restores
                            // the outer limit. Calling the nested Read outside this bracket would
                            // consume the following fields of the outer message.
                            token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            val_player_scene_info_list.Read(reader);
                            this.player_scene_info_list.Add(val_player_scene_info_list);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        } while (reader.TryReadFieldHeader(__i1));
                        break;

                    default:
                        // Same lazy handling of unknown fields as in the player record, but keyed
                        // by this response's MsgId.
                        var luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
                        break;
                }
            }
        }

        /// <summary>
        /// Each record goes out as a length-delimited field 1 (wire type String). StartSubItem and
        /// EndSubItem wrap item.Write so the writer can prefix the bytes it produces with their
        /// length. An empty list writes nothing.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if(this.player_scene_info_list != null) {
                List<MobaBattlePlayerSceneInfo> l = this.player_scene_info_list;
                ProtoBuf.SubItemToken st_player_scene_info_list;
                 foreach(MobaBattlePlayerSceneInfo item in l) {
                     ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                     st_player_scene_info_list = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                     item.Write(writer);
                     ProtoBuf.ProtoWriter.EndSubItem(st_player_scene_info_list, writer);
                 }
			}
        }
    }

    /// <summary>
    /// Empty request: no fields are read or written, and MsgId alone carries the meaning.
    /// </summary>
    [System.Serializable]
    [ProtoContract(Name="MsgRequestGiveUpMobaFight")]
    public class MsgRequestGiveUpMobaFight : Msg
    {
        public LuaTable extend;
        
        public MsgRequestGiveUpMobaFight()
        {
            MsgId = 3417601861;
        }
        
        public override void Read(ProtoBuf.ProtoReader reader)
        {
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
        }
    }
    /// <summary>
    /// Response with a single int result on field 1.
    /// </summary>
    [System.Serializable]
    [ProtoContract(Name="MsgResponseGiveUpMobaFight")]
    public class MsgResponseGiveUpMobaFight : Msg
    {
        public LuaTable extend;

        [ProtoMember(1, IsRequired = false, Name = "result", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result;

        public MsgResponseGiveUpMobaFight()
        {
            MsgId = 752688493;
        }

        /// <summary>
        /// Only field 1 is recognised, and every other number goes to the Lua extension table.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;

            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {

                switch (num) {
                    case 1:            
                        this.result = reader.ReadInt32();
                        break;

                    default:
                        var luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
                        break;
                }
            }
        }

        /// <summary>
        /// A result of 0 is not written, so the receiver keeps whatever value its instance had,
        /// which is 0 for a fresh object.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if(this.result != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
            }
        }
    }
    /// <summary>
    /// Response with a single int count on field 1, using the same skip-if-zero encoding.
    /// </summary>
    [System.Serializable]
    [ProtoContract(Name="MsgResponseGameTypeMatchNum")]
    public class MsgResponseGameTypeMatchNum : Msg
    {
        public LuaTable extend;

        [ProtoMember(1, IsRequired = false, Name = "match_num", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int match_num;

        public MsgResponseGameTypeMatchNum()
        {
            MsgId = 2181750226;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;

            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {

                switch (num) {
                    case 1:            
                        this.match_num = reader.ReadInt32();
                        break;

                    default:
                        var luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
                        break;
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if(this.match_num != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.match_num, writer);
            }
        }
    }
    /// <summary>
    /// Empty request: Read and Write do nothing, and only MsgId is meaningful.
    /// </summary>
    [System.Serializable]
    [ProtoContract(Name="MsgRequestRefreshMonsterCount")]
    public class MsgRequestRefreshMonsterCount : Msg
    {
        public LuaTable extend;
        
        public MsgRequestRefreshMonsterCount()
        {
            MsgId = 2234617256;
        }
        
        public override void Read(ProtoBuf.ProtoReader reader)
        {
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
        }
    }
    /// <summary>
    /// Broadcast with two int fields, count (1) and game_type (2). Each is written only when
    /// non-zero.
    /// </summary>
    [System.Serializable]
    [ProtoContract(Name="MsgBroadcastRefreshMonsterCount")]
    public class MsgBroadcastRefreshMonsterCount : Msg
    {
        public LuaTable extend;

        [ProtoMember(1, IsRequired = false, Name = "count", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int count;
        [ProtoMember(2, IsRequired = false, Name = "game_type", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int game_type;

        public MsgBroadcastRefreshMonsterCount()
        {
            MsgId = 1792190377;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;

            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {

                switch (num) {
                    case 1:            
                        this.count = reader.ReadInt32();
                        break;
                    
                    case 2:            
                        this.game_type = reader.ReadInt32();
                        break;
                        
                    default:
                        var luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
                        break;
                }
            }
        }

        /// <summary>
        /// Fields are emitted in ascending order. Count 4 with game_type 0 produces only tag 0x08
        /// and value 0x04.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if(this.count != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.count, writer);
            }
            
            if(this.game_type != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.game_type, writer);
            }
        }
    }

	/// <summary>
	/// Every helper below follows one pattern. Copy assigns each listed field unconditionally.
	/// Merge assigns a scalar only when the source value is non-zero, or non-empty for strings. For
	/// example, dest.item_num = 5 with src.item_num = 0 stays 5 after Merge but becomes 0 after
	/// Copy.
	/// </summary>
	public class SMobaDropItemInfoHelper
	{
		public static void Copy(SMobaDropItemInfo dest, SMobaDropItemInfo src)
		{
			dest.item_id = src.item_id;
			dest.item_num = src.item_num;
			dest.is_bind = src.is_bind;
		}

		public static void Merge(SMobaDropItemInfo dest, SMobaDropItemInfo src)
		{
			if(src.item_id != 0)
				dest.item_id = src.item_id;
			if(src.item_num != 0)
				dest.item_num = src.item_num;
			if(src.is_bind != 0)
				dest.is_bind = src.is_bind;
		}
	}

	/// <summary>
	/// Single-field helpers: Merge leaves dest unchanged when src.player_id is 0.
	/// </summary>
	public class MsgRequestMobaPlayerInfoHelper
	{
		public static void Copy(MsgRequestMobaPlayerInfo dest, MsgRequestMobaPlayerInfo src)
		{
			dest.player_id = src.player_id;
		}

		public static void Merge(MsgRequestMobaPlayerInfo dest, MsgRequestMobaPlayerInfo src)
		{
			if(src.player_id != 0)
				dest.player_id = src.player_id;
		}
	}

	/// <summary>
	/// A zero in src (for example mvp_num = 0) never clears a non-zero value in dest during Merge.
	/// Only Copy can reset it.
	/// </summary>
	public class MsgResponseMobaPlayerInfoHelper
	{
		public static void Copy(MsgResponseMobaPlayerInfo dest, MsgResponseMobaPlayerInfo src)
		{
			dest.total_score = src.total_score;
			dest.max_mvp_value = src.max_mvp_value;
			dest.mvp_num = src.mvp_num;
			dest.player_id = src.player_id;
		}

		public static void Merge(MsgResponseMobaPlayerInfo dest, MsgResponseMobaPlayerInfo src)
		{
			if(src.total_score != 0)
				dest.total_score = src.total_score;
			if(src.max_mvp_value != 0)
				dest.max_mvp_value = src.max_mvp_value;
			if(src.mvp_num != 0)
				dest.mvp_num = src.mvp_num;
			if(src.player_id != 0)
				dest.player_id = src.player_id;
		}
	}

	public class MsgRequestJoinMobaHelper
	{
		public static void Copy(MsgRequestJoinMoba dest, MsgRequestJoinMoba src)
		{
			dest.game_type = src.game_type;
		}

		public static void Merge(MsgRequestJoinMoba dest, MsgRequestJoinMoba src)
		{
			if(src.game_type != 0)
				dest.game_type = src.game_type;
		}
	}

	public class MsgRequestInviteFriendHelper
	{
		public static void Copy(MsgRequestInviteFriend dest, MsgRequestInviteFriend src)
		{
			dest.player_id = src.player_id;
			dest.game_type = src.game_type;
		}

		public static void Merge(MsgRequestInviteFriend dest, MsgRequestInviteFriend src)
		{
			if(src.player_id != 0)
				dest.player_id = src.player_id;
			if(src.game_type != 0)
				dest.game_type = src.game_type;
		}
	}

	/// <summary>
	/// The string field is tested against "" in Merge, so an empty name in src keeps dest's current
	/// name.
	/// </summary>
	public class MsgNoticeInviteFriendHelper
	{
		public static void Copy(MsgNoticeInviteFriend dest, MsgNoticeInviteFriend src)
		{
			dest.src_player_id = src.src_player_id;
			dest.game_type = src.game_type;
			dest.src_player_name = src.src_player_name;
		}

		public static void Merge(MsgNoticeInviteFriend dest, MsgNoticeInviteFriend src)
		{
			if(src.src_player_id != 0)
				dest.src_player_id = src.src_player_id;
			if(src.game_type != 0)
				dest.game_type = src.game_type;
			if(src.src_player_name != "")
				dest.src_player_name = src.src_player_name;
		}
	}

	public class MsgRequestConfirmInviteHelper
	{
		public static void Copy(MsgRequestConfirmInvite dest, MsgRequestConfirmInvite src)
		{
			dest.confirm_type = src.confirm_type;
			dest.inviter_id = src.inviter_id;
		}

		public static void Merge(MsgRequestConfirmInvite dest, MsgRequestConfirmInvite src)
		{
			if(src.confirm_type != 0)
				dest.confirm_type = src.confirm_type;
			if(src.inviter_id != 0)
				dest.inviter_id = src.inviter_id;
		}
	}

	/// <summary>
	/// The message types handled by these empty helpers carry no fields here, so Copy and Merge are
	/// no-ops.
	/// </summary>
	public class MsgRequestEnterMobaMatchMapHelper
	{
		public static void Copy(MsgRequestEnterMobaMatchMap dest, MsgRequestEnterMobaMatchMap src)
		{
		}

		public static void Merge(MsgRequestEnterMobaMatchMap dest, MsgRequestEnterMobaMatchMap src)
		{
		}
	}

	public class MsgRequestMobaStartMatchHelper
	{
		public static void Copy(MsgRequestMobaStartMatch dest, MsgRequestMobaStartMatch src)
		{
		}

		public static void Merge(MsgRequestMobaStartMatch dest, MsgRequestMobaStartMatch src)
		{
		}
	}

	public class MsgRequestMobaCancelMatchHelper
	{
		public static void Copy(MsgRequestMobaCancelMatch dest, MsgRequestMobaCancelMatch src)
		{
		}

		public static void Merge(MsgRequestMobaCancelMatch dest, MsgRequestMobaCancelMatch src)
		{
		}
	}

	public class MsgRequestMobaReadyFightHelper
	{
		public static void Copy(MsgRequestMobaReadyFight dest, MsgRequestMobaReadyFight src)
		{
		}

		public static void Merge(MsgRequestMobaReadyFight dest, MsgRequestMobaReadyFight src)
		{
		}
	}

	public class MsgRequestMobaEnterProgressHelper
	{
		public static void Copy(MsgRequestMobaEnterProgress dest, MsgRequestMobaEnterProgress src)
		{
			dest.progress = src.progress;
		}

		public static void Merge(MsgRequestMobaEnterProgress dest, MsgRequestMobaEnterProgress src)
		{
			if(src.progress != 0)
				dest.progress = src.progress;
		}
	}

	public class MsgRequestMobaExitHelper
	{
		public static void Copy(MsgRequestMobaExit dest, MsgRequestMobaExit src)
		{
		}

		public static void Merge(MsgRequestMobaExit dest, MsgRequestMobaExit src)
		{
		}
	}

	/// <summary>
	/// Both Copy and Merge clear dest's list and then append src's items, so Merge replaces the
	/// list rather than combining the two. An empty source list leaves dest empty.
	/// </summary>
	public class MsgRequestMobaUpdateUseSkillsHelper
	{
		public static void Copy(MsgRequestMobaUpdateUseSkills dest, MsgRequestMobaUpdateUseSkills src)
		{
			dest.pet_skill_list.Clear();
			foreach(var pet_skill_listSrcItem in src.pet_skill_list) {
				dest.pet_skill_list.Add(pet_skill_listSrcItem);
			}
		}

		public static void Merge(MsgRequestMobaUpdateUseSkills dest, MsgRequestMobaUpdateUseSkills src)
		{
			dest.pet_skill_list.Clear();
			foreach(var pet_skill_listSrcItem in src.pet_skill_list) {
				dest.pet_skill_list.Add(pet_skill_listSrcItem);
			}
		}
	}

	public class MsgRequestMobaPlayerStateHelper
	{
		public static void Copy(MsgRequestMobaPlayerState dest, MsgRequestMobaPlayerState src)
		{
		}

		public static void Merge(MsgRequestMobaPlayerState dest, MsgRequestMobaPlayerState src)
		{
		}
	}

	/// <summary>
	/// Same replace-the-list behaviour, applied to skill_list.
	/// </summary>
	public class MsgRequestMobaConfirmFightHelper
	{
		public static void Copy(MsgRequestMobaConfirmFight dest, MsgRequestMobaConfirmFight src)
		{
			dest.skill_list.Clear();
			foreach(var skill_listSrcItem in src.skill_list) {
				dest.skill_list.Add(skill_listSrcItem);
			}
		}

		public static void Merge(MsgRequestMobaConfirmFight dest, MsgRequestMobaConfirmFight src)
		{
			dest.skill_list.Clear();
			foreach(var skill_listSrcItem in src.skill_list) {
				dest.skill_list.Add(skill_listSrcItem);
			}
		}
	}

	public class MsgRequestMobaLoginInfoHelper
	{
		public static void Copy(MsgRequestMobaLoginInfo dest, MsgRequestMobaLoginInfo src)
		{
		}

		public static void Merge(MsgRequestMobaLoginInfo dest, MsgRequestMobaLoginInfo src)
		{
		}
	}

	/// <summary>
	/// Field-by-field copy of a teamer record, used by the list and nested helpers below for each
	/// element.
	/// </summary>
	public class MobaTeamerDataHelper
	{
		public static void Copy(MobaTeamerData dest, MobaTeamerData src)
		{
			dest.playerid = src.playerid;
			dest.name = src.name;
			dest.modelid = src.modelid;
			dest.level = src.level;
			dest.career = src.career;
			dest.isleader = src.isleader;
			dest.index = src.index;
			dest.team = src.team;
			dest.enter_fight_state = src.enter_fight_state;
			// Both lists are rebuilt from src and the elements are added as they are, without
			// per-element conversion.
			dest.skill_list.Clear();
			foreach(var skill_listSrcItem in src.skill_list) {
				dest.skill_list.Add(skill_listSrcItem);
			}
			dest.pet_skill_list.Clear();
			foreach(var pet_skill_listSrcItem in src.pet_skill_list) {
				dest.pet_skill_list.Add(pet_skill_listSrcItem);
			}
			dest.comfirm_fight = src.comfirm_fight;
		}

		/// <summary>
		/// Scalars follow the non-zero rule. For example, dest.level = 5 with src.level = 0 stays
		/// 5, and src.level = 7 sets it to 7. The two lists are still fully replaced, even when
		/// src's lists are empty.
		/// </summary>
		public static void Merge(MobaTeamerData dest, MobaTeamerData src)
		{
			if(src.playerid != 0)
				dest.playerid = src.playerid;
			if(src.name != "")
				dest.name = src.name;
			if(src.modelid != 0)
				dest.modelid = src.modelid;
			if(src.level != 0)
				dest.level = src.level;
			if(src.career != 0)
				dest.career = src.career;
			if(src.isleader != 0)
				dest.isleader = src.isleader;
			if(src.index != 0)
				dest.index = src.index;
			if(src.team != 0)
				dest.team = src.team;
			if(src.enter_fight_state != 0)
				dest.enter_fight_state = src.enter_fight_state;
			dest.skill_list.Clear();
			foreach(var skill_listSrcItem in src.skill_list) {
				dest.skill_list.Add(skill_listSrcItem);
			}
			dest.pet_skill_list.Clear();
			foreach(var pet_skill_listSrcItem in src.pet_skill_list) {
				dest.pet_skill_list.Add(pet_skill_listSrcItem);
			}
			if(src.comfirm_fight != 0)
				dest.comfirm_fight = src.comfirm_fight;
		}
	}

	/// <summary>
	/// Each source element is copied into a newly created MobaTeamerData, so dest's list never
	/// shares record instances with src's list.
	/// </summary>
	public class MsgBroadcastMobaFightTeamerListHelper
	{
		public static void Copy(MsgBroadcastMobaFightTeamerList dest, MsgBroadcastMobaFightTeamerList src)
		{
			dest.player_list.Clear();
			foreach(var player_listSrcItem in src.player_list) {
				var player_listDestItem = new MobaTeamerData();
				MobaTeamerDataHelper.Copy(player_listDestItem, player_listSrcItem);
				dest.player_list.Add(player_listDestItem);
			}
			dest.game_type = src.game_type;
		}

		/// <summary>
		/// Even in Merge, list elements are built with MobaTeamerDataHelper.Copy, so each element
		/// takes every field of its source record. Only the scalar game_type follows the non-zero
		/// rule.
		/// </summary>
		public static void Merge(MsgBroadcastMobaFightTeamerList dest, MsgBroadcastMobaFightTeamerList src)
		{
			dest.player_list.Clear();
			foreach(var player_listSrcItem in src.player_list) {
				var player_listDestItem = new MobaTeamerData();
				MobaTeamerDataHelper.Copy(player_listDestItem, player_listSrcItem);
				dest.player_list.Add(player_listDestItem);
			}
			if(src.game_type != 0)
				dest.game_type = src.game_type;
		}
	}

	public class MsgResponsePlayerMobaStateHelper
	{
		public static void Copy(MsgResponsePlayerMobaState dest, MsgResponsePlayerMobaState src)
		{
			dest.moba_state = src.moba_state;
			dest.moba_play_id = src.moba_play_id;
		}

		public static void Merge(MsgResponsePlayerMobaState dest, MsgResponsePlayerMobaState src)
		{
			if(src.moba_state != 0)
				dest.moba_state = src.moba_state;
			if(src.moba_play_id != 0)
				dest.moba_play_id = src.moba_play_id;
		}
	}

	/// <summary>
	/// Both team lists are rebuilt with fresh element instances. The red list is handled before the
	/// blue list, and they are independent of each other.
	/// </summary>
	public class MsgResponseMobaMatchFinishInfoHelper
	{
		public static void Copy(MsgResponseMobaMatchFinishInfo dest, MsgResponseMobaMatchFinishInfo src)
		{
			dest.red_team_list.Clear();
			foreach(var red_team_listSrcItem in src.red_team_list) {
				var red_team_listDestItem = new MobaTeamerData();
				MobaTeamerDataHelper.Copy(red_team_listDestItem, red_team_listSrcItem);
				dest.red_team_list.Add(red_team_listDestItem);
			}
			dest.blue_team_list.Clear();
			foreach(var blue_team_listSrcItem in src.blue_team_list) {
				var blue_team_listDestItem = new MobaTeamerData();
				MobaTeamerDataHelper.Copy(blue_team_listDestItem, blue_team_listSrcItem);
				dest.blue_team_list.Add(blue_team_listDestItem);
			}
			dest.match_finish_time = src.match_finish_time;
			dest.game_type = src.game_type;
		}

		/// <summary>
		/// Same list replacement as Copy. Only match_finish_time and game_type skip zero values.
		/// </summary>
		public static void Merge(MsgResponseMobaMatchFinishInfo dest, MsgResponseMobaMatchFinishInfo src)
		{
			dest.red_team_list.Clear();
			foreach(var red_team_listSrcItem in src.red_team_list) {
				var red_team_listDestItem = new MobaTeamerData();
				MobaTeamerDataHelper.Copy(red_team_listDestItem, red_team_listSrcItem);
				dest.red_team_list.Add(red_team_listDestItem);
			}
			dest.blue_team_list.Clear();
			foreach(var blue_team_listSrcItem in src.blue_team_list) {
				var blue_team_listDestItem = new MobaTeamerData();
				MobaTeamerDataHelper.Copy(blue_team_listDestItem, blue_team_listSrcItem);
				dest.blue_team_list.Add(blue_team_listDestItem);
			}
			if(src.match_finish_time != 0)
				dest.match_finish_time = src.match_finish_time;
			if(src.game_type != 0)
				dest.game_type = src.game_type;
		}
	}

	/// <summary>
	/// Copy mirrors nullness: a null src.player_data sets dest's to null. Otherwise it reuses
	/// dest's existing record, creating one if needed, and copies into it field by field.
	/// </summary>
	public class MsgResponseMobaMatchFinishInfoUpdateHelper
	{
		public static void Copy(MsgResponseMobaMatchFinishInfoUpdate dest, MsgResponseMobaMatchFinishInfoUpdate src)
		{
			if(src.player_data == null) {
				dest.player_data = null;
			} else {
				if(dest.player_data == null) {
					dest.player_data = new MobaTeamerData();
				}
				MobaTeamerDataHelper.Copy(dest.player_data, src.player_data);
			}
		}

		/// <summary>
		/// Merge differs from Copy on null. A null src.player_data leaves dest.player_data
		/// untouched. A non-null one is merged into dest's record, which is created first if dest
		/// has none, so the zero-skipping rule applies per field.
		/// </summary>
		public static void Merge(MsgResponseMobaMatchFinishInfoUpdate dest, MsgResponseMobaMatchFinishInfoUpdate src)
		{
			if(src.player_data != null) {
				if(dest.player_data == null) {
					dest.player_data = new MobaTeamerData();
				}
				MobaTeamerDataHelper.Merge(dest.player_data, src.player_data);
			}
		}
	}
}
