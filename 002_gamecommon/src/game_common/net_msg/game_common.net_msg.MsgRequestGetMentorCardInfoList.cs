/*
 * Declares a message with no protobuf fields: Read and Write are empty, so its body is empty and
 * the MsgId set in the constructor is the only value the class assigns.
 */
using System;
using ProtoBuf;
namespace game_common.net_msg
{
    [Serializable, ProtoContract(Name = @"MsgRequestGetMentorCardInfoList")]
    public partial class MsgRequestGetMentorCardInfoList : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        public MsgRequestGetMentorCardInfoList()
        {
            MsgId = Convert.ToUInt32("fd32447f", 16);
        }
        public override void Read(ProtoBuf.ProtoReader reader)
        {
        }
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
        }
    }
}
