/*
 * Defines the protobuf-net wire messages for reward checks and claims, sign-ins, daily-activity
 * and holiday rewards and open gifts, plus helpers that copy or merge fields between instances of
 * several answer-related message types. Each message class sets its MsgId in its constructor, and
 * RewardMsg_register.Register registers each type with MsgFactory under that same id. Write emits
 * each nonzero scalar and every list element under its field number. Read loops over field
 * headers, fills the matching field by number, and sends any other field number into a
 * per-instance LuaTable named extend, using the Lua environment held by LuaManager.Instance. The
 * helper classes work on two existing objects and never touch the reader or writer.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Net;
using game_common;
using XLua;
using Object = System.Object;
using game_common.net_msg;

namespace game_common.net_msg
{
/// <summary>
/// Copies or merges the five fields of MsgResponseRestAnswerInfo; both methods dereference dest and
/// src directly, so neither may be null.
/// </summary>
public class MsgResponseRestAnswerInfoHelper
{
    /// <summary>
    /// Overwrites every listed field of dest with src's value, zeros included, so afterwards dest
    /// equals src on these five fields; src is not modified.
    /// </summary>
    public static void Copy(MsgResponseRestAnswerInfo dest, MsgResponseRestAnswerInfo src)
    {
        dest.state = src.state;
        dest.start_time = src.start_time;
        dest.index_id = src.index_id;
        dest.question_id = src.question_id;
        dest.right_num = src.right_num;
    }

    /// <summary>
    /// Treats 0 as unset: a field is taken from src only when it is nonzero. Example: dest.state=2,
    /// dest.right_num=5 merged with src.state=0, src.right_num=7 gives dest.state=2,
    /// dest.right_num=7. Merge can never reset a dest field to 0; only Copy can.
    /// </summary>
    public static void Merge(MsgResponseRestAnswerInfo dest, MsgResponseRestAnswerInfo src)
    {
        if (src.state != 0) dest.state = src.state;
        if (src.start_time != 0) dest.start_time = src.start_time;
        if (src.index_id != 0) dest.index_id = src.index_id;
        if (src.question_id != 0) dest.question_id = src.question_id;
        if (src.right_num != 0) dest.right_num = src.right_num;
    }
}
/// <summary>
/// Same copy/merge pattern for the two fields index_id and answer_id.
/// </summary>
public class MsgRestAnswerQuestionHelper
{
    public static void Copy(MsgRestAnswerQuestion dest, MsgRestAnswerQuestion src)
    {
        dest.index_id = src.index_id;
        dest.answer_id = src.answer_id;
    }

    /// <summary>
    /// With src.index_id=0 and src.answer_id=4, dest keeps its index_id and gets answer_id 4.
    /// </summary>
    public static void Merge(MsgRestAnswerQuestion dest, MsgRestAnswerQuestion src)
    {
        if (src.index_id != 0) dest.index_id = src.index_id;
        if (src.answer_id != 0) dest.answer_id = src.answer_id;
    }
}
/// <summary>
/// Single-field copy/merge for index_id.
/// </summary>
public class MsgNoticeFirstRestAnswerResultHelper
{
    public static void Copy(MsgNoticeFirstRestAnswerResult dest, MsgNoticeFirstRestAnswerResult src)
    {
        dest.index_id = src.index_id;
    }

    /// <summary>
    /// A src.index_id of 0 leaves dest unchanged, so this cannot clear the field.
    /// </summary>
    public static void Merge(MsgNoticeFirstRestAnswerResult dest, MsgNoticeFirstRestAnswerResult src)
    {
        if (src.index_id != 0) dest.index_id = src.index_id;
    }
}
/// <summary>
/// Copy/merge over index_id, is_right and the two answer ids.
/// </summary>
public class MsgNoticeRestAnswerResultHelper
{
    public static void Copy(MsgNoticeRestAnswerResult dest, MsgNoticeRestAnswerResult src)
    {
        dest.index_id = src.index_id;
        dest.is_right = src.is_right;
        dest.answer_id_first = src.answer_id_first;
        dest.answer_id_second = src.answer_id_second;
    }

    /// <summary>
    /// is_right is tested against 0 like the numeric fields, so a src whose is_right is 0 leaves
    /// dest.is_right as it was; only Copy can set it to 0.
    /// </summary>
    public static void Merge(MsgNoticeRestAnswerResult dest, MsgNoticeRestAnswerResult src)
    {
        if (src.index_id != 0) dest.index_id = src.index_id;
        if (src.is_right != 0) dest.is_right = src.is_right;
        if (src.answer_id_first != 0) dest.answer_id_first = src.answer_id_first;
        if (src.answer_id_second != 0) dest.answer_id_second = src.answer_id_second;
    }
}
/// <summary>
/// Single-field copy/merge for right_num.
/// </summary>
public class MsgNoticeRestAnswerResultFinialHelper
{
    public static void Copy(MsgNoticeRestAnswerResultFinial dest, MsgNoticeRestAnswerResultFinial src)
    {
        dest.right_num = src.right_num;
    }

    /// <summary>
    /// dest.right_num is kept when src.right_num is 0.
    /// </summary>
    public static void Merge(MsgNoticeRestAnswerResultFinial dest, MsgNoticeRestAnswerResultFinial src)
    {
        if (src.right_num != 0) dest.right_num = src.right_num;
    }
}
/// <summary>
/// Holds the MsgFactory registrations for the message types of this group.
/// </summary>
public class RewardMsg_register
{
        /// <summary>
        /// Each RegCreator call pairs a type with the id its constructor assigns to MsgId, for
        /// example MsgRewardRequest with 3300777281 in both places, so adding or renumbering a
        /// message means changing the id here and in the constructor together.
        /// </summary>
        public static void Register()
        {
            MsgFactory.RegCreator<MsgCheckRewardRequest>(1569859794u);
            MsgFactory.RegCreator<MsgCheckRewardResponse>(913322865u);
            MsgFactory.RegCreator<MsgRewardRequest>(3300777281u);
            MsgFactory.RegCreator<MsgRewardResponse>(1609555578u);
            MsgFactory.RegCreator<MsgCheckSignRequest>(33588283u);
            MsgFactory.RegCreator<MsgCheckSignResponse>(4026137345u);
            MsgFactory.RegCreator<MsgRequestSignReward>(4291922311u);
            MsgFactory.RegCreator<MsgSignRequest>(2132355851u);
            MsgFactory.RegCreator<MsgSignResponse>(3378369026u);
            MsgFactory.RegCreator<MsgRequestRecDailyActivityReward>(2421829783u);
            MsgFactory.RegCreator<MsgResponseRecDailyActivityReward>(
                451741677u);
            MsgFactory.RegCreator<MsgRequestTackHolidayReward>(850832199u);
            MsgFactory.RegCreator<MsgResponseTackHolidayReward>(3263982274u);
            MsgFactory.RegCreator<OpenGiftInfo>(1403181322u);
            MsgFactory.RegCreator<MsgRequestCheckOpenGift>(47335963u);
            MsgFactory.RegCreator<MsgResponseCheckOpenGift>(4271551935u);
            MsgFactory.RegCreator<MsgRequestBuyOpenGift>(1739792211u);
            MsgFactory.RegCreator<MsgResponseBuyOpenGift>(3297314434u);
        }
}
/// <summary>
/// Request with no fields of its own; only its MsgId tells it apart.
/// </summary>
[global::System.Serializable,ProtoBuf.ProtoContract(Name=@"MsgCheckRewardRequest")]
public class MsgCheckRewardRequest : ProtoBuf.Net.Msg
{
        /// <summary>
        /// Read never fills this table here, so it stays null unless it is set from outside.
        /// </summary>
        public LuaTable extend;
        public MsgCheckRewardRequest()
        {
            MsgId = 1569859794u;
        }
        /// <summary>
        /// Read consumes nothing and returns at once, and Write emits an empty body, so a written
        /// instance parses back as an equally empty message.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
        }
    
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
        }
    
}
/// <summary>
/// Response with a repeated int list rewardset (field 1) and the ints loginday (2) and recharge
/// (3); the fields are declared after the methods, but Read and Write match them by number, not by
/// position.
/// </summary>
[global::System.Serializable,ProtoBuf.ProtoContract(Name=@"MsgCheckRewardResponse")]
public class MsgCheckRewardResponse : ProtoBuf.Net.Msg
{
        /// <summary>
        /// Receives every field whose number is not 1 to 3; created on the first such field during
        /// Read and null when none arrived.
        /// </summary>
        public LuaTable extend;
        public MsgCheckRewardResponse()
        {
            MsgId = 913322865u;
        }
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // Reset before parsing so that unknown fields from an earlier Read on the same
            // instance do not carry over; rewardset, loginday and recharge are not reset here.
            this.extend = null;
            // ReadFieldHeader returns 0 at the end of the input or of the enclosing sub-item,
            // which ends the loop.
            while(reader.ReadFieldHeader() > 0)
            {
                int num;
                global::ProtoBuf.SubItemToken _token_;
                LuaEnv luaenv;
                int fieldNumber = reader.FieldNumber; 
                switch(fieldNumber)
                {
                        case 1:
                        // Repeated ints can arrive unpacked, one Variant per element, or packed,
                        // as one length-delimited String block; the wire type picks the branch, so
                        // both encodings are accepted, although Write only produces the unpacked
                        // one.
                        if (reader.WireType != WireType.String)
                        {
                            // The field number is kept so the do-while can take consecutive
                            // entries of the same field; TryReadFieldHeader consumes the next
                            // header only when it matches and otherwise leaves it for the outer
                            // loop. Example: headers 1, 1, 1, 2 add three items, then the outer
                            // loop reads field 2.
                            num = reader.FieldNumber;
                            do
                            {
                                // Items are appended to whatever rewardset already holds; Read
                                // never clears it, so parsing into a reused instance adds to the
                                // old items.
                                this.rewardset.Add(reader.ReadInt32());
                            }
                            while (reader.TryReadFieldHeader(num));
                        }
                        else
                        {
                            // Packed form: StartSubItem bounds reading to the block's length,
                            // HasSubValue reports whether another Variant remains inside it, and
                            // EndSubItem must get the same token to return to the outer position.
                            _token_ = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                            {
                                this.rewardset.Add(reader.ReadInt32());
                            }
                            global::ProtoBuf.ProtoReader.EndSubItem(_token_, reader);
                        }
                        break;
                        case 2:
                        loginday = reader.ReadInt32();
                        break;
                        case 3:
                        recharge = reader.ReadInt32();
                        break;
                    // Any other field number goes to Lua: LuaManager.Instance.LuaEnv supplies the
                    // Lua state and translator, extend is created at most once per Read from this
                    // MsgId, and ReadFieldItem consumes the field's value into the table under
                    // fieldNumber. This path needs LuaManager.Instance and its LuaEnv to exist
                    // whenever an unknown field appears.
                    default:
                    luaenv =  LuaManager.Instance.LuaEnv;
                    if(extend == null)
                        extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                    LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, this.MsgId,fieldNumber);
                    break;
                }
            }
        }
    
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // Each element gets its own field-1 header with Variant wire type, elements equal to 0
            // included, and an empty or null list writes nothing. Example: [5, 0] writes header 1,
            // value 5, header 1, value 0.
            if (this.rewardset != null)
            {
                List<int> rewardsetList = this.rewardset;
                int rewardsetCount = rewardsetList.Count;
                for (int i = 0; i < rewardsetCount; i++)
                {
                    int rewardsetItem = rewardsetList[i];
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt32(rewardsetItem, writer);
                }
            }
            // A zero scalar is left out entirely; a reader that sees no field 2 keeps loginday at
            // 0, so zero and absent cannot be told apart.
            if(this.loginday != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.loginday, writer);
            }
            if(this.recharge != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.recharge, writer);
            }
        }
    
    /// <summary>
    /// Starts as an empty list so Read can Add without a null check; Write still checks for null in
    /// case the field is set to null from outside.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"rewardset", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<global::System.Int32> rewardset = new List<global::System.Int32>();

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"loginday", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int loginday;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"recharge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int recharge;
}
/// <summary>
/// Request naming one reward by rewardid (field 1).
/// </summary>
[global::System.Serializable,ProtoBuf.ProtoContract(Name=@"MsgRewardRequest")]
public class MsgRewardRequest : ProtoBuf.Net.Msg
{
        public LuaTable extend;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"rewardid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rewardid;
        public MsgRewardRequest()
        {
            MsgId = 3300777281u;
        }
        /// <summary>
        /// Field 1 fills rewardid; every other field number is read into extend through the shared
        /// Lua environment.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // Cleared first so unknown fields from a previous parse of this instance are dropped.
            this.extend = null;
            while(reader.ReadFieldHeader() > 0)
            {
                LuaEnv luaenv;
                int fieldNumber = reader.FieldNumber; 
                switch(fieldNumber)
                {
                        case 1:
                        rewardid = reader.ReadInt32();
                        break;
                    default:
                    luaenv =  LuaManager.Instance.LuaEnv;
                    if(extend == null)
                        extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                    LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, this.MsgId,fieldNumber);
                    break;
                }
            }
        }
    
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // rewardid 0 is not written, so a request for id 0 goes out with no fields and parses
            // back as 0.
            if(this.rewardid != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.rewardid, writer);
            }
        }
    
}
/// <summary>
/// Response with result (field 1) and rewardid (field 2); result is declared at the bottom of the
/// class but is read and written first.
/// </summary>
[global::System.Serializable,ProtoBuf.ProtoContract(Name=@"MsgRewardResponse")]
public class MsgRewardResponse : ProtoBuf.Net.Msg
{
        public LuaTable extend;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"rewardid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rewardid;
        public MsgRewardResponse()
        {
            MsgId = 1609555578u;
        }
        /// <summary>
        /// Fields are matched by number, so field 2 arriving before field 1 gives the same result;
        /// a field repeated in the input keeps its last value.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            while(reader.ReadFieldHeader() > 0)
            {
                LuaEnv luaenv;
                int fieldNumber = reader.FieldNumber; 
                switch(fieldNumber)
                {
                        case 1:
                        result = reader.ReadInt32();
                        break;
                        case 2:
                        rewardid = reader.ReadInt32();
                        break;
                    default:
                    luaenv =  LuaManager.Instance.LuaEnv;
                    if(extend == null)
                        extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                    LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, this.MsgId,fieldNumber);
                    break;
                }
            }
        }
    
        /// <summary>
        /// Writes in ascending field order, each field only when nonzero; a response with result 0
        /// and rewardid 0 has an empty body.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if(this.result != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
            }
            if(this.rewardid != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.rewardid, writer);
            }
        }
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int result;
}
/// <summary>
/// Request with no fields; Read and Write do nothing, so the message is identified only by its
/// MsgId.
/// </summary>
[global::System.Serializable,ProtoBuf.ProtoContract(Name=@"MsgCheckSignRequest")]
public class MsgCheckSignRequest : ProtoBuf.Net.Msg
{
        public LuaTable extend;
        public MsgCheckSignRequest()
        {
            MsgId = 33588283u;
        }
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
        }
    
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
        }
    
}
/// <summary>
/// Response with month (1), signday (2), result (3) and the repeated int list reward_index_list
/// (4).
/// </summary>
[global::System.Serializable,ProtoBuf.ProtoContract(Name=@"MsgCheckSignResponse")]
public class MsgCheckSignResponse : ProtoBuf.Net.Msg
{
        public LuaTable extend;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"month", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int month;
        /// <summary>
        /// Starts empty; Read only appends to it and never clears it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name = @"reward_index_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<global::System.Int32> reward_index_list = new List<global::System.Int32>();

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"signday", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int signday;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result;
        public MsgCheckSignResponse()
        {
            MsgId = 4026137345u;
        }
        /// <summary>
        /// Resets extend and then fills the four known fields by number; the scalars keep their
        /// current values when their fields are absent.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            while(reader.ReadFieldHeader() > 0)
            {
                int num;
                global::ProtoBuf.SubItemToken _token_;
                LuaEnv luaenv;
                int fieldNumber = reader.FieldNumber; 
                switch(fieldNumber)
                {
                        case 1:
                        month = reader.ReadInt32();
                        break;
                        case 2:
                        signday = reader.ReadInt32();
                        break;
                        case 3:
                        result = reader.ReadInt32();
                        break;
                        // Same unpacked or packed handling as rewardset in MsgCheckRewardResponse:
                        // one Variant per element, or a length-delimited block of Variants.
                        case 4:
                        if (reader.WireType != WireType.String)
                        {
                            // Keeps taking consecutive field-4 entries until the next header has
                            // another number.
                            num = reader.FieldNumber;
                            do
                            {
                                this.reward_index_list.Add(reader.ReadInt32());
                            }
                            while (reader.TryReadFieldHeader(num));
                        }
                        else
                        {
                            // Packed block: read Variants until HasSubValue finds the block's end,
                            // then close it with the same token.
                            _token_ = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                            {
                                this.reward_index_list.Add(reader.ReadInt32());
                            }
                            global::ProtoBuf.ProtoReader.EndSubItem(_token_, reader);
                        }
                        break;
                    default:
                    luaenv =  LuaManager.Instance.LuaEnv;
                    if(extend == null)
                        extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                    LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, this.MsgId,fieldNumber);
                    break;
                }
            }
        }
    
        /// <summary>
        /// Scalars are written first, in field order and only when nonzero, and the list last under
        /// field 4 with one Variant header per element, so the output stays ordered by field
        /// number.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if(this.month != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.month, writer);
            }
            if(this.signday != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.signday, writer);
            }
            if(this.result != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
            }
            if (this.reward_index_list != null)
            {
                List<int> reward_index_listList = this.reward_index_list;
                int reward_index_listCount = reward_index_listList.Count;
                for (int i = 0; i < reward_index_listCount; i++)
                {
                    int reward_index_listItem = reward_index_listList[i];
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt32(reward_index_listItem, writer);
                }
            }
        }
    
}
/// <summary>
/// Request carrying the index of one sign reward in reward_index (field 1).
/// </summary>
[global::System.Serializable,ProtoBuf.ProtoContract(Name=@"MsgRequestSignReward")]
public class MsgRequestSignReward : ProtoBuf.Net.Msg
{
        public LuaTable extend;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"reward_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int reward_index;
        public MsgRequestSignReward()
        {
            MsgId = 4291922311u;
        }
        /// <summary>
        /// Field 1 fills reward_index; anything else is stored in extend through Lua.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            while(reader.ReadFieldHeader() > 0)
            {
                LuaEnv luaenv;
                int fieldNumber = reader.FieldNumber; 
                switch(fieldNumber)
                {
                        case 1:
                        reward_index = reader.ReadInt32();
                        break;
                    default:
                    luaenv =  LuaManager.Instance.LuaEnv;
                    if(extend == null)
                        extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                    LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, this.MsgId,fieldNumber);
                    break;
                }
            }
        }
    
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // reward_index 0 is skipped, so it arrives the same as a request with no index.
            if(this.reward_index != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.reward_index, writer);
            }
        }
    
}
/// <summary>
/// Request with no fields; Read and Write do nothing.
/// </summary>
[global::System.Serializable,ProtoBuf.ProtoContract(Name=@"MsgSignRequest")]
public class MsgSignRequest : ProtoBuf.Net.Msg
{
        public LuaTable extend;
        public MsgSignRequest()
        {
            MsgId = 2132355851u;
        }
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
        }
    
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
        }
    
}
/// <summary>
/// Response with a single int result (field 1).
/// </summary>
[global::System.Serializable,ProtoBuf.ProtoContract(Name=@"MsgSignResponse")]
public class MsgSignResponse : ProtoBuf.Net.Msg
{
        public LuaTable extend;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result;
        public MsgSignResponse()
        {
            MsgId = 3378369026u;
        }
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            while(reader.ReadFieldHeader() > 0)
            {
                LuaEnv luaenv;
                int fieldNumber = reader.FieldNumber; 
                switch(fieldNumber)
                {
                        case 1:
                        result = reader.ReadInt32();
                        break;
                    default:
                    luaenv =  LuaManager.Instance.LuaEnv;
                    if(extend == null)
                        extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                    LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, this.MsgId,fieldNumber);
                    break;
                }
            }
        }
    
        /// <summary>
        /// result 0 is not written, so an all-zero response has an empty body and parses back with
        /// result 0.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if(this.result != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
            }
        }
    
}
/// <summary>
/// Request with point_id (field 1).
/// </summary>
[global::System.Serializable,ProtoBuf.ProtoContract(Name=@"MsgRequestRecDailyActivityReward")]
public class MsgRequestRecDailyActivityReward : ProtoBuf.Net.Msg
{
        public LuaTable extend;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"point_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int point_id;
        public MsgRequestRecDailyActivityReward()
        {
            MsgId = 2421829783u;
        }
        /// <summary>
        /// Field 1 fills point_id; other fields go to extend through the Lua environment.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            while(reader.ReadFieldHeader() > 0)
            {
                LuaEnv luaenv;
                int fieldNumber = reader.FieldNumber; 
                switch(fieldNumber)
                {
                        case 1:
                        point_id = reader.ReadInt32();
                        break;
                    default:
                    luaenv =  LuaManager.Instance.LuaEnv;
                    if(extend == null)
                        extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                    LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, this.MsgId,fieldNumber);
                    break;
                }
            }
        }
    
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // point_id 0 is omitted from the output.
            if(this.point_id != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.point_id, writer);
            }
        }
    
}
/// <summary>
/// Response with point_id (field 1) and result (field 2).
/// </summary>
[global::System.Serializable,ProtoBuf.ProtoContract(Name=@"MsgResponseRecDailyActivityReward")]
public class MsgResponseRecDailyActivityReward : ProtoBuf.Net.Msg
{
        public LuaTable extend;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"point_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int point_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result;
        public MsgResponseRecDailyActivityReward()
        {
            MsgId = 451741677u;
        }
        /// <summary>
        /// Reads both fields by number; any other field goes to extend.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            while(reader.ReadFieldHeader() > 0)
            {
                LuaEnv luaenv;
                int fieldNumber = reader.FieldNumber; 
                switch(fieldNumber)
                {
                        case 1:
                        point_id = reader.ReadInt32();
                        break;
                        case 2:
                        result = reader.ReadInt32();
                        break;
                    default:
                    luaenv =  LuaManager.Instance.LuaEnv;
                    if(extend == null)
                        extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                    LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, this.MsgId,fieldNumber);
                    break;
                }
            }
        }
    
        /// <summary>
        /// Each field is written only when nonzero, in ascending field order.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if(this.point_id != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.point_id, writer);
            }
            if(this.result != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
            }
        }
    
}
/// <summary>
/// Request with holiday_id (field 1).
/// </summary>
[global::System.Serializable,ProtoBuf.ProtoContract(Name=@"MsgRequestTackHolidayReward")]
public class MsgRequestTackHolidayReward : ProtoBuf.Net.Msg
{
        public LuaTable extend;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"holiday_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int holiday_id;
        public MsgRequestTackHolidayReward()
        {
            MsgId = 850832199u;
        }
        /// <summary>
        /// Field 1 fills holiday_id; any other field goes to extend.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            while(reader.ReadFieldHeader() > 0)
            {
                LuaEnv luaenv;
                int fieldNumber = reader.FieldNumber; 
                switch(fieldNumber)
                {
                        case 1:
                        holiday_id = reader.ReadInt32();
                        break;
                    default:
                    luaenv =  LuaManager.Instance.LuaEnv;
                    if(extend == null)
                        extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                    LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, this.MsgId,fieldNumber);
                    break;
                }
            }
        }
    
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // holiday_id 0 is omitted, so a request with id 0 has an empty body.
            if(this.holiday_id != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.holiday_id, writer);
            }
        }
    
}
/// <summary>
/// Response with a single int result (field 1).
/// </summary>
[global::System.Serializable,ProtoBuf.ProtoContract(Name=@"MsgResponseTackHolidayReward")]
public class MsgResponseTackHolidayReward : ProtoBuf.Net.Msg
{
        public LuaTable extend;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result;
        public MsgResponseTackHolidayReward()
        {
            MsgId = 3263982274u;
        }
        /// <summary>
        /// Field 1 fills result; any other field goes to extend.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            while(reader.ReadFieldHeader() > 0)
            {
                LuaEnv luaenv;
                int fieldNumber = reader.FieldNumber; 
                switch(fieldNumber)
                {
                        case 1:
                        result = reader.ReadInt32();
                        break;
                    default:
                    luaenv =  LuaManager.Instance.LuaEnv;
                    if(extend == null)
                        extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                    LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, this.MsgId,fieldNumber);
                    break;
                }
            }
        }
    
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if(this.result != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
            }
        }
    
}
/// <summary>
/// Gift entry with gift_id (1) and num (2); it has its own MsgId and is also embedded as a
/// length-delimited sub-message in MsgResponseCheckOpenGift.gift_list.
/// </summary>
[global::System.Serializable,ProtoBuf.ProtoContract(Name=@"OpenGiftInfo")]
public class OpenGiftInfo : ProtoBuf.Net.Msg
{
        public LuaTable extend;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"gift_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int gift_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int num;
        public OpenGiftInfo()
        {
            MsgId = 1403181322u;
        }
        /// <summary>
        /// When this is called for an embedded entry, ReadFieldHeader returns 0 at the sub-item
        /// boundary, so the loop stops there and leaves the outer message's remaining fields to the
        /// caller.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            while(reader.ReadFieldHeader() > 0)
            {
                LuaEnv luaenv;
                int fieldNumber = reader.FieldNumber; 
                switch(fieldNumber)
                {
                        case 1:
                        gift_id = reader.ReadInt32();
                        break;
                        case 2:
                        num = reader.ReadInt32();
                        break;
                    default:
                    luaenv =  LuaManager.Instance.LuaEnv;
                    if(extend == null)
                        extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                    LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, this.MsgId,fieldNumber);
                    break;
                }
            }
        }
    
        /// <summary>
        /// Writes only the body fields; when the entry is embedded, the caller writes the field
        /// header and the sub-item framing around it.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if(this.gift_id != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.gift_id, writer);
            }
            if(this.num != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.num, writer);
            }
        }
    
}
/// <summary>
/// Request with no fields; Read and Write do nothing.
/// </summary>
[global::System.Serializable,ProtoBuf.ProtoContract(Name=@"MsgRequestCheckOpenGift")]
public class MsgRequestCheckOpenGift : ProtoBuf.Net.Msg
{
        public LuaTable extend;
        public MsgRequestCheckOpenGift()
        {
            MsgId = 47335963u;
        }
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
        }
    
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
        }
    
}
/// <summary>
/// Response with result (field 1) and a repeated list of embedded OpenGiftInfo entries (field 2).
/// </summary>
[global::System.Serializable,ProtoBuf.ProtoContract(Name=@"MsgResponseCheckOpenGift")]
public class MsgResponseCheckOpenGift : ProtoBuf.Net.Msg
{
    public LuaTable extend;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int result;

    /// <summary>
    /// DataFormat.Default marks the entries as nested messages, so each element is a
    /// length-delimited block rather than a Variant.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name = @"gift_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<OpenGiftInfo> gift_list = new List<OpenGiftInfo>();

    public MsgResponseCheckOpenGift()
    {
        MsgId = 4271551935u;
    }

    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
        this.extend = null;
        while (reader.ReadFieldHeader() > 0)
        {
            int fieldNumber = reader.FieldNumber;
            switch (fieldNumber)
            {
                case 1:
                    result = reader.ReadInt32();
                    break;
                // Entries are messages, so only the length-delimited form is handled and there is
                // no packed branch.
                case 2:
                {
                    var num = reader.FieldNumber;
                    // The list is cleared each time this case starts, so after Read it holds the
                    // entries of the last run of consecutive field-2 headers, and entries from an
                    // earlier parse of this instance are gone.
                    this.gift_list.Clear();
                    do
                    {
                        // Each entry is read in its own sub-item: StartSubItem bounds the reader
                        // to the entry's length, a new OpenGiftInfo reads up to that bound, and
                        // EndSubItem with the same token returns to the outer message. Example:
                        // two consecutive field-2 entries add two items before
                        // TryReadFieldHeader(2) fails on the next header.
                        global::ProtoBuf.SubItemToken tok =
                            global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        OpenGiftInfo giftItem = new OpenGiftInfo();
                        giftItem.Read(reader);
                        gift_list.Add(giftItem);
                        global::ProtoBuf.ProtoReader.EndSubItem(tok, reader);
                    } while (reader.TryReadFieldHeader(num));
                }
                    break;
                default:
                {
                    // Same Lua path as in the other messages: the shared LuaEnv provides the state
                    // and translator, and extend is created once per Read.
                    var luaenv = LuaManager.Instance.LuaEnv;
                    if (this.extend == null)
                        extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                    LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, this.MsgId, fieldNumber);
                }
                    break;
            }
        }
    }

    public override void Write(global::ProtoBuf.ProtoWriter writer)
    {
        if (this.result != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
        }

        // Each entry is written as field 2 with String wire type: StartSubItem opens a
        // length-delimited block, the entry's own Write fills it, and EndSubItem closes it with
        // the same token. Every entry must be non-null, since Write is called on it directly.
        if (this.gift_list != null)
        {
            var gift_listList = this.gift_list;
            int gift_listCount = gift_listList.Count;
            for (int i = 0; i < gift_listCount; i++)
            {
                OpenGiftInfo gift_listItem = gift_listList[i];
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                global::ProtoBuf.SubItemToken tok = ProtoBuf.ProtoWriter.StartSubItem(gift_listItem, writer);
                gift_listItem.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
            }
        }
    }
}
}
