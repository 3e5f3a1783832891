/*
 * Protobuf message with an account id, server and ip strings, three counters and last_op_time on
 * field numbers 1 to 7. Read switches on each field header in arrival order and passes unknown
 * numbers to LuaProtoUtility for the extend Lua table. Write emits the non-default fields strictly
 * by field number. The declared order differs from the numbering, with ip on 4 declared before
 * daily_times on 3, so the numbers, not the declaration order, fix the wire layout.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg
{
    [Serializable, ProtoContract(Name = "ShareFeedback")]
    public class ShareFeedback : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Holds any field numbered outside 1 to 7; it is created on the first such field and reset
        /// to null each time Read starts.
        /// </summary>
        public XLua.LuaTable extend = null;
        [DefaultValue(default(uint)), ProtoMember(1, IsRequired = false, Name = "account_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint account_id;
        [DefaultValue(""), ProtoMember(2, IsRequired = false, Name = "server", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string server = "";
        [DefaultValue(""), ProtoMember(4, IsRequired = false, Name = "ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ip = "";
        [DefaultValue(default(uint)), ProtoMember(3, IsRequired = false, Name = "daily_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint daily_times;
        [DefaultValue(default(uint)), ProtoMember(5, IsRequired = false, Name = "week_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint week_times;
        [ProtoMember(6, IsRequired = false, Name = "total_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint total_times;
        [DefaultValue(default(uint)), ProtoMember(7, IsRequired = false, Name = "last_op_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint last_op_time;

        public ShareFeedback()
        {
            this.MsgId = 3997734565u;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            int num = 0;
            // The loop ends on a 0 header. A field missing from the input keeps its previous
            // value, so reading into a reused object can mix old and new data; for example, an old
            // week_times survives when only daily_times arrives.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                int num2 = num;
                switch (num2)
                {
                    case 1:
                        this.account_id = reader.ReadUInt32();
                        break;
                    case 2:
                        this.server = reader.ReadString();
                        break;
                    // Field 3 is daily_times even though ip is declared before it; the case
                    // numbers must match the ProtoMember numbers.
                    case 3:
                        this.daily_times = reader.ReadUInt32();
                        break;
                    case 4:
                        this.ip = reader.ReadString();
                        break;
                    case 5:
                        this.week_times = reader.ReadUInt32();
                        break;
                    case 6:
                        this.total_times = reader.ReadUInt32();
                        break;
                    case 7:
                        this.last_op_time = reader.ReadUInt32();
                        break;
                    default:
                        {
                            // For an unknown field, the table is created once per Read with this
                            // MsgId, and ReadFieldItem is given the reader and the field number
                            // num.
                            LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                            if (this.extend == null)
                            {
                                this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, num);
                            break;
                        }
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (this.account_id != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(this.account_id, writer);
            }
            // Strings are skipped when empty and written length-delimited otherwise; both server
            // and ip follow this rule.
            if (this.server != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.server, writer);
            }
            // Writing daily_times here, between server and ip, keeps the output in field-number
            // order 1 to 7.
            if (this.daily_times != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(this.daily_times, writer);
            }
            if (this.ip != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.ip, writer);
            }
            if (this.week_times != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(this.week_times, writer);
            }
            if (this.total_times != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(this.total_times, writer);
            }
            // A last_op_time of 0 is skipped, so a zero time reads back as the default 0; extend
            // is not written.
            if (this.last_op_time != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(this.last_op_time, writer);
            }
        }
    }
}
