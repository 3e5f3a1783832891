/*
 * Transfers tbllog_auction values from src to dest. Copy assigns all thirteen fields. Merge
 * assigns a field only when its src value is non-zero or, for platform and device, a non-empty
 * string. Fields not assigned keep whatever dest held before.
 */
namespace game_common.net_msg
{
	public class tbllog_auctionHelper
	{
		/// <summary>
		/// After this call dest mirrors src in every field, zero and empty values included.
		/// </summary>
		public static void Copy(tbllog_auction dest, tbllog_auction src)
		{
			dest.id = src.id;
			dest.platform = src.platform;
			dest.mail_sender_id = src.mail_sender_id;
			dest.auction_id = src.auction_id;
			dest.role_id = src.role_id;
			dest.opt_type_id = src.opt_type_id;
			dest.item_id = src.item_id;
			dest.item_number = src.item_number;
			dest.bid_price_list = src.bid_price_list;
			dest.a_price_list = src.a_price_list;
			dest.happend_time = src.happend_time;
			dest.log_time = src.log_time;
			dest.device = src.device;
		}
		/// <summary>
		/// With dest.item_number 2, a src.item_number of 0 keeps 2 and a value of 5 replaces it, so
		/// no field can be set back to 0 this way.
		/// </summary>
		public static void Merge(tbllog_auction dest, tbllog_auction src)
		{
			if (src.id != 0u)
			{
				dest.id = src.id;
			}
			if (src.platform != "")
			{
				dest.platform = src.platform;
			}
			if (src.mail_sender_id != 0)
			{
				dest.mail_sender_id = src.mail_sender_id;
			}
			if (src.auction_id != 0)
			{
				dest.auction_id = src.auction_id;
			}
			if (src.role_id != 0)
			{
				dest.role_id = src.role_id;
			}
			if (src.opt_type_id != 0)
			{
				dest.opt_type_id = src.opt_type_id;
			}
			if (src.item_id != 0)
			{
				dest.item_id = src.item_id;
			}
			if (src.item_number != 0)
			{
				dest.item_number = src.item_number;
			}
			if (src.bid_price_list != 0)
			{
				dest.bid_price_list = src.bid_price_list;
			}
			if (src.a_price_list != 0)
			{
				dest.a_price_list = src.a_price_list;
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
