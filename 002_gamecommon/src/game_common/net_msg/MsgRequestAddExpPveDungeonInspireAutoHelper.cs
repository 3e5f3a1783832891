// ---------------------------------------------------------------
//  Helper class for MsgRequestAddExpPveDungeonInspireAuto
// ---------------------------------------------------------------

namespace game_common.net_msg
{
    using ProtoBuf.Net;


    /// <summary>
    /// MsgRequestAddExpPveDungeonInspireAutoHelper
    /// </summary>
    public class MsgRequestAddExpPveDungeonInspireAutoHelper
    {
        /// <summary>
        /// 复制字段
        /// </summary>
        /// <param name="dest">目标对象</param>
        /// <param name="src">复制源</param>
        public static void Copy(MsgRequestAddExpPveDungeonInspireAuto dest, MsgRequestAddExpPveDungeonInspireAuto src)
        {
            // Copy takes inspire_type even when it is 0.
            dest.inspire_type = src.inspire_type;
        }

        /// <summary>
        /// 合并字段
        /// </summary>
        /// <param name="dest">目标对象</param>
        /// <param name="src">合并源</param>
        /// <remarks>合并原则： 基础类型，src 不为对应类型默认值的情况下，覆盖dest 相应字段的值；如果是容器类型，追加到dest相应字段的末尾；如果是对象，则相应字段递归执行其Merge</remarks>
        public static void Merge(MsgRequestAddExpPveDungeonInspireAuto dest, MsgRequestAddExpPveDungeonInspireAuto src)
        {
            // An inspire_type of 0 counts as unset here, so Merge cannot reset dest to 0.
            if (src.inspire_type != 0) {
            dest.inspire_type = src.inspire_type;
            }
        }
    }
}
