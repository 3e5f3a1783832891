/*
 * Protobuf message types for a moment feature, each derived from ProtoBuf.Net.Msg, each setting
 * its own MsgId in the constructor and encoding its fields by hand through ProtoWriter and
 * ProtoReader. Read loops over field headers and dispatches on the field number. It passes nested
 * messages to their own Read inside a StartSubItem/EndSubItem bracket and skips unknown numbers.
 * Write emits fields in ascending number order and leaves out any field still at its default (0,
 * "" or null). Nested and element types such as CityMomentInfo, MomentsPerData and
 * PlayerMomentsSimpleData must provide matching Read and Write methods for the same bracket to
 * work from both sides.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using pb = global::ProtoBuf;

namespace game_common.net_msg
{
/// <summary>
/// Carries one optional nested CityMomentInfo as field 1; with city_info left null the encoded body
/// is empty.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestMomentModifyLocation")]
public class MsgRequestMomentModifyLocation : global::ProtoBuf.Net.Msg
{
    /// <summary>
    /// Each type here sets a different MsgId; values such as this one are above Int32.MaxValue
    /// (2147483647), so the base MsgId member cannot be an int.
    /// </summary>
    public MsgRequestMomentModifyLocation() { MsgId = 4109351465; }
    /// <summary>
    /// Null stands for absent: Write skips field 1, and Read creates an instance only when field 1
    /// arrives.
    /// </summary>
    private game_common.net_msg.CityMomentInfo _city_info = null;
    /// <summary>
    /// The ProtoMember number 1 must agree with the case label in Read and the header number in
    /// Write, so all three change together.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"city_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(default(game_common.net_msg.CityMomentInfo))]
    public game_common.net_msg.CityMomentInfo city_info
    {
        get { return _city_info; }
        set { _city_info = value; }
    }
    /// <summary>
    /// Consumes headers until ReadFieldHeader returns 0, which marks the end of this message or of
    /// the enclosing sub-item; numbers other than 1 go to SkipField so unknown fields are stepped
    /// over instead of throwing the stream out of step.
    /// </summary>
    public override void Read(pb::ProtoReader reader) {
        int tag;
        while((tag = reader.ReadFieldHeader()) > 0) { switch(tag) {
            case 1: {
                        // StartSubItem reads the length prefix and limits the reader to that many
                        // bytes, so city_info.Read stops at the nested message's end; the returned
                        // token must go back to EndSubItem to restore the outer limit.
                        global::ProtoBuf.SubItemToken createToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // An existing object is reused, so a second field 1 entry, or an object
                        // set before Read, is merged into rather than replaced.
                        if (city_info == null)
                            city_info = new CityMomentInfo();
                        city_info.Read(reader);
						global::ProtoBuf.ProtoReader.EndSubItem(createToken,reader);
                       }
                   break;
            default: reader.SkipField(); break;
        } }
    }
    /// <summary>
    /// Field 1 is length-delimited (WireType.String); StartSubItem opens a length-prefixed block
    /// and EndSubItem closes it after city_info.Write has produced the nested bytes, so the three
    /// calls must stay in this order.
    /// </summary>
    public override void Write(pb::ProtoWriter writer) {
        if(city_info != null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, pb.WireType.String, writer);
                    global::ProtoBuf.SubItemToken city_infoSubItemToken
                        = global::ProtoBuf.ProtoWriter.StartSubItem(city_info, writer);
                    city_info.Write(writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(city_infoSubItemToken, writer);
        } 
    }
}

/// <summary>
/// Holds a single text field in which the empty string also means "not sent".
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestMomentModifyDescription")]
public class MsgRequestMomentModifyDescription : global::ProtoBuf.Net.Msg
{
    public MsgRequestMomentModifyDescription() { MsgId = 350970072; }
    /// <summary>
    /// Starts as "" so an untouched instance writes nothing and agrees with the DefaultValue
    /// attribute.
    /// </summary>
    private string _str_des = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"str_des", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string str_des
    {
        get { return _str_des; }
        set { _str_des = value; }
    }
    /// <summary>
    /// A later field 1 entry overwrites an earlier one, the usual last-one-wins rule for scalar
    /// fields.
    /// </summary>
    public override void Read(pb::ProtoReader reader) {
        int tag;
        while((tag = reader.ReadFieldHeader()) > 0) { switch(tag) {
            case 1:     str_des = reader.ReadString(); break;
            default: reader.SkipField(); break;
        } }
    }
    /// <summary>
    /// Only a non-empty string is emitted; str_des = "" and an unset str_des both give a
    /// zero-length body, so the receiver cannot tell them apart.
    /// </summary>
    public override void Write(pb::ProtoWriter writer) {
        if(str_des != ""){ global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, pb.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(str_des,writer); } 
    }
}

/// <summary>
/// Has no fields; the request is expressed by its MsgId alone.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestMomentAttentionList")]
public class MsgRequestMomentAttentionList : global::ProtoBuf.Net.Msg
{
    public MsgRequestMomentAttentionList() { MsgId = 1589235110; }
    /// <summary>
    /// Reads no field headers, so any bytes in the body are left unconsumed by this method.
    /// </summary>
    public override void Read(pb::ProtoReader reader) {
    }
    /// <summary>
    /// Writes nothing, giving an empty body.
    /// </summary>
    public override void Write(pb::ProtoWriter writer) {
    }
}

/// <summary>
/// Same empty shape as MsgRequestMomentAttentionList; only the MsgId set in the constructor
/// differs.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestMomentFansList")]
public class MsgRequestMomentFansList : global::ProtoBuf.Net.Msg
{
    public MsgRequestMomentFansList() { MsgId = 766301561; }
    public override void Read(pb::ProtoReader reader) {
    }
    public override void Write(pb::ProtoWriter writer) {
    }
}

/// <summary>
/// Pairs a numeric is_examine value (field 1, varint) with an icon string (field 2).
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestSetMomentPlayerIcon")]
public class MsgRequestSetMomentPlayerIcon : global::ProtoBuf.Net.Msg
{
    public MsgRequestSetMomentPlayerIcon() { MsgId = 3946949184; }
    /// <summary>
    /// Zero is both the default and the omitted value, so is_examine = 0 puts no bytes for field 1
    /// on the wire.
    /// </summary>
    private uint _is_examine = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"is_examine", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint is_examine
    {
        get { return _is_examine; }
        set { _is_examine = value; }
    }
    private string _str_icon = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"str_icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string str_icon
    {
        get { return _str_icon; }
        set { _str_icon = value; }
    }
    /// <summary>
    /// Fields may arrive in either order, and each case assigns on its own; a field that is missing
    /// from the input leaves its property at whatever it held before Read.
    /// </summary>
    public override void Read(pb::ProtoReader reader) {
        int tag;
        while((tag = reader.ReadFieldHeader()) > 0) { switch(tag) {
            case 1:     is_examine = reader.ReadUInt32(); break;
            case 2:     str_icon = reader.ReadString(); break;
            default: reader.SkipField(); break;
        } }
    }
    /// <summary>
    /// Field 1 goes out as a varint only when non-zero, then field 2 as length-delimited only when
    /// non-empty; for example, is_examine = 0 with str_icon = "a" writes only the field 2 header, a
    /// length of 1 and the one string byte.
    /// </summary>
    public override void Write(pb::ProtoWriter writer) {
        if(is_examine != default(uint)){ global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, pb.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(is_examine,writer); }if(str_icon != ""){ global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, pb.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(str_icon,writer); } 
    }
}

/// <summary>
/// Links a player_id to a list of MomentsPerData; the list uses field number 3 and no case handles
/// 2, so a field 2 on the wire falls through to SkipField.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponsePlayerMomentLists")]
public class MsgResponsePlayerMomentLists : global::ProtoBuf.Net.Msg
{
    public MsgResponsePlayerMomentLists() { MsgId = 1445225857; }
    private uint _player_id = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint player_id
    {
        get { return _player_id; }
        set { _player_id = value; }
    }
    /// <summary>
    /// Starts as an empty list because Read appends without a null check and needs it non-null;
    /// Write treats a null list the same as an empty one.
    /// </summary>
    private global::System.Collections.Generic.List<game_common.net_msg.MomentsPerData> _moment_list = new global::System.Collections.Generic.List<game_common.net_msg.MomentsPerData>();
    [global::ProtoBuf.ProtoMember(3, Name=@"moment_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<game_common.net_msg.MomentsPerData> moment_list
    {
        get { return _moment_list; }
        set { _moment_list = value; }
    }
    public override void Read(pb::ProtoReader reader) {
        int tag;
        while((tag = reader.ReadFieldHeader()) > 0) { switch(tag) {
            case 1:     player_id = reader.ReadUInt32(); break;
            // A repeated message field arrives as one length-delimited entry per element, each
            // with its own header.
            case 3:   {
                              // diff holds the current field number so that TryReadFieldHeader
                              // keeps consuming headers only while they repeat this number; any
                              // other header is left for the outer loop.
                              int diff = reader.FieldNumber;
                              do {
                                global::ProtoBuf.SubItemToken createToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                // Each element gets a fresh MomentsPerData, unlike single nested
                                // fields, which reuse an existing object.
                                global::game_common.net_msg.MomentsPerData item = new game_common.net_msg.MomentsPerData();
                                item.Read(reader);
                                // Entries are appended to whatever the list already held, so
                                // reading into a reused instance keeps old elements; three
                                // consecutive field 3 entries read into a fresh instance give
                                // Count 3.
                                moment_list.Add(item);
						     global::ProtoBuf.ProtoReader.EndSubItem(createToken,reader);
                              } while (reader.TryReadFieldHeader(diff));
            break;
            }
            default: reader.SkipField(); break;
        } }
    }
    /// <summary>
    /// player_id is written first when non-zero, then each list element with its own field 3 header
    /// and length-prefixed body; an empty list writes nothing and reads back as an empty list.
    /// </summary>
    public override void Write(pb::ProtoWriter writer) {
        if(player_id != default(uint)){ global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, pb.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(player_id,writer); }  if (moment_list != null) {
                  foreach (game_common.net_msg.MomentsPerData item in moment_list) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, pb.WireType.String, writer);
                    global::ProtoBuf.SubItemToken item_subItemToken
                        = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(item_subItemToken, writer);
                }        
        } 
    }
}

/// <summary>
/// Describes one player's profile in eleven numbered fields, three of which (player_icon, location,
/// appearance_data) are nested messages decoded by their own Read.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponsePlayerMomentDatas")]
public class MsgResponsePlayerMomentDatas : global::ProtoBuf.Net.Msg
{
    public MsgResponsePlayerMomentDatas() { MsgId = 2434463294; }
    private uint _player_id = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint player_id
    {
        get { return _player_id; }
        set { _player_id = value; }
    }
    private string _player_name = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"player_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string player_name
    {
        get { return _player_name; }
        set { _player_name = value; }
    }
    /// <summary>
    /// Null means absent; Read allocates a MomentPlayerIcon only when field 3 arrives.
    /// </summary>
    private game_common.net_msg.MomentPlayerIcon _player_icon = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"player_icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(default(game_common.net_msg.MomentPlayerIcon))]
    public game_common.net_msg.MomentPlayerIcon player_icon
    {
        get { return _player_icon; }
        set { _player_icon = value; }
    }
    /// <summary>
    /// Signed ints use TwosComplement, which is a plain varint: small non-negative values take one
    /// or two bytes, but a negative value such as -1 is sign-extended to 64 bits and costs ten
    /// bytes.
    /// </summary>
    private int _player_model_id = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"player_model_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int player_model_id
    {
        get { return _player_model_id; }
        set { _player_model_id = value; }
    }
    private int _popularity = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"popularity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int popularity
    {
        get { return _popularity; }
        set { _popularity = value; }
    }
    private game_common.net_msg.CityMomentInfo _location = null;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"location", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(default(game_common.net_msg.CityMomentInfo))]
    public game_common.net_msg.CityMomentInfo location
    {
        get { return _location; }
        set { _location = value; }
    }
    private int _level = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int level
    {
        get { return _level; }
        set { _level = value; }
    }
    private int _career = default(int);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int career
    {
        get { return _career; }
        set { _career = value; }
    }
    private string _description = "";
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"description", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string description
    {
        get { return _description; }
        set { _description = value; }
    }
    private int _server_id = default(int);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"server_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int server_id
    {
        get { return _server_id; }
        set { _server_id = value; }
    }
    private game_common.net_msg.PlayerAppearanceData _appearance_data = null;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"appearance_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(default(game_common.net_msg.PlayerAppearanceData))]
    public game_common.net_msg.PlayerAppearanceData appearance_data
    {
        get { return _appearance_data; }
        set { _appearance_data = value; }
    }
    /// <summary>
    /// Scalar cases overwrite. The nested cases 3, 6 and 11 share the same StartSubItem,
    /// create-if-null, Read, EndSubItem pattern, and each declares its createToken in its own block
    /// so the names do not clash.
    /// </summary>
    public override void Read(pb::ProtoReader reader) {
        int tag;
        while((tag = reader.ReadFieldHeader()) > 0) { switch(tag) {
            case 1:     player_id = reader.ReadUInt32(); break;
            case 2:     player_name = reader.ReadString(); break;
            case 3: {
                        global::ProtoBuf.SubItemToken createToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        if (player_icon == null)
                            player_icon = new MomentPlayerIcon();
                        player_icon.Read(reader);
						global::ProtoBuf.ProtoReader.EndSubItem(createToken,reader);
                       }
                   break;
            case 4:     player_model_id = reader.ReadInt32(); break;
            case 5:     popularity = reader.ReadInt32(); break;
            case 6: {
                        global::ProtoBuf.SubItemToken createToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        if (location == null)
                            location = new CityMomentInfo();
                        location.Read(reader);
						global::ProtoBuf.ProtoReader.EndSubItem(createToken,reader);
                       }
                   break;
            case 7:     level = reader.ReadInt32(); break;
            case 8:     career = reader.ReadInt32(); break;
            case 9:     description = reader.ReadString(); break;
            case 10:     server_id = reader.ReadInt32(); break;
            case 11: {
                        global::ProtoBuf.SubItemToken createToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        if (appearance_data == null)
                            appearance_data = new PlayerAppearanceData();
                        appearance_data.Read(reader);
						global::ProtoBuf.ProtoReader.EndSubItem(createToken,reader);
                       }
                   break;
            default: reader.SkipField(); break;
        } }
    }
    /// <summary>
    /// Fields go out in ascending order from 1 to 11, each guarded by a default check, so a message
    /// with only player_id = 7 set encodes as two bytes: the field 1 varint header 0x08 and then
    /// 0x07.
    /// </summary>
    public override void Write(pb::ProtoWriter writer) {
        if(player_id != default(uint)){ global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, pb.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(player_id,writer); }if(player_name != ""){ global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, pb.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(player_name,writer); }  if(player_icon != null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, pb.WireType.String, writer);
                    global::ProtoBuf.SubItemToken player_iconSubItemToken
                        = global::ProtoBuf.ProtoWriter.StartSubItem(player_icon, writer);
                    player_icon.Write(writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(player_iconSubItemToken, writer);
        }if(player_model_id != default(int)){ global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, pb.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(player_model_id,writer); }if(popularity != default(int)){ global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, pb.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(popularity,writer); }  if(location != null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, pb.WireType.String, writer);
                    global::ProtoBuf.SubItemToken locationSubItemToken
                        = global::ProtoBuf.ProtoWriter.StartSubItem(location, writer);
                    location.Write(writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(locationSubItemToken, writer);
        }if(level != default(int)){ global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, pb.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(level,writer); }if(career != default(int)){ global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, pb.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(career,writer); }if(description != ""){ global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, pb.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(description,writer); }if(server_id != default(int)){ global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, pb.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(server_id,writer); }  if(appearance_data != null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, pb.WireType.String, writer);
                    global::ProtoBuf.SubItemToken appearance_dataSubItemToken
                        = global::ProtoBuf.ProtoWriter.StartSubItem(appearance_data, writer);
                    appearance_data.Write(writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(appearance_dataSubItemToken, writer);
        } 
    }
}

/// <summary>
/// Carries only an icon string in field 1; an empty string means nothing is written.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponsePlayerMomentExamine")]
public class MsgResponsePlayerMomentExamine : global::ProtoBuf.Net.Msg
{
    public MsgResponsePlayerMomentExamine() { MsgId = 3819816260; }
    private string _str_icon = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"str_icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string str_icon
    {
        get { return _str_icon; }
        set { _str_icon = value; }
    }
    public override void Read(pb::ProtoReader reader) {
        int tag;
        while((tag = reader.ReadFieldHeader()) > 0) { switch(tag) {
            case 1:     str_icon = reader.ReadString(); break;
            default: reader.SkipField(); break;
        } }
    }
    public override void Write(pb::ProtoWriter writer) {
        if(str_icon != ""){ global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, pb.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(str_icon,writer); } 
    }
}

/// <summary>
/// Pairs a resp_type number with a list of MomentsPerData in field 2; decoding is the same as in
/// MsgResponsePlayerMomentLists apart from the field number.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseMomentsByType")]
public class MsgResponseMomentsByType : global::ProtoBuf.Net.Msg
{
    public MsgResponseMomentsByType() { MsgId = 2217369923; }
    private uint _resp_type = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"resp_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint resp_type
    {
        get { return _resp_type; }
        set { _resp_type = value; }
    }
    private global::System.Collections.Generic.List<game_common.net_msg.MomentsPerData> _moment_list = new global::System.Collections.Generic.List<game_common.net_msg.MomentsPerData>();
    [global::ProtoBuf.ProtoMember(2, Name=@"moment_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<game_common.net_msg.MomentsPerData> moment_list
    {
        get { return _moment_list; }
        set { _moment_list = value; }
    }
    public override void Read(pb::ProtoReader reader) {
        int tag;
        while((tag = reader.ReadFieldHeader()) > 0) { switch(tag) {
            case 1:     resp_type = reader.ReadUInt32(); break;
            case 2:   {
                              // Consecutive field 2 headers are consumed here in one pass; if
                              // entries are interleaved with field 1, the outer loop comes back to
                              // this case and keeps appending to the same list.
                              int diff = reader.FieldNumber;
                              do {
                                global::ProtoBuf.SubItemToken createToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                global::game_common.net_msg.MomentsPerData item = new game_common.net_msg.MomentsPerData();
                                item.Read(reader);
                                moment_list.Add(item);
						     global::ProtoBuf.ProtoReader.EndSubItem(createToken,reader);
                              } while (reader.TryReadFieldHeader(diff));
            break;
            }
            default: reader.SkipField(); break;
        } }
    }
    /// <summary>
    /// resp_type is left out when zero, so a zero type and an absent type decode the same way.
    /// </summary>
    public override void Write(pb::ProtoWriter writer) {
        if(resp_type != default(uint)){ global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, pb.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(resp_type,writer); }  if (moment_list != null) {
                  foreach (game_common.net_msg.MomentsPerData item in moment_list) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, pb.WireType.String, writer);
                    global::ProtoBuf.SubItemToken item_subItemToken
                        = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(item_subItemToken, writer);
                }        
        } 
    }
}

/// <summary>
/// Combines one nested MomentsPerData (field 1) with an update_type number (field 2).
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseMomentsUpdateOneMoment")]
public class MsgResponseMomentsUpdateOneMoment : global::ProtoBuf.Net.Msg
{
    public MsgResponseMomentsUpdateOneMoment() { MsgId = 2703024325; }
    private game_common.net_msg.MomentsPerData _moment_data = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"moment_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(default(game_common.net_msg.MomentsPerData))]
    public game_common.net_msg.MomentsPerData moment_data
    {
        get { return _moment_data; }
        set { _moment_data = value; }
    }
    private uint _update_type = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"update_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint update_type
    {
        get { return _update_type; }
        set { _update_type = value; }
    }
    public override void Read(pb::ProtoReader reader) {
        int tag;
        while((tag = reader.ReadFieldHeader()) > 0) { switch(tag) {
            case 1: {
                        global::ProtoBuf.SubItemToken createToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // If field 1 appears twice, the second body is read into the object built
                        // for the first, merging the two.
                        if (moment_data == null)
                            moment_data = new MomentsPerData();
                        moment_data.Read(reader);
						global::ProtoBuf.ProtoReader.EndSubItem(createToken,reader);
                       }
                   break;
            case 2:     update_type = reader.ReadUInt32(); break;
            default: reader.SkipField(); break;
        } }
    }
    /// <summary>
    /// A null moment_data is left out, and the receiver then keeps its own moment_data null.
    /// </summary>
    public override void Write(pb::ProtoWriter writer) {
        if(moment_data != null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, pb.WireType.String, writer);
                    global::ProtoBuf.SubItemToken moment_dataSubItemToken
                        = global::ProtoBuf.ProtoWriter.StartSubItem(moment_data, writer);
                    moment_data.Write(writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(moment_dataSubItemToken, writer);
        }if(update_type != default(uint)){ global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, pb.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(update_type,writer); } 
    }
}

/// <summary>
/// Holds a list of PlayerMomentsSimpleData in field 1 and an update_type number in field 2.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseMomentsAttentions")]
public class MsgResponseMomentsAttentions : global::ProtoBuf.Net.Msg
{
    public MsgResponseMomentsAttentions() { MsgId = 1958036883; }
    private global::System.Collections.Generic.List<game_common.net_msg.PlayerMomentsSimpleData> _player_list = new global::System.Collections.Generic.List<game_common.net_msg.PlayerMomentsSimpleData>();
    [global::ProtoBuf.ProtoMember(1, Name=@"player_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<game_common.net_msg.PlayerMomentsSimpleData> player_list
    {
        get { return _player_list; }
        set { _player_list = value; }
    }
    private uint _update_type = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"update_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint update_type
    {
        get { return _update_type; }
        set { _update_type = value; }
    }
    public override void Read(pb::ProtoReader reader) {
        int tag;
        while((tag = reader.ReadFieldHeader()) > 0) { switch(tag) {
            // Same repeated-message loop as the other lists: each consecutive field 1 entry
            // becomes a fresh element appended to player_list.
            case 1:   {
                              int diff = reader.FieldNumber;
                              do {
                                global::ProtoBuf.SubItemToken createToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                global::game_common.net_msg.PlayerMomentsSimpleData item = new game_common.net_msg.PlayerMomentsSimpleData();
                                item.Read(reader);
                                player_list.Add(item);
						     global::ProtoBuf.ProtoReader.EndSubItem(createToken,reader);
                              } while (reader.TryReadFieldHeader(diff));
            break;
            }
            case 2:     update_type = reader.ReadUInt32(); break;
            default: reader.SkipField(); break;
        } }
    }
    /// <summary>
    /// The list is written before update_type so field numbers stay ascending.
    /// </summary>
    public override void Write(pb::ProtoWriter writer) {
        if (player_list != null) {
                  foreach (game_common.net_msg.PlayerMomentsSimpleData item in player_list) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, pb.WireType.String, writer);
                    global::ProtoBuf.SubItemToken item_subItemToken
                        = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(item_subItemToken, writer);
                }        
        }
        // update_type = 0 is omitted and decodes as 0 on the other side.
        if(update_type != default(uint)){ global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, pb.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(update_type,writer); } 
    }
}

/// <summary>
/// Has a list of PlayerMomentsSimpleData (field 1), a page number (field 2) and a repeated uint
/// update_type (field 3), the only repeated scalar field among these messages.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseMomentsFans")]
public class MsgResponseMomentsFans : global::ProtoBuf.Net.Msg
{
    public MsgResponseMomentsFans() { MsgId = 2037301870; }
    private global::System.Collections.Generic.List<game_common.net_msg.PlayerMomentsSimpleData> _player_list = new global::System.Collections.Generic.List<game_common.net_msg.PlayerMomentsSimpleData>();
    [global::ProtoBuf.ProtoMember(1, Name=@"player_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<game_common.net_msg.PlayerMomentsSimpleData> player_list
    {
        get { return _player_list; }
        set { _player_list = value; }
    }
    private uint _page = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"page", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint page
    {
        get { return _page; }
        set { _page = value; }
    }
    /// <summary>
    /// The repeated uint values share one list that Read appends to, so it must be non-null before
    /// Read; Write skips it when null.
    /// </summary>
    private global::System.Collections.Generic.List<uint> _update_type = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(3, Name=@"update_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<uint> update_type
    {
        get { return _update_type; }
        set { _update_type = value; }
    }
    public override void Read(pb::ProtoReader reader) {
        int tag;
        while((tag = reader.ReadFieldHeader()) > 0) { switch(tag) {
            case 1:   {
                              int diff = reader.FieldNumber;
                              do {
                                global::ProtoBuf.SubItemToken createToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                global::game_common.net_msg.PlayerMomentsSimpleData item = new game_common.net_msg.PlayerMomentsSimpleData();
                                item.Read(reader);
                                player_list.Add(item);
						     global::ProtoBuf.ProtoReader.EndSubItem(createToken,reader);
                              } while (reader.TryReadFieldHeader(diff));
            break;
            }
            case 2:     page = reader.ReadUInt32(); break;
            // Accepts both encodings of a repeated varint: separate field 3 entries, each with its
            // own header, or one packed length-delimited block.
            case 3:   {
                              // Any wire type other than length-delimited is taken as the unpacked
                              // form; the do-while reads the value under the header already
                              // consumed, then continues while the next header is again field 3.
                              if (reader.WireType != pb.WireType.String) 
                              { 
                              int diff = reader.FieldNumber;
                              do {
                                update_type.Add(reader.ReadUInt32());
                              } while (reader.TryReadFieldHeader(diff));
                              break; 
                              }
                              // Packed form: StartSubItem bounds the reader to the block's length,
                              // and HasSubValue stays true while varint bytes remain, so a length
                              // of 3 followed by bytes 01 02 05 yields the values 1, 2 and 5.
                              global::ProtoBuf.SubItemToken createToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                              while(global::ProtoBuf.ProtoReader.HasSubValue(pb.WireType.Variant, reader)) {
                                update_type.Add(reader.ReadUInt32());
                              }
						   // Closes the packed block and restores the outer reader limit before
						   // the break.
						   global::ProtoBuf.ProtoReader.EndSubItem(createToken,reader);
            break;
            }
            default: reader.SkipField(); break;
        } }
    }
    /// <summary>
    /// The list goes first, then page when non-zero, then update_type.
    /// </summary>
    public override void Write(pb::ProtoWriter writer) {
        if (player_list != null) {
                  foreach (game_common.net_msg.PlayerMomentsSimpleData item in player_list) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, pb.WireType.String, writer);
                    global::ProtoBuf.SubItemToken item_subItemToken
                        = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(item_subItemToken, writer);
                }        
        }
        if(page != default(uint)){ global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, pb.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(page,writer); }  if (update_type != null) {
                  // Write always uses the unpacked form with one field 3 varint header per value;
                  // update_type {4, 4} writes two entries, and because Read appends, the duplicate
                  // survives the round trip.
                  foreach (uint item in update_type) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, pb.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(item,writer);
                }        
        } 
    }
}

/// <summary>
/// Two scalar varints, player_id and num; with both at zero the body is empty.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseNoticeMomentsUpdate")]
public class MsgResponseNoticeMomentsUpdate : global::ProtoBuf.Net.Msg
{
    public MsgResponseNoticeMomentsUpdate() { MsgId = 1149165776; }
    private uint _player_id = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint player_id
    {
        get { return _player_id; }
        set { _player_id = value; }
    }
    private uint _num = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint num
    {
        get { return _num; }
        set { _num = value; }
    }
    public override void Read(pb::ProtoReader reader) {
        int tag;
        while((tag = reader.ReadFieldHeader()) > 0) { switch(tag) {
            case 1:     player_id = reader.ReadUInt32(); break;
            case 2:     num = reader.ReadUInt32(); break;
            default: reader.SkipField(); break;
        } }
    }
    public override void Write(pb::ProtoWriter writer) {
        if(player_id != default(uint)){ global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, pb.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(player_id,writer); }if(num != default(uint)){ global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, pb.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(num,writer); } 
    }
}

/// <summary>
/// Carries a player_id and a list of PlayerMomentGiftReceiveData kept in reveive_gifts as field 2.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseMomentsReceive")]
public class MsgResponseMomentsReceive : global::ProtoBuf.Net.Msg
{
    public MsgResponseMomentsReceive() { MsgId = 1754745827; }
    private uint _player_id = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint player_id
    {
        get { return _player_id; }
        set { _player_id = value; }
    }
    /// <summary>
    /// Starts empty; Read appends to it without a null check, and Write skips it when null.
    /// </summary>
    private global::System.Collections.Generic.List<game_common.net_msg.PlayerMomentGiftReceiveData> _reveive_gifts = new global::System.Collections.Generic.List<game_common.net_msg.PlayerMomentGiftReceiveData>();
    [global::ProtoBuf.ProtoMember(2, Name=@"reveive_gifts", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<game_common.net_msg.PlayerMomentGiftReceiveData> reveive_gifts
    {
        get { return _reveive_gifts; }
        set { _reveive_gifts = value; }
    }
    public override void Read(pb::ProtoReader reader) {
        int tag;
        while((tag = reader.ReadFieldHeader()) > 0) { switch(tag) {
            case 1:     player_id = reader.ReadUInt32(); break;
            // Each consecutive field 2 entry becomes a new PlayerMomentGiftReceiveData appended to
            // reveive_gifts.
            case 2:   {
                              int diff = reader.FieldNumber;
                              do {
                                global::ProtoBuf.SubItemToken createToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                global::game_common.net_msg.PlayerMomentGiftReceiveData item = new game_common.net_msg.PlayerMomentGiftReceiveData();
                                item.Read(reader);
                                reveive_gifts.Add(item);
						     global::ProtoBuf.ProtoReader.EndSubItem(createToken,reader);
                              } while (reader.TryReadFieldHeader(diff));
            break;
            }
            default: reader.SkipField(); break;
        } }
    }
    /// <summary>
    /// player_id is written first when non-zero, then one length-delimited field 2 entry per gift
    /// in list order, so the order of the list is kept across a round trip.
    /// </summary>
    public override void Write(pb::ProtoWriter writer) {
        if(player_id != default(uint)){ global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, pb.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(player_id,writer); }  if (reveive_gifts != null) {
                  foreach (game_common.net_msg.PlayerMomentGiftReceiveData item in reveive_gifts) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, pb.WireType.String, writer);
                    global::ProtoBuf.SubItemToken item_subItemToken
                        = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(item_subItemToken, writer);
                }        
        } 
    }
}
}  
