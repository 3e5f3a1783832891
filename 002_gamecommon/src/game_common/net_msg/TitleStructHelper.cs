// ---------------------------------------------------------------
//  Helper class for TitleStruct
// ---------------------------------------------------------------

namespace game_common.net_msg
{
    using ProtoBuf.Net;


    /// <summary>
    /// TitleStructHelper
    /// </summary>
    public class TitleStructHelper
    {
        /// <summary>
        /// 复制字段
        /// </summary>
        /// <param name="dest">目标对象</param>
        /// <param name="src">复制源</param>
        public static void Copy(TitleStruct dest, TitleStruct src)
        {
            // Copy mirrors every field of src, zeros included. sparam is cleared and refilled
            // rather than reassigned, so dest keeps its own list object.
            dest.title_id = src.title_id;
            dest.end_time = src.end_time;
            dest.finish_times = src.finish_times;
            dest.is_finish = src.is_finish;
            dest.sparam.Clear();
            foreach (var item in src.sparam)
            {
                dest.sparam.Add(item);
            }
        }

        /// <summary>
        /// 合并字段
        /// </summary>
        /// <param name="dest">目标对象</param>
        /// <param name="src">合并源</param>
        /// <remarks>合并原则： 基础类型，src 不为对应类型默认值的情况下，覆盖dest 相应字段的值；如果是容器类型，追加到dest相应字段的末尾；如果是对象，则相应字段递归执行其Merge</remarks>
        public static void Merge(TitleStruct dest, TitleStruct src)
        {
            // Each int field is taken from src only when it is nonzero, so a src left at its
            // defaults changes none of them; for example, dest.finish_times 2 with
            // src.finish_times 0 stays 2.
            if (src.title_id != 0) {
            dest.title_id = src.title_id;
            }
            if (src.end_time != 0) {
            dest.end_time = src.end_time;
            }
            if (src.finish_times != 0) {
            dest.finish_times = src.finish_times;
            }
            if (src.is_finish != 0) {
            dest.is_finish = src.is_finish;
            }
            // sparam is replaced on every Merge regardless of content: src's list wins whole, and
            // an empty src list empties dest's.
            dest.sparam.Clear();
            foreach (var item in src.sparam)
            {
                dest.sparam.Add(item);
            }
        }
    }
}
