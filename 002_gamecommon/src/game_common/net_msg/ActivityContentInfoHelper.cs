/*
 * Copy and Merge for ActivityContentInfo. Copy assigns all seven protobuf fields from src to dest.
 * Merge assigns a field only when src holds a non-zero number or a non-empty string, so src acts
 * as a partial update. Neither method touches extend.
 */
namespace game_common.net_msg
{
    public class ActivityContentInfoHelper
    {
        public static void Copy(ActivityContentInfo dest, ActivityContentInfo src)
        {
            dest.content_id = src.content_id;
            dest.player_id = src.player_id;
            dest.desc_player_id = src.desc_player_id;
            dest.content = src.content;
            dest.praise_num = src.praise_num;
            dest.send_name = src.send_name;
            dest.receive_name = src.receive_name;
            return;
        }

        /// <summary>
        /// Example: dest.praise_num 3 with src.praise_num 0 stays 3, while a src.content of "hi"
        /// replaces dest.content. A zero can therefore be copied in but never merged in.
        /// </summary>
        public static void Merge(ActivityContentInfo dest, ActivityContentInfo src)
        {
            if (src.content_id != 0)
            {
                dest.content_id = src.content_id;
            }
            if (src.player_id != 0)
            {
                dest.player_id = src.player_id;
            }
            if (src.desc_player_id != 0)
            {
                dest.desc_player_id = src.desc_player_id;
            }
            if (src.content != string.Empty)
            {
                dest.content = src.content;
            }
            if (src.praise_num != 0)
            {
                dest.praise_num = src.praise_num;
            }
            if (src.send_name != string.Empty)
            {
                dest.send_name = src.send_name;
            }
            if (src.receive_name != string.Empty)
            {
                dest.receive_name = src.receive_name;
            }
            return;
        }
    }
}
