/*
 * Provides static Copy and Merge routines for each wedding message and for the WeddingInvite,
 * OrderWedding and ServiceWedding records. Copy assigns every listed field from src to dest. Merge
 * assigns a scalar only when src holds a non-zero number or a non-empty string, so defaults in src
 * never clear dest. In both routines, dest's lists are cleared and refilled with new instances
 * copied element by element, so the two objects share no list items. ServiceWedding copies through
 * OrderWedding, which copies through WeddingInvite, and no routine here touches extend.
 */
using ProtoBuf;
using ProtoBuf.Net;


namespace game_common.net_msg
{
    public class MsgRequestWeddingInfoHelper
    {
		/// <summary>
		/// This message has no fields, so both routines are empty.
		/// </summary>
		public static void Copy(MsgRequestWeddingInfo dest, MsgRequestWeddingInfo src)
		{
		}
		public static void Merge(MsgRequestWeddingInfo dest, MsgRequestWeddingInfo src)
		{
		}
    }


    public class MsgResponseWeddingInfoHelper
    {
		public static void Copy(MsgResponseWeddingInfo dest, MsgResponseWeddingInfo src)
		{
			dest.left_time = src.left_time;
			dest.wedding_hot = src.wedding_hot;
			dest.candy_num = src.candy_num;
			dest.next_candy_time = src.next_candy_time;
			dest.exp = src.exp;
			dest.fireworks_cnt = src.fireworks_cnt;
		}
		/// <summary>
		/// Example: dest.exp 10 with src.exp 0 stays 10, while src.exp -3 sets it to -3, since only
		/// an exact zero is skipped.
		/// </summary>
		public static void Merge(MsgResponseWeddingInfo dest, MsgResponseWeddingInfo src)
		{
			if(src.left_time != 0)
				dest.left_time = src.left_time;

			if(src.wedding_hot != 0)
				dest.wedding_hot = src.wedding_hot;

			if(src.candy_num != 0)
				dest.candy_num = src.candy_num;

			if(src.next_candy_time != 0)
				dest.next_candy_time = src.next_candy_time;

			if(src.exp != 0)
				dest.exp = src.exp;

			if(src.fireworks_cnt != 0)
				dest.fireworks_cnt = src.fireworks_cnt;

		}
    }


    public class MsgRequestWeddingFireWorksHelper
    {
		public static void Copy(MsgRequestWeddingFireWorks dest, MsgRequestWeddingFireWorks src)
		{
		}
		public static void Merge(MsgRequestWeddingFireWorks dest, MsgRequestWeddingFireWorks src)
		{
		}
    }


    public class MsgResponseWeddingFireWorksHelper
    {
		public static void Copy(MsgResponseWeddingFireWorks dest, MsgResponseWeddingFireWorks src)
		{
		}
		public static void Merge(MsgResponseWeddingFireWorks dest, MsgResponseWeddingFireWorks src)
		{
		}
    }


    public class MsgRequestWeddingCandyHelper
    {
		public static void Copy(MsgRequestWeddingCandy dest, MsgRequestWeddingCandy src)
		{
			dest.candy_id = src.candy_id;
		}
		/// <summary>
		/// candy_id is unsigned, so any non-zero value from src is taken, however large.
		/// </summary>
		public static void Merge(MsgRequestWeddingCandy dest, MsgRequestWeddingCandy src)
		{
			if(src.candy_id != 0)
				dest.candy_id = src.candy_id;

		}
    }


    public class MsgResponseWeddingCandyHelper
    {
		public static void Copy(MsgResponseWeddingCandy dest, MsgResponseWeddingCandy src)
		{
		}
		public static void Merge(MsgResponseWeddingCandy dest, MsgResponseWeddingCandy src)
		{
		}
    }


    public class MsgRequestWeddingBlessHelper
    {
		public static void Copy(MsgRequestWeddingBless dest, MsgRequestWeddingBless src)
		{
			dest.bless_type = src.bless_type;
			dest.bless_content = src.bless_content;
		}
		/// <summary>
		/// A zero bless_type or empty bless_content in src leaves dest's value in place.
		/// </summary>
		public static void Merge(MsgRequestWeddingBless dest, MsgRequestWeddingBless src)
		{
			if(src.bless_type != 0)
				dest.bless_type = src.bless_type;

			if(src.bless_content != "")
				dest.bless_content = src.bless_content;

		}
    }


    public class MsgResponseWeddingBlessHelper
    {
		public static void Copy(MsgResponseWeddingBless dest, MsgResponseWeddingBless src)
		{
			dest.bless_type = src.bless_type;
			dest.bless_content = src.bless_content;
		}
		public static void Merge(MsgResponseWeddingBless dest, MsgResponseWeddingBless src)
		{
			if(src.bless_type != 0)
				dest.bless_type = src.bless_type;

			if(src.bless_content != "")
				dest.bless_content = src.bless_content;

		}
    }


