/*
 * Encodes and decodes protobuf messages by hand through ProtoReader and ProtoWriter, and provides
 * paired Copy and Merge helpers for message types used in competitor lists, competitor lookups and
 * vote records. Each message class sets its MsgId in its constructor, and
 * ServiceCommon_register.Register hands MsgFactory an id for each of six service types. Read
 * consumes field headers until the reader returns zero. Write emits only fields that are not zero,
 * empty string or null, so default values never reach the wire. Copy overwrites every field and
 * deep-copies nested messages through the matching helper, while Merge takes only non-default
 * scalar values but always rebuilds lists. The two Service classes keep field numbers they do not
 * recognize in a Lua table instead of skipping them.
 */
using System.Collections.Generic;
using System.ComponentModel;
using XLua;
using ProtoBuf;
namespace game_common.net_msg
{
/// <summary>
/// Has no fields, so Read and Write do nothing and the body on the wire is empty; only MsgId tells
/// this request apart from others.
/// </summary>
[global::System.Serializable, ProtoBuf.ProtoContract(Name = @"MsgBeautyShowVoteRecordsRequest")]
public class MsgBeautyShowVoteRecordsRequest : ProtoBuf.Net.Msg
{
    public MsgBeautyShowVoteRecordsRequest()
    {
        // Set on every construction, so each instance carries its type's id without the caller
        // assigning it.
        MsgId = 2860492248;
    }

    //Read
    public override void Read(ProtoBuf.ProtoReader reader)
    {
    }

    //Write
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
    }
}
/// <summary>
/// Carries a result code plus a repeated list of VoteRecordInfo entries.
/// </summary>
[global::System.Serializable, ProtoBuf.ProtoContract(Name = @"MsgBeautyShowVoteRecordsResponse")]
public class MsgBeautyShowVoteRecordsResponse : ProtoBuf.Net.Msg
{
    public MsgBeautyShowVoteRecordsResponse()
    {
        MsgId = 3595712482;
    }

    /// <summary>
    /// TwosComplement writes the int as a plain varint; 0 is the default and Write leaves it off
    /// the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int result;

    /// <summary>
    /// Starts as an empty list because Read appends to it and both helpers call Clear on it with no
    /// null check.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name = @"vote_record_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<VoteRecordInfo> vote_record_list = new List<VoteRecordInfo>();

    //Read
    public override void Read(ProtoBuf.ProtoReader reader)
    {
        int readFieldNum;
        // ReadFieldHeader returns 0 at the end of the message, which ends the loop.
        while ((readFieldNum = reader.ReadFieldHeader()) > 0)
        {
            switch (readFieldNum)
            {
                case 1: result = reader.ReadInt32(); break;
                case 2:
                {
                    // Keeps the current field number so the loop below reads further list entries
                    // only while the next header repeats that number.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        // StartSubItem reads the element's length prefix and limits the reader to
                        // those bytes; the token must go back to EndSubItem.
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        VoteRecordInfo item = new VoteRecordInfo();
                        item.Read(reader);
                        // The list is not cleared before reading, so Read on a reused instance
                        // adds to the entries it already holds.
                        vote_record_list.Add(item);
                        ProtoReader.EndSubItem(token, reader);
                    }while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }

                default: 
                    // Unknown field numbers are skipped, so fields this class does not declare are
                    // dropped on read.
                    reader.SkipField();
                    break;
            }
        }
    }

    //Write
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
        // No header is written for 0. Read does not reset fields, so an absent field 1 leaves
        // whatever value the receiving instance had, which is 0 on a fresh one.
        if (result != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(result, writer);
        }

        // Each element gets its own field-2 header with length-delimited wire type; an empty list
        // writes nothing.
        if (vote_record_list != null)
        {
            foreach (var item0 in vote_record_list)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                // StartSubItem and EndSubItem bracket the element so the writer can emit its
                // length prefix.
                var item0_subtoken = ProtoWriter.StartSubItem(item0, writer);
                item0.Write(writer);
                ProtoWriter.EndSubItem(item0_subtoken, writer);
            }
        }
    }
}
/// <summary>
/// Copy assigns both fields unconditionally; Merge assigns only non-zero ones. For src type 3,
/// version 0 over dest version 7, Merge leaves type 3 and version 7.
/// </summary>
public class MsgBeautyShowCompetitorListTotalNumRequestHelper
{
    public static void Copy(MsgBeautyShowCompetitorListTotalNumRequest dest, MsgBeautyShowCompetitorListTotalNumRequest src)
    {
        dest.type = src.type;
        dest.version = src.version;
    }

