/*
 * Copies or merges the many tbllog_player fields, which mix numeric fields (the dim_ values, the
 * currency counters, the time fields) with string fields. Copy assigns every field. Merge assigns
 * only fields whose source value is not 0 or "". The two methods list the fields in the same
 * order, which keeps them easy to check against each other. Neither method allocates, so dest must
 * already exist.
 */
namespace game_common.net_msg
{
    public class tbllog_playerHelper
    {
        /// <summary>
        /// Every field is assigned, so zero counters and empty names in src overwrite dest, which
        /// Merge never does.
        /// </summary>
        public static void Copy(tbllog_player dest, tbllog_player src)
        {
            dest.id = src.id;
            dest.role_id = src.role_id;
            dest.role_name = src.role_name;
            dest.platform = src.platform;
            dest.account_name = src.account_name;
            dest.user_name = src.user_name;
            dest.dim_nation = src.dim_nation;
            dest.dim_prof = src.dim_prof;
            dest.dim_sex = src.dim_sex;
            dest.reg_time = src.reg_time;
            dest.reg_ip = src.reg_ip;
            dest.did = src.did;
            dest.dim_level = src.dim_level;
            dest.dim_vip_level = src.dim_vip_level;
            dest.dim_exp = src.dim_exp;
            dest.dim_guild = src.dim_guild;
            dest.dim_power = src.dim_power;
            dest.gold_number = src.gold_number;
            dest.bgold_number = src.bgold_number;
            dest.coin_number = src.coin_number;
            dest.bcoin_number = src.bcoin_number;
            dest.pay_money = src.pay_money;
            dest.first_pay_time = src.first_pay_time;
            dest.last_pay_time = src.last_pay_time;
            dest.last_login_time = src.last_login_time;
            dest.device = src.device;
            dest.nei_gong = src.nei_gong;
            dest.happend_time = src.happend_time;
        }

        /// <summary>
        /// A src filled only with the fields that changed can update dest without disturbing the
        /// rest. For example, a src with dim_level 30 and everything else default changes only
        /// dest.dim_level. A null source string is not equal to "", so it is assigned.
        /// </summary>
        public static void Merge(tbllog_player dest, tbllog_player src)
        {
            if (src.id != 0)
            {
                dest.id = src.id;
            }
            if (src.role_id != 0)
            {
                dest.role_id = src.role_id;
            }
            if (src.role_name != "")
            {
                dest.role_name = src.role_name;
            }
            if (src.platform != "")
            {
                dest.platform = src.platform;
            }
            if (src.account_name != "")
            {
                dest.account_name = src.account_name;
            }
            if (src.user_name != "")
            {
                dest.user_name = src.user_name;
            }
            if (src.dim_nation != 0)
            {
                dest.dim_nation = src.dim_nation;
            }
            if (src.dim_prof != 0)
            {
                dest.dim_prof = src.dim_prof;
            }
            if (src.dim_sex != 0)
            {
                dest.dim_sex = src.dim_sex;
            }
            if (src.reg_time != 0)
            {
                dest.reg_time = src.reg_time;
            }
            if (src.reg_ip != "")
            {
                dest.reg_ip = src.reg_ip;
            }
            if (src.did != "")
            {
                dest.did = src.did;
            }
            if (src.dim_level != 0)
            {
                dest.dim_level = src.dim_level;
            }
            if (src.dim_vip_level != 0)
            {
                dest.dim_vip_level = src.dim_vip_level;
            }
            if (src.dim_exp != 0)
            {
                dest.dim_exp = src.dim_exp;
            }
            // dim_guild is the one dim_ field tested against "", so it is a string, while the
            // other dim_ fields are tested against 0.
            if (src.dim_guild != "")
            {
                dest.dim_guild = src.dim_guild;
            }
            if (src.dim_power != 0)
            {
                dest.dim_power = src.dim_power;
            }
            // The four currency counters are merged separately, so a src with gold_number 100 and
            // coin_number 0 updates gold_number and keeps dest.coin_number.
            if (src.gold_number != 0)
            {
                dest.gold_number = src.gold_number;
            }
            if (src.bgold_number != 0)
            {
                dest.bgold_number = src.bgold_number;
            }
            if (src.coin_number != 0)
            {
                dest.coin_number = src.coin_number;
            }
            if (src.bcoin_number != 0)
            {
                dest.bcoin_number = src.bcoin_number;
            }
            if (src.pay_money != 0)
            {
                dest.pay_money = src.pay_money;
            }
            // Each time field is skipped when it is 0, so Merge cannot erase a recorded
            // first_pay_time, last_pay_time or last_login_time.
            if (src.first_pay_time != 0)
            {
                dest.first_pay_time = src.first_pay_time;
            }
            if (src.last_pay_time != 0)
            {
                dest.last_pay_time = src.last_pay_time;
            }
            if (src.last_login_time != 0)
            {
                dest.last_login_time = src.last_login_time;
            }
            if (src.device != "")
            {
                dest.device = src.device;
            }
            if (src.nei_gong != 0)
            {
                dest.nei_gong = src.nei_gong;
            }
            if (src.happend_time != 0)
            {
                dest.happend_time = src.happend_time;
            }
        }
    }
}