    public class WeddingInviteHelper
    {
		/// <summary>
		/// Copies all four fields, so dest keeps none of its earlier values.
		/// </summary>
		public static void Copy(WeddingInvite dest, WeddingInvite src)
		{
			dest.player_id = src.player_id;
			dest.name = src.name;
			dest.mtime = src.mtime;
			dest.is_online = src.is_online;
		}
		/// <summary>
		/// is_online is compared with 0, so Merge can never reset dest to 0 through this field.
		/// </summary>
		public static void Merge(WeddingInvite dest, WeddingInvite src)
		{
			if(src.player_id != 0)
				dest.player_id = src.player_id;

			if(src.name != "")
				dest.name = src.name;

			if(src.mtime != 0)
				dest.mtime = src.mtime;

			if(src.is_online != 0)
				dest.is_online = src.is_online;

		}
    }


    public class OrderWeddingHelper
    {
		public static void Copy(OrderWedding dest, OrderWedding src)
		{
			dest.key = src.key;
			dest.player_a = src.player_a;
			dest.player_b = src.player_b;
			dest.player_name_a = src.player_name_a;
			dest.player_name_b = src.player_name_b;
			// Clearing first makes dest's list match src's list instead of appending to it. Each
			// element is a new WeddingInvite, so later edits to src's items do not reach dest.
			dest.invite_list.Clear();
			foreach(var i in src.invite_list)
			{
				WeddingInvite newInst_i = new WeddingInvite();
				WeddingInviteHelper.Copy(newInst_i, i);
				dest.invite_list.Add(newInst_i);
			}
			dest.apply_invite_list.Clear();
			foreach(var i in src.apply_invite_list)
			{
				WeddingInvite newInst_i = new WeddingInvite();
				WeddingInviteHelper.Copy(newInst_i, i);
				dest.apply_invite_list.Add(newInst_i);
			}
			dest.buy_invite_num = src.buy_invite_num;
			dest.modle_id_a = src.modle_id_a;
			dest.modle_id_b = src.modle_id_b;
		}
		/// <summary>
		/// Scalars are merged only when set, but both lists are replaced outright. A src with an
		/// empty invite_list therefore empties dest's invite_list too.
		/// </summary>
		public static void Merge(OrderWedding dest, OrderWedding src)
		{
			if(src.key != 0)
				dest.key = src.key;

			if(src.player_a != 0)
				dest.player_a = src.player_a;

			if(src.player_b != 0)
				dest.player_b = src.player_b;

			if(src.player_name_a != "")
				dest.player_name_a = src.player_name_a;

			if(src.player_name_b != "")
				dest.player_name_b = src.player_name_b;

			dest.invite_list.Clear();
			foreach(var i in src.invite_list)
			{
				WeddingInvite newInst_i = new WeddingInvite();
				WeddingInviteHelper.Copy(newInst_i, i);
				dest.invite_list.Add(newInst_i);
			}
			dest.apply_invite_list.Clear();
			foreach(var i in src.apply_invite_list)
			{
				WeddingInvite newInst_i = new WeddingInvite();
				WeddingInviteHelper.Copy(newInst_i, i);
				dest.apply_invite_list.Add(newInst_i);
			}
			if(src.buy_invite_num != 0)
				dest.buy_invite_num = src.buy_invite_num;

			if(src.modle_id_a != 0)
				dest.modle_id_a = src.modle_id_a;

			if(src.modle_id_b != 0)
				dest.modle_id_b = src.modle_id_b;

		}
    }


    public class ServiceWeddingHelper
    {
		/// <summary>
		/// Each order is rebuilt through OrderWeddingHelper.Copy, which in turn rebuilds every
		/// invite, so the whole list is copied deeply.
		/// </summary>
		public static void Copy(ServiceWedding dest, ServiceWedding src)
		{
			dest.order_list.Clear();
			foreach(var i in src.order_list)
			{
				OrderWedding newInst_i = new OrderWedding();
				OrderWeddingHelper.Copy(newInst_i, i);
				dest.order_list.Add(newInst_i);
			}
		}
		/// <summary>
		/// Behaves the same as Copy: order_list is the only field handled, and it is replaced
		/// wholesale.
		/// </summary>
		public static void Merge(ServiceWedding dest, ServiceWedding src)
		{
			dest.order_list.Clear();
			foreach(var i in src.order_list)
			{
				OrderWedding newInst_i = new OrderWedding();
				OrderWeddingHelper.Copy(newInst_i, i);
				dest.order_list.Add(newInst_i);
			}
		}
    }

}
