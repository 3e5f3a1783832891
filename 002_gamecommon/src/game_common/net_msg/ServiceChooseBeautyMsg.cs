/*
 * Defines the protobuf messages used to count, page through, find and show competitors, plus the
 * nested picture and competitor records those messages carry. Each class sets a fixed MsgId in its
 * constructor and hand-codes Read and Write against protobuf-net's ProtoReader and ProtoWriter,
 * with case labels matching the ProtoMember numbers. Write leaves out any field still at its
 * default (0, empty string or null), so Read keeps the field initializer for anything absent.
 * Nested records travel as length-delimited sub-items: MsgBeautyShowCompetitorListResponse holds
 * BeautyCompetitorInfo items, which in turn hold BeautyPicture items and an optional DyeData.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;
using ProtoBuf.Net;

namespace game_common.net_msg
{
/// <summary>
/// Request carrying type and version only. Both are sent only when non-zero, so a request with both
/// left at 0 serializes to an empty body and still reads back as 0 and 0.
/// </summary>
[System.Serializable]
[ProtoContract(Name = "MsgBeautyShowCompetitorListTotalNumRequest")]
public class MsgBeautyShowCompetitorListTotalNumRequest:Msg
{
	public MsgBeautyShowCompetitorListTotalNumRequest()
	{
		// This number is the same one registered for this class in
		// ServiceChooseBeautyMsg_register, so the two must be changed together.
		MsgId = 1130280148;
	}
	
	
	[DefaultValue(0)]
	[ProtoMember(1, IsRequired = false, Name="type", DataFormat = DataFormat.TwosComplement)]
	public int type = 0;
	
	[DefaultValue(0)]
	[ProtoMember(2, IsRequired = false, Name="version", DataFormat = DataFormat.TwosComplement)]
	public int version = 0;
	
	/// <summary>
	/// Loops until ReadFieldHeader returns 0 at the end of the message. Unknown field numbers go
	/// through SkipField, so extra fields from a peer do not stop decoding. A field that appears
	/// twice on the wire leaves its last value.
	/// </summary>
	public override void Read(ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 1:
					type = reader.ReadInt32();
					break;
				case 2:
					version = reader.ReadInt32();
					break;
				default:
					reader.SkipField();
					break;
			}
		}
	}
	
	/// <summary>
	/// Each field is written as a varint only when non-zero. A negative int32 such as type = -1 is
	/// still written under the two's-complement format, which takes ten bytes on the wire.
	/// </summary>
	public override void Write(ProtoWriter writer)
	{
		if (type != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(type, writer);
		}
		if (version != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(version, writer);
		}
	}
			
}


/// <summary>
/// Response that echoes type and version and adds total_num. The code reads and writes total_num
/// with the UInt32 calls, so a count above int.MaxValue keeps its value.
/// </summary>
[System.Serializable]
[ProtoContract(Name = "MsgBeautyShowCompetitorListTotalNumResponse")]
public class MsgBeautyShowCompetitorListTotalNumResponse:Msg
{
	public MsgBeautyShowCompetitorListTotalNumResponse()
	{
		MsgId = 3742194392;
	}
	
	
	[ProtoMember(1, IsRequired = false, Name="type", DataFormat = DataFormat.TwosComplement)]
	[DefaultValue(0)]
	public int type = 0;
	
	[ProtoMember(2, IsRequired = false, Name="version", DataFormat = DataFormat.TwosComplement)]
	[DefaultValue(0)]
	public int version = 0;
	
	[ProtoMember(3, IsRequired = false, Name="total_num", DataFormat = DataFormat.TwosComplement)]
	[DefaultValue(default(uint))]
	public uint total_num = 0;
	
	public override void Read(ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 1:
					type = reader.ReadInt32();
					break;
				case 2:
					version = reader.ReadInt32();
					break;
				case 3:
					total_num = reader.ReadUInt32();
					break;
				default:
					reader.SkipField();
					break;
			}
		}
	}
	
	public override void Write(ProtoWriter writer)
	{
		if (type != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(type, writer);
		}
		if (version != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(version, writer);
		}
		if (total_num != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(total_num, writer);
		}
	}
			
}


/// <summary>
/// Asks for the part of the competitor list between begin_index and end_index. This class does not
/// check the order or range of the two indexes, and an index of 0 is omitted on the wire.
/// </summary>
[System.Serializable]
[ProtoContract(Name = "MsgBeautyShowCompetitorListRequest")]
public class MsgBeautyShowCompetitorListRequest:Msg
{
	public MsgBeautyShowCompetitorListRequest()
	{
		MsgId = 3364965754;
	}
	
	
	[DefaultValue(0)]
	[ProtoMember(1, IsRequired = false, Name="type", DataFormat = DataFormat.TwosComplement)]
	public int type = 0;
	
	[DefaultValue(0)]
	[ProtoMember(2, IsRequired = false, Name="version", DataFormat = DataFormat.TwosComplement)]
	public int version = 0;
	
	[DefaultValue(0)]
	[ProtoMember(3, IsRequired = false, Name="begin_index", DataFormat = DataFormat.TwosComplement)]
	public int begin_index = 0;
	
	[ProtoMember(4, IsRequired = false, Name="end_index", DataFormat = DataFormat.TwosComplement)]
	[DefaultValue(0)]
	public int end_index = 0;
	
	/// <summary>
	/// Uses the same header loop as the other messages: cases 1 to 4 fill the scalar fields and any
	/// other field number is skipped.
	/// </summary>
	public override void Read(ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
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
				default:
					reader.SkipField();
					break;
			}
		}
	}
	
	public override void Write(ProtoWriter writer)
	{
		if (type != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(type, writer);
		}
		if (version != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(version, writer);
		}
		if (begin_index != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(begin_index, writer);
		}
		if (end_index != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(end_index, writer);
		}
	}
			
}


/// <summary>
/// Record for one picture, a string ID plus an int state. It is nested inside
/// BeautyCompetitorInfo.picture_list, and its parent's sub-item calls frame it there.
/// </summary>
[System.Serializable]
[ProtoContract(Name = "BeautyPicture")]
public class BeautyPicture:Msg
{
	public BeautyPicture()
	{
		MsgId = 4185489384;
	}
	
	
	[DefaultValue("")]
	[ProtoMember(1, IsRequired = false, Name="picture_uid", DataFormat = DataFormat.Default)]
	public string picture_uid = "";
	
	[DefaultValue(0)]
	[ProtoMember(2, IsRequired = false, Name="picture_state", DataFormat = DataFormat.TwosComplement)]
	public int picture_state = 0;
	
	public override void Read(ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 1:
					picture_uid = reader.ReadString();
					break;
				case 2:
					picture_state = reader.ReadInt32();
					break;
				default:
					reader.SkipField();
					break;
			}
		}
	}
	
	/// <summary>
	/// String fields use the length-delimited String wire type. Comparing against "" means only a
	/// non-empty picture_uid is written.
	/// </summary>
	public override void Write(ProtoWriter writer)
	{
		if (picture_uid != "")
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(picture_uid, writer);
		}
		if (picture_state != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(picture_state, writer);
		}
	}
			
}


/// <summary>
/// Full record of one competitor, used as the nested payload of the list, find and show responses.
/// The scalar fields follow the skip-if-default rule. details, picture_list and dyedata are
/// repeated or nested fields, and each has its own framing in Read and Write.
/// </summary>
[System.Serializable]
[ProtoContract(Name = "BeautyCompetitorInfo")]
public class BeautyCompetitorInfo:Msg
{
	public BeautyCompetitorInfo()
	{
		MsgId = 2421580607;
	}
	
	
	[DefaultValue(0)]
	[ProtoMember(1, IsRequired = false, Name="id", DataFormat = DataFormat.TwosComplement)]
	public int id = 0;
	
	[ProtoMember(2, IsRequired = false, Name="competitor_id", DataFormat = DataFormat.TwosComplement)]
	[DefaultValue(0)]
	public uint competitor_id = 0;
	
	[DefaultValue("")]
	[ProtoMember(3, IsRequired = false, Name="competitor_name", DataFormat = DataFormat.Default)]
	public string competitor_name = "";
	
	[DefaultValue("")]
	[ProtoMember(4, IsRequired = false, Name="competitor_level", DataFormat = DataFormat.Default)]
	public string competitor_level = "";
	
	[ProtoMember(5, IsRequired = false, Name="competitor_sex", DataFormat = DataFormat.TwosComplement)]
	[DefaultValue(0)]
	public int competitor_sex = 0;
	
	[DefaultValue(0)]
	[ProtoMember(6, IsRequired = false, Name="competitor_career", DataFormat = DataFormat.TwosComplement)]
	public int competitor_career = 0;
	
	[ProtoMember(7, IsRequired = false, Name="competitor_model_id", DataFormat = DataFormat.TwosComplement)]
	[DefaultValue(0)]
	public int competitor_model_id = 0;
	
	[DefaultValue("")]
	[ProtoMember(8, IsRequired = false, Name="guild_name", DataFormat = DataFormat.Default)]
	public string guild_name = "";
	
	[DefaultValue("")]
	[ProtoMember(9, IsRequired = false, Name="web_uid", DataFormat = DataFormat.Default)]
	public string web_uid = "";
	
	[DefaultValue("")]
	[ProtoMember(10, IsRequired = false, Name="intro", DataFormat = DataFormat.Default)]
	public string intro = "";
	
	[DefaultValue(0)]
	[ProtoMember(11, IsRequired = false, Name="vote_num", DataFormat = DataFormat.TwosComplement)]
	public int vote_num = 0;
	
	[ProtoMember(12, IsRequired = false, Name="is_care", DataFormat = DataFormat.TwosComplement)]
	[DefaultValue(0)]
	public int is_care = 0;
	
	/// <summary>
	/// Repeated int values. Write sends each one as its own field-13 varint, while Read also
	/// accepts the packed form.
	/// </summary>
	[ProtoMember(13, Name="details", DataFormat = DataFormat.TwosComplement)]
	public List<int> details = new List<int>();
	
	/// <summary>
	/// Repeated nested pictures. Each element is a separate length-delimited field-14 entry on the
	/// wire.
	/// </summary>
	[ProtoMember(14, Name="picture_list", DataFormat = DataFormat.Default)]
	public List<BeautyPicture> picture_list = new List<BeautyPicture>();
	
	/// <summary>
	/// Optional nested message. It stays null when field 15 is absent, and Write sends it only when
	/// it is non-null.
	/// </summary>
	[DefaultValue(null)]
	[ProtoMember(15, IsRequired = false, Name="dyedata", DataFormat = DataFormat.Default)]
	public DyeData dyedata = null;
	
	/// <summary>
	/// The lists are only ever appended to, never cleared. Reading into an instance that already
	/// holds items therefore keeps the old entries ahead of the new ones.
	/// </summary>
	public override void Read(ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 1:
					id = reader.ReadInt32();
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
					web_uid = reader.ReadString();
					break;
				case 10:
					intro = reader.ReadString();
					break;
				case 11:
					vote_num = reader.ReadInt32();
					break;
				case 12:
					is_care = reader.ReadInt32();
					break;
				case 13:
					// A length-delimited wire type means the sender packed all values into one
					// block. The sub-item bounds that block, so HasSubValue stops the loop at the
					// block's end.
					if (reader.WireType == WireType.String)
					{
						SubItemToken packedToken = ProtoReader.StartSubItem(reader);
						while (ProtoReader.HasSubValue(WireType.Variant, reader))
						{
							details.Add(reader.ReadInt32());
						}
						ProtoReader.EndSubItem(packedToken, reader);
					}
					else
					{
						// Unpacked form. The current header is already consumed, so one value is
						// read first. TryReadFieldHeader then takes the next header only if it is
						// field 13 again. Example: the sequence 13:3, 13:5, 14:… reads 3 and 5,
						// then leaves field 14's header for the outer loop.
						int detailsField = reader.FieldNumber;
						do
						{
							details.Add(reader.ReadInt32());
						}
						while (reader.TryReadFieldHeader(detailsField));
					}
					break;
				case 14:
					// Consecutive field-14 entries are read in one loop, and each entry is its own
					// sub-item.
					int pictureField = reader.FieldNumber;
					do
					{
						// StartSubItem limits the reader to this picture's bytes. Without it,
						// BeautyPicture.Read's header loop would run on into the parent's
						// remaining fields.
						SubItemToken pictureToken = ProtoReader.StartSubItem(reader);
						BeautyPicture picture = new BeautyPicture();
						picture.Read(reader);
						picture_list.Add(picture);
						ProtoReader.EndSubItem(pictureToken, reader);
					}
					while (reader.TryReadFieldHeader(pictureField));
					break;
				case 15:
					// The sub-item is opened before DyeData is created or reused. Because an
					// existing instance is kept, repeated field-15 entries are merged into one
					// object rather than replacing it.
					SubItemToken dyeToken = ProtoReader.StartSubItem(reader);
					if (dyedata == null)
					{
						dyedata = new DyeData();
					}
					dyedata.Read(reader);
					ProtoReader.EndSubItem(dyeToken, reader);
					break;
				default:
					reader.SkipField();
					break;
			}
		}
	}
	
	/// <summary>
	/// Writes fields in ascending number order. Scalars are written only when non-default, and the
	/// repeated and nested fields follow after them.
	/// </summary>
	public override void Write(ProtoWriter writer)
	{
		if (id != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(id, writer);
		}
		if (competitor_id != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(competitor_id, writer);
		}
		if (competitor_name != "")
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			ProtoWriter.WriteString(competitor_name, writer);
		}
		if (competitor_level != "")
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
			ProtoWriter.WriteString(competitor_level, writer);
		}
		if (competitor_sex != 0)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(competitor_sex, writer);
		}
		if (competitor_career != 0)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteInt32(competitor_career, writer);
		}
		if (competitor_model_id != 0)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteInt32(competitor_model_id, writer);
		}
		if (guild_name != "")
		{
			ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
			ProtoWriter.WriteString(guild_name, writer);
		}
		if (web_uid != "")
		{
			ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
			ProtoWriter.WriteString(web_uid, writer);
		}
		if (intro != "")
		{
			ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
			ProtoWriter.WriteString(intro, writer);
		}
		if (vote_num != 0)
		{
			ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
			ProtoWriter.WriteInt32(vote_num, writer);
		}
		if (is_care != 0)
		{
			ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
			ProtoWriter.WriteInt32(is_care, writer);
		}
		// Written unpacked, with one header per element. An empty list writes nothing and reads
		// back as an empty list.
		if (details != null)
		{
			foreach (int detail in details)
			{
				ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
				ProtoWriter.WriteInt32(detail, writer);
			}
		}
		if (picture_list != null)
		{
			foreach (BeautyPicture picture in picture_list)
			{
				// The String wire type in the header, together with StartSubItem, produces the
				// length prefix around the picture's own fields. Each StartSubItem must be paired
				// with its EndSubItem so the prefix is completed.
				ProtoWriter.WriteFieldHeader(14, WireType.String, writer);
				SubItemToken pictureToken = ProtoWriter.StartSubItem(picture, writer);
				picture.Write(writer);
				ProtoWriter.EndSubItem(pictureToken, writer);
			}
		}
		if (dyedata != null)
		{
			// dyedata is framed like a picture: a field-15 String header, then its own Write
			// inside a sub-item.
			ProtoWriter.WriteFieldHeader(15, WireType.String, writer);
			SubItemToken dyeToken = ProtoWriter.StartSubItem(dyedata, writer);
			dyedata.Write(writer);
			ProtoWriter.EndSubItem(dyeToken, writer);
		}
	}
			
}


/// <summary>
/// Response that echoes the paging request fields and returns the matching competitors as repeated
/// nested BeautyCompetitorInfo items in field 5.
/// </summary>
[System.Serializable]
[ProtoContract(Name = "MsgBeautyShowCompetitorListResponse")]
public class MsgBeautyShowCompetitorListResponse:Msg
{
	public MsgBeautyShowCompetitorListResponse()
	{
		MsgId = 4008188878;
	}
	
	
	[DefaultValue(0)]
	[ProtoMember(1, IsRequired = false, Name="type", DataFormat = DataFormat.TwosComplement)]
	public int type = 0;
	
	[ProtoMember(2, IsRequired = false, Name="version", DataFormat = DataFormat.TwosComplement)]
	[DefaultValue(0)]
	public int version = 0;
	
	[DefaultValue(0)]
	[ProtoMember(3, IsRequired = false, Name="begin_index", DataFormat = DataFormat.TwosComplement)]
	public int begin_index = 0;
	
	[ProtoMember(4, IsRequired = false, Name="end_index", DataFormat = DataFormat.TwosComplement)]
	[DefaultValue(0)]
	public int end_index = 0;
	
	[ProtoMember(5, Name="competitor_info_list", DataFormat = DataFormat.Default)]
	public List<BeautyCompetitorInfo> competitor_info_list = new List<BeautyCompetitorInfo>();
	
	public override void Read(ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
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
					// Consecutive field-5 entries are read here in one loop. A later, non-adjacent
					// field-5 entry comes back through the outer switch and is appended too, so
					// the list keeps the order the items had on the wire.
					int infoField = reader.FieldNumber;
					do
					{
						SubItemToken infoToken = ProtoReader.StartSubItem(reader);
						BeautyCompetitorInfo info = new BeautyCompetitorInfo();
						info.Read(reader);
						competitor_info_list.Add(info);
						ProtoReader.EndSubItem(infoToken, reader);
					}
					while (reader.TryReadFieldHeader(infoField));
					break;
				default:
					reader.SkipField();
					break;
			}
		}
	}
	
	public override void Write(ProtoWriter writer)
	{
		if (type != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(type, writer);
		}
		if (version != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(version, writer);
		}
		if (begin_index != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(begin_index, writer);
		}
		if (end_index != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(end_index, writer);
		}
		if (competitor_info_list != null)
		{
			// Each competitor is written as its own field-5 sub-item. A null list and an empty
			// list both write nothing.
			foreach (BeautyCompetitorInfo info in competitor_info_list)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
				SubItemToken infoToken = ProtoWriter.StartSubItem(info, writer);
				info.Write(writer);
				ProtoWriter.EndSubItem(infoToken, writer);
			}
		}
	}
			
}


/// <summary>
/// Lookup request carrying an id and a competitor_name. Either field is omitted when it is at its
/// default, and the code sends whichever of the two are set.
/// </summary>
[System.Serializable]
[ProtoContract(Name = "MsgBeautyFindCompetitorRequest")]
public class MsgBeautyFindCompetitorRequest:Msg
{
	public MsgBeautyFindCompetitorRequest()
	{
		MsgId = 981082776;
	}
	
	
	[ProtoMember(1, IsRequired = false, Name="id", DataFormat = DataFormat.TwosComplement)]
	[DefaultValue(0)]
	public int id = 0;
	
	[DefaultValue("")]
	[ProtoMember(2, IsRequired = false, Name="competitor_name", DataFormat = DataFormat.Default)]
	public string competitor_name = "";
	
	public override void Read(ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 1:
					id = reader.ReadInt32();
					break;
				case 2:
					competitor_name = reader.ReadString();
					break;
				default:
					reader.SkipField();
					break;
			}
		}
	}
	
	public override void Write(ProtoWriter writer)
	{
		if (id != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(id, writer);
		}
		if (competitor_name != "")
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(competitor_name, writer);
		}
	}
			
}


/// <summary>
/// Carries a result code and an optional competitor_info. When field 2 is absent, Read leaves
/// competitor_info null, so a caller has to check it before use.
/// </summary>
[System.Serializable]
[ProtoContract(Name = "MsgBeautyFindCompetitorResponse")]
public class MsgBeautyFindCompetitorResponse:Msg
{
	public MsgBeautyFindCompetitorResponse()
	{
		MsgId = 2686350325;
	}
	
	
	[DefaultValue(0)]
	[ProtoMember(1, IsRequired = false, Name="result", DataFormat = DataFormat.TwosComplement)]
	public int result = 0;
	
	[DefaultValue(null)]
	[ProtoMember(2, IsRequired = false, Name="competitor_info", DataFormat = DataFormat.Default)]
	public BeautyCompetitorInfo competitor_info = null;
	
	public override void Read(ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 1:
					result = reader.ReadInt32();
					break;
				case 2:
					// Opens the sub-item first so BeautyCompetitorInfo.Read stops at the nested
					// record's end. An existing competitor_info is reused, so its fields are
					// merged rather than reset.
					SubItemToken infoToken = ProtoReader.StartSubItem(reader);
					if (competitor_info == null)
					{
						competitor_info = new BeautyCompetitorInfo();
					}
					competitor_info.Read(reader);
					ProtoReader.EndSubItem(infoToken, reader);
					break;
				default:
					reader.SkipField();
					break;
			}
		}
	}
	
	/// <summary>
	/// competitor_info is written only when non-null. A response with result 0 and no info
	/// therefore has an empty body.
	/// </summary>
	public override void Write(ProtoWriter writer)
	{
		if (result != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(result, writer);
		}
		if (competitor_info != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			SubItemToken infoToken = ProtoWriter.StartSubItem(competitor_info, writer);
			competitor_info.Write(writer);
			ProtoWriter.EndSubItem(infoToken, writer);
		}
	}
			
}


/// <summary>
/// Request with a single field. Read uses an if/else in place of a switch, but follows the same
/// skip-unknown rule.
/// </summary>
[System.Serializable]
[ProtoContract(Name = "MsgBeautyShowCompetitorRequest")]
public class MsgBeautyShowCompetitorRequest:Msg
{
	public MsgBeautyShowCompetitorRequest()
	{
		MsgId = 2317192501;
	}
	
	
	[ProtoMember(1, IsRequired = false, Name="competitor_id", DataFormat = DataFormat.TwosComplement)]
	[DefaultValue(0)]
	public uint competitor_id = 0;
	
	public override void Read(ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (fieldNumber == 1)
			{
				// The unsigned read matches WriteUInt32 in Write, so an ID above int.MaxValue
				// keeps its value across a round trip.
				competitor_id = reader.ReadUInt32();
			}
			else
			{
				reader.SkipField();
			}
		}
	}
	
	public override void Write(ProtoWriter writer)
	{
		if (competitor_id != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(competitor_id, writer);
		}
	}
			
}


/// <summary>
/// Same layout and rules as MsgBeautyFindCompetitorResponse: a result plus an optional nested
/// competitor record that stays null when absent.
/// </summary>
[System.Serializable]
[ProtoContract(Name = "MsgBeautyShowCompetitorResponse")]
public class MsgBeautyShowCompetitorResponse:Msg
{
	public MsgBeautyShowCompetitorResponse()
	{
		MsgId = 147442447;
	}
	
	
	[DefaultValue(0)]
	[ProtoMember(1, IsRequired = false, Name="result", DataFormat = DataFormat.TwosComplement)]
	public int result = 0;
	
	[ProtoMember(2, IsRequired = false, Name="competitor_info", DataFormat = DataFormat.Default)]
	[DefaultValue(null)]
	public BeautyCompetitorInfo competitor_info = null;
	
	public override void Read(ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 1:
					result = reader.ReadInt32();
					break;
				case 2:
					// Same sub-item framing as the find response. The nested Read runs only inside
					// the bounds of field 2.
					SubItemToken infoToken = ProtoReader.StartSubItem(reader);
					if (competitor_info == null)
					{
						competitor_info = new BeautyCompetitorInfo();
					}
					competitor_info.Read(reader);
					ProtoReader.EndSubItem(infoToken, reader);
					break;
				default:
					reader.SkipField();
					break;
			}
		}
	}
	
	public override void Write(ProtoWriter writer)
	{
		if (result != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(result, writer);
		}
		if (competitor_info != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			SubItemToken infoToken = ProtoWriter.StartSubItem(competitor_info, writer);
			competitor_info.Write(writer);
			ProtoWriter.EndSubItem(infoToken, writer);
		}
	}
			
}


}