    public static void Merge(MsgBeautyShowCompetitorListTotalNumRequest dest, MsgBeautyShowCompetitorListTotalNumRequest src)
    {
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
/// In Merge, a total_num of 0 in src can never clear a non-zero total in dest.
/// </summary>
public class MsgBeautyShowCompetitorListTotalNumResponseHelper
{
    public static void Copy(MsgBeautyShowCompetitorListTotalNumResponse dest, MsgBeautyShowCompetitorListTotalNumResponse src)
    {
        dest.type = src.type;
        dest.version = src.version;
        dest.total_num = src.total_num;
    }

    public static void Merge(MsgBeautyShowCompetitorListTotalNumResponse dest, MsgBeautyShowCompetitorListTotalNumResponse src)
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
/// Merge cannot set an index back to 0: merging src begin 0, end 20 into dest begin 10, end 30
/// gives begin 10, end 20.
/// </summary>
public class MsgBeautyShowCompetitorListRequestHelper
{
    public static void Copy(MsgBeautyShowCompetitorListRequest dest, MsgBeautyShowCompetitorListRequest src)
    {
        dest.type = src.type;
        dest.version = src.version;
        dest.begin_index = src.begin_index;
        dest.end_index = src.end_index;
    }

    public static void Merge(MsgBeautyShowCompetitorListRequest dest, MsgBeautyShowCompetitorListRequest src)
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
/// Merge compares picture_uid against the empty string, so an empty uid in src keeps dest's uid.
/// </summary>
public class BeautyPictureHelper
{
    public static void Copy(BeautyPicture dest, BeautyPicture src)
    {
        dest.picture_uid = src.picture_uid;
        dest.picture_state = src.picture_state;
    }

    public static void Merge(BeautyPicture dest, BeautyPicture src)
    {
        if (src.picture_uid != "")
        {
            dest.picture_uid = src.picture_uid;
        }

        if (src.picture_state != 0)
        {
            dest.picture_state = src.picture_state;
        }
    }
}
/// <summary>
/// Copy and Merge for one competitor record. Both rebuild the two lists, and dyedata is filled
/// through DyeDataHelper.
/// </summary>
public class BeautyCompetitorInfoHelper
{
    public static void Copy(BeautyCompetitorInfo dest, BeautyCompetitorInfo src)
    {
        dest.id = src.id;
        dest.competitor_id = src.competitor_id;
        dest.competitor_name = src.competitor_name;
        dest.competitor_level = src.competitor_level;
        dest.competitor_sex = src.competitor_sex;
        dest.competitor_career = src.competitor_career;
        dest.competitor_model_id = src.competitor_model_id;
        dest.guild_name = src.guild_name;
        dest.web_uid = src.web_uid;
        dest.intro = src.intro;
        dest.vote_num = src.vote_num;
        dest.is_care = src.is_care;
        // Clearing first leaves dest with exactly src's details; dest.details must not be null.
        dest.details.Clear();
        var Listdetails = src.details;
        foreach (var item in Listdetails)
        {
            // Elements are added as they are, without a helper copy of the kind picture_list gets.
            dest.details.Add(item);
        }

        dest.picture_list.Clear();
        var Listpicture_list = src.picture_list;
        foreach (var item in Listpicture_list)
        {
            // A new BeautyPicture per element, filled by Copy, so dest's pictures are separate
            // objects from src's.
            var newItem = new BeautyPicture();
            BeautyPictureHelper.Copy(newItem, item);
            dest.picture_list.Add(newItem);
        }

        // A null dyedata in src makes dest's null as well; otherwise dest's existing object is
        // reused and overwritten in place.
        if (src.dyedata == null)
        {
            dest.dyedata = null;
        }
        else
        {
            if (dest.dyedata == null)
            {
                dest.dyedata = new DyeData();
            }

            DyeDataHelper.Copy(dest.dyedata, src.dyedata);
        }

    }

    /// <summary>
    /// Numbers and strings are taken only when non-default, so a src vote_num of 0 leaves dest's
    /// vote_num unchanged, and an empty intro keeps dest's intro.
    /// </summary>
    public static void Merge(BeautyCompetitorInfo dest, BeautyCompetitorInfo src)
    {
        if (src.id != 0)
        {
            dest.id = src.id;
        }

        if (src.competitor_id != 0)
        {
            dest.competitor_id = src.competitor_id;
        }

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

        if (src.web_uid != "")
        {
            dest.web_uid = src.web_uid;
        }

        if (src.intro != "")
        {
            dest.intro = src.intro;
        }

        if (src.vote_num != 0)
        {
            dest.vote_num = src.vote_num;
        }

        if (src.is_care != 0)
        {
            dest.is_care = src.is_care;
        }

        // Lists are not combined: dest's details and pictures are replaced by src's, and an empty
        // src list empties dest's.
        dest.details.Clear();
        var Listdetails = src.details;
        foreach (var item in Listdetails)
        {
            dest.details.Add(item);
        }

        dest.picture_list.Clear();
        var Listpicture_list = src.picture_list;
        foreach (var item in Listpicture_list)
        {
            var newItem = new BeautyPicture();
            BeautyPictureHelper.Copy(newItem, item);
            dest.picture_list.Add(newItem);
        }

        // Unlike Copy, a null dyedata in src leaves dest's dyedata as it is; a present one is
        // merged field by field.
        if (src.dyedata != null)
        {
            if (dest.dyedata == null)
            {
                dest.dyedata = new DyeData();
            }

            DyeDataHelper.Merge(dest.dyedata, src.dyedata);
        }

    }
}
/// <summary>
/// Both methods rebuild competitor_info_list by deep-copying each src entry into a new
/// BeautyCompetitorInfo.
/// </summary>
public class MsgBeautyShowCompetitorListResponseHelper
{
    public static void Copy(MsgBeautyShowCompetitorListResponse dest, MsgBeautyShowCompetitorListResponse src)
    {
        dest.type = src.type;
        dest.version = src.version;
        dest.begin_index = src.begin_index;
        dest.end_index = src.end_index;
        dest.competitor_info_list.Clear();
        var Listcompetitor_info_list = src.competitor_info_list;
        foreach (var item in Listcompetitor_info_list)
        {
            var newItem = new BeautyCompetitorInfo();
            BeautyCompetitorInfoHelper.Copy(newItem, item);
            dest.competitor_info_list.Add(newItem);
        }

    }

    /// <summary>
    /// Only non-zero type, version and index values are taken from src.
    /// </summary>
    public static void Merge(MsgBeautyShowCompetitorListResponse dest, MsgBeautyShowCompetitorListResponse src)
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

        // The list is replaced, not merged entry by entry: each element goes through Copy, so
        // src's entries fully replace dest's.
        dest.competitor_info_list.Clear();
        var Listcompetitor_info_list = src.competitor_info_list;
        foreach (var item in Listcompetitor_info_list)
        {
            var newItem = new BeautyCompetitorInfo();
            BeautyCompetitorInfoHelper.Copy(newItem, item);
            dest.competitor_info_list.Add(newItem);
        }

    }
}
/// <summary>
/// Copy assigns both fields; Merge takes a non-zero id and a non-empty name.
/// </summary>
public class MsgBeautyFindCompetitorRequestHelper
{
    public static void Copy(MsgBeautyFindCompetitorRequest dest, MsgBeautyFindCompetitorRequest src)
    {
        dest.id = src.id;
        dest.competitor_name = src.competitor_name;
    }

    public static void Merge(MsgBeautyFindCompetitorRequest dest, MsgBeautyFindCompetitorRequest src)
    {
        if (src.id != 0)
        {
            dest.id = src.id;
        }

        if (src.competitor_name != "")
        {
            dest.competitor_name = src.competitor_name;
        }
    }
}
/// <summary>
/// A null competitor_info in src is copied as null; otherwise dest's object is created if needed
/// and overwritten.
/// </summary>
public class MsgBeautyFindCompetitorResponseHelper
{
    public static void Copy(MsgBeautyFindCompetitorResponse dest, MsgBeautyFindCompetitorResponse src)
    {
        dest.result = src.result;
        if (src.competitor_info == null)
        {
            dest.competitor_info = null;
        }
        else
        {
            if (dest.competitor_info == null)
            {
                dest.competitor_info = new BeautyCompetitorInfo();
            }

            BeautyCompetitorInfoHelper.Copy(dest.competitor_info, src.competitor_info);
        }

    }

    /// <summary>
    /// Merge ignores a null competitor_info in src and merges a present one into dest's, creating
    /// it when dest has none.
    /// </summary>
    public static void Merge(MsgBeautyFindCompetitorResponse dest, MsgBeautyFindCompetitorResponse src)
    {
        if (src.result != 0)
        {
            dest.result = src.result;
        }

        if (src.competitor_info != null)
        {
            if (dest.competitor_info == null)
            {
                dest.competitor_info = new BeautyCompetitorInfo();
            }

            BeautyCompetitorInfoHelper.Merge(dest.competitor_info, src.competitor_info);
        }

    }
}
/// <summary>
/// One field: Copy always assigns it, and Merge assigns it only when non-zero.
/// </summary>
public class MsgBeautyShowCompetitorRequestHelper
{
    public static void Copy(MsgBeautyShowCompetitorRequest dest, MsgBeautyShowCompetitorRequest src)
    {
        dest.competitor_id = src.competitor_id;
    }

    public static void Merge(MsgBeautyShowCompetitorRequest dest, MsgBeautyShowCompetitorRequest src)
    {
        if (src.competitor_id != 0)
        {
            dest.competitor_id = src.competitor_id;
        }
    }
}
/// <summary>
/// Same null handling as the find response: Copy mirrors null, and Merge only fills in from a
/// non-null src.
/// </summary>
public class MsgBeautyShowCompetitorResponseHelper
{
    public static void Copy(MsgBeautyShowCompetitorResponse dest, MsgBeautyShowCompetitorResponse src)
    {
        dest.result = src.result;
        if (src.competitor_info == null)
        {
            dest.competitor_info = null;
        }
        else
        {
            if (dest.competitor_info == null)
            {
                dest.competitor_info = new BeautyCompetitorInfo();
            }

            BeautyCompetitorInfoHelper.Copy(dest.competitor_info, src.competitor_info);
        }

    }

    public static void Merge(MsgBeautyShowCompetitorResponse dest, MsgBeautyShowCompetitorResponse src)
    {
        if (src.result != 0)
        {
            dest.result = src.result;
        }

        if (src.competitor_info != null)
        {
            if (dest.competitor_info == null)
            {
                dest.competitor_info = new BeautyCompetitorInfo();
            }

            BeautyCompetitorInfoHelper.Merge(dest.competitor_info, src.competitor_info);
        }

    }
}
/// <summary>
/// Both do nothing, since the request has no fields.
/// </summary>
public class MsgBeautyShowVoteRecordsRequestHelper
{
    public static void Copy(MsgBeautyShowVoteRecordsRequest dest, MsgBeautyShowVoteRecordsRequest src)
    {
    }

    public static void Merge(MsgBeautyShowVoteRecordsRequest dest, MsgBeautyShowVoteRecordsRequest src)
    {
    }
}
/// <summary>
/// Copy takes result as is, and the record list is rebuilt from deep copies made by
/// VoteRecordInfoHelper.Copy.
/// </summary>
public class MsgBeautyShowVoteRecordsResponseHelper
{
    public static void Copy(MsgBeautyShowVoteRecordsResponse dest, MsgBeautyShowVoteRecordsResponse src)
    {
        dest.result = src.result;
        dest.vote_record_list.Clear();
        var Listvote_record_list = src.vote_record_list;
        foreach (var item in Listvote_record_list)
        {
            var newItem = new VoteRecordInfo();
            VoteRecordInfoHelper.Copy(newItem, item);
            dest.vote_record_list.Add(newItem);
        }

    }

    public static void Merge(MsgBeautyShowVoteRecordsResponse dest, MsgBeautyShowVoteRecordsResponse src)
    {
        // A result of 0 in src keeps dest's result.
        if (src.result != 0)
        {
            dest.result = src.result;
        }

        // Even in Merge the list is replaced, so an empty src list empties dest's records.
        dest.vote_record_list.Clear();
        var Listvote_record_list = src.vote_record_list;
        foreach (var item in Listvote_record_list)
        {
            var newItem = new VoteRecordInfo();
            VoteRecordInfoHelper.Copy(newItem, item);
            dest.vote_record_list.Add(newItem);
        }

    }
}
public class ServiceCommon_register
{
    /// <summary>
    /// Hands MsgFactory each type with an id. For ServiceMsgHeadShowBase and ServicePlayerShow, the
    /// registered id equals the one their constructors set.
    /// </summary>
    public static void Register()
    {
        MsgFactory.RegCreator<game_common.net_msg.ServiceMsgHeadShowBase>(2158209260);
        MsgFactory.RegCreator<game_common.net_msg.ServicePlayerShow>(1707168927);
        MsgFactory.RegCreator<game_common.net_msg.ServiceStoreIntList>(1692705780);
        MsgFactory.RegCreator<game_common.net_msg.ServiceStoreInt>(2559336431);
        MsgFactory.RegCreator<game_common.net_msg.ServiceStoreValue>(2761806748);
        MsgFactory.RegCreator<game_common.net_msg.ServiceStoreKeyValueList>(2507894528);

    }
}
/// <summary>
/// A player summary with eleven optional fields; unknown fields are kept in extend.
/// </summary>
[global::System.Serializable, ProtoBuf.ProtoContract(Name = @"ServiceMsgHeadShowBase")]
public class ServiceMsgHeadShowBase : ProtoBuf.Net.Msg
{
    public ServiceMsgHeadShowBase()
    {
        MsgId = 2158209260;
    }

    /// <summary>
    /// Declared as uint, so Read uses ReadUInt32 and Write uses WriteUInt32.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint player_id;

    /// <summary>
    /// Starts as "" so the != "" check in Write holds on a fresh instance and an unset name is left
    /// off the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"player_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string player_name = "";

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int career;

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int level;

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string guild_name = "";

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"head_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int head_id;

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"model_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int model_id;

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"vip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int vip;

    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"transfer_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int transfer_level;

    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int sex;

    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"combat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int combat;

    //Read
    public LuaTable extend;
    /// <summary>
    /// Fills the declared fields in place. Fields missing from the input keep their old values,
    /// except extend, which is reset.
    /// </summary>
    public override void Read(ProtoBuf.ProtoReader reader)
    {
        // Reset so unknown fields from an earlier Read do not carry over into this one.
        extend = null;
        int readFieldNum;
        while ((readFieldNum = reader.ReadFieldHeader()) > 0)
        {
            switch (readFieldNum)
            {
                case 1: player_id = reader.ReadUInt32(); break;
                case 2: player_name = reader.ReadString(); break;
                case 3: career = reader.ReadInt32(); break;
                case 4: level = reader.ReadInt32(); break;
                case 5: guild_name = reader.ReadString(); break;
                case 6: head_id = reader.ReadInt32(); break;
                case 7: model_id = reader.ReadInt32(); break;
                case 8: vip = reader.ReadInt32(); break;
                case 9: transfer_level = reader.ReadInt32(); break;
                case 10: sex = reader.ReadInt32(); break;
                case 11: combat = reader.ReadInt32(); break;

                default: {
                    // Any unknown field number is decoded into a Lua table through
                    // LuaManager.Instance's LuaEnv, so that environment must exist when such a
                    // field arrives.
                    LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                    // The table is created lazily with this message's MsgId, so a message with
                    // only known fields leaves extend null.
                    if (extend == null)
                    {
                        extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                    }
                    // Decodes the current field into extend, keyed by MsgId and the field number.
                    LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, readFieldNum);
                    break;
                }
            }
        }
    }

    //Write
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
        // Writes fields 1 to 11 in order. extend is never read here, so fields kept there are not
        // written out.
        if (player_id != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(player_id, writer);
        }

        // An empty name is left off the wire, as are zero numbers below.
        if (player_name != "")
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(player_name, writer);
        }

        if (career != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(career, writer);
        }

        if (level != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(level, writer);
        }

        if (guild_name != "")
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            ProtoWriter.WriteString(guild_name, writer);
        }

