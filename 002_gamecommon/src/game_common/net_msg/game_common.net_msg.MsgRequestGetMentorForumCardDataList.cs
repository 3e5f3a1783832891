/*
 * Defines a field-less message: the empty Read and Write give it an empty body, and nothing here
 * assigns extend, so it stays null; only the constructor's MsgId is set.
 */
using System;
using ProtoBuf;
namespace game_common.net_msg
{
    [Serializable, ProtoContract(Name = @"MsgRequestGetMentorForumCardDataList")]
    public partial class MsgRequestGetMentorForumCardDataList : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        public MsgRequestGetMentorForumCardDataList()
        {
            MsgId = Convert.ToUInt32("c47fcee8", 16);
        }
        public override void Read(ProtoBuf.ProtoReader reader)
        {
        }
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
        }
    }
}
