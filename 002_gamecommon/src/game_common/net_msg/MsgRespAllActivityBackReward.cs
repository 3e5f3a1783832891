/*
 * Response message carrying backtype and result as ints on field numbers 1 and 2, under the MsgId
 * registered in DailyActivityBack_register. Read assigns the known fields and hands other field
 * numbers to LuaProtoUtility for the extend Lua table. Write emits only non-zero values, so a
 * reader cannot tell a result of 0 from an absent result.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg
{
    [Serializable, ProtoContract(Name = "MsgRespAllActivityBackReward")]
    public class MsgRespAllActivityBackReward : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Null unless Read meets a field number other than 1 or 2; it is reset at the start of
        /// each Read.
        /// </summary>
        public XLua.LuaTable extend = null;
        [DefaultValue(0), ProtoMember(1, IsRequired = false, Name = "backtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int backtype;
        [ProtoMember(2, IsRequired = false, Name = "result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int result;

        public MsgRespAllActivityBackReward()
        {
            this.MsgId = 4204951112U;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            int num = 0;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                int num2 = num;
                switch (num2)
                {
                    case 1:
                        {
                            this.backtype = reader.ReadInt32();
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
            if (this.backtype != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.backtype, writer);
            }
            // Fields are written in number order; backtype 5 with result 0 produces only a field-1
            // header followed by 5.
            if (this.result != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
            }
        }
    }
}
