/*
 * Defines mentor network messages that encode and decode themselves with protobuf-net's
 * ProtoReader and ProtoWriter, plus static helpers that copy or merge mentor data objects field by
 * field. Each message class sets its MsgId in the constructor. Read walks the incoming field
 * headers and stores known field numbers in public fields. Any other field number goes to
 * LuaProtoUtility, which collects it in a per-message Lua table named extend. Write emits only
 * fields that differ from their defaults, and list entries are written as length-delimited
 * sub-items through each entry's own Write. The helpers either overwrite each listed field (Copy)
 * or only non-default ones (Merge), and the helpers with list fields rebuild those lists as new
 * item objects in both cases.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;
using XLua;
namespace game_common.net_msg
{
	/// <summary>
	/// Response message with a result code, two lists of mentor entries and scalar profile and
	/// score fields. Field number 6 has no case in Read, so a field 6 arriving on the wire is
	/// handled like any other unknown number.
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgResponseLookupOtherMentorInfo")]
	public class MsgResponseLookupOtherMentorInfo : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Holds fields whose numbers Read does not recognise. It stays null until the first such
		/// field in a Read call. Write never emits it, so those fields are not passed on when this
		/// object is serialised again.
		/// </summary>
		public  LuaTable extend;
		/// <summary>
		/// TwosComplement writes the int as a plain varint, so a negative value such as -1 takes
		/// ten bytes on the wire, while a small positive value takes one.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name="result", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
        public int result = default(int);

		/// <summary>
		/// Repeated sub-messages, one length-delimited entry per element under field 2. Read clears
		/// the list only when field 2 appears, so decoding a message with no entries leaves the
		/// previous contents in place.
		/// </summary>
		[ProtoMember(2, Name="master_list", DataFormat = DataFormat.Default)]
		public List<SyncMentorMasterData> master_list = new List<SyncMentorMasterData>();

		[ProtoMember(3, Name="disciple_list", DataFormat = DataFormat.Default)]
		public List<SyncMentorDiscipleData> disciple_list = new List<SyncMentorDiscipleData>();

		[ProtoMember(4, IsRequired = false, Name="gardener_point", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
        public int gardener_point = default(int);

		/// <summary>
		/// Read with ReadUInt32 and written with WriteUInt32 as a varint, so any uint value
		/// round-trips; 0 counts as unset and is not written.
		/// </summary>
		[ProtoMember(5, IsRequired = false, Name="player_id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
        public uint player_id = default(uint);

		[ProtoMember(7, IsRequired = false, Name="name", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
        public string name = "";

		[ProtoMember(8, IsRequired = false, Name="career", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
        public int career = default(int);

		[ProtoMember(9, IsRequired = false, Name="model_id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
        public int model_id = default(int);

		[ProtoMember(10, IsRequired = false, Name="level", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
        public int level = default(int);

		[ProtoMember(11, IsRequired = false, Name="pic_url", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
        public string pic_url = "";

		[ProtoMember(12, IsRequired = false, Name="total_score", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
        public int total_score = default(int);

		[ProtoMember(13, IsRequired = false, Name="history_total_master_num", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
        public int history_total_master_num = default(int);

		[ProtoMember(14, IsRequired = false, Name="history_total_disciple_num", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
        public int history_total_disciple_num = default(int);

		[ProtoMember(15, IsRequired = false, Name="bill_board", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
        public string bill_board = "";

		[ProtoMember(16, IsRequired = false, Name="hist_gardener_point", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
        public int hist_gardener_point = default(int);

        /// <summary>
        /// Stamps the message id that Read later passes to LuaProtoUtility when building and
        /// filling the extend table.
        /// </summary>
        public MsgResponseLookupOtherMentorInfo()
        {
            MsgId = 3866607129;
        }

        /// <summary>
        /// Reads fields until ReadFieldHeader returns 0, which marks the end of the current message
        /// or sub-item. Scalar fields are not reset first, so a field absent from the stream keeps
        /// the value the object already held. For example, an instance whose level is 40, reused on
        /// a stream without field 10, still has level 40 afterwards.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
			// Drops any table left by an earlier Read, so unknown fields from a previous message
			// do not carry over into this one.
			extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
	                case 1:
	                    result = reader.ReadInt32();
	                    break;
	             
	                case 2:
	                {   int tmpFieldNumber = reader.FieldNumber;
	                    // Clearing runs each time field 2 starts a run of entries. If the entries
	                    // were split into two runs by another field, only the last run would
	                    // remain.
	                    master_list.Clear();
	                        // The body first reads the entry whose header is already consumed.
	                        // TryReadFieldHeader then looks at the next header and consumes it
	                        // only if it is field 2 again; otherwise the outer while loop picks it
	                        // up.
	                        do
	                        {
	                            // StartSubItem reads the length prefix and limits the reader to
	                            // this entry, so the entry's own Read stops at its end. EndSubItem
	                            // must follow to restore the outer limit before the next header is
	                            // read.
	                            SubItemToken tempToken = ProtoReader.StartSubItem(reader);
	                            SyncMentorMasterData tmpEntityObject = new SyncMentorMasterData();
	                                            tmpEntityObject.Read(reader);
	                            master_list.Add(tmpEntityObject);
	                            ProtoReader.EndSubItem(tempToken, reader);    
	                  
	                        }
	                        while (reader.TryReadFieldHeader(tmpFieldNumber));
	                    break;
	                }
	             
	                case 3:
	                {   int tmpFieldNumber = reader.FieldNumber;
	                    disciple_list.Clear();
	                        do
	                        {
	                            SubItemToken tempToken = ProtoReader.StartSubItem(reader);
	                            SyncMentorDiscipleData tmpEntityObject = new SyncMentorDiscipleData();
	                                            tmpEntityObject.Read(reader);
	                            disciple_list.Add(tmpEntityObject);
	                            ProtoReader.EndSubItem(tempToken, reader);    
	                  
	                        }
	                        while (reader.TryReadFieldHeader(tmpFieldNumber));
	                    break;
	                }
	             
	                case 4:
	                    gardener_point = reader.ReadInt32();
	                    break;
	             
	                case 5:
	                    player_id = reader.ReadUInt32();
	                    break;
	             
	                case 7:
	                    name = reader.ReadString();
	                    break;
	             
	                case 8:
	                    career = reader.ReadInt32();
	                    break;
	             
	                case 9:
	                    model_id = reader.ReadInt32();
	                    break;
	             
	                case 10:
	                    level = reader.ReadInt32();
	                    break;
	             
	                case 11:
	                    pic_url = reader.ReadString();
	                    break;
	             
	                case 12:
	                    total_score = reader.ReadInt32();
	                    break;
	             
	                case 13:
	                    history_total_master_num = reader.ReadInt32();
	                    break;
	             
	                case 14:
	                    history_total_disciple_num = reader.ReadInt32();
	                    break;
	             
	                case 15:
	                    bill_board = reader.ReadString();
	                    break;
	             
	                case 16:
	                    hist_gardener_point = reader.ReadInt32();
	                    break;
	             
                    // Any field number without a case lands here. The Lua environment comes from
                    // the LuaManager singleton, so decoding an unknown field depends on that
                    // environment being available.
                    default:
                        LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if(extend == null)
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        // ReadFieldItem receives the extend table, MsgId and field number, and
                        // reads the field's value from reader into that table.
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, num);
                        break;
                }
            }
        }

        /// <summary>
        /// Writes fields in ascending number order and skips each scalar equal to its default. A 0,
        /// a zero id or an empty string never reaches the wire, and the reader then sees the same
        /// default after decoding.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
	        if(result != (default(int))) {
	            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
	            ProtoWriter.WriteInt32(result, writer);
	        }
	     	// Both a null list and an empty list write nothing. Each element gets its own field 2
	     	// header rather than sharing one packed block.
	     	if (master_list != null)
	     	{
	            foreach(SyncMentorMasterData i in master_list)
	            {
		            // Sub-messages use the String wire type, the length-delimited form shared with
		            // strings.
		            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
		            // StartSubItem and EndSubItem bracket the element so that the bytes written by
		            // i.Write become one length-delimited entry; the two calls must pair exactly.
		            SubItemToken token = ProtoWriter.StartSubItem(i, writer);
		            	i.Write(writer);
	                ProtoWriter.EndSubItem(token, writer);
	            }
	     	}
	     	if (disciple_list != null)
	     	{
	            foreach(SyncMentorDiscipleData i in disciple_list)
	            {
		            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
		            SubItemToken token = ProtoWriter.StartSubItem(i, writer);
		            	i.Write(writer);
	                ProtoWriter.EndSubItem(token, writer);
	            }
	     	}
	        if(gardener_point != (default(int))) {
	            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
	            ProtoWriter.WriteInt32(gardener_point, writer);
	        }
	        if(player_id != (default(uint))) {
	            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
	            ProtoWriter.WriteUInt32(player_id, writer);
	        }
	        // An empty name is skipped like the numeric defaults; a non-empty one is written
	        // length-prefixed under field 7.
	        if(name != ("")) {
	            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
	            ProtoWriter.WriteString(name, writer);
	        }
	        if(career != (default(int))) {
	            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
	            ProtoWriter.WriteInt32(career, writer);
	        }
	        if(model_id != (default(int))) {
	            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
	            ProtoWriter.WriteInt32(model_id, writer);
	        }
	        if(level != (default(int))) {
	            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
	            ProtoWriter.WriteInt32(level, writer);
	        }
	        if(pic_url != ("")) {
	            ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, writer);
	            ProtoWriter.WriteString(pic_url, writer);
	        }
	        if(total_score != (default(int))) {
	            ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
	            ProtoWriter.WriteInt32(total_score, writer);
	        }
	        if(history_total_master_num != (default(int))) {
	            ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, writer);
	            ProtoWriter.WriteInt32(history_total_master_num, writer);
	        }
	        if(history_total_disciple_num != (default(int))) {
	            ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, writer);
	            ProtoWriter.WriteInt32(history_total_disciple_num, writer);
	        }
	        if(bill_board != ("")) {
	            ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.String, writer);
	            ProtoWriter.WriteString(bill_board, writer);
	        }
	        if(hist_gardener_point != (default(int))) {
	            ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, writer);
	            ProtoWriter.WriteInt32(hist_gardener_point, writer);
	        }
        }
    }
	/// <summary>
	/// Request carrying a player id and a picture URL. Write sends only non-default values, so a
	/// request with both fields unset encodes as zero bytes.
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgRequestMentorUploadPic")]
	public class MsgRequestMentorUploadPic : ProtoBuf.Net.Msg
	{
		public  LuaTable extend;
		[ProtoMember(1, IsRequired = false, Name="player_id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
        public uint player_id = default(uint);

		[ProtoMember(2, IsRequired = false, Name="pic_url", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
        public string pic_url = "";

        public MsgRequestMentorUploadPic()
        {
            MsgId = 3541449062;
        }

        /// <summary>
        /// Same header loop as the other messages, with cases for fields 1 and 2 and the Lua
        /// fallback for any other number.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
			extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
	                case 1:
	                    player_id = reader.ReadUInt32();
	                    break;
	             
	                case 2:
	                    pic_url = reader.ReadString();
	                    break;
	             
                    default:
                        LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if(extend == null)
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, num);
                        break;
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
	        if(player_id != (default(uint))) {
	            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
	            ProtoWriter.WriteUInt32(player_id, writer);
	        }
	        if(pic_url != ("")) {
	            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
	            ProtoWriter.WriteString(pic_url, writer);
	        }
        }
    }
	/// <summary>
	/// Response holding only a result code. A result of 0 is not written, so a zero result encodes
	/// as an empty message.
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgResponseMentorUploadPic")]
	public class MsgResponseMentorUploadPic : ProtoBuf.Net.Msg
	{
		public  LuaTable extend;
		[ProtoMember(1, IsRequired = false, Name="result", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
        public int result = default(int);

        public MsgResponseMentorUploadPic()
        {
            MsgId = 880759630;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
			extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
	                case 1:
	                    result = reader.ReadInt32();
	                    break;
	             
                    default:
                        LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if(extend == null)
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, num);
                        break;
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
	        if(result != (default(int))) {
	            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
	            ProtoWriter.WriteInt32(result, writer);
	        }
        }
    }
	/// <summary>
	/// Request naming one other player by id in field 1. An id of 0 is treated as unset and omitted
	/// by Write.
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgRequestMentorTeachTaskRecord")]
	public class MsgRequestMentorTeachTaskRecord : ProtoBuf.Net.Msg
	{
		public  LuaTable extend;
		[ProtoMember(1, IsRequired = false, Name="other_player_id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
        public uint other_player_id = default(uint);

        public MsgRequestMentorTeachTaskRecord()
        {
            MsgId = 4178935939;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
			extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
	                case 1:
	                    other_player_id = reader.ReadUInt32();
	                    break;
	             
                    default:
                        LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if(extend == null)
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, num);
                        break;
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
	        if(other_player_id != (default(uint))) {
	            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
	            ProtoWriter.WriteUInt32(other_player_id, writer);
	        }
        }
    }
	/// <summary>
	/// Response with a result code, a list of reward records, a capability value and a disciple
	/// player id.
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgResponseMentorTeachTaskRecord")]
	public class MsgResponseMentorTeachTaskRecord : ProtoBuf.Net.Msg
	{
		public  LuaTable extend;
		[ProtoMember(1, IsRequired = false, Name="result", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
        public int result = default(int);

		[ProtoMember(2, Name="reward_rec_list", DataFormat = DataFormat.Default)]
		public List<MentorRecieveDiscipleTeachReward> reward_rec_list = new List<MentorRecieveDiscipleTeachReward>();

		[ProtoMember(3, IsRequired = false, Name="max_capability", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
        public int max_capability = default(int);

		[ProtoMember(4, IsRequired = false, Name="disciple_player_id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
        public uint disciple_player_id = default(uint);

        public MsgResponseMentorTeachTaskRecord()
        {
            MsgId = 736827032;
        }

        /// <summary>
        /// Resets extend, then dispatches fields 1 to 4; field 2 uses the repeated sub-item loop.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
			extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
	                case 1:
	                    result = reader.ReadInt32();
	                    break;
	             
	                case 2:
	                {   int tmpFieldNumber = reader.FieldNumber;
	                    // Same clear-then-read-run pattern as master_list, with each
	                    // MentorRecieveDiscipleTeachReward entry reading itself inside its own
	                    // sub-item.
	                    reward_rec_list.Clear();
	                        do
	                        {
	                            SubItemToken tempToken = ProtoReader.StartSubItem(reader);
	                            MentorRecieveDiscipleTeachReward tmpEntityObject = new MentorRecieveDiscipleTeachReward();
	                                            tmpEntityObject.Read(reader);
	                            reward_rec_list.Add(tmpEntityObject);
	                            ProtoReader.EndSubItem(tempToken, reader);    
	                  
	                        }
	                        while (reader.TryReadFieldHeader(tmpFieldNumber));
	                    break;
	                }
	             
	                case 3:
	                    max_capability = reader.ReadInt32();
	                    break;
	             
	                case 4:
	                    disciple_player_id = reader.ReadUInt32();
	                    break;
	             
                    default:
                        LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if(extend == null)
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, num);
                        break;
                }
            }
        }

        /// <summary>
        /// Output order follows field numbers 1 to 4, and each reward record is written under field
        /// 2 as its own sub-item.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
	        if(result != (default(int))) {
	            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
	            ProtoWriter.WriteInt32(result, writer);
	        }
	     	if (reward_rec_list != null)
	     	{
	            foreach(MentorRecieveDiscipleTeachReward i in reward_rec_list)
	            {
		            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
		            SubItemToken token = ProtoWriter.StartSubItem(i, writer);
		            	i.Write(writer);
	                ProtoWriter.EndSubItem(token, writer);
	            }
	     	}
	        if(max_capability != (default(int))) {
	            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
	            ProtoWriter.WriteInt32(max_capability, writer);
	        }
	        if(disciple_player_id != (default(uint))) {
	            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
	            ProtoWriter.WriteUInt32(disciple_player_id, writer);
	        }
        }
    }
	/// <summary>
	/// Notice message with a single result field, decoded and encoded in the same way as the other
	/// single-field messages here.
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgNoticeHasNewMentorCard")]
	public class MsgNoticeHasNewMentorCard : ProtoBuf.Net.Msg
	{
		public  LuaTable extend;
		[ProtoMember(1, IsRequired = false, Name="result", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
        public int result = default(int);

        public MsgNoticeHasNewMentorCard()
        {
            MsgId = 2402704721;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
			extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
	                case 1:
	                    result = reader.ReadInt32();
	                    break;
	             
                    default:
                        LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if(extend == null)
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, num);
                        break;
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
	        if(result != (default(int))) {
	            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
	            ProtoWriter.WriteInt32(result, writer);
	        }
        }
    }
    
}
namespace game_common.net_msg
{
	/// <summary>
	/// Copy and Merge for SyncMentorMasterData. Both write into an existing dest instead of
	/// returning a new object, so the caller supplies dest.
	/// </summary>
	public class SyncMentorMasterDataHelper
	{
	    /// <summary>
	    /// Overwrites each listed field with src's value, including zeros and empty strings; for
	    /// example, src.level 0 sets dest.level to 0.
	    /// </summary>
	    public static void Copy(SyncMentorMasterData dest, SyncMentorMasterData src)
	    {
		dest.player_id = src.player_id;
		dest.name = src.name;
		dest.career = src.career;
		dest.model_id = src.model_id;
		dest.level = src.level;
		dest.is_graduated = src.is_graduated;
		dest.storage_gardener_point = src.storage_gardener_point;
	      }

	    /// <summary>
	    /// Applies only the src fields that differ from their defaults, so a 0 or "" in src never
	    /// clears dest. For example, dest.level 30 merged with src.level 0 stays 30, while
	    /// src.level 31 gives 31.
	    /// </summary>
	    public static void Merge(SyncMentorMasterData dest, SyncMentorMasterData src)
	    {
		if(default(uint) != src.player_id)
		    dest.player_id = src.player_id;
		// != on strings compares contents, so any name other than "" replaces dest.name.
		if("" != src.name)
		    dest.name = src.name;
		if(default(int) != src.career)
		    dest.career = src.career;
		if(default(int) != src.model_id)
		    dest.model_id = src.model_id;
		if(default(int) != src.level)
		    dest.level = src.level;
		if(default(int) != src.is_graduated)
		    dest.is_graduated = src.is_graduated;
		if(default(int) != src.storage_gardener_point)
		    dest.storage_gardener_point = src.storage_gardener_point;
	      }
	}

	/// <summary>
	/// Copy and Merge for SyncMentorDiscipleData, which also carries a nested list of reward
	/// records.
	/// </summary>
	public class SyncMentorDiscipleDataHelper
	{
	    public static void Copy(SyncMentorDiscipleData dest, SyncMentorDiscipleData src)
	    {
		dest.player_id = src.player_id;
		dest.name = src.name;
		dest.career = src.career;
		dest.model_id = src.model_id;
		dest.level = src.level;
		dest.is_graduated = src.is_graduated;
		dest.master_score = src.master_score;
		// dest keeps its own list object. It is emptied and refilled with new items, each filled
		// by MentorRecieveDiscipleTeachRewardHelper.Copy, so dest ends up holding new item objects
		// rather than src's.
		dest.reward_rec_list.Clear();
	foreach (MentorRecieveDiscipleTeachReward i in src.reward_rec_list)
	{
		MentorRecieveDiscipleTeachReward __sub_tmp_item = new MentorRecieveDiscipleTeachReward();
			MentorRecieveDiscipleTeachRewardHelper.Copy(__sub_tmp_item, i);
		dest.reward_rec_list.Add(__sub_tmp_item);
	    }

		dest.max_capability = src.max_capability;
	      }

	    /// <summary>
	    /// Scalars are merged only when non-default, but the reward list is always replaced.
	    /// </summary>
	    public static void Merge(SyncMentorDiscipleData dest, SyncMentorDiscipleData src)
	    {
		if(default(uint) != src.player_id)
		    dest.player_id = src.player_id;
		if("" != src.name)
		    dest.name = src.name;
		if(default(int) != src.career)
		    dest.career = src.career;
		if(default(int) != src.model_id)
		    dest.model_id = src.model_id;
		if(default(int) != src.level)
		    dest.level = src.level;
		if(default(int) != src.is_graduated)
		    dest.is_graduated = src.is_graduated;
		if(default(int) != src.master_score)
		    dest.master_score = src.master_score;
		// Unlike the scalars, the list is replaced even when src's list is empty, so merging an
		// update that has no rewards empties dest.reward_rec_list.
		dest.reward_rec_list.Clear();
	foreach (MentorRecieveDiscipleTeachReward i in src.reward_rec_list)
	{
		MentorRecieveDiscipleTeachReward __sub_tmp_item = new MentorRecieveDiscipleTeachReward();
			MentorRecieveDiscipleTeachRewardHelper.Copy(__sub_tmp_item, i);
		dest.reward_rec_list.Add(__sub_tmp_item);
	    }

		if(default(int) != src.max_capability)
		    dest.max_capability = src.max_capability;
	      }
	}

	public class MsgRequestMentorDataHelper
	{
	    public static void Copy(MsgRequestMentorData dest, MsgRequestMentorData src)
	    {
	      }

	    public static void Merge(MsgRequestMentorData dest, MsgRequestMentorData src)
	    {
	      }
	}

	/// <summary>
	/// Copy and Merge for MsgResponseMentorData, whose two lists are rebuilt with the entry helpers
	/// above.
	/// </summary>
	public class MsgResponseMentorDataHelper
	{
	    /// <summary>
	    /// Rebuilds both lists from copies made by the entry helpers' Copy, then overwrites each
	    /// scalar listed here with src's value.
	    /// </summary>
	    public static void Copy(MsgResponseMentorData dest, MsgResponseMentorData src)
	    {
		dest.result = src.result;
		dest.master_list.Clear();
	foreach (SyncMentorMasterData i in src.master_list)
	{
		SyncMentorMasterData __sub_tmp_item = new SyncMentorMasterData();
			SyncMentorMasterDataHelper.Copy(__sub_tmp_item, i);
		dest.master_list.Add(__sub_tmp_item);
	    }

		dest.disciple_list.Clear();
	foreach (SyncMentorDiscipleData i in src.disciple_list)
	{
		SyncMentorDiscipleData __sub_tmp_item = new SyncMentorDiscipleData();
			SyncMentorDiscipleDataHelper.Copy(__sub_tmp_item, i);
		dest.disciple_list.Add(__sub_tmp_item);
	    }

		dest.total_score = src.total_score;
		dest.history_total_master_num = src.history_total_master_num;
		dest.history_total_disciple_num = src.history_total_disciple_num;
		dest.bill_board = src.bill_board;
		dest.pic_url = src.pic_url;
		dest.hist_gardener_point = src.hist_gardener_point;
	      }

	    /// <summary>
	    /// result and the later scalars follow the merge rule, yet both lists are cleared and
	    /// refilled from src every time. New entries are built with Copy, so no existing entry in
	    /// dest is merged with its counterpart.
	    /// </summary>
	    public static void Merge(MsgResponseMentorData dest, MsgResponseMentorData src)
	    {
		if(default(int) != src.result)
		    dest.result = src.result;
		dest.master_list.Clear();
	foreach (SyncMentorMasterData i in src.master_list)
	{
		SyncMentorMasterData __sub_tmp_item = new SyncMentorMasterData();
			SyncMentorMasterDataHelper.Copy(__sub_tmp_item, i);
		dest.master_list.Add(__sub_tmp_item);
	    }

		dest.disciple_list.Clear();
	foreach (SyncMentorDiscipleData i in src.disciple_list)
	{
		SyncMentorDiscipleData __sub_tmp_item = new SyncMentorDiscipleData();
			SyncMentorDiscipleDataHelper.Copy(__sub_tmp_item, i);
		dest.disciple_list.Add(__sub_tmp_item);
	    }

		if(default(int) != src.total_score)
		    dest.total_score = src.total_score;
		if(default(int) != src.history_total_master_num)
		    dest.history_total_master_num = src.history_total_master_num;
		if(default(int) != src.history_total_disciple_num)
		    dest.history_total_disciple_num = src.history_total_disciple_num;
		if("" != src.bill_board)
		    dest.bill_board = src.bill_board;
		if("" != src.pic_url)
		    dest.pic_url = src.pic_url;
		if(default(int) != src.hist_gardener_point)
		    dest.hist_gardener_point = src.hist_gardener_point;
	      }
	}

	/// <summary>
	/// Copy and Merge for a post-card request with a content string and two int type fields.
	/// </summary>
	public class MsgRequestPostCardHelper
	{
	    public static void Copy(MsgRequestPostCard dest, MsgRequestPostCard src)
	    {
		dest.card_content = src.card_content;
		dest.type = src.type;
		dest.card_type = src.card_type;
	      }

	    /// <summary>
	    /// An empty card_content or a zero type in src leaves dest's value untouched.
	    /// </summary>
	    public static void Merge(MsgRequestPostCard dest, MsgRequestPostCard src)
	    {
		if("" != src.card_content)
		    dest.card_content = src.card_content;
		if(default(int) != src.type)
		    dest.type = src.type;
		if(default(int) != src.card_type)
		    dest.card_type = src.card_type;
	      }
	}

	/// <summary>
	/// Result-only helper: Copy always overwrites the result, while Merge ignores a zero result.
	/// </summary>
	public class MsgResponsePostCardHelper
	{
	    public static void Copy(MsgResponsePostCard dest, MsgResponsePostCard src)
	    {
		dest.result = src.result;
	      }

	    public static void Merge(MsgResponsePostCard dest, MsgResponsePostCard src)
	    {
		if(default(int) != src.result)
		    dest.result = src.result;
	      }
	}

	/// <summary>
	/// Merge keeps dest.bill_board when src's is empty, so only Copy can set it back to "".
	/// </summary>
	public class MsgRequestUpdateMentorBillBoardHelper
	{
	    public static void Copy(MsgRequestUpdateMentorBillBoard dest, MsgRequestUpdateMentorBillBoard src)
	    {
		dest.bill_board = src.bill_board;
	      }

	    public static void Merge(MsgRequestUpdateMentorBillBoard dest, MsgRequestUpdateMentorBillBoard src)
	    {
		if("" != src.bill_board)
		    dest.bill_board = src.bill_board;
	      }
	}

	/// <summary>
	/// Same rules for the two fields of MsgReqsponseUpdateMentorBillBoard: result is skipped when 0
	/// and bill_board is skipped when empty.
	/// </summary>
	public class MsgReqsponseUpdateMentorBillBoardHelper
	{
	    public static void Copy(MsgReqsponseUpdateMentorBillBoard dest, MsgReqsponseUpdateMentorBillBoard src)
	    {
		dest.result = src.result;
		dest.bill_board = src.bill_board;
	      }

	    public static void Merge(MsgReqsponseUpdateMentorBillBoard dest, MsgReqsponseUpdateMentorBillBoard src)
	    {
		if(default(int) != src.result)
		    dest.result = src.result;
		if("" != src.bill_board)
		    dest.bill_board = src.bill_board;
	      }
	}

	public class MsgRequestGetMentorCardInfoListHelper
	{
	    public static void Copy(MsgRequestGetMentorCardInfoList dest, MsgRequestGetMentorCardInfoList src)
	    {
	      }

	    public static void Merge(MsgRequestGetMentorCardInfoList dest, MsgRequestGetMentorCardInfoList src)
	    {
	      }
	}

	/// <summary>
	/// Copy and Merge for MsgResponseGetMentorCardInfoList. Its list entries are copied with
	/// MentorCardInfoDataHelper.Copy.
	/// </summary>
	public class MsgResponseGetMentorCardInfoListHelper
	{
	    public static void Copy(MsgResponseGetMentorCardInfoList dest, MsgResponseGetMentorCardInfoList src)
	    {
		dest.result = src.result;
		dest.list.Clear();
	foreach (MentorCardInfoData i in src.list)
	{
		MentorCardInfoData __sub_tmp_item = new MentorCardInfoData();
			MentorCardInfoDataHelper.Copy(__sub_tmp_item, i);
		dest.list.Add(__sub_tmp_item);
	    }

	      }

	    public static void Merge(MsgResponseGetMentorCardInfoList dest, MsgResponseGetMentorCardInfoList src)
	    {
		if(default(int) != src.result)
		    dest.result = src.result;
		// Merge still replaces the whole list, building new MentorCardInfoData entries even when
		// src's list is empty.
		dest.list.Clear();
	foreach (MentorCardInfoData i in src.list)
	{
		MentorCardInfoData __sub_tmp_item = new MentorCardInfoData();
			MentorCardInfoDataHelper.Copy(__sub_tmp_item, i);
		dest.list.Add(__sub_tmp_item);
	    }

	      }
	}

	public class MsgRequestGetMentorForumCardDataListHelper
	{
	    public static void Copy(MsgRequestGetMentorForumCardDataList dest, MsgRequestGetMentorForumCardDataList src)
	    {
	      }

	    public static void Merge(MsgRequestGetMentorForumCardDataList dest, MsgRequestGetMentorForumCardDataList src)
	    {
	      }
	}

}
