// ---------------------------------------------------------------
//  Helper class for MsgResponseExpPveDungeonInfo
// ---------------------------------------------------------------

namespace game_common.net_msg
{
    using ProtoBuf.Net;


    /// <summary>
    /// MsgResponseExpPveDungeonInfoHelper
    /// </summary>
    public class MsgResponseExpPveDungeonInfoHelper
    {
        /// <summary>
        /// 复制字段
        /// </summary>
        /// <param name="dest">目标对象</param>
        /// <param name="src">复制源</param>
        public static void Copy(MsgResponseExpPveDungeonInfo dest, MsgResponseExpPveDungeonInfo src)
        {
            // Copy assigns all seven fields unconditionally, so zeros in src overwrite dest as
            // well; for example, src.end_time 0 sets dest.end_time to 0, which Merge below would
            // not do.
            dest.wave_num = src.wave_num;
            dest.all_wave_num = src.all_wave_num;
            dest.all_kill_num = src.all_kill_num;
            dest.exp_sum = src.exp_sum;
            dest.sliver_num = src.sliver_num;
            dest.yuanbao_num = src.yuanbao_num;
            dest.end_time = src.end_time;
        }

        /// <summary>
        /// 合并字段
        /// </summary>
        /// <param name="dest">目标对象</param>
        /// <param name="src">合并源</param>
        /// <remarks>合并原则： 基础类型，src 不为对应类型默认值的情况下，覆盖dest 相应字段的值；如果是容器类型，追加到dest相应字段的末尾；如果是对象，则相应字段递归执行其Merge</remarks>
        public static void Merge(MsgResponseExpPveDungeonInfo dest, MsgResponseExpPveDungeonInfo src)
        {
            // Merge treats 0 as "not set": a field is overwritten only when src carries a nonzero
            // value, so Merge can never reset a dest field to 0. Example: dest.wave_num 3 with
            // src.wave_num 0 stays 3, while src.wave_num 4 makes it 4.
            if (src.wave_num != 0) {
            dest.wave_num = src.wave_num;
            }
            if (src.all_wave_num != 0) {
            dest.all_wave_num = src.all_wave_num;
            }
            if (src.all_kill_num != 0) {
            dest.all_kill_num = src.all_kill_num;
            }
            // exp_sum is a double and is compared against 0d, so any nonzero value, including a
            // negative one, is taken over.
            if (src.exp_sum != 0d) {
            dest.exp_sum = src.exp_sum;
            }
            if (src.sliver_num != 0) {
            dest.sliver_num = src.sliver_num;
            }
            if (src.yuanbao_num != 0) {
            dest.yuanbao_num = src.yuanbao_num;
            }
            if (src.end_time != 0) {
            dest.end_time = src.end_time;
            }
        }
    }
}
