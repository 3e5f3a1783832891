/*
 * A protobuf message with int result and reason fields, read and written by hand. Field numbers
 * other than 1 and 2 are stored in the Lua table extend.
 */
using System;
using System.ComponentModel;
using XLua;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseHelpInFriend")]
    public class MsgResponseHelpInFriend : global::ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Sets MsgId, which is also passed to the Lua helpers when they store unknown fields.
        /// </summary>
        public MsgResponseHelpInFriend()
        {
            this.MsgId = 1202823232;
        }

        /// <summary>
        /// Null until Read meets a field other than 1 or 2. Read resets it at the start of each
        /// call.
        /// </summary>
        public XLua.LuaTable extend;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"reason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int reason;

        //----------------------------------------------------------------------
        public override void Read(ProtoReader reader)
        {
            // Only extend is reset, so a result or reason missing from the stream keeps the value
            // it had before this Read.
            extend = null;
            int num;
            while (((num = reader.ReadFieldHeader()) > 0))
            {
                switch (num)
                {
                    case 1:
                        result = reader.ReadInt32();
                        break;
                    case 2:
                        reason = reader.ReadInt32();
                        break;
                    default:
                        LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, num);
                        break;
                }
            }
        }

        /// <summary>
        /// Zero fields are skipped. For example, result 3 with reason 0 writes only field 1.
        /// extend's contents are never written.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if (result != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }
            if (reason != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(reason, writer);
            }
        }
    }
}