        if (head_id != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(head_id, writer);
        }

        if (model_id != 0)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt32(model_id, writer);
        }

        if (vip != 0)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoWriter.WriteInt32(vip, writer);
        }

        if (transfer_level != 0)
        {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
            ProtoWriter.WriteInt32(transfer_level, writer);
        }

        if (sex != 0)
        {
            ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
            ProtoWriter.WriteInt32(sex, writer);
        }

        if (combat != 0)
        {
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
            ProtoWriter.WriteInt32(combat, writer);
        }

    }
}
/// <summary>
/// A player appearance record that nests a ServiceMsgHeadShowBase and a UsingFashionData next to
/// nine int fields.
/// </summary>
[global::System.Serializable, ProtoBuf.ProtoContract(Name = @"ServicePlayerShow")]
public class ServicePlayerShow : ProtoBuf.Net.Msg
{
    public ServicePlayerShow()
    {
        MsgId = 1707168927;
    }

    /// <summary>
    /// A null default means Write leaves field 1 out entirely.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"head_show", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public ServiceMsgHeadShowBase head_show = null;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"model_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int model_id;

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"using_fashion_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public UsingFashionData using_fashion_data = null;

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"god_weapon_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int god_weapon_id;

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"title_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int title_id;

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"wing_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int wing_id;

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"holy_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int holy_id;

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"using_weapon_fashion_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int using_weapon_fashion_id;

    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"using_weapon_color", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int using_weapon_color;

    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"using_wing_fashion_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int using_wing_fashion_id;

    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"using_wing_color", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int using_wing_color;

