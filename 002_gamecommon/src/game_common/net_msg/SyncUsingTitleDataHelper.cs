// ---------------------------------------------------------------
//  Helper class for SyncUsingTitleData
// ---------------------------------------------------------------

namespace game_common.net_msg
{
    using ProtoBuf.Net;


    /// <summary>
    /// SyncUsingTitleDataHelper
    /// </summary>
    public class SyncUsingTitleDataHelper
    {
        /// <summary>
        /// 复制字段
        /// </summary>
        /// <param name="dest">目标对象</param>
        /// <param name="src">复制源</param>
        public static void Copy(SyncUsingTitleData dest, SyncUsingTitleData src)
        {
            // The scalar fields and guild_name are assigned directly. sparam is cleared and
            // refilled rather than reassigned, so dest keeps its own list instance, holding src's
            // items in src's order.
            dest.title_id = src.title_id;
            dest.guild_name = src.guild_name;
            dest.guild_place = src.guild_place;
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
        public static void Merge(SyncUsingTitleData dest, SyncUsingTitleData src)
        {
            if (src.title_id != 0) {
            dest.title_id = src.title_id;
            }
            // An empty guild_name in src counts as unset, so dest's name stays in place.
            if (src.guild_name != "") {
            dest.guild_name = src.guild_name;
            }
            if (src.guild_place != 0) {
            dest.guild_place = src.guild_place;
            }
            // Unlike the scalar fields, sparam is not guarded by any check: dest's list is cleared
            // and refilled from src. An empty src.sparam therefore empties dest.sparam; for
            // example, dest ["a"] merged with src [] gives [].
            dest.sparam.Clear();
            foreach (var item in src.sparam)
            {
                dest.sparam.Add(item);
            }
        }
    }
}
