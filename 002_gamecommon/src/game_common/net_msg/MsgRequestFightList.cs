/*
 * Read and Write do nothing, so this message has an empty body on the wire. Its only setup is the
 * MsgId assignment in the constructor.
 */
using XLua;
using ProtoBuf;

namespace game_common.net_msg
{
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestFightList")]
public class MsgRequestFightList : ProtoBuf.Net.Msg
{
    public MsgRequestFightList() {MsgId = 4111663668;}
    

    public LuaTable extend = null;
    public override void Read(ProtoBuf.ProtoReader reader)
    {
    }
  
    public override void Write(ProtoBuf.ProtoWriter writer)
    {




    }
  
}





}