    //Read
    public LuaTable extend;
    /// <summary>
    /// Same read loop as ServiceMsgHeadShowBase: declared fields in place, nested messages as
    /// length-limited sub-items, and unknown ones into extend.
    /// </summary>
    public override void Read(ProtoBuf.ProtoReader reader)
    {
        extend = null;
        int readFieldNum;
        while ((readFieldNum = reader.ReadFieldHeader()) > 0)
        {
            switch (readFieldNum)
            {
                case 1: {
                    // Limits the reader to the nested message's bytes before the nested Read runs.
                    SubItemToken head_show_subToken = ProtoReader.StartSubItem(reader);
                    // An existing head_show is reused, so a nested field absent from the input
                    // keeps its old value; ServiceMsgHeadShowBase.Read still resets that object's
                    // own extend.
                    if (head_show == null)
                    {
                        head_show = new global::game_common.net_msg.ServiceMsgHeadShowBase();
                    }

                    head_show.Read(reader);
                    ProtoReader.EndSubItem(head_show_subToken, reader);
                    break;
                }

                case 2: model_id = reader.ReadInt32(); break;
                case 3: {
                    SubItemToken using_fashion_data_subToken = ProtoReader.StartSubItem(reader);
                    // Created only when missing, and then filled in place like head_show.
                    if (using_fashion_data == null)
                    {
                        using_fashion_data = new global::game_common.net_msg.UsingFashionData();
                    }

                    using_fashion_data.Read(reader);
                    ProtoReader.EndSubItem(using_fashion_data_subToken, reader);
                    break;
                }

                case 4: god_weapon_id = reader.ReadInt32(); break;
                case 5: title_id = reader.ReadInt32(); break;
                case 6: wing_id = reader.ReadInt32(); break;
                case 7: holy_id = reader.ReadInt32(); break;
                case 8: using_weapon_fashion_id = reader.ReadInt32(); break;
                case 9: using_weapon_color = reader.ReadInt32(); break;
                case 10: using_wing_fashion_id = reader.ReadInt32(); break;
                case 11: using_wing_color = reader.ReadInt32(); break;

                default: {
                    LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                    if (extend == null)
                    {
                        extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                    }
                    LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, readFieldNum);
                    break;
                }
            }
        }
    }

    //Write
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
        // Nested messages are written with the length-delimited String wire type, and the sub-item
        // token gives the writer their length.
        if (head_show != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            var head_show_subtoken = ProtoWriter.StartSubItem(head_show, writer);
            head_show.Write(writer);
            ProtoWriter.EndSubItem(head_show_subtoken, writer);
        }

        if (model_id != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(model_id, writer);
        }

        // A null using_fashion_data writes nothing, so a receiver's existing value stays as it
        // was.
        if (using_fashion_data != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            var using_fashion_data_subtoken = ProtoWriter.StartSubItem(using_fashion_data, writer);
            using_fashion_data.Write(writer);
            ProtoWriter.EndSubItem(using_fashion_data_subtoken, writer);
        }

        // Zero ids and colors from here on are left off the wire.
        if (god_weapon_id != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(god_weapon_id, writer);
        }

        if (title_id != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(title_id, writer);
        }

        if (wing_id != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(wing_id, writer);
        }

        if (holy_id != 0)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt32(holy_id, writer);
        }

        if (using_weapon_fashion_id != 0)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoWriter.WriteInt32(using_weapon_fashion_id, writer);
        }

        if (using_weapon_color != 0)
        {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
            ProtoWriter.WriteInt32(using_weapon_color, writer);
        }

        if (using_wing_fashion_id != 0)
        {
            ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
            ProtoWriter.WriteInt32(using_wing_fashion_id, writer);
        }

        if (using_wing_color != 0)
        {
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
            ProtoWriter.WriteInt32(using_wing_color, writer);
        }

    }
}
}
