/*
 * Rebuilds dest.records as new LogRecordItem objects filled from src.records through
 * LogRecordItemHelper.Copy, so the two lists never share item objects. Merge performs the same
 * replacement as Copy rather than combining the two lists.
 */
using System.Collections.Generic;

namespace game_common.net_msg
{
    public class MsgLogSaverHelper
    {
        public static void Copy(MsgLogSaver dest, MsgLogSaver src)
        {
            // The list is cleared before the source count is read, so passing the same object as
            // both dest and src leaves its list empty.
            dest.records.Clear();
            List<LogRecordItem> __list1 = src.records;
            int __count1 = __list1.Count;
            for (int __i1 = 0; __i1 < __count1; ++__i1)
            {
                LogRecordItem record;
                LogRecordItem records = __list1[__i1];
                record = new LogRecordItem();
                LogRecordItemHelper.Copy(record, records);
                dest.records.Add(record);
            }
        }

        public static void Merge(MsgLogSaver dest, MsgLogSaver src)
        {
            dest.records.Clear();
            List<LogRecordItem> __list2 = src.records;
            int __count2 = __list2.Count;
            for (int __i2 = 0; __i2 < __count2; ++__i2)
            {
                LogRecordItem record;
                LogRecordItem records = __list2[__i2];
                record = new LogRecordItem();
                LogRecordItemHelper.Copy(record, records);
                dest.records.Add(record);
            }
        }
    }
}
