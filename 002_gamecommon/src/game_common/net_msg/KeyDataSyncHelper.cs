
/*
 * Copies or merges the two fields of a KeyDataSync: Copy overwrites both, while Merge skips a zero
 * int or empty string in src and keeps dest's value.
 */
namespace game_common.net_msg
{
    public class KeyDataSyncHelper
    {
        public static void Copy(KeyDataSync dest, KeyDataSync src)
        {
            dest.int_value = src.int_value;
            dest.str_value = src.str_value;
        }
        public static void Merge(KeyDataSync dest, KeyDataSync src)
        {
            if (src.int_value != 0)
            {
                dest.int_value = src.int_value;
            }
            if (src.str_value != "")
            {
                dest.str_value = src.str_value;
            }
        }
    }
}
