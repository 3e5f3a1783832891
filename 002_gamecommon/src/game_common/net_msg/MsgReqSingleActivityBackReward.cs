/*
 * Request message carrying activityid, backtype and buytime as ints on field numbers 1 to 3, under
 * the MsgId its constructor sets. Read decodes the fields in whatever order they arrive and routes
 * unlisted field numbers into the extend Lua table. Write emits the non-zero fields in order 1, 2,
 * 3.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg
{
    [Serializable, ProtoContract(Name = "MsgReqSingleActivityBackReward")]
    public class MsgReqSingleActivityBackReward : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Catch-all for field numbers other than 1 to 3, keyed to this MsgId through
        /// LuaProtoUtility; Write never emits it.
        /// </summary>
        public XLua.LuaTable extend = null;
        [DefaultValue(0), ProtoMember(1, IsRequired = false, Name = "activityid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int activityid;
        [DefaultValue(0), ProtoMember(2, IsRequired = false, Name = "backtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int backtype;
        [DefaultValue(0), ProtoMember(3, IsRequired = false, Name = "buytime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int buytime;

        public MsgReqSingleActivityBackReward()
        {
            this.MsgId = 3308259271U;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            int num = 0;
            // The loop runs until ReadFieldHeader returns 0 at the end of the input. If a field is
            // sent twice, the last value read is kept; for example, activityid 4 followed by 9
            // leaves 9.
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
                            this.backtype = reader.ReadInt32();
                            break;
                        }
                    case 3:
                        {
                            this.buytime = reader.ReadInt32();
                            break;
                        }
                    default:
                        {
                            // For an unknown field, the Lua environment is taken from LuaManager,
                            // the table is built once, and ReadFieldItem is given the reader, the
                            // table, this MsgId and the field number num.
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
            // Each zero field is left out; with activityid 0, backtype 1 and buytime 0, only field
            // 2 is written.
            if (activityid != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.activityid, writer);
            }
            if (this.backtype != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.backtype, writer);
            }
            if (this.buytime != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.buytime, writer);
            }
        }
    }
}
