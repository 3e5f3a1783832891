/*
 * Declares a message with no fields: Read consumes nothing, Write emits an empty body, and only
 * the MsgId set in the constructor distinguishes it.
 */
using System;

using ProtoBuf;

namespace game_common.net_msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestRecieveActivityTask")]
    public class MsgRequestRecieveActivityTask : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;

		public MsgRequestRecieveActivityTask() { MsgId = (uint)0xfeb2474a; }

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
        }

        public override void Write(ProtoWriter writer)
        {
        }


    }

}
