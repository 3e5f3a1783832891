// ---------------------------------------------------------------
//  Register for TitleMsg
// ---------------------------------------------------------------

namespace game_common.net_msg
{
    using ProtoBuf;
    using ProtoBuf.Net;
    using XLua;


    /// <summary>
    /// TitleMsg_register
    /// </summary>
    public class TitleMsg_register
    {
        /// <summary>
        /// 注册消息
        /// </summary>
        public static void Register()
        {
            // Each call registers the generic message type with MsgFactory under the given
            // unsigned id. These three types and ids are everything this Register adds.
            MsgFactory.RegCreator<MsgRequestUseTitle>(176646335U);
            MsgFactory.RegCreator<MsgRequestCancelTitle>(3543456624U);
            MsgFactory.RegCreator<MsgResponseGiveTitleNotice>(3838871180U);
        }
    }
}
