/*
 * Declares a message with no fields: Read consumes nothing from the reader, Write emits an empty
 * body, and only the MsgId set in the constructor tells it apart.
 */
using System;

using ProtoBuf;

namespace game_common.net_msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgEnterNewYearBossDungeonRequest")]
    public class MsgEnterNewYearBossDungeonRequest : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        public MsgEnterNewYearBossDungeonRequest() { MsgId = (uint)0x4319549b; }

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
        }

        public override void Write(ProtoWriter writer)
        {
        }


    }

}
