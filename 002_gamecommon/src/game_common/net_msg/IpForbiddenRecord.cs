/*
 * Protobuf message holding a table_id int and an ip string on field numbers 1 and 2. Read walks
 * the field headers, fills the two known fields and passes any other field number to
 * LuaProtoUtility, which stores it in the extend Lua table built for this MsgId. Write emits only
 * non-default values and never writes extend.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg
{
    [Serializable, ProtoContract(Name = "IpForbiddenRecord")]
    public class IpForbiddenRecord : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Holds fields the switch in Read does not recognise; it stays null until such a field
        /// arrives and is reset to null at the start of every Read.
        /// </summary>
        public XLua.LuaTable extend = null;
        [DefaultValue(0), ProtoMember(1, IsRequired = false, Name = "table_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int table_id;
        [DefaultValue(""), ProtoMember(2, IsRequired = false, Name = "ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ip = "";

        public IpForbiddenRecord()
        {
            this.MsgId = 695640829u;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            int num = 0;
            // ReadFieldHeader returns 0 at the end of the input, which ends the loop; a field
            // missing from the input keeps whatever value this object already held.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                int num2 = num;
                switch (num2)
                {
                    case 1:
                        {
                            this.table_id = reader.ReadInt32();
                            break;
                        }
                    case 2:
                        {
                            this.ip = reader.ReadString();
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
            // Zero is skipped, so a table_id of 0 puts nothing on the wire and a reader falls back
            // to the default 0; an empty ip is skipped the same way.
            if (table_id != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.table_id, writer);
            }
            if (this.ip != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.ip, writer);
            }
        }
    }
}
