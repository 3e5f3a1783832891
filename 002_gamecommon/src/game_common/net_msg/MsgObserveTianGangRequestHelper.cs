// ---------------------------------------------------------------
//  Helper class for MsgObserveTianGangRequest
// ---------------------------------------------------------------

namespace game_common.net_msg
{
    using ProtoBuf.Net;


    /// <summary>
    /// MsgObserveTianGangRequestHelper
    /// </summary>
    public class MsgObserveTianGangRequestHelper
    {
        /// <summary>
        /// 复制字段
        /// </summary>
        /// <param name="dest">目标对象</param>
        /// <param name="src">复制源</param>
        public static void Copy(MsgObserveTianGangRequest dest, MsgObserveTianGangRequest src)
        {
            // Copy takes uid even when it is 0.
            dest.uid = src.uid;
        }

        /// <summary>
        /// 合并字段
        /// </summary>
        /// <param name="dest">目标对象</param>
        /// <param name="src">合并源</param>
        /// <remarks>合并原则： 基础类型，src 不为对应类型默认值的情况下，覆盖dest 相应字段的值；如果是容器类型，追加到dest相应字段的末尾；如果是对象，则相应字段递归执行其Merge</remarks>
        public static void Merge(MsgObserveTianGangRequest dest, MsgObserveTianGangRequest src)
        {
            // A uid of 0 counts as unset, so Merge keeps dest's uid.
            if (src.uid != 0) {
            dest.uid = src.uid;
            }
        }
    }
}
