/*
 * Copy sets src_money_type, desc_money_type and num on dest from src. Merge tests each of the
 * three fields independently and copies only nonzero ones; for example, a src with only num set
 * changes just dest.num.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    public class MsgRequestMoneyExchangeHelper
    {
        public static void Copy(MsgRequestMoneyExchange dest, MsgRequestMoneyExchange src)
        {
            dest.src_money_type = src.src_money_type;
            dest.desc_money_type = src.desc_money_type;
            dest.num = src.num;
        }

        public static void Merge(MsgRequestMoneyExchange dest, MsgRequestMoneyExchange src)
        {
            if (src.src_money_type != 0)
                dest.src_money_type = src.src_money_type;
            if (src.desc_money_type != 0)
                dest.desc_money_type = src.desc_money_type;
            if (src.num != 0)
                dest.num = src.num;
        }
    };
};
