/*
 * Copy and Merge for ActivityContentInfoList behave the same way. Both clear dest.lists and refill
 * it with new ActivityContentInfo objects filled by ActivityContentInfoHelper.Copy, so dest shares
 * no element objects with src.
 */
namespace game_common.net_msg
{
    using System.Collections.Generic;

    public class ActivityContentInfoListHelper
    {
        public static void Copy(ActivityContentInfoList dest, ActivityContentInfoList src)
        {
            dest.lists.Clear();
            List<ActivityContentInfo> sourceItems;
            sourceItems = src.lists;
            foreach (ActivityContentInfo info in sourceItems)
            {
                ActivityContentInfo copy;
                copy = new ActivityContentInfo();
                ActivityContentInfoHelper.Copy(copy, info);
                dest.lists.Add(copy);
            }
            return;
        }

        public static void Merge(ActivityContentInfoList dest, ActivityContentInfoList src)
        {
            // Unlike the scalar Merge helpers, this replaces the whole list. For example, a dest
            // with 5 items merged with an empty src ends with 0 items.
            dest.lists.Clear();
            List<ActivityContentInfo> sourceItems;
            sourceItems = src.lists;
            foreach (ActivityContentInfo info in sourceItems)
            {
                ActivityContentInfo copy;
                copy = new ActivityContentInfo();
                ActivityContentInfoHelper.Copy(copy, info);
                dest.lists.Add(copy);
            }
            return;
        }
    }
}
