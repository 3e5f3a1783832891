/*
 * Represents one moment with its author fields, text, send time, uid, icon key and server id, plus
 * three lists (pictures, likes, comments) and two optional nested messages (voice data and city
 * info). Write emits fields in ascending number from 1 to 16: scalars only when they are not at
 * their defaults, and each list entry as its own length-delimited sub-message. Read dispatches on
 * field number, appends list entries and creates nested objects on demand. It ties together
 * PicData, LikeData, CommentData and CityMomentInfo by calling each one's Read and Write inside a
 * sub-item scope. Properties are not declared in field-number order, so the switch and Write are
 * the reliable map of the wire layout.
 */
namespace game_common.net_msg {
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using ProtoBuf;
	using ProtoBuf.Net;
	
	
    [System.Serializable()]
    [ProtoBuf.ProtoContract(Name="MomentsPerData")]
	public partial class MomentsPerData : ProtoBuf.Net.Msg {
		
		private string _player_name = "";
		
		private uint _player_id = 0u;
		
		private int _player_model_id = 0;
		
		private int _level = 0;
		
		private int _career = 0;
		
		private string _contents = "";
		
		private uint _send_time = 0u;
		
		private string _uid = "";
		
		private uint _commment_auto_id = 0u;
		
		private string _icon_key = "";
		
		private int _server_id = 0;
		
		/// <summary>
		/// Lists start empty rather than null, so Read can append without a null check, and an
		/// instance that never saw field 7, 9 or 10 exposes an empty list.
		/// </summary>
		private global::System.Collections.Generic.List<PicData> _pic_data = new global::System.Collections.Generic.List<PicData>();
		
		private global::System.Collections.Generic.List<LikeData> _like_list = new global::System.Collections.Generic.List<LikeData>();
		
		private global::System.Collections.Generic.List<CommentData> _comment_list = new global::System.Collections.Generic.List<CommentData>();
		
		public MomentsPerData() {
			this.MsgId = 1449013998u;
        }
		
		[global::System.ComponentModel.DefaultValueAttribute("")]
		[ProtoBuf.ProtoMember(1, IsRequired=false, Name="player_name", DataFormat=ProtoBuf.DataFormat.Default)]
		public string player_name {
			get {
				return this._player_name;
			}
			set {
				this._player_name = value;
			}
		}
		
