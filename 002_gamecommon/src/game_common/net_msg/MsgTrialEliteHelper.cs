/*
 * Hand-serializes a set of trial request and response messages over protobuf-net's ProtoReader and
 * ProtoWriter, and adds static Copy and Merge helpers for them. The three request classes defined
 * here carry no fields, so their Read and Write do nothing. The two response classes read known
 * field numbers into int fields and pass any other field number to a Lua table held in extend.
 * Write emits a field only when it is nonzero, so a zero value and an absent field look the same
 * on the wire. The helper classes stand apart from the messages: Copy overwrites every field,
 * while Merge takes only nonzero source values.
 */
using ProtoBuf;
using System.ComponentModel;
using System;
using XLua;
namespace game_common.net_msg
{
    [global::System.Serializable, ProtoContract(Name = @"MsgRequestTrialEnterFightMap")]
    public class MsgRequestTrialEnterFightMap : ProtoBuf.Net.Msg
    {
        public LuaTable extend;

        /// <summary>
        /// Sets the MsgId for this type; with no payload fields, Read and Write are empty and
        /// serializing writes no body.
        /// </summary>
        public MsgRequestTrialEnterFightMap() { MsgId = 2142486855; }
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
        }
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
        }
    }

    [global::System.Serializable, ProtoContract(Name = @"MsgRequestTrialRefresh")]
    public class MsgRequestTrialRefresh : ProtoBuf.Net.Msg
    {
        public LuaTable extend;

        /// <summary>
        /// Same empty-body pattern as the message above, differing only in its MsgId.
        /// </summary>
        public MsgRequestTrialRefresh() { MsgId = 3729031487u; }
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
        }
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
        }
    }

    [global::System.Serializable, ProtoContract(Name = @"MsgRequestTrialOpenBox")]
    public class MsgRequestTrialOpenBox : ProtoBuf.Net.Msg
    {
        public LuaTable extend;

        /// <summary>
        /// Same empty-body pattern again; only the MsgId tells it apart.
        /// </summary>
        public MsgRequestTrialOpenBox() { MsgId = 284909746; }
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
        }
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
        }
    }

    [global::System.Serializable, ProtoContract(Name = @"MsgResponseTrialRefresh")]
    public class MsgResponseTrialRefresh : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Stays null until Read meets a field number other than 1; from then on it holds those
        /// extra fields in a Lua table.
        /// </summary>
        public LuaTable extend;
        [DefaultValue(0)]
        [ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        public int result;

        public MsgResponseTrialRefresh() { MsgId = 791894372; }
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // Cleared first so a reused instance drops extra fields from an earlier message;
            // result is not reset, so when field 1 is absent the old value stays.
            extend = null;
            int num;
            // ReadFieldHeader returns 0 at the end of the message, which ends the loop.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        result = reader.ReadInt32();
                        continue;
                    default:
                        // Any unknown field number goes to Lua: the table is made once, on the
                        // first such field, tagged with MsgId, and each later unknown field is
                        // added to that same table.
                        var luaenv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, num);
                        continue;
                }
            }
        }
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // Zero is skipped to match DefaultValue(0): result 0 writes no bytes, and a reader
            // leaves the field at its default 0.
            if (result != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }
        }
    }
    [global::System.Serializable, ProtoContract(Name = @"MsgResponseTrialChooseHard")]
    public class MsgResponseTrialChooseHard : ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        [DefaultValue(0)]
        [ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        public int result;
        [DefaultValue(0)]
        [ProtoMember(2, IsRequired = false, Name = @"reason", DataFormat = DataFormat.TwosComplement)]
        public int reason;

        public MsgResponseTrialChooseHard() { MsgId = 3230524886; }
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // Only extend is reset here; result and reason keep earlier values when their fields
            // are missing from the stream.
            extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        result = reader.ReadInt32();
                        continue;
                    case 2:
                        reason = reader.ReadInt32();
                        continue;
                    default:
                        var luaenv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, num);
                        continue;
                }
            }
        }
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (result != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }
            // Each field is checked on its own, so result 0 with reason 3 writes only field 2.
            if (reason != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(reason, writer);
            }
        }
    }

    public class MsgRequestTrialEnterWaitMapHelper
    {
        public static void Copy(MsgRequestTrialEnterWaitMap dest, MsgRequestTrialEnterWaitMap src)
        {
        }
        public static void Merge(MsgRequestTrialEnterWaitMap dest, MsgRequestTrialEnterWaitMap src)
        {
        }
    }

    public class MsgRequestTrialChooseHardHelper
    {
        public static void Copy(MsgRequestTrialChooseHard dest, MsgRequestTrialChooseHard src)
        {
            dest.hardtype = src.hardtype;
        }
        /// <summary>
        /// Merge treats 0 as unset: dest.hardtype 2 merged with src.hardtype 0 stays 2, whereas
        /// Copy would make it 0.
        /// </summary>
        public static void Merge(MsgRequestTrialChooseHard dest, MsgRequestTrialChooseHard src)
        {
            if (src.hardtype != 0)
            {
                dest.hardtype = src.hardtype;
            }
        }
    }

    public class MsgRequestTrialEnterFightMapHelper
    {
        public static void Copy(MsgRequestTrialEnterFightMap dest, MsgRequestTrialEnterFightMap src)
        {
        }
        public static void Merge(MsgRequestTrialEnterFightMap dest, MsgRequestTrialEnterFightMap src)
        {
        }
    }

    public class MsgRequestTrialRefreshHelper
    {
        public static void Copy(MsgRequestTrialRefresh dest, MsgRequestTrialRefresh src)
        {
        }
        public static void Merge(MsgRequestTrialRefresh dest, MsgRequestTrialRefresh src)
        {
        }
    }

    public class MsgRequestTrialOpenBoxHelper
    {
        public static void Copy(MsgRequestTrialOpenBox dest, MsgRequestTrialOpenBox src)
        {
        }
        public static void Merge(MsgRequestTrialOpenBox dest, MsgRequestTrialOpenBox src)
        {
        }
    }

    public class MsgResponseTrialRefreshHelper
    {
        public static void Copy(MsgResponseTrialRefresh dest, MsgResponseTrialRefresh src)
        {
            dest.result = src.result;
        }
        public static void Merge(MsgResponseTrialRefresh dest, MsgResponseTrialRefresh src)
        {
            if (src.result != 0)
            {
                dest.result = src.result;
            }
        }
    }

    public class MsgResponseTrialChooseHardHelper
    {
        public static void Copy(MsgResponseTrialChooseHard dest, MsgResponseTrialChooseHard src)
        {
            dest.result = src.result;
            dest.reason = src.reason;
        }
        /// <summary>
        /// The same rule applies per field: src {result 0, reason 7} merged into dest {result 1,
        /// reason 0} gives {result 1, reason 7}.
        /// </summary>
        public static void Merge(MsgResponseTrialChooseHard dest, MsgResponseTrialChooseHard src)
        {
            if (src.result != 0)
            {
                dest.result = src.result;
            }
            if (src.reason != 0)
            {
                dest.reason = src.reason;
            }
        }
    }
}
