
/*
 * Carries the src_item position of a buy-expire-time-item request from src to dest through
 * ItemPosHelper. Copy sets dest to null when src has none; Merge then leaves dest as it is.
 */
namespace game_common.net_msg
{
    public class MsgRequestBuyExpireTimeItemHelper
    {
        public static void Copy(MsgRequestBuyExpireTimeItem dest, MsgRequestBuyExpireTimeItem src)
        {
            if (src.src_item == null)
            {
                dest.src_item = null;
            }
            else
            {
                // A fresh ItemPos is made only when dest lacks one; otherwise the existing
                // instance is overwritten in place.
                if (dest.src_item == null)
                {
                    dest.src_item = new ItemPos();
                }

                ItemPosHelper.Copy(dest.src_item, src.src_item);
            }
        }

        public static void Merge(MsgRequestBuyExpireTimeItem dest, MsgRequestBuyExpireTimeItem src)
        {
            if (src.src_item != null)
            {
                if (dest.src_item == null)
                {
                    dest.src_item = new ItemPos();
                }

                ItemPosHelper.Merge(dest.src_item, src.src_item);
            }
        }
    }
}
