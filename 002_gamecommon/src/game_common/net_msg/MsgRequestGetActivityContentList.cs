/*
 * Declares a message with no fields: Read consumes nothing from the reader, Write emits an empty
 * body, and the constructor's MsgId alone identifies it.
 */
using System;

using ProtoBuf;

namespace game_common.net_msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestGetActivityContentList")]
    public class MsgRequestGetActivityContentList : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        public MsgRequestGetActivityContentList() { MsgId = (uint)0xb21a1524; }

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
        }

        public override void Write(ProtoWriter writer)
        {
        }


    }

}
