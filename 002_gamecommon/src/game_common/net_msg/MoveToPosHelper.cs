// ---------------------------------------------------------------
//  Helper class for MoveToPos
// ---------------------------------------------------------------

namespace game_common.net_msg
{
    using ProtoBuf.Net;


    /// <summary>
    /// MoveToPosHelper
    /// </summary>
    public class MoveToPosHelper
    {
        /// <summary>
        /// 复制字段
        /// </summary>
        /// <param name="dest">目标对象</param>
        /// <param name="src">复制源</param>
        public static void Copy(MoveToPos dest, MoveToPos src)
        {
            // Copy assigns every field unconditionally, so zero values in src overwrite dest,
            // unlike Merge.
            dest.x = src.x;
            dest.y = src.y;
        }

        /// <summary>
        /// 合并字段
        /// </summary>
        /// <param name="dest">目标对象</param>
        /// <param name="src">合并源</param>
        /// <remarks>合并原则： 基础类型，src 不为对应类型默认值的情况下，覆盖dest 相应字段的值；如果是容器类型，追加到dest相应字段的末尾；如果是对象，则相应字段递归执行其Merge</remarks>
        public static void Merge(MoveToPos dest, MoveToPos src)
        {
            // A coordinate of exactly 0 in src is treated as unset, so Merge can never move dest
            // back to x or y equal to 0.
            if (src.x != 0f) {
            dest.x = src.x;
            }
            if (src.y != 0f) {
            dest.y = src.y;
            }
        }
    }
}
