/*
 * Defines three protobuf messages for protobuf-net, each derived from ProtoBuf.Net.Msg and given a
 * fixed MsgId in its constructor. Read takes field headers one by one until the stream ends. It
 * puts each known field number into its field and hands any unknown number to LuaProtoUtility,
 * which stores it in a Lua table kept in extend. Write emits the known fields in ascending
 * field-number order and skips any field still at zero or an empty string, so a decoder rebuilds
 * the same values from defaults. The register class binds the two request types' ids to creators
 * in MsgFactory.
 */
using System;
using System.ComponentModel;
using XLua;
namespace game_common.net_msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CompensationAwardInfo")]
    public partial class CompensationAwardInfo : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Holds fields whose numbers Read does not recognise, in a Lua table created on the first
        /// such field. It stays null when every field in the stream is known. Write never emits it,
        /// so unknown fields are dropped if this object is serialised again.
        /// </summary>
        public LuaTable extend;
        
        /// <summary>
        /// Read's case labels and Write's header numbers are written by hand and do not consult
        /// these attributes, so each ProtoMember number here must be kept equal to both. The
        /// DefaultValue matches the value Write treats as absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"award_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int award_id;
        /// <summary>
        /// String fields start as "" rather than null. Write's comparison with "" then skips them
        /// on a fresh instance, and a field missing from the stream still leaves a usable value
        /// after Read.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"compensation_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string compensation_name = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"compensation_content", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string compensation_content = "";
        /// <summary>
        /// The two limit fields are unsigned and go through ReadUInt32/WriteUInt32, so any value up
        /// to 4294967295 round-trips. A value of 0 looks the same on the wire as an absent field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"limit_start_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint limit_start_time;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"limit_end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint limit_end_time;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"is_open", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int is_open;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"sendType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int sendType;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"platform", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string platform = "";
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint sex;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint career;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"minLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int minLevel;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"maxLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int maxLevel;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"minLoginTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int minLoginTime;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"maxLoginTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int maxLoginTime;
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"minRegTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int minRegTime;
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"maxRegTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int maxRegTime;
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"moneyData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string moneyData = "";
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"propsData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string propsData = "";
  
        /// <summary>
        /// MsgId is fixed here before the instance can be read. Read's unknown-field branch passes
        /// MsgId, together with the field number, to LuaProtoUtility.
        /// </summary>
        public CompensationAwardInfo()
        {
            MsgId = 3052151426;
        }
        
        /// <summary>
        /// Decodes into the existing instance and assigns only the fields present in the stream. If
        /// an object is reused, known fields missing from the new payload keep their earlier
        /// values; only extend is cleared first.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)//反序列化
        {
            // Clearing extend stops unknown fields from an earlier decode from mixing with this
            // one. The table is built again only if an unknown field turns up.
            extend = null;
            
            int segment;
            // ReadFieldHeader gives the next field number and returns 0 at the end of the message,
            // which ends the loop. A field repeated in the stream is read each time, so for these
            // scalar fields the last value wins.
            while ((segment = reader.ReadFieldHeader()) > 0)
            {
                switch (segment)
                {
                    case 1:
                    {
                        award_id = reader.ReadInt32();
                    }
                        break;
                    case 2:
                    {
                        compensation_name = reader.ReadString();
                    }
                        break;
                    case 3:
                    {
                        compensation_content = reader.ReadString();
                    }
                        break;
                    case 4:
                    {
                        limit_start_time = reader.ReadUInt32();
                    }
                        break;
                    case 5:
                    {
                        limit_end_time = reader.ReadUInt32();
                    }
                        break;
                    case 6:
                    {
                        is_open = reader.ReadInt32();
                    }
                        break;
                    case 7:
                    {
                        sendType = reader.ReadInt32();
                    }
                        break;
                    case 8:
                    {
                        platform = reader.ReadString();
                    }
                        break;
                    case 9:
                    {
                        sex = reader.ReadUInt32();
                    }
                        break;
                    case 10:
                    {
                        career = reader.ReadUInt32();
                    }
                        break;
                    case 11:
                    {
                        minLevel = reader.ReadInt32();
                    }
                        break;
                    case 12:
                    {
                        maxLevel = reader.ReadInt32();
                    }
                        break;
                    case 13:
                    {
                        minLoginTime = reader.ReadInt32();
                    }
                        break;
                    case 14:
                    {
                        maxLoginTime = reader.ReadInt32();
                    }
                        break;
                    case 15:
                    {
                        minRegTime = reader.ReadInt32();
                    }
                        break;
                    case 16:
                    {
                        maxRegTime = reader.ReadInt32();
                    }
                        break;
                    case 17:
                    {
                        moneyData = reader.ReadString();
                    }
                        break;
                    case 18:
                    {
                        propsData = reader.ReadString();
                    }
                        break;
                    // Any field number outside 1 to 18 lands here instead of failing the decode.
                    // ReadFieldItem receives the reader and the field number so it can handle that
                    // field's payload.
                    default:
                    {
                        // The Lua environment comes from the LuaManager singleton, so decoding a
                        // payload with unknown fields needs that environment to exist. Payloads
                        // holding only known fields never touch it.
                        LuaEnv env = LuaManager.Instance.LuaEnv;
                        // The table is created lazily and at most once per Read, so every unknown
                        // field shares it. For example, field numbers 19 and 20 in one payload
                        // produce a single table holding both.
                        if (extend == null) extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);

                        LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, segment);
                    }
                        break;
                }
            }
        }

        /// <summary>
        /// Writes a header and then a value for each set field, in ascending field-number order
        /// from 1 to 18. Protobuf readers accept fields in any order, but this fixed order gives
        /// identical bytes for identical values.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)//序列化
        {
            // Zero counts as absent. With award_id 0, no bytes are written for field 1, and Read
            // on a fresh object leaves it at 0, so the value still round-trips.
            if (award_id != default(int))
            {
                // The Variant wire type carries the integer as a varint. A value of 300 takes two
                // bytes, while a negative int32 is sign-extended and takes ten.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(award_id, writer);
            }
            // Strings are compared with "" by value, so an empty name is left out just like a zero
            // integer.
            if (compensation_name != "")
            {
                // The String wire type writes the UTF-8 bytes after a length prefix.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(compensation_name, writer);
            }
            if (compensation_content != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(compensation_content, writer);
            }
            if (limit_start_time != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(limit_start_time, writer);
            }
            if (limit_end_time != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(limit_end_time, writer);
            }
            if (is_open != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(is_open, writer);
            }
            if (sendType != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(sendType, writer);
            }
            if (platform != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(platform, writer);
            }
            if (sex != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(sex, writer);
            }
            if (career != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(career, writer);
            }
            if (minLevel != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(minLevel, writer);
            }
            if (maxLevel != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(maxLevel, writer);
            }
            if (minLoginTime != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(minLoginTime, writer);
            }
            if (maxLoginTime != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(maxLoginTime, writer);
            }
            if (minRegTime != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(minRegTime, writer);
            }
            if (maxRegTime != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(maxRegTime, writer);
            }
            if (moneyData != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(moneyData, writer);
            }
            if (propsData != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(propsData, writer);
            }
        }
    }
    
    /// <summary>
    /// Each id passed to RegCreator equals the MsgId set by that type's constructor. If one is
    /// changed, the other must be changed too, or the factory and the instance will disagree on the
    /// id.
    /// </summary>
    public class CompensationGameMsg_register
    {
        public static void Register()
        {
            MsgFactory.RegCreator<MsgCompensationAwardListRequest>(2022229231);
            MsgFactory.RegCreator<MsgGetCompensationAwardRequest>(4225932504);
        }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgCompensationAwardListRequest")]
    public partial class MsgCompensationAwardListRequest : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Nothing in this class assigns extend, so it stays null unless code elsewhere sets it.
        /// </summary>
        public LuaTable extend;
        
        public MsgCompensationAwardListRequest()
        {
            MsgId = 2022229231;
        }
        
        /// <summary>
        /// The message has no fields. Read consumes no headers and Write emits nothing, so only the
        /// MsgId identifies the request.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)//反序列化
        {
            
        }

        public override void Write(ProtoBuf.ProtoWriter writer)//序列化
        {
        }
    }
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgGetCompensationAwardRequest")]
    public partial class MsgGetCompensationAwardRequest : ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        
        /// <summary>
        /// award_id is a uint here but an int in CompensationAwardInfo. Both use the Variant wire
        /// type, so any value from 0 to 2147483647 reads the same through either type.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"award_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint award_id;
        
        public MsgGetCompensationAwardRequest()
        {
            // This matches the id that Register passes to MsgFactory for this type.
            MsgId = 4225932504;
        }
        
        /// <summary>
        /// Uses the same loop as CompensationAwardInfo.Read, with field 1 as the only known number;
        /// every other number is stored in extend.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)//反序列化
        {
            extend = null;
            
            int segment;
            while ((segment = reader.ReadFieldHeader()) > 0)
            {
                switch (segment)
                {
                    case 1:
                    {
                        award_id = reader.ReadUInt32();
                    }
                        break;
                    default:
                    {
                        LuaEnv env = LuaManager.Instance.LuaEnv;
                        if (extend == null) extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);

                        LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, segment);
                    }
                        break;
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)//序列化
        {
            // An award_id of 0 is left out, so a request for id 0 arrives with an empty body and
            // decodes back to 0 on a fresh object.
            if (award_id != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(award_id, writer);
            }
        }
    }
    
}