		[global::System.ComponentModel.DefaultValueAttribute(0L)]
		[ProtoBuf.ProtoMember(2, IsRequired=false, Name="player_id", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
		public uint player_id {
			get {
				return this._player_id;
			}
			set {
				this._player_id = value;
			}
		}
		
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		[ProtoBuf.ProtoMember(3, IsRequired=false, Name="player_model_id", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
		public int player_model_id {
			get {
				return this._player_model_id;
			}
			set {
				this._player_model_id = value;
			}
		}
		
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		[ProtoBuf.ProtoMember(4, IsRequired=false, Name="level", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
		public int level {
			get {
				return this._level;
			}
			set {
				this._level = value;
			}
		}
		
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		[ProtoBuf.ProtoMember(5, IsRequired=false, Name="career", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
		public int career {
			get {
				return this._career;
			}
			set {
				this._career = value;
			}
		}
		
		[global::System.ComponentModel.DefaultValueAttribute("")]
		[ProtoBuf.ProtoMember(6, IsRequired=false, Name="contents", DataFormat=ProtoBuf.DataFormat.Default)]
		public string contents {
			get {
				return this._contents;
			}
			set {
				this._contents = value;
			}
		}
		
		/// <summary>
		/// Field 8 sits between the list fields 7 and 9 on the wire, although it is declared among
		/// the scalars.
		/// </summary>
		[global::System.ComponentModel.DefaultValueAttribute(0L)]
		[ProtoBuf.ProtoMember(8, IsRequired=false, Name="send_time", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
		public uint send_time {
			get {
				return this._send_time;
			}
			set {
				this._send_time = value;
			}
		}
		
		[global::System.ComponentModel.DefaultValueAttribute("")]
		[ProtoBuf.ProtoMember(11, IsRequired=false, Name="uid", DataFormat=ProtoBuf.DataFormat.Default)]
		public string uid {
			get {
				return this._uid;
			}
			set {
				this._uid = value;
			}
		}
		
		[global::System.ComponentModel.DefaultValueAttribute(0L)]
		[ProtoBuf.ProtoMember(12, IsRequired=false, Name="commment_auto_id", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
		public uint commment_auto_id {
			get {
				return this._commment_auto_id;
			}
			set {
				this._commment_auto_id = value;
			}
		}
		
		/// <summary>
		/// Null unless field 13 was read or assigned; Write skips it when null.
		/// </summary>
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		[ProtoBuf.ProtoMember(13, IsRequired=false, Name="voice_data", DataFormat=ProtoBuf.DataFormat.Default)]
		public ChatVoice voice_data { get; set; }
		
		/// <summary>
		/// Null unless field 14 arrived or was assigned; Read creates it on first sight and merges
		/// later occurrences into the same object.
		/// </summary>
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		[ProtoBuf.ProtoMember(14, IsRequired=false, Name="city_info", DataFormat=ProtoBuf.DataFormat.Default)]
		public CityMomentInfo city_info { get; set; }
		
		[global::System.ComponentModel.DefaultValueAttribute("")]
		[ProtoBuf.ProtoMember(15, IsRequired=false, Name="icon_key", DataFormat=ProtoBuf.DataFormat.Default)]
		public string icon_key {
			get {
				return this._icon_key;
			}
			set {
				this._icon_key = value;
			}
		}
		
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		[ProtoBuf.ProtoMember(16, IsRequired=false, Name="server_id", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
		public int server_id {
			get {
				return this._server_id;
			}
			set {
				this._server_id = value;
			}
		}
		
		/// <summary>
		/// Repeated field with no DefaultValue: every element is written under field number 7, and
		/// an empty list writes nothing.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, Name="pic_data", DataFormat=global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<PicData> pic_data {
			get {
				return this._pic_data;
			}
			set {
				this._pic_data = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(9, Name="like_list", DataFormat=global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<LikeData> like_list {
			get {
				return this._like_list;
			}
			set {
				this._like_list = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(10, Name="comment_list", DataFormat=global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<CommentData> comment_list {
			get {
				return this._comment_list;
			}
			set {
				this._comment_list = value;
			}
		}
		
		public override void Read(ProtoBuf.ProtoReader reader) {
			int num;
			// The outer loop ends when ReadFieldHeader returns 0; a field number absent from the
			// switch is skipped.
			while (((num = reader.ReadFieldHeader()) > 0)) {
				int field = reader.FieldNumber;
				switch (field) {
					case 1:
						this.player_name = reader.ReadString();
						break;
					case 2:
						this.player_id = reader.ReadUInt32();
						break;
					case 3:
						this.player_model_id = reader.ReadInt32();
						break;
					case 4:
						this.level = reader.ReadInt32();
						break;
					case 5:
						this.career = reader.ReadInt32();
						break;
					case 6:
						this.contents = reader.ReadString();
						break;
					case 7:
						// The field number is captured so that TryReadFieldHeader consumes a
						// further header only if it carries the same number, keeping a run of
						// adjacent entries inside this case.
						int num7 = reader.FieldNumber;
						do {
							// Each entry is its own length-delimited sub-message; StartSubItem
							// bounds the nested PicData.Read to that length.
							ProtoBuf.SubItemToken token7 = ProtoBuf.ProtoReader.StartSubItem(reader);
							PicData obj7 = new PicData();
							obj7.Read(reader);
							// Entries are appended, not replaced, so calling Read on an instance
							// that already holds pictures keeps the old ones and adds the new ones
							// after them.
							this.pic_data.Add(obj7);
							ProtoBuf.ProtoReader.EndSubItem(token7, reader);
						}
						while (reader.TryReadFieldHeader(num7));
						break;
					case 8:
						this.send_time = reader.ReadUInt32();
						break;
					case 9:
						int num9 = reader.FieldNumber;
						do {
							ProtoBuf.SubItemToken token9 = ProtoBuf.ProtoReader.StartSubItem(reader);
							LikeData obj9 = new LikeData();
							obj9.Read(reader);
							// Same run-of-entries pattern as field 7, for LikeData; each LikeData
							// reads its own nested player inside this sub-item.
							this.like_list.Add(obj9);
							ProtoBuf.ProtoReader.EndSubItem(token9, reader);
						}
						while (reader.TryReadFieldHeader(num9));
						break;
					case 10:
						int num10 = reader.FieldNumber;
						do {
							ProtoBuf.SubItemToken token10 = ProtoBuf.ProtoReader.StartSubItem(reader);
							CommentData obj10 = new CommentData();
							obj10.Read(reader);
							// Same pattern for comments; their order in the list matches their
							// order on the wire.
							this.comment_list.Add(obj10);
							ProtoBuf.ProtoReader.EndSubItem(token10, reader);
						}
						while (reader.TryReadFieldHeader(num10));
						break;
					case 11:
						this.uid = reader.ReadString();
						break;
					case 12:
						this.commment_auto_id = reader.ReadUInt32();
						break;
					case 13:
						ProtoBuf.SubItemToken token13 = ProtoBuf.ProtoReader.StartSubItem(reader);
						// Created only on first occurrence; a repeated field 13 merges into the
						// existing object.
						if ((this.voice_data == null)) {
							this.voice_data = new ChatVoice();
						}
						this.voice_data.Read(reader);
						ProtoBuf.ProtoReader.EndSubItem(token13, reader);
						break;
					case 14:
						ProtoBuf.SubItemToken token14 = ProtoBuf.ProtoReader.StartSubItem(reader);
						if ((this.city_info == null)) {
							this.city_info = new CityMomentInfo();
						}
						this.city_info.Read(reader);
						ProtoBuf.ProtoReader.EndSubItem(token14, reader);
						break;
					case 15:
						this.icon_key = reader.ReadString();
						break;
					case 16:
						this.server_id = reader.ReadInt32();
						break;
					default:
						reader.SkipField();
						break;
				}
			}
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer) {
			if ((this.player_name != "")) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(this.player_name, writer);
			}
			if ((this.player_id != 0)) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(this.player_id, writer);
			}
			if ((this.player_model_id != 0)) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.player_model_id, writer);
			}
			if ((this.level != 0)) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.level, writer);
			}
			if ((this.career != 0)) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.career, writer);
			}
			if ((this.contents != "")) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(this.contents, writer);
			}
			// A list set to null writes nothing, the same as an empty list.
			if ((this.pic_data != null)) {
				global::System.Collections.Generic.List<PicData>.Enumerator enumerator7 = this.pic_data.GetEnumerator();
				while (enumerator7.MoveNext()) {
					PicData obj7 = enumerator7.Current;
					// Each element gets its own header and length prefix, the unpacked layout that
					// the do-while loop in Read consumes.
					ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
					ProtoBuf.SubItemToken token7 = ProtoBuf.ProtoWriter.StartSubItem(obj7, writer);
					obj7.Write(writer);
					ProtoBuf.ProtoWriter.EndSubItem(token7, writer);
				}
			}
			// Written after the pictures to keep ascending field-number order.
			if ((this.send_time != 0)) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(this.send_time, writer);
			}
			if ((this.like_list != null)) {
				global::System.Collections.Generic.List<LikeData>.Enumerator enumerator9 = this.like_list.GetEnumerator();
				while (enumerator9.MoveNext()) {
					LikeData obj9 = enumerator9.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, writer);
					ProtoBuf.SubItemToken token9 = ProtoBuf.ProtoWriter.StartSubItem(obj9, writer);
					obj9.Write(writer);
					ProtoBuf.ProtoWriter.EndSubItem(token9, writer);
				}
			}
			if ((this.comment_list != null)) {
				global::System.Collections.Generic.List<CommentData>.Enumerator enumerator10 = this.comment_list.GetEnumerator();
				while (enumerator10.MoveNext()) {
					CommentData obj10 = enumerator10.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, writer);
					ProtoBuf.SubItemToken token10 = ProtoBuf.ProtoWriter.StartSubItem(obj10, writer);
					obj10.Write(writer);
					ProtoBuf.ProtoWriter.EndSubItem(token10, writer);
				}
			}
			if ((this.uid != "")) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(this.uid, writer);
			}
			if ((this.commment_auto_id != 0)) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(this.commment_auto_id, writer);
			}
			// Nested messages use the String wire type, meaning length-delimited; the length is
			// settled between StartSubItem and EndSubItem.
			if ((this.voice_data != null)) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token13 = ProtoBuf.ProtoWriter.StartSubItem(this.voice_data, writer);
				this.voice_data.Write(writer);
				ProtoBuf.ProtoWriter.EndSubItem(token13, writer);
			}
			if ((this.city_info != null)) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token14 = ProtoBuf.ProtoWriter.StartSubItem(this.city_info, writer);
				this.city_info.Write(writer);
				ProtoBuf.ProtoWriter.EndSubItem(token14, writer);
			}
			if ((this.icon_key != "")) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(this.icon_key, writer);
			}
			// server_id is a signed int here, while the fields of the same name in CommentData and
			// MomentsPlayerData are uint; zero is omitted in each case.
			if ((this.server_id != 0)) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.server_id, writer);
			}
		}
	}
}
