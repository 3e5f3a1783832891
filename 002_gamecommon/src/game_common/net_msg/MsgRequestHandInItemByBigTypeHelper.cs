/*
 * Deep-copies big_type_list between MsgRequestHandInItemByBigType objects. The dest list is
 * cleared, then each source SBigTypeInfo is cloned into a new instance through
 * SBigTypeInfoHelper.Copy and appended, so dest shares no entries with src.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    public class MsgRequestHandInItemByBigTypeHelper
    {
        public static void Copy(MsgRequestHandInItemByBigType dest, MsgRequestHandInItemByBigType src)
        { 
            dest.big_type_list.Clear();
            foreach(var temp in src.big_type_list)
            {
                SBigTypeInfo temp_dest  = new SBigTypeInfo();
                SBigTypeInfoHelper.Copy(temp_dest,temp);
                dest.big_type_list.Add(temp_dest);
            }
        }

        /// <summary>
        /// Merge has the same body as Copy here: the list is replaced rather than combined, so an
        /// empty source list empties dest.
        /// </summary>
        public static void Merge(MsgRequestHandInItemByBigType dest, MsgRequestHandInItemByBigType src)
        { 
            dest.big_type_list.Clear();
            foreach(var temp in src.big_type_list)
            {
                SBigTypeInfo temp_dest  = new SBigTypeInfo();
                SBigTypeInfoHelper.Copy(temp_dest,temp);
                dest.big_type_list.Add(temp_dest);
            }
        }
    }
}
