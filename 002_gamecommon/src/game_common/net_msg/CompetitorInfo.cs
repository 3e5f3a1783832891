/*
 * Message classes for competitor records, competitor lookups and vote records, each reading and
 * writing its own fields with protobuf-net's ProtoReader and ProtoWriter, plus static helpers that
 * copy or merge one message into another. CompetitorInfo is the shared record: the find and show
 * responses embed one, the list response carries a repeated list of them, and each one embeds a
 * DyeData sub-message. VoteRecordInfo fills the same role inside the vote-records response. Every
 * Read loops over field headers, dispatching on field number and skipping unknown ones, while
 * every Write emits only fields that differ from their default, so on the wire a zero or empty
 * value looks the same as an absent one. Nested messages are framed with StartSubItem and
 * EndSubItem on both sides, and the Merge helpers overwrite a field only when the source value is
 * non-default.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace game_common.net_msg
{
  /// <summary>
  /// One competitor's record, sent alone inside the find and show responses and as an element of
  /// the list response.
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"CompetitorInfo")]
  public class CompetitorInfo : ProtoBuf.Net.Msg
  {     
		public CompetitorInfo()
		{
			// MsgId is set per class in each constructor, and neither Read nor Write below touches
			// it, so it is not part of the encoded field data.
			MsgId = 2884379950;
		}
		 
         
        /// <summary>
        /// Read and Write use literal field numbers rather than these attributes, so renumbering a
        /// field here means changing the matching case label in Read and the header in Write as
        /// well.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"voice_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int voice_id;

        /// <summary>
        /// Unsigned, and read and written with the UInt32 calls, so values above int.MaxValue
        /// round-trip without turning negative.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"competitor_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint competitor_id;

        /// <summary>
        /// String fields start as "" rather than null, so Write's != "" checks and the Merge
        /// helper's comparisons treat an unset string as empty and leave it out.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"competitor_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string competitor_name = "";

        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"competitor_level", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string competitor_level = "";

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"competitor_sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int competitor_sex;

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"competitor_career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int competitor_career;

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"competitor_model_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int competitor_model_id;

        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string guild_name = "";

        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"web_voice_uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string web_voice_uid = "";

        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"voice_intro", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string voice_intro = "";

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"vote_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int vote_num;

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"is_care", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int is_care;

        /// <summary>
        /// Repeated field with no default attribute. Write emits it unpacked, one header per
        /// element, and Read accepts both packed and unpacked input.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, Name=@"voice_details", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> voice_details = new List<int>();
        /// <summary>
        /// Null means absent. Write skips it, and Read creates the instance only when field 14
        /// arrives.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"dyedata", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public game_common.net_msg.DyeData dyedata;
        /// <summary>
        /// Fills this instance from the reader's current message. Scalars and strings are
        /// overwritten by the last occurrence of their field, the list is appended to and never
        /// cleared, and dyedata is merged into any existing instance. Reading into a reused object
        /// therefore keeps its earlier list entries.
        /// </summary>
        public override void Read (global::ProtoBuf.ProtoReader reader)
		{
			int num;
			// ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item,
			// which ends the loop. Any positive value is a field number to dispatch on.
			while ((num = reader.ReadFieldHeader()) > 0)
			switch (num)
			{
			
		          case 1:
		              voice_id = reader.ReadInt32();
		              break;
		          case 2:
		              competitor_id = reader.ReadUInt32();
		              break;
		          case 3:
		              competitor_name = reader.ReadString();
		              break;
		          case 4:
		              competitor_level = reader.ReadString();
		              break;
		          case 5:
		              competitor_sex = reader.ReadInt32();
		              break;
		          case 6:
		              competitor_career = reader.ReadInt32();
		              break;
		          case 7:
		              competitor_model_id = reader.ReadInt32();
		              break;
		          case 8:
		              guild_name = reader.ReadString();
		              break;
		          case 9:
		              web_voice_uid = reader.ReadString();
		              break;
		          case 10:
		              voice_intro = reader.ReadString();
		              break;
		          case 11:
		              vote_num = reader.ReadInt32();
		              break;
		          case 12:
		              is_care = reader.ReadInt32();
		              break;
		          // Repeated ints may arrive in either of two encodings, and the wire type of the
		          // header just read decides which branch handles them.
		          case 13:
		              // Length-delimited means packed: for example, [3,7] arrives as one field-13
		              // block holding both varints, and both are appended.
		              if(reader.WireType == global::ProtoBuf.WireType.String)
		              {
		                  var subToken_voice_details = global::ProtoBuf.ProtoReader.StartSubItem(reader);
		                  // HasSubValue stays true while bytes remain inside the packed block, so
		                  // the loop stops exactly at the block's end.
		                  while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
		                      voice_details.Add(reader.ReadInt32());
		                  // Closing the token returns the reader to the outer message, so the next
		                  // ReadFieldHeader reads the field after the block.
		                  global::ProtoBuf.ProtoReader.EndSubItem(subToken_voice_details, reader);
		              }
		              else
		              {
		                  // Unpacked form: each value has its own header. The first header is
		                  // already consumed, so the do/while reads that value first.
		                  // TryReadFieldHeader then moves past a following header only if it is
		                  // also field 13, and any other field is left for the outer loop. For
		                  // [3,7] sent unpacked, two headers yield two appends.
		                  int field_voice_details = reader.FieldNumber;
		                  do
		                      voice_details.Add(reader.ReadInt32());
		                  while(reader.TryReadFieldHeader(field_voice_details));
		              }
		              break;
		          case 14:
		              // Opens the length-delimited frame, so DyeData's own Read loop ends at the
		              // frame boundary instead of consuming the rest of this message.
		              var subToken_dyedata = global::ProtoBuf.ProtoReader.StartSubItem(reader);
		              // An existing instance is reused, so a second field-14 occurrence merges
		              // into the same object, following protobuf's rule for repeated embedded
		              // messages.
		              if (dyedata == null) dyedata = new game_common.net_msg.DyeData();
		              dyedata.Read(reader);
		              global::ProtoBuf.ProtoReader.EndSubItem(subToken_dyedata, reader);
		              break;
			// Field numbers this class does not know are skipped whole, so input carrying extra
			// fields still decodes.
			default:
				reader.SkipField();
				break;
			}
		}
		
		/// <summary>
		/// Writes fields in ascending number order and skips every default value. A receiver
		/// reading into a fresh instance gets the same defaults back, but Merge-style consumers
		/// cannot tell "set to zero" from "not sent".
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			
		      // Zero is never written, because a reader that sees no field 1 already leaves
		      // voice_id at 0.
		      if (voice_id != 0)
		      {
		          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		          global::ProtoBuf.ProtoWriter.WriteInt32((int) voice_id, writer);
		      }
		      if (competitor_id != 0)
		      {
		          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
		          global::ProtoBuf.ProtoWriter.WriteUInt32((uint) competitor_id, writer);
		      }
		      // An empty string is skipped the same way. A string is written only when it differs
		      // from "".
		      if (competitor_name != "")
		      {
		          global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
		          global::ProtoBuf.ProtoWriter.WriteString((string) competitor_name, writer);
		      }
		      if (competitor_level != "")
		      {
		          global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
		          global::ProtoBuf.ProtoWriter.WriteString((string) competitor_level, writer);
		      }
		      if (competitor_sex != 0)
		      {
		          global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
		          global::ProtoBuf.ProtoWriter.WriteInt32((int) competitor_sex, writer);
		      }
		      if (competitor_career != 0)
		      {
		          global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
		          global::ProtoBuf.ProtoWriter.WriteInt32((int) competitor_career, writer);
		      }
		      if (competitor_model_id != 0)
		      {
		          global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
		          global::ProtoBuf.ProtoWriter.WriteInt32((int) competitor_model_id, writer);
		      }
		      if (guild_name != "")
		      {
		          global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
		          global::ProtoBuf.ProtoWriter.WriteString((string) guild_name, writer);
		      }
		      if (web_voice_uid != "")
		      {
		          global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
		          global::ProtoBuf.ProtoWriter.WriteString((string) web_voice_uid, writer);
		      }
		      if (voice_intro != "")
		      {
		          global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
		          global::ProtoBuf.ProtoWriter.WriteString((string) voice_intro, writer);
		      }
		      if (vote_num != 0)
		      {
		          global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
		          global::ProtoBuf.ProtoWriter.WriteInt32((int) vote_num, writer);
		      }
		      if (is_care != 0)
		      {
		          global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
		          global::ProtoBuf.ProtoWriter.WriteInt32((int) is_care, writer);
		      }
		      // Writes the unpacked form: [3,7] becomes two field-13 varint entries, each with its
		      // own header. An empty list writes nothing, and Read above decodes the same entries
		      // back in order.
		      if (voice_details != null)
		          foreach (var item in voice_details)
		          {
		              global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, writer);
		              global::ProtoBuf.ProtoWriter.WriteInt32((int) item, writer);
		          }
		
		      // Embedded message: the header must use the String wire type, and
		      // StartSubItem/EndSubItem produce the length prefix around whatever DyeData.Write
		      // emits.
		      if (dyedata != null)
		      {
		          global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, writer);
		          var subWriter = global::ProtoBuf.ProtoWriter.StartSubItem(dyedata, writer);
		          dyedata.Write(writer);
		          global::ProtoBuf.ProtoWriter.EndSubItem(subWriter, writer);
		      }
		}
  }
  
    /// <summary>
    /// Response holding a range of competitor records, together with type and version values and
    /// the begin and end indexes of the range.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"MsgShowCompetitorListResponse")]
    public class MsgShowCompetitorListResponse : ProtoBuf.Net.Msg
    {     
		public MsgShowCompetitorListResponse()
		{
			MsgId = 1045098354;
		}
		 
         
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int type;

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int version;

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"begin_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int begin_index;

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"end_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int end_index;

        /// <summary>
        /// Each element is sent as its own field-5 sub-message, and Read appends to this list
        /// without clearing it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name=@"competitor_info_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<game_common.net_msg.CompetitorInfo> competitor_info_list = new List<game_common.net_msg.CompetitorInfo>();
        /// <summary>
        /// Same header loop as CompetitorInfo.Read. Field 5 repeats, and each occurrence becomes a
        /// new CompetitorInfo appended in arrival order.
        /// </summary>
        public override void Read (global::ProtoBuf.ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			switch (num)
			{
			
		          case 1:
		              type = reader.ReadInt32();
		              break;
		          case 2:
		              version = reader.ReadInt32();
		              break;
		          case 3:
		              begin_index = reader.ReadInt32();
		              break;
		          case 4:
		              end_index = reader.ReadInt32();
		              break;
		          case 5:
		              // The field number is saved so TryReadFieldHeader can pull in consecutive
		              // field-5 entries without going back to the outer switch.
		              int competitor_infoFieldNumber = reader.FieldNumber;
		              do
		              {
		                  // Every element gets its own frame and a fresh instance, so entries
		                  // never merge into each other the way the single dyedata field does.
		                  var subToken_competitor_info_list = global::ProtoBuf.ProtoReader.StartSubItem(reader);
		                  var item = new game_common.net_msg.CompetitorInfo();
		                  item.Read(reader);
		                  competitor_info_list.Add(item);
		                  global::ProtoBuf.ProtoReader.EndSubItem(subToken_competitor_info_list, reader);
		              }
		              while (reader.TryReadFieldHeader(competitor_infoFieldNumber));
		              break;
			default:
				reader.SkipField();
				break;
			}
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			
		      if (type != 0)
		      {
		          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		          global::ProtoBuf.ProtoWriter.WriteInt32((int) type, writer);
		      }
		      if (version != 0)
		      {
		          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
		          global::ProtoBuf.ProtoWriter.WriteInt32((int) version, writer);
		      }
		      if (begin_index != 0)
		      {
		          global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
		          global::ProtoBuf.ProtoWriter.WriteInt32((int) begin_index, writer);
		      }
		      if (end_index != 0)
		      {
		          global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
		          global::ProtoBuf.ProtoWriter.WriteInt32((int) end_index, writer);
		      }
		      // One header and framed sub-message per element, in list order. An empty list emits
		      // nothing, and a receiver then sees an empty list.
		      if (competitor_info_list != null)
		          foreach (var item in competitor_info_list)
		          {
		              global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
		              var subWriter = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
		              item.Write(writer);
		              global::ProtoBuf.ProtoWriter.EndSubItem(subWriter, writer);
		          }
		
		}
  }
  
    /// <summary>
    /// Lookup request carrying a voice_id and a competitor name. Either one is omitted from the
    /// output when it is 0 or "".
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"MsgFindCompetitorRequest")]
    public class MsgFindCompetitorRequest : ProtoBuf.Net.Msg
    {     
		public MsgFindCompetitorRequest()
		{
			MsgId = 1675267126;
		}
		 
         
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"voice_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int voice_id;

        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"competitor_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string competitor_name = "";
        /// <summary>
        /// Reads two scalar fields, where the last occurrence of each wins, and skips all others.
        /// </summary>
        public override void Read (global::ProtoBuf.ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			switch (num)
			{
			
		          case 1:
		              voice_id = reader.ReadInt32();
		              break;
		          case 2:
		              competitor_name = reader.ReadString();
		              break;
			default:
				reader.SkipField();
				break;
			}
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			
		      if (voice_id != 0)
		      {
		          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		          global::ProtoBuf.ProtoWriter.WriteInt32((int) voice_id, writer);
		      }
		      if (competitor_name != "")
		      {
		          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
		          global::ProtoBuf.ProtoWriter.WriteString((string) competitor_name, writer);
		      }
		}
  }
  
    /// <summary>
    /// Result code plus an optional competitor record. When competitor_info is null the record is
    /// simply not written.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"MsgFindCompetitorResponse")]
    public class MsgFindCompetitorResponse : ProtoBuf.Net.Msg
    {     
		public MsgFindCompetitorResponse()
		{
			MsgId = 2435407284;
		}
		 
         
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result;

        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"competitor_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public game_common.net_msg.CompetitorInfo competitor_info;
        /// <summary>
        /// Field 2 is a framed sub-message decoded by CompetitorInfo.Read.
        /// </summary>
        public override void Read (global::ProtoBuf.ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			switch (num)
			{
			
		          case 1:
		              result = reader.ReadInt32();
		              break;
		          case 2:
		              var subToken_competitor_info = global::ProtoBuf.ProtoReader.StartSubItem(reader);
		              // An existing competitor_info is reused and merged into, so reading into a
		              // recycled response object keeps that object's earlier list entries and
		              // non-overwritten fields.
		              if (competitor_info == null) competitor_info = new game_common.net_msg.CompetitorInfo();
		              competitor_info.Read(reader);
		              global::ProtoBuf.ProtoReader.EndSubItem(subToken_competitor_info, reader);
		              break;
			default:
				reader.SkipField();
				break;
			}
		}
		
		/// <summary>
		/// The result is written only when non-zero, so a zero result and a missing result decode
		/// identically.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			
		      if (result != 0)
		      {
		          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		          global::ProtoBuf.ProtoWriter.WriteInt32((int) result, writer);
		      }
		      if (competitor_info != null)
		      {
		          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
		          var subWriter = global::ProtoBuf.ProtoWriter.StartSubItem(competitor_info, writer);
		          competitor_info.Write(writer);
		          global::ProtoBuf.ProtoWriter.EndSubItem(subWriter, writer);
		      }
		}
  }
  
    /// <summary>
    /// Request naming a single competitor by its unsigned id. An id of 0 produces an empty message
    /// body.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"MsgShowCompetitorRequest")]
    public class MsgShowCompetitorRequest : ProtoBuf.Net.Msg
    {     
		public MsgShowCompetitorRequest()
		{
			MsgId = 3552387995;
		}
		 
         
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"competitor_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint competitor_id;
        /// <summary>
        /// Single unsigned field, read with ReadUInt32 to match the uint written by Write.
        /// </summary>
        public override void Read (global::ProtoBuf.ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			switch (num)
			{
			
		          case 1:
		              competitor_id = reader.ReadUInt32();
		              break;
			default:
				reader.SkipField();
				break;
			}
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			
		      if (competitor_id != 0)
		      {
		          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		          global::ProtoBuf.ProtoWriter.WriteUInt32((uint) competitor_id, writer);
		      }
		}
  }
  
    /// <summary>
    /// Same layout and behaviour as the find response: a result code plus an optional embedded
    /// CompetitorInfo.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"MsgShowCompetitorResponse")]
    public class MsgShowCompetitorResponse : ProtoBuf.Net.Msg
    {     
		public MsgShowCompetitorResponse()
		{
			MsgId = 973006158;
		}
		 
         
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result;

        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"competitor_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public game_common.net_msg.CompetitorInfo competitor_info;
        public override void Read (global::ProtoBuf.ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			switch (num)
			{
			
		          case 1:
		              result = reader.ReadInt32();
		              break;
		          case 2:
		              var subToken_competitor_info = global::ProtoBuf.ProtoReader.StartSubItem(reader);
		              // Same reuse rule as in the find response: an existing instance is read into
		              // rather than replaced.
		              if (competitor_info == null) competitor_info = new game_common.net_msg.CompetitorInfo();
		              competitor_info.Read(reader);
		              global::ProtoBuf.ProtoReader.EndSubItem(subToken_competitor_info, reader);
		              break;
			default:
				reader.SkipField();
				break;
			}
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			
		      if (result != 0)
		      {
		          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		          global::ProtoBuf.ProtoWriter.WriteInt32((int) result, writer);
		      }
		      if (competitor_info != null)
		      {
		          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
		          var subWriter = global::ProtoBuf.ProtoWriter.StartSubItem(competitor_info, writer);
		          competitor_info.Write(writer);
		          global::ProtoBuf.ProtoWriter.EndSubItem(subWriter, writer);
		      }
		}
  }
  
    /// <summary>
    /// Request with no fields. Only its MsgId tells it apart.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"MsgShowVoteRecordsRequest")]
    public class MsgShowVoteRecordsRequest : ProtoBuf.Net.Msg
    {     
		public MsgShowVoteRecordsRequest()
		{
			MsgId = 2605222809;
		}
		 /// <summary>
		 /// Neither method reads or writes anything on the stream.
		 /// </summary>
		 public override void Read (global::ProtoBuf.ProtoReader reader)
		{
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			
		}
  }
  
    /// <summary>
    /// One vote entry: a player's id and name, a type, an item id and count, and a vote count. It
    /// is used as an element of the vote-records response.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"VoteRecordInfo")]
    public class VoteRecordInfo : ProtoBuf.Net.Msg
    {     
		public VoteRecordInfo()
		{
			MsgId = 2458427427;
		}
		 
         
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int player_id;

        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"player_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string player_name = "";

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type;

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int item_id;

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"item_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int item_num;

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"vote_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int vote_num;
        /// <summary>
        /// Plain scalar fields with the same loop as the other messages, so a repeated field number
        /// leaves the last value and unknown fields are skipped.
        /// </summary>
        public override void Read (global::ProtoBuf.ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			switch (num)
			{
			
		          case 1:
		              player_id = reader.ReadInt32();
		              break;
		          case 2:
		              player_name = reader.ReadString();
		              break;
		          case 3:
		              type = reader.ReadInt32();
		              break;
		          case 4:
		              item_id = reader.ReadInt32();
		              break;
		          case 5:
		              item_num = reader.ReadInt32();
		              break;
		          case 6:
		              vote_num = reader.ReadInt32();
		              break;
			default:
				reader.SkipField();
				break;
			}
		}
		
		/// <summary>
		/// Six scalar fields, each omitted when 0 or "".
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			
		      if (player_id != 0)
		      {
		          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		          global::ProtoBuf.ProtoWriter.WriteInt32((int) player_id, writer);
		      }
		      if (player_name != "")
		      {
		          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
		          global::ProtoBuf.ProtoWriter.WriteString((string) player_name, writer);
		      }
		      if (type != 0)
		      {
		          global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
		          global::ProtoBuf.ProtoWriter.WriteInt32((int) type, writer);
		      }
		      if (item_id != 0)
		      {
		          global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
		          global::ProtoBuf.ProtoWriter.WriteInt32((int) item_id, writer);
		      }
		      if (item_num != 0)
		      {
		          global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
		          global::ProtoBuf.ProtoWriter.WriteInt32((int) item_num, writer);
		      }
		      if (vote_num != 0)
		      {
		          global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
		          global::ProtoBuf.ProtoWriter.WriteInt32((int) vote_num, writer);
		      }
		}
  }
  
    /// <summary>
    /// Result code plus a repeated list of vote entries.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"MsgShowVoteRecordsResponse")]
    public class MsgShowVoteRecordsResponse : ProtoBuf.Net.Msg
    {     
		public MsgShowVoteRecordsResponse()
		{
			MsgId = 3619189194;
		}
		 
         
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result;

        [global::ProtoBuf.ProtoMember(2, Name=@"vote_record_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<game_common.net_msg.VoteRecordInfo> vote_record_list = new List<game_common.net_msg.VoteRecordInfo>();
        /// <summary>
        /// Field 2 repeats, and each framed entry becomes a new VoteRecordInfo appended to
        /// vote_record_list.
        /// </summary>
        public override void Read (global::ProtoBuf.ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			switch (num)
			{
			
		          case 1:
		              result = reader.ReadInt32();
		              break;
		          case 2:
		              // Consecutive field-2 entries are drained here through TryReadFieldHeader.
		              // An entry separated from them by another field is handled by a later pass
		              // through this case.
		              int vote_recordFieldNumber = reader.FieldNumber;
		              do
		              {
		                  var subToken_vote_record_list = global::ProtoBuf.ProtoReader.StartSubItem(reader);
		                  var item = new game_common.net_msg.VoteRecordInfo();
		                  item.Read(reader);
		                  vote_record_list.Add(item);
		                  global::ProtoBuf.ProtoReader.EndSubItem(subToken_vote_record_list, reader);
		              }
		              while (reader.TryReadFieldHeader(vote_recordFieldNumber));
		              break;
			default:
				reader.SkipField();
				break;
			}
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			
		      if (result != 0)
		      {
		          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		          global::ProtoBuf.ProtoWriter.WriteInt32((int) result, writer);
		      }
		      // The null check lets Write tolerate a list that was set to null, in which case
		      // nothing is emitted for field 2.
		      if (vote_record_list != null)
		          foreach (var item in vote_record_list)
		          {
		              global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
		              var subWriter = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
		              item.Write(writer);
		              global::ProtoBuf.ProtoWriter.EndSubItem(subWriter, writer);
		          }
		
		}
  }
  
	/// <summary>
	/// Copy assigns both fields unconditionally. Merge takes a source value only when it is
	/// non-zero: with dest.type=2 and src.type=0, dest.type stays 2.
	/// </summary>
	public class MsgShowCompetitorListTotalNumRequestHelper
	{
		public static void Copy(game_common.net_msg.MsgShowCompetitorListTotalNumRequest dest, game_common.net_msg.MsgShowCompetitorListTotalNumRequest src)
  		{
  			dest.type = src.type;
  			dest.version = src.version;
  		}
  		
		public static void Merge(game_common.net_msg.MsgShowCompetitorListTotalNumRequest dest, game_common.net_msg.MsgShowCompetitorListTotalNumRequest src)
  		{
  			// A zero in src counts as "not set", so Merge can never reset a dest field to zero.
  			if (src.type != 0)
  			{
  				dest.type = src.type;
  			}
  			if (src.version != 0)
  			{
  				dest.version = src.version;
  			}
  		}
	}
	
	/// <summary>
	/// Same Copy/Merge pattern over three fields. For example, src total_num=0 leaves
	/// dest.total_num unchanged under Merge but sets it to 0 under Copy.
	/// </summary>
	public class MsgShowCompetitorListTotalNumResponseHelper
	{
		public static void Copy(game_common.net_msg.MsgShowCompetitorListTotalNumResponse dest, game_common.net_msg.MsgShowCompetitorListTotalNumResponse src)
  		{
  			dest.type = src.type;
  			dest.version = src.version;
  			dest.total_num = src.total_num;
  		}
  		
		public static void Merge(game_common.net_msg.MsgShowCompetitorListTotalNumResponse dest, game_common.net_msg.MsgShowCompetitorListTotalNumResponse src)
  		{
  			if (src.type != 0)
  			{
  				dest.type = src.type;
  			}
  			if (src.version != 0)
  			{
  				dest.version = src.version;
  			}
  			if (src.total_num != 0)
  			{
  				dest.total_num = src.total_num;
  			}
  		}
	}
	
	/// <summary>
	/// Copy overwrites all four fields. Merge overwrites only those that are non-zero in src, so a
	/// src holding only end_index=20 changes just end_index.
	/// </summary>
	public class MsgShowCompetitorListRequestHelper
	{
		public static void Copy(game_common.net_msg.MsgShowCompetitorListRequest dest, game_common.net_msg.MsgShowCompetitorListRequest src)
  		{
  			dest.type = src.type;
  			dest.version = src.version;
  			dest.begin_index = src.begin_index;
  			dest.end_index = src.end_index;
  		}
  		
		public static void Merge(game_common.net_msg.MsgShowCompetitorListRequest dest, game_common.net_msg.MsgShowCompetitorListRequest src)
  		{
  			if (src.type != 0)
  			{
  				dest.type = src.type;
  			}
  			if (src.version != 0)
  			{
  				dest.version = src.version;
  			}
  			if (src.begin_index != 0)
  			{
  				dest.begin_index = src.begin_index;
  			}
  			if (src.end_index != 0)
  			{
  				dest.end_index = src.end_index;
  			}
  		}
	}
	
	/// <summary>
	/// Field-by-field Copy and Merge for CompetitorInfo, delegating the nested DyeData to
	/// DyeDataHelper.
	/// </summary>
	public class CompetitorInfoHelper
	{
		/// <summary>
		/// Makes dest match src in every field. Strings are assigned by reference, the
		/// voice_details contents are transferred into dest's own list, and dyedata is handled
		/// below.
		/// </summary>
		public static void Copy(game_common.net_msg.CompetitorInfo dest, game_common.net_msg.CompetitorInfo src)
  		{
  			dest.voice_id = src.voice_id;
  			dest.competitor_id = src.competitor_id;
  			dest.competitor_name = src.competitor_name;
  			dest.competitor_level = src.competitor_level;
  			dest.competitor_sex = src.competitor_sex;
  			dest.competitor_career = src.competitor_career;
  			dest.competitor_model_id = src.competitor_model_id;
  			dest.guild_name = src.guild_name;
  			dest.web_voice_uid = src.web_voice_uid;
  			dest.voice_intro = src.voice_intro;
  			dest.vote_num = src.vote_num;
  			dest.is_care = src.is_care;
  			// Clearing first and then adding keeps dest's own List instance, so any other holder
  			// of that list sees the new contents. Both lists must be non-null.
  			dest.voice_details.Clear();
  			foreach (var item in src.voice_details)
  			{
  				dest.voice_details.Add(item);
  			}
  			// The existing dest.dyedata object is reused when present, and a new one is created
  			// only when dest has none.
  			if (src.dyedata != null)
  			{
  				if (dest.dyedata == null)
  				{
  					dest.dyedata = new game_common.net_msg.DyeData();
  				}
  				game_common.net_msg.DyeDataHelper.Copy(dest.dyedata, src.dyedata);
  			}
  			else
  			{
				// A null source dyedata clears dest's, so after Copy, dest.dyedata is null exactly
				// when src.dyedata is.
				dest.dyedata = null;
  			}
  		}
  		
		/// <summary>
		/// Each scalar or string is overwritten only when src's value is non-default. The list is
		/// replaced outright, and dyedata is merged recursively. Example: dest.vote_num=5 with
		/// src.vote_num=0 stays 5, while src.vote_num=8 makes it 8.
		/// </summary>
		public static void Merge(game_common.net_msg.CompetitorInfo dest, game_common.net_msg.CompetitorInfo src)
  		{
  			if (src.voice_id != 0)
  			{
  				dest.voice_id = src.voice_id;
  			}
  			if (src.competitor_id != 0)
  			{
  				dest.competitor_id = src.competitor_id;
  			}
  			// Comparison is against "" only, so an empty src string never erases a non-empty dest
  			// string.
  			if (src.competitor_name != "")
  			{
  				dest.competitor_name = src.competitor_name;
  			}
  			if (src.competitor_level != "")
  			{
  				dest.competitor_level = src.competitor_level;
  			}
  			if (src.competitor_sex != 0)
  			{
  				dest.competitor_sex = src.competitor_sex;
  			}
  			if (src.competitor_career != 0)
  			{
  				dest.competitor_career = src.competitor_career;
  			}
  			if (src.competitor_model_id != 0)
  			{
  				dest.competitor_model_id = src.competitor_model_id;
  			}
  			if (src.guild_name != "")
  			{
  				dest.guild_name = src.guild_name;
  			}
  			if (src.web_voice_uid != "")
  			{
  				dest.web_voice_uid = src.web_voice_uid;
  			}
  			if (src.voice_intro != "")
  			{
  				dest.voice_intro = src.voice_intro;
  			}
  			if (src.vote_num != 0)
  			{
  				dest.vote_num = src.vote_num;
  			}
  			if (src.is_care != 0)
  			{
  				dest.is_care = src.is_care;
  			}
  			// Unlike the scalar fields, the list is always replaced: a src with an empty
  			// voice_details leaves dest's list empty, and src [4] over dest [1,2] gives [4].
  			dest.voice_details.Clear();
  			foreach (var item in src.voice_details)
  			{
  				dest.voice_details.Add(item);
  			}
  			// When src.dyedata is null, dest.dyedata is left as it was. Otherwise the two are
  			// merged, creating dest's instance first if needed.
  			if (src.dyedata != null)
  			{
  				if (dest.dyedata == null)
  				{
  					dest.dyedata = new game_common.net_msg.DyeData();
  				}
  				game_common.net_msg.DyeDataHelper.Merge(dest.dyedata, src.dyedata);
  			}
  		}
	}
	
}
