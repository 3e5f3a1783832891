/*
 * Defines field-by-field Copy and Merge helpers for a set of beauty-contest request and response
 * messages. It also defines one protobuf message that carries a player's profile and appearance,
 * and registers that message. Every helper pair follows one rule: Copy overwrites every field of
 * dest from src, while Merge writes a scalar only when src holds a non-default value, so 0 and ""
 * mean "not set". MsgGameCommonPlayerBase hand-codes Read and Write that mirror each other on
 * field numbers 1 to 21. Write leaves out default values, and Read sends field numbers it does not
 * recognise into a Lua table. Register ties that type to the same id its constructor stores in
 * MsgId.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Meta;
using XLua;

namespace game_common.net_msg
{
    /// <summary>
    /// Helper for MsgBeautySubmitRequest; dest keeps its own list objects, which are cleared and
    /// refilled rather than replaced by src's.
    /// </summary>
    public class MsgBeautySubmitRequestHelper
    {
        /// <summary>
        /// Overwrites both strings unconditionally, then clears dest's lists and appends src's
        /// elements in order, so dest ends with the same contents and order even when src's lists
        /// are empty. Every list on both objects must be non-null, since Clear and foreach are
        /// called on them directly.
        /// </summary>
        public static void Copy(MsgBeautySubmitRequest dest, MsgBeautySubmitRequest src)
        {
            dest.intro = src.intro;
            dest.web_uid = src.web_uid;
            dest.picture_uid.Clear();
            foreach (var v in src.picture_uid){
                dest.picture_uid.Add(v);
            }
            dest.details.Clear();
            foreach (var v in src.details){
                dest.details.Add(v);
            }
        }

        /// <summary>
        /// Strings are taken only when src's value is not "", so a src intro of "" leaves
        /// dest.intro as it was. The lists get no such test: they are cleared and refilled exactly
        /// as in Copy, so an empty src list empties dest's list instead of leaving it alone.
        /// </summary>
        public static void Merge(MsgBeautySubmitRequest dest, MsgBeautySubmitRequest src)
        {
            if(src.intro != "")
            {
            dest.intro = src.intro;
            }
            if(src.web_uid != "")
            {
            dest.web_uid = src.web_uid;
            }
            dest.picture_uid.Clear();
            foreach (var v in src.picture_uid){
                dest.picture_uid.Add(v);
            }
            dest.details.Clear();
            foreach (var v in src.details){
                dest.details.Add(v);
            }
        }
    }

    /// <summary>
    /// Result-only response. Merge treats 0 as absent, so it can never reset a non-zero dest.result
    /// back to 0; only Copy carries a zero result over.
    /// </summary>
    public class MsgBeautySubmitResponseHelper
    {
        public static void Copy(MsgBeautySubmitResponse dest, MsgBeautySubmitResponse src)
        {
            dest.result = src.result;
        }

        public static void Merge(MsgBeautySubmitResponse dest, MsgBeautySubmitResponse src)
        {
            if(src.result != 0)
            {
            dest.result = src.result;
            }
        }
    }

    public class MsgBeautyBuyFlowerRequestHelper
    {
        public static void Copy(MsgBeautyBuyFlowerRequest dest, MsgBeautyBuyFlowerRequest src)
        {
            dest.shop_id = src.shop_id;
            dest.flower_num = src.flower_num;
            dest.competitor_id = src.competitor_id;
        }

        /// <summary>
        /// Each field is tested on its own. For example, a src with shop_id 5, flower_num 0 and
        /// competitor_id 7 updates shop_id and competitor_id and keeps dest's existing flower_num.
        /// </summary>
        public static void Merge(MsgBeautyBuyFlowerRequest dest, MsgBeautyBuyFlowerRequest src)
        {
            if(src.shop_id != 0)
            {
            dest.shop_id = src.shop_id;
            }
            if(src.flower_num != 0)
            {
            dest.flower_num = src.flower_num;
            }
            if(src.competitor_id != 0u)
            {
            dest.competitor_id = src.competitor_id;
            }
        }
    }

    /// <summary>
    /// Same pattern as the buy-flower helper, with flower_id in place of shop_id. Copy moves all
    /// three fields, and Merge moves only the non-zero ones.
    /// </summary>
    public class MsgBeautyGiveFlowerRequestHelper
    {
        public static void Copy(MsgBeautyGiveFlowerRequest dest, MsgBeautyGiveFlowerRequest src)
        {
            dest.flower_id = src.flower_id;
            dest.flower_num = src.flower_num;
            dest.competitor_id = src.competitor_id;
        }

        public static void Merge(MsgBeautyGiveFlowerRequest dest, MsgBeautyGiveFlowerRequest src)
        {
            if(src.flower_id != 0)
            {
            dest.flower_id = src.flower_id;
            }
            if(src.flower_num != 0)
            {
            dest.flower_num = src.flower_num;
            }
            if(src.competitor_id != 0u)
            {
            dest.competitor_id = src.competitor_id;
            }
        }
    }

    public class MsgBeautyGiveFlowerResponseHelper
    {
        public static void Copy(MsgBeautyGiveFlowerResponse dest, MsgBeautyGiveFlowerResponse src)
        {
            dest.result = src.result;
        }

        /// <summary>
        /// A src result of 0 leaves dest.result unchanged.
        /// </summary>
        public static void Merge(MsgBeautyGiveFlowerResponse dest, MsgBeautyGiveFlowerResponse src)
        {
            if(src.result != 0)
            {
            dest.result = src.result;
            }
        }
    }

    public class MsgBeautyVoteRequestHelper
    {
        public static void Copy(MsgBeautyVoteRequest dest, MsgBeautyVoteRequest src)
        {
            dest.competitor_id = src.competitor_id;
        }

        /// <summary>
        /// With a single field, Merge is a no-op when src.competitor_id is 0 and otherwise behaves
        /// like Copy.
        /// </summary>
        public static void Merge(MsgBeautyVoteRequest dest, MsgBeautyVoteRequest src)
        {
            if(src.competitor_id != 0u)
            {
            dest.competitor_id = src.competitor_id;
            }
        }
    }

    public class MsgBeautyVoteResponseHelper
    {
        public static void Copy(MsgBeautyVoteResponse dest, MsgBeautyVoteResponse src)
        {
            dest.result = src.result;
            dest.competitor_id = src.competitor_id;
            dest.total_vote_num = src.total_vote_num;
        }

        /// <summary>
        /// The three fields merge independently. A src that reports total_vote_num 0 with a
        /// non-zero competitor_id updates the id but keeps dest's previous tally.
        /// </summary>
        public static void Merge(MsgBeautyVoteResponse dest, MsgBeautyVoteResponse src)
        {
            if(src.result != 0)
            {
            dest.result = src.result;
            }
            if(src.competitor_id != 0)
            {
            dest.competitor_id = src.competitor_id;
            }
            if(src.total_vote_num != 0)
            {
            dest.total_vote_num = src.total_vote_num;
            }
        }
    }

    public class MsgBeautyAskVotesNoticeRequestHelper
    {
        public static void Copy(MsgBeautyAskVotesNoticeRequest dest, MsgBeautyAskVotesNoticeRequest src)
        {
            dest.competitor_id = src.competitor_id;
            dest.context = src.context;
        }

        /// <summary>
        /// Mixes a numeric and a string field; a context of "" counts as unset just as a
        /// competitor_id of 0 does.
        /// </summary>
        public static void Merge(MsgBeautyAskVotesNoticeRequest dest, MsgBeautyAskVotesNoticeRequest src)
        {
            if(src.competitor_id != 0u)
            {
            dest.competitor_id = src.competitor_id;
            }
            if(src.context != "")
            {
            dest.context = src.context;
            }
        }
    }

    public class MsgBeautyAskVotesNoticeResponseHelper
    {
        public static void Copy(MsgBeautyAskVotesNoticeResponse dest, MsgBeautyAskVotesNoticeResponse src)
        {
            dest.result = src.result;
        }

        public static void Merge(MsgBeautyAskVotesNoticeResponse dest, MsgBeautyAskVotesNoticeResponse src)
        {
            if(src.result != 0)
            {
            dest.result = src.result;
            }
        }
    }

    public class MsgBeautyCareRequestHelper
    {
        public static void Copy(MsgBeautyCareRequest dest, MsgBeautyCareRequest src)
        {
            dest.competitor_id = src.competitor_id;
            dest.type = src.type;
        }

        /// <summary>
        /// A type of 0 is treated as absent, so Merge cannot set dest.type to 0.
        /// </summary>
        public static void Merge(MsgBeautyCareRequest dest, MsgBeautyCareRequest src)
        {
            if(src.competitor_id != 0)
            {
            dest.competitor_id = src.competitor_id;
            }
            if(src.type != 0)
            {
            dest.type = src.type;
            }
        }
    }

    public class MsgBeautyCareResponseHelper
    {
        public static void Copy(MsgBeautyCareResponse dest, MsgBeautyCareResponse src)
        {
            dest.result = src.result;
            dest.competitor_id = src.competitor_id;
            dest.is_care = src.is_care;
        }

        /// <summary>
        /// is_care is tested against 0 like the numeric fields, so Merge never clears a non-zero
        /// dest.is_care back to 0; Copy does.
        /// </summary>
        public static void Merge(MsgBeautyCareResponse dest, MsgBeautyCareResponse src)
        {
            if(src.result != 0)
            {
            dest.result = src.result;
            }
            if(src.competitor_id != 0)
            {
            dest.competitor_id = src.competitor_id;
            }
            if(src.is_care != 0)
            {
            dest.is_care = src.is_care;
            }
        }
    }

    /// <summary>
    /// Copy and Merge are identical here because the only field is a list, which both treat the
    /// same way: dest's contents are replaced with src's.
    /// </summary>
    public class MsgBeautyUpdateRequestHelper
    {
        public static void Copy(MsgBeautyUpdateRequest dest, MsgBeautyUpdateRequest src)
        {
            dest.picture_uid.Clear();
            foreach (var v in src.picture_uid){
                dest.picture_uid.Add(v);
            }
        }

        public static void Merge(MsgBeautyUpdateRequest dest, MsgBeautyUpdateRequest src)
        {
            dest.picture_uid.Clear();
            foreach (var v in src.picture_uid){
                dest.picture_uid.Add(v);
            }
        }
    }

    public class GameCommonMsg_register
    {
      public static void Register()
      {
          // This id equals the MsgId set in the MsgGameCommonPlayerBase constructor; changing one
          // without the other puts them out of step.
          MsgFactory.RegCreator<MsgGameCommonPlayerBase>(3373806230);
      }
    }


    /// <summary>
    /// Player summary message. The ProtoMember numbers are the wire field numbers that Read and
    /// Write switch on by hand. A new field therefore needs matching entries in the attributes,
    /// Read, Write, Copy and Merge, or it will round-trip through none of them.
    /// </summary>
    [System.Serializable]
    [ProtoContract(Name = @"MsgGameCommonPlayerBase")]
    public  class  MsgGameCommonPlayerBase : ProtoBuf.Net.Msg 
    {

        /// <summary>
        /// Field 1 is the only unsigned member; Read and Write use the UInt32 calls for it, while
        /// fields 3 to 21 use Int32.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"player_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
  		public uint player_id = default(uint);
        
        [DefaultValue("")]
        [ProtoMember(2, IsRequired = false, Name = @"player_name", DataFormat = DataFormat.Default)]
  		public string player_name = "";
        
        [DefaultValue(default(int))]
        [ProtoMember(3, IsRequired = false, Name = @"career", DataFormat = DataFormat.TwosComplement)]
  		public int career = default(int);
        
        [DefaultValue(default(int))]
        [ProtoMember(4, IsRequired = false, Name = @"level", DataFormat = DataFormat.TwosComplement)]
  		public int level = default(int);
        
        [DefaultValue("")]
        [ProtoMember(5, IsRequired = false, Name = @"guild_name", DataFormat = DataFormat.Default)]
  		public string guild_name = "";
        
        [DefaultValue(default(int))]
        [ProtoMember(6, IsRequired = false, Name = @"model_id", DataFormat = DataFormat.TwosComplement)]
  		public int model_id = default(int);
        
        [DefaultValue(default(int))]
        [ProtoMember(7, IsRequired = false, Name = @"vip_lv", DataFormat = DataFormat.TwosComplement)]
  		public int vip_lv = default(int);
        
        [DefaultValue(default(int))]
        [ProtoMember(8, IsRequired = false, Name = @"sex", DataFormat = DataFormat.TwosComplement)]
  		public int sex = default(int);
        
        [DefaultValue(default(int))]
        [ProtoMember(9, IsRequired = false, Name = @"holy_id", DataFormat = DataFormat.TwosComplement)]
  		public int holy_id = default(int);
        
        [DefaultValue(default(int))]
        [ProtoMember(10, IsRequired = false, Name = @"head_id", DataFormat = DataFormat.TwosComplement)]
  		public int head_id = default(int);
        
        [DefaultValue(default(int))]
        [ProtoMember(11, IsRequired = false, Name = @"transfer_level", DataFormat = DataFormat.TwosComplement)]
  		public int transfer_level = default(int);
        
        [DefaultValue(default(int))]
        [ProtoMember(12, IsRequired = false, Name = @"combat", DataFormat = DataFormat.TwosComplement)]
  		public int combat = default(int);
        
        /// <summary>
        /// Nested message, null by default rather than an empty instance. Null means field 13 is
        /// not written, and Copy sets dest to null too.
        /// </summary>
        [DefaultValue((string)null)]
        [ProtoMember(13, IsRequired = false, Name = @"using_fashion_data", DataFormat = DataFormat.Default)]
  		public UsingFashionData using_fashion_data = default(UsingFashionData);



        [DefaultValue(default(int))]
        [ProtoMember(14, IsRequired = false, Name = @"god_weapon_id", DataFormat = DataFormat.TwosComplement)]
  		public int god_weapon_id = default(int);
        
        [DefaultValue(default(int))]
        [ProtoMember(15, IsRequired = false, Name = @"title_id", DataFormat = DataFormat.TwosComplement)]
  		public int title_id = default(int);

        [DefaultValue(default(int))]
        [ProtoMember(16, IsRequired = false, Name = @"wing_id", DataFormat = DataFormat.TwosComplement)]
  		public int wing_id = default(int);

        [DefaultValue(default(int))]
        [ProtoMember(17, IsRequired = false, Name = @"using_weapon_fashion_id", DataFormat = DataFormat.TwosComplement)]
  		public int using_weapon_fashion_id = default(int);
        
        [DefaultValue(default(int))]
        [ProtoMember(18, IsRequired = false, Name = @"using_weapon_color", DataFormat = DataFormat.TwosComplement)]
  		public int using_weapon_color = default(int);

        [DefaultValue(default(int))]
        [ProtoMember(19, IsRequired = false, Name = @"using_wing_fashion_id", DataFormat = DataFormat.TwosComplement)]
  		public int using_wing_fashion_id = default(int);
        
        [DefaultValue(default(int))]
        [ProtoMember(20, IsRequired = false, Name = @"using_wing_color", DataFormat = DataFormat.TwosComplement)]
  		public int using_wing_color = default(int);

        [DefaultValue(default(int))]
        [ProtoMember(21, IsRequired = false, Name = @"head_frame", DataFormat = DataFormat.TwosComplement)]
  		public int head_frame = default(int);

        /// <summary>
        /// Lua table that holds fields this class has no case for. It stays null until Read meets
        /// such a field and is reset to null at the start of every Read. Copy and Merge do not
        /// carry it over, and Write does not emit it.
        /// </summary>
        public XLua.LuaTable extend = null;

        public MsgGameCommonPlayerBase() 
        {
            // Identifies the type to the message layer; this must stay equal to the id passed to
            // RegCreator in Register.
            MsgId = 3373806230;
        }
        #region Read Methodss

        /// <summary>
        /// Reads field headers until ReadFieldHeader returns 0 at the end of the message,
        /// dispatching on the field number. Only fields present in the stream are assigned, so any
        /// field absent from the stream keeps the value the instance already had. On a reused
        /// instance, stale values can survive a decode.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Cleared first so that unknown fields from an earlier decode of this instance do not
            // appear as part of this one.
            extend = null;
            int num=0;
            while((num = reader.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    case 1:
                        player_id = reader.ReadUInt32();
                        break;
                    case 2:
                        player_name = reader.ReadString();
                        break;
                    case 3:
                        career = reader.ReadInt32();
                        break;
                    case 4:
                        level = reader.ReadInt32();
                        break;
                    case 5:
                        guild_name = reader.ReadString();
                        break;
                    case 6:
                        model_id = reader.ReadInt32();
                        break;
                    case 7:
                        vip_lv = reader.ReadInt32();
                        break;
                    case 8:
                        sex = reader.ReadInt32();
                        break;
                    case 9:
                        holy_id = reader.ReadInt32();
                        break;
                    case 10:
                        head_id = reader.ReadInt32();
                        break;
                    case 11:
                        transfer_level = reader.ReadInt32();
                        break;
                    case 12:
                        combat = reader.ReadInt32();
                        break;
                    case 13:
                        {
                            // Field 13 is length-delimited. StartSubItem limits the reader to the
                            // nested bytes so that UsingFashionData.Read stops at their end, and
                            // EndSubItem returns to the outer message. An existing nested instance
                            // is reused rather than replaced.
                            global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(reader);
                            if(using_fashion_data == null)
                            {
                                using_fashion_data = new UsingFashionData();
                            }
                            using_fashion_data.Read(reader);
                            ProtoReader.EndSubItem(token, reader);
                        }
                        break;
                    case 14:
                        god_weapon_id = reader.ReadInt32();
                        break;
                    case 15:
                        title_id = reader.ReadInt32();
                        break;
                    case 16:
                        wing_id = reader.ReadInt32();
                        break;
                    case 17:
                        using_weapon_fashion_id = reader.ReadInt32();
                        break;
                    case 18:
                        using_weapon_color = reader.ReadInt32();
                        break;
                    case 19:
                        using_wing_fashion_id = reader.ReadInt32();
                        break;
                    case 20:
                        using_wing_color = reader.ReadInt32();
                        break;
                    case 21:
                        head_frame = reader.ReadInt32();
                        break;
                    // Unknown field numbers are not skipped; the Lua side reads their value from
                    // the reader into extend. It is passed this message's id and the field number,
                    // and the table is created only on the first unknown field.
                    default:
                    {
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, (uint)MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, (uint)MsgId, num);
                        break;
                    }   
                }
            }
        }
        #endregion

        #region Write Methods

        /// <summary>
        /// Emits fields in ascending number order and leaves out any field equal to its default (0,
        /// "" or null). On decode, such a field is simply absent, so the reader's instance keeps
        /// its default or prior value for it.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if(player_id != default(uint))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(player_id, writer);
            }
            if(player_name != "")
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(player_name, writer);
            }
            if(career != default(int))
            {
                // Signed ints are written as plain varints, so a negative value such as -1 takes
                // ten bytes, as standard protobuf int32 does.
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(career, writer);
            }
            if(level != default(int))
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(level, writer);
            }
            if(guild_name != "")
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                ProtoWriter.WriteString(guild_name, writer);
            }
            if(model_id != default(int))
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteInt32(model_id, writer);
            }
            if(vip_lv != default(int))
            {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
                ProtoWriter.WriteInt32(vip_lv, writer);
            }
            if(sex != default(int))
            {
                ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
                ProtoWriter.WriteInt32(sex, writer);
            }
            if(holy_id != default(int))
            {
                ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
                ProtoWriter.WriteInt32(holy_id, writer);
            }
            if(head_id != default(int))
            {
                ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
                ProtoWriter.WriteInt32(head_id, writer);
            }
            if(transfer_level != default(int))
            {
                ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
                ProtoWriter.WriteInt32(transfer_level, writer);
            }
            if(combat != default(int))
            {
                ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
                ProtoWriter.WriteInt32(combat, writer);
            }
            // Only null skips field 13. A non-null instance is always written as a length-prefixed
            // sub-item, with StartSubItem and EndSubItem supplying the length around whatever
            // UsingFashionData.Write emits.
            if(using_fashion_data != null)
            {
                ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(using_fashion_data, writer);
                using_fashion_data.Write(writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            if(god_weapon_id != default(int))
            {
                ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
                ProtoWriter.WriteInt32(god_weapon_id, writer);
            }
            if(title_id != default(int))
            {
                ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
                ProtoWriter.WriteInt32(title_id, writer);
            }
            if(wing_id != default(int))
            {
                ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
                ProtoWriter.WriteInt32(wing_id, writer);
            }
            if(using_weapon_fashion_id != default(int))
            {
                ProtoWriter.WriteFieldHeader(17, WireType.Variant, writer);
                ProtoWriter.WriteInt32(using_weapon_fashion_id, writer);
            }
            if(using_weapon_color != default(int))
            {
                ProtoWriter.WriteFieldHeader(18, WireType.Variant, writer);
                ProtoWriter.WriteInt32(using_weapon_color, writer);
            }
            if(using_wing_fashion_id != default(int))
            {
                ProtoWriter.WriteFieldHeader(19, WireType.Variant, writer);
                ProtoWriter.WriteInt32(using_wing_fashion_id, writer);
            }
            if(using_wing_color != default(int))
            {
                ProtoWriter.WriteFieldHeader(20, WireType.Variant, writer);
                ProtoWriter.WriteInt32(using_wing_color, writer);
            }
            if(head_frame != default(int))
            {
                ProtoWriter.WriteFieldHeader(21, WireType.Variant, writer);
                ProtoWriter.WriteInt32(head_frame, writer);
            }
        }
        #endregion

    }

    /// <summary>
    /// Copy and Merge for the player summary; neither touches extend or MsgId.
    /// </summary>
    public class MsgGameCommonPlayerBaseHelper
    {
        /// <summary>
        /// Assigns every scalar plainly, including zeros and empty strings, so dest matches src
        /// exactly. Only the nested object needs special handling.
        /// </summary>
        public static void Copy(MsgGameCommonPlayerBase dest, MsgGameCommonPlayerBase src)
        {
            dest.player_id = src.player_id;
            dest.player_name = src.player_name;
            dest.career = src.career;
            dest.level = src.level;
            dest.guild_name = src.guild_name;
            dest.model_id = src.model_id;
            dest.vip_lv = src.vip_lv;
            dest.sex = src.sex;
            dest.holy_id = src.holy_id;
            dest.head_id = src.head_id;
            dest.transfer_level = src.transfer_level;
            dest.combat = src.combat;
            // A null in src makes dest null. Otherwise dest's existing instance is reused or
            // created and then filled by UsingFashionDataHelper.Copy, so dest never ends up
            // pointing at src's object.
            if (src.using_fashion_data == null)
            {
                dest.using_fashion_data = null;
            }
            else
            {
                if (dest.using_fashion_data == null)
                {
                    dest.using_fashion_data = new UsingFashionData();
                }
                UsingFashionDataHelper.Copy(dest.using_fashion_data, src.using_fashion_data);
            }
            dest.god_weapon_id = src.god_weapon_id;
            dest.title_id = src.title_id;
            dest.wing_id = src.wing_id;
            dest.using_weapon_fashion_id = src.using_weapon_fashion_id;
            dest.using_weapon_color = src.using_weapon_color;
            dest.using_wing_fashion_id = src.using_wing_fashion_id;
            dest.using_wing_color = src.using_wing_color;
            dest.head_frame = src.head_frame;
        }
        /// <summary>
        /// Each scalar is taken only when it is non-default. For example, a src with level 0 and
        /// combat 1200 changes combat and keeps dest.level.
        /// </summary>
        public static void Merge(MsgGameCommonPlayerBase dest, MsgGameCommonPlayerBase src)
        {
            if (src.player_id != default(uint))
            {
                dest.player_id = src.player_id;
            }
            if (src.player_name != "")
            {
                dest.player_name = src.player_name;
            }
            if (src.career != default(int))
            {
                dest.career = src.career;
            }
            if (src.level != default(int))
            {
                dest.level = src.level;
            }
            if (src.guild_name != "")
            {
                dest.guild_name = src.guild_name;
            }
            if (src.model_id != default(int))
            {
                dest.model_id = src.model_id;
            }
            if (src.vip_lv != default(int))
            {
                dest.vip_lv = src.vip_lv;
            }
            if (src.sex != default(int))
            {
                dest.sex = src.sex;
            }
            if (src.holy_id != default(int))
            {
                dest.holy_id = src.holy_id;
            }
            if (src.head_id != default(int))
            {
                dest.head_id = src.head_id;
            }
            if (src.transfer_level != default(int))
            {
                dest.transfer_level = src.transfer_level;
            }
            if (src.combat != default(int))
            {
                dest.combat = src.combat;
            }
            // A null nested object in src leaves dest's untouched. Otherwise it is merged field by
            // field, and dest's instance is created first if it does not exist yet.
            if (src.using_fashion_data != null)
            {
                if (dest.using_fashion_data == null)
                {
                    dest.using_fashion_data = new UsingFashionData();
                }
                UsingFashionDataHelper.Merge(dest.using_fashion_data, src.using_fashion_data);
            }
            if (src.god_weapon_id != default(int))
            {
                dest.god_weapon_id = src.god_weapon_id;
            }
            if (src.title_id != default(int))
            {
                dest.title_id = src.title_id;
            }
            if (src.wing_id != default(int))
            {
                dest.wing_id = src.wing_id;
            }
            if (src.using_weapon_fashion_id != default(int))
            {
                dest.using_weapon_fashion_id = src.using_weapon_fashion_id;
            }
            if (src.using_weapon_color != default(int))
            {
                dest.using_weapon_color = src.using_weapon_color;
            }
            if (src.using_wing_fashion_id != default(int))
            {
                dest.using_wing_fashion_id = src.using_wing_fashion_id;
            }
            if (src.using_wing_color != default(int))
            {
                dest.using_wing_color = src.using_wing_color;
            }
            if (src.head_frame != default(int))
            {
                dest.head_frame = src.head_frame;
            }
        }
    }
}
