/*
 * Copy and merge helpers for the pay activity messages, the pay response, and the total pay, pay
 * card and growth fund award requests. Each Copy assigns every field from src to dest. Each Merge
 * assigns a field only when src holds a non-default value, so merging can fill in or change fields
 * but can never reset one to zero.
 */
using System;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
    public class MsgRequestPayActHelper
    {
        public static void Copy(MsgRequestPayAct dest, MsgRequestPayAct src)
        {
        }

        public static void Merge(MsgRequestPayAct dest, MsgRequestPayAct src)
        {
        }
    }

    public class MsgResponsePayActHelper
    {
        /// <summary>
        /// Plain field-by-field assignment with no default check, so zeros in src overwrite dest.
        /// </summary>
        public static void Copy(MsgResponsePayAct dest, MsgResponsePayAct src)
        {
            dest.product_id = src.product_id;
            dest.sale_id = src.sale_id;
            dest.left_time = src.left_time;
            dest.pay_total = src.pay_total;
            dest.is_finish = src.is_finish;
            dest.reg_time = src.reg_time;
            dest.today_pay = src.today_pay;
        }

        /// <summary>
        /// Zero in src counts as not set here. With dest.product_id 5 and src.product_id 0 the
        /// result stays 5, while src 7 gives 7. The same test applies to each of the seven fields
        /// on its own.
        /// </summary>
        public static void Merge(MsgResponsePayAct dest, MsgResponsePayAct src)
        {
            if (src.product_id != global::System.Convert.ToInt32(0))
                dest.product_id = src.product_id;
            if (src.sale_id != global::System.Convert.ToInt32(0))
                dest.sale_id = src.sale_id;
            if (src.left_time != global::System.Convert.ToInt32(0))
                dest.left_time = src.left_time;
            if (src.pay_total != global::System.Convert.ToInt32(0))
                dest.pay_total = src.pay_total;
            if (src.is_finish != global::System.Convert.ToInt32(0))
                dest.is_finish = src.is_finish;
            if (src.reg_time != global::System.Convert.ToInt32(0))
                dest.reg_time = src.reg_time;
            if (src.today_pay != global::System.Convert.ToInt32(0))
                dest.today_pay = src.today_pay;
        }
    }

    public class MsgResponsePayHelper
    {
        public static void Copy(MsgResponsePay dest, MsgResponsePay src)
        {
            dest.product_id = src.product_id;
            dest.pay_money = src.pay_money;
            dest.sale_left_time = src.sale_left_time;
        }

        /// <summary>
        /// pay_money is compared against 0 converted to float, so any non-zero amount overwrites
        /// dest and 0 leaves it as it is.
        /// </summary>
        public static void Merge(MsgResponsePay dest, MsgResponsePay src)
        {
            if (src.product_id != global::System.Convert.ToInt32(0))
                dest.product_id = src.product_id;
            if (src.pay_money != global::System.Convert.ToSingle(0))
                dest.pay_money = src.pay_money;
            if (src.sale_left_time != global::System.Convert.ToInt32(0))
                dest.sale_left_time = src.sale_left_time;
        }
    }

    public class MsgRequestReceiveTotalPayAwardHelper
    {
        public static void Copy(MsgRequestReceiveTotalPayAward dest, MsgRequestReceiveTotalPayAward src)
        {
            dest.id = src.id;
        }

        /// <summary>
        /// Of the two methods, only Copy can set id back to 0.
        /// </summary>
        public static void Merge(MsgRequestReceiveTotalPayAward dest, MsgRequestReceiveTotalPayAward src)
        {
            if (src.id != global::System.Convert.ToInt32(0))
                dest.id = src.id;
        }
    }

    public class MsgRequestReceivePayCardAwardHelper
    {
        public static void Copy(MsgRequestReceivePayCardAward dest, MsgRequestReceivePayCardAward src)
        {
            dest.id = src.id;
        }

        public static void Merge(MsgRequestReceivePayCardAward dest, MsgRequestReceivePayCardAward src)
        {
            if (src.id != global::System.Convert.ToInt32(0))
                dest.id = src.id;
        }
    }

    public class MsgRequestReceiveBuyGrowthFundAwardHelper
    {
        public static void Copy(MsgRequestReceiveBuyGrowthFundAward dest, MsgRequestReceiveBuyGrowthFundAward src)
        {
            dest.id = src.id;
        }

        public static void Merge(MsgRequestReceiveBuyGrowthFundAward dest, MsgRequestReceiveBuyGrowthFundAward src)
        {
            if (src.id != global::System.Convert.ToInt32(0))
                dest.id = src.id;
        }
    }
}
