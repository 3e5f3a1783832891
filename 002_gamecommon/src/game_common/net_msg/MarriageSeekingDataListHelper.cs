/*
 * Deep-copies the data_list of a MarriageSeekingDataList, building a fresh
 * MarriageSeekingSingleData for each source entry through MarriageSeekingSingleDataHelper.Copy.
 */
using ProtoBuf;
using XLua;

namespace game_common.net_msg
{
    public partial class MarriageSeekingDataListHelper
    {
        public static void Copy(MarriageSeekingDataList dest, MarriageSeekingDataList src)
        {
            dest.data_list.Clear();
            foreach (var v in src.data_list)
            {
                var vDest = new MarriageSeekingSingleData();
                MarriageSeekingSingleDataHelper.Copy(vDest, v);
                dest.data_list.Add(vDest);
            }
        }

        /// <summary>
        /// Merge behaves exactly like Copy: dest's list is cleared and rebuilt from src, so an
        /// empty src list empties dest instead of keeping its entries.
        /// </summary>
        public static void Merge(MarriageSeekingDataList dest, MarriageSeekingDataList src)
        {
            dest.data_list.Clear();
            foreach (var v in src.data_list)
            {
                var vDest = new MarriageSeekingSingleData();
                MarriageSeekingSingleDataHelper.Copy(vDest, v);
                dest.data_list.Add(vDest);
            }
        }
    }
}
