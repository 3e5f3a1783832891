
/*
 * Copies or merges a refresh-replace request: src_item_pos goes through ItemPosHelper and type is
 * a plain value. Copy mirrors src, null included; Merge skips a null position and a zero type.
 */
namespace game_common.net_msg
{
    public class MsgRequestRefreshReplaceHelper
    {
        public static void Copy(MsgRequestRefreshReplace dest, MsgRequestRefreshReplace src)
        {
            if (src.src_item_pos == null)
            {
                dest.src_item_pos = null;
            }
            else
            {
                // dest's existing ItemPos is overwritten in place; a new one is created only when
                // dest has none.
                if (dest.src_item_pos == null)
                {
                    dest.src_item_pos = new ItemPos();
                }

                ItemPosHelper.Copy(dest.src_item_pos, src.src_item_pos);
            }

            dest.type = src.type;
        }

        public static void Merge(MsgRequestRefreshReplace dest, MsgRequestRefreshReplace src)
        {
            if (src.src_item_pos != null)
            {
                if (dest.src_item_pos == null)
                {
                    dest.src_item_pos = new ItemPos();
                }

                ItemPosHelper.Merge(dest.src_item_pos, src.src_item_pos);
            }

            // A type of 0 cannot be merged in, so dest keeps its previous type.
            if (src.type != 0)
            {
                dest.type = src.type;
            }
        }
    }
}
