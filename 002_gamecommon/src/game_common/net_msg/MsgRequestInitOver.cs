/*
 * Read and Write have no statements, so nothing is encoded or decoded for this type. Only MsgId is
 * set, in the constructor.
 */
using XLua;
using ProtoBuf;

namespace game_common.net_msg
{
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestInitOver")]
public class MsgRequestInitOver : ProtoBuf.Net.Msg
{
    public MsgRequestInitOver() {MsgId = 1163216040;}
    

    public LuaTable extend = null;
    public override void Read(ProtoBuf.ProtoReader reader)
    {
    }
  
    public override void Write(ProtoBuf.ProtoWriter writer)
    {




    }
  
}





}
