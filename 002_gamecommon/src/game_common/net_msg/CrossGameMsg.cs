/*
 * Declares two request messages that have no fields and registers their ids with MsgFactory; since
 * every Read and Write body is empty, only the MsgId tells the two apart. The helper classes' Copy
 * and Merge have nothing to transfer and leave both arguments unchanged.
 */
using System;
using XLua;
namespace game_common.net_msg
{
    public class CrossGameMsg_register
    {
        public static void Register()
        {
            // Each id here equals the MsgId set in the matching constructor below, and the two
            // must stay in step.
            MsgFactory.RegCreator<MsgPlayerRequstCrossServer>(4220553537);
            MsgFactory.RegCreator<MsgPlayerRequstBackToServer>(3299800563);
        }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgPlayerRequstCrossServer")]
    public partial class MsgPlayerRequstCrossServer : ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        
        public MsgPlayerRequstCrossServer()
        {
            MsgId = 4220553537;
        }
        
        /// <summary>
        /// Read takes no field headers, so this class never assigns extend.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)//反序列化
        {
            
        }

        public override void Write(ProtoBuf.ProtoWriter writer)//序列化
        {
        }
    }
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgPlayerRequstBackToServer")]
    public partial class MsgPlayerRequstBackToServer : ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        
        public MsgPlayerRequstBackToServer()
        {
            MsgId = 3299800563;
        }
        
        public override void Read(ProtoBuf.ProtoReader reader)//反序列化
        {
            
        }

        public override void Write(ProtoBuf.ProtoWriter writer)//序列化
        {
        }
    }
    
    public class MsgPlayerRequstCrossServerHelper
    {
        /// <summary>
        /// Copy and Merge have empty bodies because the message has no fields to transfer.
        /// </summary>
        public static void Copy(MsgPlayerRequstCrossServer dest, MsgPlayerRequstCrossServer src)
        {
        }

        public static void Merge(MsgPlayerRequstCrossServer dest, MsgPlayerRequstCrossServer src)
        {
        }

    }
    
    public class MsgPlayerRequstBackToServerHelper
    {
        public static void Copy(MsgPlayerRequstBackToServer dest, MsgPlayerRequstBackToServer src)
        {
        }

        public static void Merge(MsgPlayerRequstBackToServer dest, MsgPlayerRequstBackToServer src)
        {
        }

    }
}
