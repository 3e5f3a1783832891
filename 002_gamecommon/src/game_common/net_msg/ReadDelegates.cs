/*
 * Three reader callbacks, each taking a ProtoReader as its last argument; only READKEY and
 * READVALUE carry the LuaCallCSharp attribute.
 */
using ProtoBuf;
using XLua;

namespace game_common.net_msg
{
    [LuaCallCSharp(GenFlag.No)]
    public delegate object READKEY(ProtoReader reader);

    [LuaCallCSharp(GenFlag.No)]
    public delegate void READVALUE(object map, object key, ProtoReader reader);

    public delegate void READVECVALUE(object list, int index, ProtoReader reader);
}
