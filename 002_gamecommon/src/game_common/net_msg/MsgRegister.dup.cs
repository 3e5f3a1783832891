/*
 * Copy and merge helpers for the shop messages. Each Copy writes every field of src into dest.
 * Each Merge writes only the fields whose src value differs from its type's default, so a zero or
 * null in src leaves dest as it was. Nested ShopLimitItemInfo values go through
 * ShopLimitItemInfoHelper into new or existing dest objects, never by sharing src's object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg
{
			public class ShopLimitItemInfoHelper
		{
			public static void Copy(ShopLimitItemInfo dest, ShopLimitItemInfo src)
			{
					dest.shopid = src.shopid;
					dest.number = src.number;
			}

			public static void Merge(ShopLimitItemInfo dest, ShopLimitItemInfo src)
			{
				// For src shopid 0 and number 5, dest keeps its shopid and takes number 5.
				if (src.shopid != default(int)) { dest.shopid = src.shopid; }
				if (src.number != default(uint)) { dest.number = src.number; }
			}
		}

		public class MsgShopListRequestHelper
		{
			public static void Copy(MsgShopListRequest dest, MsgShopListRequest src)
			{
			}

			public static void Merge(MsgShopListRequest dest, MsgShopListRequest src)
			{
			}
		}

		public class MsgShopListResponseHelper
		{
			public static void Copy(MsgShopListResponse dest, MsgShopListResponse src)
			{
					dest.limitlist.Clear();
					foreach(var valuelist in src.limitlist)
					{
						ShopLimitItemInfo temp_limitlist = new ShopLimitItemInfo();
						ShopLimitItemInfoHelper.Copy(temp_limitlist, valuelist);
						dest.limitlist.Add(temp_limitlist);
					}
			}

			public static void Merge(MsgShopListResponse dest, MsgShopListResponse src)
			{
					// Unlike the field merges, the list is cleared and refilled with copies, so an
					// empty src list leaves dest's list empty.
					dest.limitlist.Clear();
					foreach(var valuelist in src.limitlist)
					{
						ShopLimitItemInfo temp_limitlist = new ShopLimitItemInfo();
						ShopLimitItemInfoHelper.Copy(temp_limitlist, valuelist);
						dest.limitlist.Add(temp_limitlist);
					}
			}
		}

		public class MsgShopBuyRequestHelper
		{
			public static void Copy(MsgShopBuyRequest dest, MsgShopBuyRequest src)
			{
					dest.shopid = src.shopid;
					dest.num = src.num;
			}

			public static void Merge(MsgShopBuyRequest dest, MsgShopBuyRequest src)
			{
				if (src.shopid != default(int)) { dest.shopid = src.shopid; }
				if (src.num != default(int)) { dest.num = src.num; }
			}
		}

		public class MsgShopBuyResponseHelper
		{
			public static void Copy(MsgShopBuyResponse dest, MsgShopBuyResponse src)
			{
					dest.result = src.result;
					if (src.iteminfo == null) { dest.iteminfo = null; }
					else
					{
						// An existing dest object is filled in place, and a null src clears dest's
						// reference.
						if (dest.iteminfo == null) { dest.iteminfo = new ShopLimitItemInfo(); }
						ShopLimitItemInfoHelper.Copy(dest.iteminfo, src.iteminfo);
					}
					dest.reason = src.reason;
			}

			public static void Merge(MsgShopBuyResponse dest, MsgShopBuyResponse src)
			{
				if (src.result != default(int)) { dest.result = src.result; }
				// A null src iteminfo leaves dest's untouched, and a present one is merged field
				// by field.
				if (src.iteminfo != null)
				{
					if (dest.iteminfo == null) { dest.iteminfo = new ShopLimitItemInfo(); }
					ShopLimitItemInfoHelper.Merge(dest.iteminfo, src.iteminfo);
				}
				if (src.reason != default(int)) { dest.reason = src.reason; }
			}
		}
}
