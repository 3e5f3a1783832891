// ---------------------------------------------------------------
//  Helper class for PlayerTitleData
// ---------------------------------------------------------------

namespace game_common.net_msg
{
    using ProtoBuf.Net;


    /// <summary>
    /// PlayerTitleDataHelper
    /// </summary>
    public class PlayerTitleDataHelper
    {
        /// <summary>
        /// 复制字段
        /// </summary>
        /// <param name="dest">目标对象</param>
        /// <param name="src">复制源</param>
        public static void Copy(PlayerTitleData dest, PlayerTitleData src)
        {
            // using_id is always copied, while titlelist follows src's presence: a null src map
            // makes dest's map null too, so Copy leaves dest without a map rather than keeping its
            // old one.
            dest.using_id = src.using_id;
            if (src.titlelist == null)
            {
                dest.titlelist = null;
            }
            else
            {
                // An existing dest map object is reused and filled through SyncMapHelper.Copy; a
                // new SyncMap is created only when dest has none.
                if (dest.titlelist == null)
                {
                    dest.titlelist = new SyncMap();
                }
                SyncMapHelper.Copy(dest.titlelist, src.titlelist);
            }
        }

        /// <summary>
        /// 合并字段
        /// </summary>
        /// <param name="dest">目标对象</param>
        /// <param name="src">合并源</param>
        /// <remarks>合并原则： 基础类型，src 不为对应类型默认值的情况下，覆盖dest 相应字段的值；如果是容器类型，追加到dest相应字段的末尾；如果是对象，则相应字段递归执行其Merge</remarks>
        public static void Merge(PlayerTitleData dest, PlayerTitleData src)
        {
            // Unlike Copy, a null src.titlelist leaves dest.titlelist untouched. using_id changes
            // only when src's value is nonzero. The two maps are combined through
            // SyncMapHelper.Merge.
            if (src.using_id != 0) {
            dest.using_id = src.using_id;
            }
            if (src.titlelist != null)
            {
                if (dest.titlelist == null)
                {
                    dest.titlelist = new SyncMap();
                }
                SyncMapHelper.Merge(dest.titlelist, src.titlelist);
            }
        }
    }
}
