/*
 * Refinery check request with no fields of its own. Read and Write are empty, so only its MsgId,
 * registered in RefineryMsg_register, distinguishes it.
 */
using XLua;
using System;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg{
[Serializable]
[ProtoContract(Name = "MsgCheckRefineryResquest")]
public class MsgCheckRefineryResquest : ProtoBuf.Net.Msg
{
    public LuaTable extend;

    public MsgCheckRefineryResquest()
    {
        MsgId = 1143545231U;
    }

    public override void Read(ProtoBuf.ProtoReader reader)
    {
    }

    public override void Write(ProtoBuf.ProtoWriter writer)
    {
    }
}
}
