/*
 * Request message with two int fields, backtype and isincludeviptime, on field numbers 1 and 2,
 * and its MsgId matches the id it is registered under in DailyActivityBack_register. Read fills
 * these fields and sends any other field number into a lazily created extend Lua table; Write
 * emits each field only when it is non-zero.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg
{
    [Serializable, ProtoContract(Name = "MsgReqAllActivityBackReward")]
    public class MsgReqAllActivityBackReward : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend = null;
        [DefaultValue(0), ProtoMember(1, IsRequired = false, Name = "backtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int backtype;
        [ProtoMember(2, IsRequired = false, Name = "isincludeviptime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int isincludeviptime;

        public MsgReqAllActivityBackReward()
        {
            this.MsgId = 1942609067U;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Cleared first, so unknown fields left by an earlier Read on this object do not carry
            // over.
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
                            this.isincludeviptime = reader.ReadInt32();
                            break;
                        }
                    default:
                        {
                            LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                            if (this.extend == null)
                            {
                                // Created only on the first unknown field, so a message carrying
                                // only fields 1 and 2 leaves extend null.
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
            // backtype 2 writes a field-1 varint header followed by 2, while backtype 0 writes
            // nothing; a negative value goes out as a ten-byte varint because the format is two's
            // complement.
            if (this.backtype != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.backtype, writer);
            }
            if (this.isincludeviptime != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.isincludeviptime, writer);
            }
        }
    }
}
