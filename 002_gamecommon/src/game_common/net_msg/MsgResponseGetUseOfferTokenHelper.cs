/*
 * Transfers result and use_token_info_list between MsgResponseGetUseOfferToken objects. In both
 * methods, dest's list is emptied and refilled with fresh PlayerUseOfferTokenInfo copies made by
 * PlayerUseOfferTokenInfoHelper.Copy, so the two lists hold separate entries in src's order.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    public class MsgResponseGetUseOfferTokenHelper
    {
        public static void Copy(MsgResponseGetUseOfferToken dest, MsgResponseGetUseOfferToken src)
        { 
            dest.result = src.result;
            dest.use_token_info_list.Clear();
            foreach(var temp in src.use_token_info_list)
            {
                PlayerUseOfferTokenInfo temp_dest  = new PlayerUseOfferTokenInfo();
                PlayerUseOfferTokenInfoHelper.Copy(temp_dest,temp);
                dest.use_token_info_list.Add(temp_dest);
            }
        }

        public static void Merge(MsgResponseGetUseOfferToken dest, MsgResponseGetUseOfferToken src)
        { 
            if(src.result != default(int))
            {
                dest.result = src.result;
            }
            // Merge does not combine entries: if dest holds two items and src holds one, dest ends
            // with just a copy of that one.
            dest.use_token_info_list.Clear();
            foreach(var temp in src.use_token_info_list)
            {
                PlayerUseOfferTokenInfo temp_dest  = new PlayerUseOfferTokenInfo();
                PlayerUseOfferTokenInfoHelper.Copy(temp_dest,temp);
                dest.use_token_info_list.Add(temp_dest);
            }
        }
    }
}
