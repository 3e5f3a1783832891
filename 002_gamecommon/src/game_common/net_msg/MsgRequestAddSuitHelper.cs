
/*
 * Copies or merges a suit-add request: src_item_pos is deep-copied through ItemPosHelper and
 * suit_id is a plain value. Copy makes dest match src, nulls included; Merge keeps dest's values
 * wherever src holds null or zero.
 */
namespace game_common.net_msg
{
    public class MsgRequestAddSuitHelper
    {
        public static void Copy(MsgRequestAddSuit dest, MsgRequestAddSuit src)
        {
            if (src.src_item_pos == null)
            {
                dest.src_item_pos = null;
            }
            else
            {
                if (dest.src_item_pos == null)
                {
                    dest.src_item_pos = new ItemPos();
                }

                ItemPosHelper.Copy(dest.src_item_pos, src.src_item_pos);
            }

            dest.suit_id = src.suit_id;
        }

        public static void Merge(MsgRequestAddSuit dest, MsgRequestAddSuit src)
        {
            if (src.src_item_pos != null)
            {
                if (dest.src_item_pos == null)
                {
                    dest.src_item_pos = new ItemPos();
                }

                ItemPosHelper.Merge(dest.src_item_pos, src.src_item_pos);
            }

            // Zero counts as unset here, so a dest.suit_id of 7 with a src of 0 stays 7; Merge
            // cannot reset it to 0.
            if (src.suit_id != 0)
            {
                dest.suit_id = src.suit_id;
            }
        }
    }
}
