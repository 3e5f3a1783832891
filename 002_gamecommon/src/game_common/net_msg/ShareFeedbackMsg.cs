/*
 * Defines the share-feedback query: an empty request, and a response carrying two signed counters,
 * daily_times and total_times. Both types are registered with MsgFactory under the id their
 * constructors set. The response's Read decodes fields 1 and 2 and stores any other field number
 * in the Lua table extend, while Write omits zero counters. The helpers copy both counters
 * unconditionally or merge only non-zero ones.
 */
using System;
using ProtoBuf;
using XLua; 
using System.ComponentModel;
namespace game_common.net_msg
{
public class ShareFeedback_register
{
    public static void Register()
    {
        MsgFactory.RegCreator<MsgRequestShareFeedbackInfo>(3086665431);
        MsgFactory.RegCreator<MsgResponseShareFeedbackInfo>(1203767122);
    }
}
}

namespace game_common.net_msg
{
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestShareFeedbackInfo")]
public class MsgRequestShareFeedbackInfo : ProtoBuf.Net.Msg
{
    public XLua.LuaTable extend;
    public MsgRequestShareFeedbackInfo()
    {
        MsgId = 3086665431;
    }

    /// <summary>
    /// The request has no fields, so Read and Write do nothing.
    /// </summary>
    public  override void Read(ProtoBuf.ProtoReader reader)
    {
    }

    public  override void Write(ProtoBuf.ProtoWriter writer)
    {
    
    }
}
}

namespace game_common.net_msg
{
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseShareFeedbackInfo")]
public class MsgResponseShareFeedbackInfo : ProtoBuf.Net.Msg
{
    
    public XLua.LuaTable extend;
    /// <summary>
    /// Encoded as an int32 varint: small positive counts take one or two bytes, while a negative
    /// value takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"daily_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int daily_times;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"total_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int total_times;

    public MsgResponseShareFeedbackInfo()
    {
        MsgId = 1203767122;
    }

    public  override void Read(ProtoBuf.ProtoReader reader)
    {
        // Resetting extend drops unknown fields from an earlier read. A counter missing from the
        // stream keeps its current value.
        extend = null;
        int field = 0;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    daily_times = reader.ReadInt32();
                    break;
                case 2:
                    total_times = reader.ReadInt32();
                    break;
                default:
                    LuaEnv lua_state = LuaManager.Instance.LuaEnv;
                    if (extend == null)
                        extend = LuaProtoUtility.CreateLuaTable(lua_state.L, lua_state.translator, MsgId);
                    LuaProtoUtility.ReadFieldItem(lua_state.L, reader, lua_state.translator, extend, MsgId, field);
                    break;
            }
        }
    }

    public  override void Write(ProtoBuf.ProtoWriter writer)
    {
        // A zero counter is not sent, so a reader sees it as absent and keeps its default 0.
        if (daily_times != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(daily_times, writer);
        }
        if (total_times != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(total_times, writer);
        }
    }
}
}

namespace game_common.net_msg
{
public class MsgRequestShareFeedbackInfoHelper
{
    public static void Copy(MsgRequestShareFeedbackInfo dest, MsgRequestShareFeedbackInfo src)
    {
    }
    
    public static void Merge(MsgRequestShareFeedbackInfo dest, MsgRequestShareFeedbackInfo src)
    {
    }
    
}
}

namespace game_common.net_msg
{
public class MsgResponseShareFeedbackInfoHelper
{
    public static void Copy(MsgResponseShareFeedbackInfo dest, MsgResponseShareFeedbackInfo src)
    {
        dest.daily_times = src.daily_times;
        dest.total_times = src.total_times;
    }
    
    /// <summary>
    /// Zero counts as unset: dest.daily_times 3 with src.daily_times 0 stays 3, so Merge cannot
    /// reset a counter to 0.
    /// </summary>
    public static void Merge(MsgResponseShareFeedbackInfo dest, MsgResponseShareFeedbackInfo src)
    {
        if (src.daily_times != 0)
        {
            dest.daily_times = src.daily_times;
        }
        if (src.total_times != 0)
        {
            dest.total_times = src.total_times;
        }
    }
    
}
}
