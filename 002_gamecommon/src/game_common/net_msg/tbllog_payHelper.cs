/*
 * Gives tbllog_pay a full Copy and a Merge that skips source fields equal to 0 or "". Numeric
 * fields such as pay_type, pay_money and pay_gold are compared with 0, and string fields such as
 * order_id are compared with "". Neither method allocates, so dest must already exist.
 */
namespace game_common.net_msg
{
    public class tbllog_payHelper
    {
        /// <summary>
        /// Every field is assigned, so an order_id of "" or a pay_money of 0 in src replaces dest's
        /// value.
        /// </summary>
        public static void Copy(tbllog_pay dest, tbllog_pay src)
        {
            dest.id = src.id;
            dest.role_id = src.role_id;
            dest.platform = src.platform;
            dest.account_name = src.account_name;
            dest.user_ip = src.user_ip;
            dest.dim_level = src.dim_level;
            dest.pay_type = src.pay_type;
            dest.order_id = src.order_id;
            dest.pay_money = src.pay_money;
            dest.pay_gold = src.pay_gold;
            dest.did = src.did;
            dest.game_version = src.game_version;
            dest.happend_time = src.happend_time;
            dest.log_time = src.log_time;
            dest.device = src.device;
        }

        /// <summary>
        /// Each field is merged on its own: a src with order_id "A1" and pay_money 0 sets
        /// dest.order_id to "A1" and keeps dest.pay_money.
        /// </summary>
        public static void Merge(tbllog_pay dest, tbllog_pay src)
        {
            if (src.id != 0)
            {
                dest.id = src.id;
            }
            if (src.role_id != 0)
            {
                dest.role_id = src.role_id;
            }
            if (src.platform != "")
            {
                dest.platform = src.platform;
            }
            if (src.account_name != "")
            {
                dest.account_name = src.account_name;
            }
            if (src.user_ip != "")
            {
                dest.user_ip = src.user_ip;
            }
            if (src.dim_level != 0)
            {
                dest.dim_level = src.dim_level;
            }
            if (src.pay_type != 0)
            {
                dest.pay_type = src.pay_type;
            }
            if (src.order_id != "")
            {
                dest.order_id = src.order_id;
            }
            // pay_money and pay_gold are compared with 0, so a zero amount in src never replaces a
            // non-zero amount already in dest.
            if (src.pay_money != 0)
            {
                dest.pay_money = src.pay_money;
            }
            if (src.pay_gold != 0)
            {
                dest.pay_gold = src.pay_gold;
            }
            if (src.did != "")
            {
                dest.did = src.did;
            }
            if (src.game_version != "")
            {
                dest.game_version = src.game_version;
            }
            if (src.happend_time != 0)
            {
                dest.happend_time = src.happend_time;
            }
            if (src.log_time != 0)
            {
                dest.log_time = src.log_time;
            }
            if (src.device != "")
            {
                dest.device = src.device;
            }
        }
    }
}
