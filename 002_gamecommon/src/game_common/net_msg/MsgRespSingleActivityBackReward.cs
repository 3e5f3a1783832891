/*
 * Response message carrying activityid and result as ints on field numbers 1 and 2, under the
 * MsgId registered in DailyActivityBack_register. Read loops over the field headers, assigns the
 * two known fields and passes other numbers to LuaProtoUtility to fill the extend Lua table. Write
 * emits each field only when it is non-zero.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg
{
    [Serializable, ProtoContract(Name = "MsgRespSingleActivityBackReward")]
    public class MsgRespSingleActivityBackReward : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Built lazily on the first unknown field and reset to null at the start of each Read;
        /// Write does not emit it.
        /// </summary>
        public XLua.LuaTable extend = null;
        [ProtoMember(1, IsRequired = false, Name = "activityid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int activityid;
        [ProtoMember(2, IsRequired = false, Name = "result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int result;

        public MsgRespSingleActivityBackReward()
        {
            this.MsgId = 3759965444U;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            int num = 0;
            // Fields absent from the input keep their prior values; a field repeated in the input
            // keeps the last value read.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                int num2 = num;
                switch (num2)
                {
                    case 1:
                        {
                            this.activityid = reader.ReadInt32();
                            break;
                        }
                    case 2:
                        {
                            this.result = reader.ReadInt32();
                            break;
                        }
                    default:
                        {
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
            // activityid 12 with result 0 writes only a field-1 varint header followed by 12;
            // negative values are sent as ten-byte varints.
            if (this.activityid != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.activityid, writer);
            }
            if (this.result != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
            }
        }
    }
}
