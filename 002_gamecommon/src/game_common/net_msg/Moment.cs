/*
 * Defines the network messages for a player's moments feed: post summaries, received gifts, a
 * player's moments profile, notices that carry the acting player, and lists of followed players.
 * Each class writes its own protobuf encoding by hand. Write emits only the fields that differ
 * from their defaults, in ascending field number. Read loops over field headers, picks a case by
 * field number and skips numbers it does not know. Container classes nest other messages as
 * length-delimited sub-items, so the field numbers in the attributes, in Read and in Write must
 * stay in step.
 */
namespace game_common.net_msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PlayerMomentUidData")]
	public class PlayerMomentUidData : global::ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Sets the inherited MsgId to this type's fixed number, so every instance carries it,
		/// including instances that a containing message's Read creates for list entries.
		/// </summary>
		public PlayerMomentUidData()
		{
			MsgId = 3210395452;
		}
		
		/// <summary>
		/// Field 1 is length-delimited on the wire. DefaultValue("") matches the test in Write, so
		/// an empty uid is never sent, and a reader that sees no field 1 keeps this initializer.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string uid = "";
		
		/// <summary>
		/// Encoded as a plain varint, because TwosComplement here means no zigzag step. For
		/// example, 300 goes out as the header byte 0x10 (field 2, wire type 0) followed by 0xAC
		/// 0x02. Zero is omitted, so a zero count and a missing field read back the same.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="send_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint send_times = default(uint);
		
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="is_exist", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint is_exist = default(uint);
		
		        /// <summary>
		        /// Fills this instance until ReadFieldHeader returns 0. That happens at the end of
		        /// the stream or, inside a sub-item, at the end of that sub-item's length. Fields
		        /// not present on the wire keep their current values, so reading into a reused
		        /// instance mixes old and new data.
		        /// </summary>
		        public override void Read(ProtoBuf.ProtoReader reader)
        {
            int num;
            // If a field number arrives twice, the later value overwrites the earlier one, because
            // each case simply assigns.
            while ((num = reader.ReadFieldHeader()) > 0)
                        switch (num) {
                            
				case 1:
					uid = reader.ReadString();
					break;
				
                            
				case 2:
					send_times = reader.ReadUInt32();
					break;
				
                            
				case 3:
					is_exist = reader.ReadUInt32();
					break;
				
                            // Unknown field numbers are skipped instead of rejected, so a sender
                            // with extra fields can still be read. SkipField consumes that field's
                            // data so the next header lines up.
                            default:
				reader.SkipField();
				break;
			}
		}
		
			/// <summary>
			/// Each header names a wire type: String for length-delimited text or sub-messages, and
			/// Variant for varints. That type must agree with what the matching Read case consumes
			/// for the same number.
			/// </summary>
			public override void Write(ProtoBuf.ProtoWriter writer)
		{
			
			
				// A uid of "" writes nothing. After a round trip the reader still sees "" from the
				// field initializer, so the empty value survives without costing any bytes.
				if(uid != ("")) {
					ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
					ProtoBuf.ProtoWriter.WriteString(uid, writer);
				}
				
				if(send_times != default(uint)) {
					ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteUInt32(send_times, writer);
				}
				
				// Only a nonzero flag is sent, so the reader cannot tell an explicit 0 from a
				// field that was never sent.
				if(is_exist != default(uint)) {
					ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteUInt32(is_exist, writer);
				}

		}
	
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PlayerMomentGiftReceiveData")]
	public class PlayerMomentGiftReceiveData : global::ProtoBuf.Net.Msg
	{
		public PlayerMomentGiftReceiveData()
		{
			// Sets the inherited MsgId to this type's own fixed number; each message class in this
			// namespace uses a different one.
			MsgId = 3077923539;
		}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="send_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string send_name = "";
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="send_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint send_num = default(uint);
		
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="send_item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint send_item_id = default(uint);
		
		/// <summary>
		/// Like every uint field here, it is sent as a varint whose length depends on the value:
		/// values below 128 take one byte and the maximum, 4294967295, takes five.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="send_add_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint send_add_value = default(uint);
		
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="send_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint send_time = default(uint);
		
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="send_player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint send_player_id = default(uint);
		
		        /// <summary>
		        /// Same header-driven loop as PlayerMomentUidData.Read. Fields 1 to 6 are read in
		        /// whatever order they arrive on the wire, not the order Write uses.
		        /// </summary>
		        public override void Read(ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
                        switch (num) {
                            
				case 1:
					send_name = reader.ReadString();
					break;
				
                            
				case 2:
					send_num = reader.ReadUInt32();
					break;
				
                            
				case 3:
					send_item_id = reader.ReadUInt32();
					break;
				
                            
				case 4:
					send_add_value = reader.ReadUInt32();
					break;
				
                            
				case 5:
					send_time = reader.ReadUInt32();
					break;
				
                            
				case 6:
					send_player_id = reader.ReadUInt32();
					break;
				
                            // A field with a known number but an unexpected wire type is not
                            // routed here. It reaches ReadString or ReadUInt32, which work from
                            // the wire type the header declared.
                            default:
				reader.SkipField();
				break;
			}
		}
		
			/// <summary>
			/// Six independent checks. A gift with every field at its default produces an empty
			/// body, which is still valid and reads back as a fresh instance.
			/// </summary>
			public override void Write(ProtoBuf.ProtoWriter writer)
		{
			
			
				// The sender name goes out as a length-prefixed string. An empty name is treated
				// as absent.
				if(send_name != ("")) {
					ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
					ProtoBuf.ProtoWriter.WriteString(send_name, writer);
				}
				
				if(send_num != default(uint)) {
					ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteUInt32(send_num, writer);
				}
				
				if(send_item_id != default(uint)) {
					ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteUInt32(send_item_id, writer);
				}
				
				if(send_add_value != default(uint)) {
					ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteUInt32(send_add_value, writer);
				}
				
				if(send_time != default(uint)) {
					ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteUInt32(send_time, writer);
				}
				
				if(send_player_id != default(uint)) {
					ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteUInt32(send_player_id, writer);
				}

		}
	
	}
	
	/// <summary>
	/// The largest message in this namespace: 16 fields, of which one is a repeated list and three
	/// are nested messages read through their own Read methods.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PlayerMomentsData")]
	public class PlayerMomentsData : global::ProtoBuf.Net.Msg
	{
		public PlayerMomentsData()
		{
			MsgId = 458523999;
		}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint player_id = default(uint);
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="player_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string player_name = "";
		
		/// <summary>
		/// This repeated field has no DefaultValue or IsRequired. The list is created up front so
		/// Read can append without a null check, and Write sends one length-delimited entry per
		/// element.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, Name="moment_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<game_common.net_msg.PlayerMomentUidData> moment_list = new System.Collections.Generic.List<game_common.net_msg.PlayerMomentUidData>();
		
		/// <summary>
		/// Null means absent. Write skips it, and Read creates an instance only when field 4
		/// appears.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="player_icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public game_common.net_msg.MomentPlayerIcon player_icon = null;
		
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="player_model_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint player_model_id = default(uint);
		
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="popularity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint popularity = default(uint);
		
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="location", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public game_common.net_msg.CityMomentInfo location = null;
		
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint level = default(uint);
		
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name="career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint career = default(uint);
		
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name="description", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string description = "";
		
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name="server_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint server_id = default(uint);
		
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name="auto_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint auto_id = default(uint);
		
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name="fans_page", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint fans_page = default(uint);
		
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name="is_examine", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint is_examine = default(uint);
		
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name="examine_icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string examine_icon = "";
		
		/// <summary>
		/// Field 16's header needs two bytes: (16 &lt;&lt; 3) | 2 = 130, sent as the varint 0x82
		/// 0x01. Fields 1 to 15 fit in one header byte.
		/// </summary>
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name="appearance_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public game_common.net_msg.PlayerAppearanceData appearance_data = null;
		
		        /// <summary>
		        /// Nested messages are bracketed by StartSubItem and EndSubItem tokens, so each
		        /// nested Read stops at its own length and control returns to this loop for the
		        /// next header.
		        /// </summary>
		        public override void Read(ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
                        switch (num) {
                            
				case 1:
					player_id = reader.ReadUInt32();
					break;
				
                            
				case 2:
					player_name = reader.ReadString();
					break;
				
                            
				case 3:
                                    // Reads consecutive field-3 entries in one pass.
                                    // TryReadFieldHeader(3) consumes the next header only when it
                                    // is also field 3, leaving any other header for the outer
                                    // loop. Entries are appended to what the list already holds,
                                    // and a later, non-adjacent field 3 re-enters this case and
                                    // keeps appending.
                                    do {
						 // The token has to go back to EndSubItem after obj42.Read. Without it the
						 // reader would not return to the parent's boundary and would misread the
						 // following fields.
						 var token42 = ProtoBuf.ProtoReader.StartSubItem(reader);
						 var obj42 = new game_common.net_msg.PlayerMomentUidData();
						 obj42.Read(reader);
						 moment_list.Add(obj42);
						 ProtoBuf.ProtoReader.EndSubItem(token42, reader);
					} while (reader.TryReadFieldHeader(3));
					 
						break;

				case 4:
					 var token44 = ProtoBuf.ProtoReader.StartSubItem(reader);
					 // An existing player_icon is read into rather than replaced, so the new
					 // fields merge over the old ones. This follows protobuf's rule for a singular
					 // message field that appears more than once.
					 if (this.player_icon == null) {
			 			player_icon = new game_common.net_msg.MomentPlayerIcon();
					}
			 		player_icon.Read(reader);
					 ProtoBuf.ProtoReader.EndSubItem(token44, reader);
					break;
				
                            
				case 5:
					player_model_id = reader.ReadUInt32();
					break;
				
                            
				case 6:
					popularity = reader.ReadUInt32();
					break;
				
                            
				case 7:
					 var token45 = ProtoBuf.ProtoReader.StartSubItem(reader);
					 // The same merge-or-create step as field 4. A location already set before
					 // Read keeps any fields the incoming sub-item does not carry.
					 if (this.location == null) {
			 			location = new game_common.net_msg.CityMomentInfo();
					}
			 		location.Read(reader);
					 ProtoBuf.ProtoReader.EndSubItem(token45, reader);
					break;
				
                            
				case 8:
					level = reader.ReadUInt32();
					break;
				
                            
				case 9:
					career = reader.ReadUInt32();
					break;
				
                            
				case 10:
					description = reader.ReadString();
					break;
				
                            
				case 11:
					server_id = reader.ReadUInt32();
					break;
				
                            
				case 12:
					auto_id = reader.ReadUInt32();
					break;
				
                            
				case 13:
					fans_page = reader.ReadUInt32();
					break;
				
                            
				case 14:
					is_examine = reader.ReadUInt32();
					break;
				
                            
				case 15:
					examine_icon = reader.ReadString();
					break;
				
                            
				case 16:
					 var token46 = ProtoBuf.ProtoReader.StartSubItem(reader);
					 // Same merge-or-create step for field 16. The nested type's own Read decides
					 // which of its fields are present.
					 if (this.appearance_data == null) {
			 			appearance_data = new game_common.net_msg.PlayerAppearanceData();
					}
			 		appearance_data.Read(reader);
					 ProtoBuf.ProtoReader.EndSubItem(token46, reader);
					break;
				
                            default:
				reader.SkipField();
				break;
			}
		}
		
			/// <summary>
			/// Scalars and strings follow the default-skip rule. Nested messages are written
			/// whenever non-null, and the list is written element by element.
			/// </summary>
			public override void Write(ProtoBuf.ProtoWriter writer)
		{
			
			
				if(player_id != default(uint)) {
					ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteUInt32(player_id, writer);
				}
				
				if(player_name != ("")) {
					ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
					ProtoBuf.ProtoWriter.WriteString(player_name, writer);
				}
				
				// Each element gets its own field-3 header with wire type String. StartSubItem and
				// EndSubItem let the writer record the element's byte length around item.Write. An
				// empty list writes nothing and reads back as an empty list, and a null list reads
				// back as empty too.
				if (moment_list != null) {
                    foreach (var item in moment_list) {
						ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
						var tokenItem3 = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
						item.Write(writer);
						ProtoBuf.ProtoWriter.EndSubItem(tokenItem3, writer);
					}
				}
				
				// A nested message is written only when present. An instance with all fields at
				// their defaults is still written, as a zero-length sub-item, and reads back as a
				// non-null object, unlike a null one.
				if(player_icon != null) {
					ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
					var tokenplayer_icon4 = ProtoBuf.ProtoWriter.StartSubItem(player_icon, writer);
					player_icon.Write(writer);
					ProtoBuf.ProtoWriter.EndSubItem(tokenplayer_icon4, writer);
				}	
				
				if(player_model_id != default(uint)) {
					ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteUInt32(player_model_id, writer);
				}
				
				if(popularity != default(uint)) {
					ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteUInt32(popularity, writer);
				}
				
				if(location != null) {
					ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
					var tokenlocation7 = ProtoBuf.ProtoWriter.StartSubItem(location, writer);
					location.Write(writer);
					ProtoBuf.ProtoWriter.EndSubItem(tokenlocation7, writer);
				}	
				
				if(level != default(uint)) {
					ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteUInt32(level, writer);
				}
				
				if(career != default(uint)) {
					ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteUInt32(career, writer);
				}
				
				// Description is free text sent as a length-prefixed string. The empty string is
				// indistinguishable from absent.
				if(description != ("")) {
					ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, writer);
					ProtoBuf.ProtoWriter.WriteString(description, writer);
				}
				
				if(server_id != default(uint)) {
					ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteUInt32(server_id, writer);
				}
				
				if(auto_id != default(uint)) {
					ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteUInt32(auto_id, writer);
				}
				
				if(fans_page != default(uint)) {
					ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteUInt32(fans_page, writer);
				}
				
				if(is_examine != default(uint)) {
					ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteUInt32(is_examine, writer);
				}
				
				if(examine_icon != ("")) {
					ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.String, writer);
					ProtoBuf.ProtoWriter.WriteString(examine_icon, writer);
				}
				
				// Last field written. Its header costs two bytes because its number is above 15.
				if(appearance_data != null) {
					ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.String, writer);
					var tokenappearance_data16 = ProtoBuf.ProtoWriter.StartSubItem(appearance_data, writer);
					appearance_data.Write(writer);
					ProtoBuf.ProtoWriter.EndSubItem(tokenappearance_data16, writer);
				}	

		}
	
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PlayerMomentsGiftReceiveList")]
	public class PlayerMomentsGiftReceiveList : global::ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Sets the inherited MsgId to this list type's own fixed number, separate from the MsgId
		/// of the PlayerMomentGiftReceiveData entries it holds.
		/// </summary>
		public PlayerMomentsGiftReceiveList()
		{
			MsgId = 1367782908;
		}
		
		/// <summary>
		/// The only member. A message that holds no gifts serializes to zero bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name="reveive_gifts", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<game_common.net_msg.PlayerMomentGiftReceiveData> reveive_gifts = new System.Collections.Generic.List<game_common.net_msg.PlayerMomentGiftReceiveData>();
		
		        public override void Read(ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
                        switch (num) {
                            
				case 1:
                                    // Same consecutive-entry loop as moment_list. Each gift is
                                    // read into a new PlayerMomentGiftReceiveData and appended, so
                                    // entries keep their wire order.
                                    do {
						 var token35 = ProtoBuf.ProtoReader.StartSubItem(reader);
						 var obj35 = new game_common.net_msg.PlayerMomentGiftReceiveData();
						 obj35.Read(reader);
						 reveive_gifts.Add(obj35);
						 ProtoBuf.ProtoReader.EndSubItem(token35, reader);
					} while (reader.TryReadFieldHeader(1));
					 
						break;

				                            default:
				reader.SkipField();
				break;
			}
		}
		
			public override void Write(ProtoBuf.ProtoWriter writer)
		{
			
			
				// One field-1 header per gift. The order of the list is the order on the wire, and
				// a reader rebuilds the list in that order.
				if (reveive_gifts != null) {
                    foreach (var item in reveive_gifts) {
						ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
						var tokenItem1 = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
						item.Write(writer);
						ProtoBuf.ProtoWriter.EndSubItem(tokenItem1, writer);
					}
				}

		}
	
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PlayerMomentsSimpleData")]
	public class PlayerMomentsSimpleData : global::ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Sets the inherited MsgId. This type is also used nested, inside notices and attention
		/// lists, where each nested instance gets the same id.
		/// </summary>
		public PlayerMomentsSimpleData()
		{
			MsgId = 3214328233;
		}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint player_id = default(uint);
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="player_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string player_name = "";
		
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="player_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint player_level = default(uint);
		
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="player_career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint player_career = default(uint);
		
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="player_model_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint player_model_id = default(uint);
		
		/// <summary>
		/// Here player_icon is a plain string in field 6. In PlayerMomentsData the field with this
		/// name is a nested message in field 4, so the two are not interchangeable on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="player_icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string player_icon = "";
		
		        /// <summary>
		        /// Six flat fields and no nesting, so this Read never opens a sub-item. When this
		        /// type is nested, the parent's StartSubItem limits where the loop ends.
		        /// </summary>
		        public override void Read(ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
                        switch (num) {
                            
				case 1:
					player_id = reader.ReadUInt32();
					break;
				
                            
				case 2:
					player_name = reader.ReadString();
					break;
				
                            
				case 3:
					player_level = reader.ReadUInt32();
					break;
				
                            
				case 4:
					player_career = reader.ReadUInt32();
					break;
				
                            
				case 5:
					player_model_id = reader.ReadUInt32();
					break;
				
                            
				case 6:
					player_icon = reader.ReadString();
					break;
				
                            default:
				reader.SkipField();
				break;
			}
		}
		
			/// <summary>
			/// An all-default instance writes an empty body. A parent that holds it as non-null
			/// still emits a zero-length sub-item for it.
			/// </summary>
			public override void Write(ProtoBuf.ProtoWriter writer)
		{
			
			
				if(player_id != default(uint)) {
					ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteUInt32(player_id, writer);
				}
				
				if(player_name != ("")) {
					ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
					ProtoBuf.ProtoWriter.WriteString(player_name, writer);
				}
				
				if(player_level != default(uint)) {
					ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteUInt32(player_level, writer);
				}
				
				if(player_career != default(uint)) {
					ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteUInt32(player_career, writer);
				}
				
				if(player_model_id != default(uint)) {
					ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteUInt32(player_model_id, writer);
				}
				
				if(player_icon != ("")) {
					ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
					ProtoBuf.ProtoWriter.WriteString(player_icon, writer);
				}

		}
	
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PlayerMomentsDataNoticeData")]
	public class PlayerMomentsDataNoticeData : global::ProtoBuf.Net.Msg
	{
		public PlayerMomentsDataNoticeData()
		{
			// Sets the inherited MsgId for the notice type.
			MsgId = 4115147785;
		}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string uid = "";
		
		/// <summary>
		/// A uint flag where only nonzero is sent, so 0 and absent read back the same.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="is_like", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint is_like = default(uint);
		
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="comments", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string comments = "";
		
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="send_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint send_time = default(uint);
		
		/// <summary>
		/// Nested player data for the notice. Null means absent, and Read creates it only when
		/// field 5 arrives.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="op_player_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public game_common.net_msg.PlayerMomentsSimpleData op_player_data = null;
		
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="simple_content", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string simple_content = "";
		
		        /// <summary>
		        /// Fields 1 to 4 and 6 are flat. Only field 5 opens a sub-item.
		        /// </summary>
		        public override void Read(ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
                        switch (num) {
                            
				case 1:
					uid = reader.ReadString();
					break;
				
                            
				case 2:
					is_like = reader.ReadUInt32();
					break;
				
                            
				case 3:
					comments = reader.ReadString();
					break;
				
                            
				case 4:
					send_time = reader.ReadUInt32();
					break;
				
                            
				case 5:
					 // Reads into an existing op_player_data if one is already set, merging
					 // fields. Otherwise it creates a new instance first.
					 var token24 = ProtoBuf.ProtoReader.StartSubItem(reader);
					 if (this.op_player_data == null) {
			 			op_player_data = new game_common.net_msg.PlayerMomentsSimpleData();
					}
			 		op_player_data.Read(reader);
					 ProtoBuf.ProtoReader.EndSubItem(token24, reader);
					break;
				
                            
				case 6:
					simple_content = reader.ReadString();
					break;
				
                            default:
				reader.SkipField();
				break;
			}
		}
		
			public override void Write(ProtoBuf.ProtoWriter writer)
		{
			
			
				if(uid != ("")) {
					ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
					ProtoBuf.ProtoWriter.WriteString(uid, writer);
				}
				
				if(is_like != default(uint)) {
					ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteUInt32(is_like, writer);
				}
				
				if(comments != ("")) {
					ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
					ProtoBuf.ProtoWriter.WriteString(comments, writer);
				}
				
				if(send_time != default(uint)) {
					ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteUInt32(send_time, writer);
				}
				
				// Written as a length-delimited sub-item with field number 5. The writer takes the
				// length from what op_player_data.Write emits between the two token calls.
				if(op_player_data != null) {
					ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
					var tokenop_player_data5 = ProtoBuf.ProtoWriter.StartSubItem(op_player_data, writer);
					op_player_data.Write(writer);
					ProtoBuf.ProtoWriter.EndSubItem(tokenop_player_data5, writer);
				}	
				
				// Trailing text field. It is omitted when empty, like the other strings in this
				// class.
				if(simple_content != ("")) {
					ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
					ProtoBuf.ProtoWriter.WriteString(simple_content, writer);
				}

		}
	
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PlayerMomentsDataNoticeList")]
	public class PlayerMomentsDataNoticeList : global::ProtoBuf.Net.Msg
	{
		public PlayerMomentsDataNoticeList()
		{
			MsgId = 477308786;
		}
		
		/// <summary>
		/// The only member: a list of notices, each of which may nest its own player data.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name="notice_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<game_common.net_msg.PlayerMomentsDataNoticeData> notice_list = new System.Collections.Generic.List<game_common.net_msg.PlayerMomentsDataNoticeData>();
		
		        public override void Read(ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
                        switch (num) {
                            
				case 1:
                                    // Consecutive field-1 entries are read in one pass. Each
                                    // notice's nested field 5 is handled inside obj31.Read, within
                                    // this entry's sub-item bounds.
                                    do {
						 var token31 = ProtoBuf.ProtoReader.StartSubItem(reader);
						 var obj31 = new game_common.net_msg.PlayerMomentsDataNoticeData();
						 obj31.Read(reader);
						 notice_list.Add(obj31);
						 ProtoBuf.ProtoReader.EndSubItem(token31, reader);
					} while (reader.TryReadFieldHeader(1));
					 
						break;

				                            default:
				reader.SkipField();
				break;
			}
		}
		
			public override void Write(ProtoBuf.ProtoWriter writer)
		{
			
			
				// Each notice is wrapped as its own field-1 sub-item. Nested player data is
				// written inside it by the notice's Write, giving two levels of length prefixes.
				if (notice_list != null) {
                    foreach (var item in notice_list) {
						ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
						var tokenItem1 = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
						item.Write(writer);
						ProtoBuf.ProtoWriter.EndSubItem(tokenItem1, writer);
					}
				}

		}
	
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PlayerMomentsAttentionDataList")]
	public class PlayerMomentsAttentionDataList : global::ProtoBuf.Net.Msg
	{
		public PlayerMomentsAttentionDataList()
		{
			// Sets the inherited MsgId for the attention list.
			MsgId = 2189114325;
		}
		
		/// <summary>
		/// Holds PlayerMomentsSimpleData entries directly, the same element type a notice nests in
		/// its field 5.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name="attention_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<game_common.net_msg.PlayerMomentsSimpleData> attention_list = new System.Collections.Generic.List<game_common.net_msg.PlayerMomentsSimpleData>();
		
		        public override void Read(ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
                        switch (num) {
                            
				case 1:
                                    // Same consecutive-entry loop as the other lists. Appends to
                                    // any entries already present instead of clearing first.
                                    do {
						 var token33 = ProtoBuf.ProtoReader.StartSubItem(reader);
						 var obj33 = new game_common.net_msg.PlayerMomentsSimpleData();
						 obj33.Read(reader);
						 attention_list.Add(obj33);
						 ProtoBuf.ProtoReader.EndSubItem(token33, reader);
					} while (reader.TryReadFieldHeader(1));
					 
						break;

				                            default:
				reader.SkipField();
				break;
			}
		}
		
			public override void Write(ProtoBuf.ProtoWriter writer)
		{
			
			
				// One field-1 sub-item per followed player. A null list and an empty list both
				// write nothing, and both read back as an empty list.
				if (attention_list != null) {
                    foreach (var item in attention_list) {
						ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
						var tokenItem1 = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
						item.Write(writer);
						ProtoBuf.ProtoWriter.EndSubItem(tokenItem1, writer);
					}
				}

		}
	
	}
	
}
