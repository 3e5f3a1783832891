/*
 * Provides a Copy and a Merge for each stall message type, working only on declared members and
 * never touching extend or MsgId. Copy sets every scalar member of dest to the src value, even
 * zero or empty. Merge sets a scalar only when the src value differs from its default of 0, "" or
 * null, so a src holding a partial update leaves dest's other members as they were. List members
 * are cleared in dest and refilled from src by both methods.
 */
namespace game_common.net_msg
{
	public class StallItemHelper
	{
		/// <summary>
		/// Assigns all fifteen members, so zeros and empty values in src overwrite dest.
		/// </summary>
		public static void Copy(StallItem dest,StallItem src)
		{
			
			dest.itemid=src.itemid;
			dest.price=src.price;
			dest.num=src.num;
			dest.grid=src.grid;
			dest.saletime=src.saletime;
			dest.salenum=src.salenum;
			dest.quality=src.quality;
			dest.is_rate=src.is_rate;
			dest.equip_data=src.equip_data;
			dest.pet_data=src.pet_data;
			dest.key=src.key;
			dest.open_time=src.open_time;
			dest.follow_count=src.follow_count;
			dest.code_key=src.code_key;
			dest.is_all_price=src.is_all_price;
		}

		/// <summary>
		/// Only non-default src values win: with dest.price 100 and dest.num 2, a src with price 0
		/// and num 5 leaves price at 100 and sets num to 5, so Merge cannot reset a member to 0.
		/// </summary>
		public static void Merge(StallItem dest,StallItem src)
		{
			if(default(int) != src.itemid)
			{
				dest.itemid=src.itemid;
			}
			if(default(int) != src.price)
			{
				dest.price=src.price;
			}
			if(default(int) != src.num)
			{
				dest.num=src.num;
			}
			if(default(int) != src.grid)
			{
				dest.grid=src.grid;
			}
			if(default(int) != src.saletime)
			{
				dest.saletime=src.saletime;
			}
			if(default(int) != src.salenum)
			{
				dest.salenum=src.salenum;
			}
			if(default(int) != src.quality)
			{
				dest.quality=src.quality;
			}
			if(default(int) != src.is_rate)
			{
				dest.is_rate=src.is_rate;
			}
			if(null != src.equip_data)
			{
				dest.equip_data=src.equip_data;
			}
			if(null != src.pet_data)
			{
				dest.pet_data=src.pet_data;
			}
			if("" != src.key)
			{
				dest.key=src.key;
			}
			if(default(uint) != src.open_time)
			{
				dest.open_time=src.open_time;
			}
			if(default(uint) != src.follow_count)
			{
				dest.follow_count=src.follow_count;
			}
			if(default(uint) != src.code_key)
			{
				dest.code_key=src.code_key;
			}
			if(default(int) != src.is_all_price)
			{
				dest.is_all_price=src.is_all_price;
			}
		}
	}

	public class PlayerStallDataHelper
	{
		public static void Copy(PlayerStallData dest,PlayerStallData src)
		{
			
			// dest and src must be different instances: clearing dest's list first would otherwise
			// empty the very list about to be copied.
			dest.stalllist.Clear();
            {
			    var enumerator = src.stalllist.GetEnumerator();
			    while(enumerator.MoveNext())
			    {
				    var v = enumerator.Current;
				    // Each entry is copied into a new StallItem, so dest's list never holds src's
				    // StallItem objects.
				    StallItem item = new StallItem();
				    StallItemHelper.Copy(item, v);
				    dest.stalllist.Add(item);
			    }
			}
			dest.follow_key_list.Clear();
            {
			    var enumerator = src.follow_key_list.GetEnumerator();
			    while(enumerator.MoveNext())
			    {
				    var v = enumerator.Current;
				    dest.follow_key_list.Add(v);
			    }
			}
		}

		public static void Merge(PlayerStallData dest,PlayerStallData src)
		{
			
			// Merge does exactly what Copy does: both lists are replaced wholesale rather than
			// combined or merged item by item.
			dest.stalllist.Clear();
            {
			    var enumerator = src.stalllist.GetEnumerator();
			    while(enumerator.MoveNext())
			    {
				    var v = enumerator.Current;
				    StallItem item = new StallItem();
				    StallItemHelper.Copy(item, v);
				    dest.stalllist.Add(item);
			    }
			}
			dest.follow_key_list.Clear();
            {
			    var enumerator = src.follow_key_list.GetEnumerator();
			    while(enumerator.MoveNext())
			    {
				    var v = enumerator.Current;
				    dest.follow_key_list.Add(v);
			    }
			}
		}
	}

	public class StallItemAvgPriceHelper
	{
		public static void Copy(StallItemAvgPrice dest,StallItemAvgPrice src)
		{
			
			dest.itemid=src.itemid;
			dest.avgprice=src.avgprice;
		}

		public static void Merge(StallItemAvgPrice dest,StallItemAvgPrice src)
		{
			if(default(int) != src.itemid)
			{
				dest.itemid=src.itemid;
			}
			if(default(int) != src.avgprice)
			{
				dest.avgprice=src.avgprice;
			}
		}
	}

	public class StallItemSyncObjHelper
	{
		public static void Copy(StallItemSyncObj dest,StallItemSyncObj src)
		{
			
			dest.itemid=src.itemid;
			dest.price=src.price;
			dest.num=src.num;
			dest.key=src.key;
			dest.quality=src.quality;
			dest.is_rate=src.is_rate;
			dest.open_time=src.open_time;
			dest.follow_count=src.follow_count;
			dest.code=src.code;
		}

		/// <summary>
		/// The same default test as StallItemHelper.Merge applies; a key of "" in src leaves
		/// dest.key unchanged.
		/// </summary>
		public static void Merge(StallItemSyncObj dest,StallItemSyncObj src)
		{
			if(default(int) != src.itemid)
			{
				dest.itemid=src.itemid;
			}
			if(default(int) != src.price)
			{
				dest.price=src.price;
			}
			if(default(int) != src.num)
			{
				dest.num=src.num;
			}
			if("" != src.key)
			{
				dest.key=src.key;
			}
			if(default(int) != src.quality)
			{
				dest.quality=src.quality;
			}
			if(default(int) != src.is_rate)
			{
				dest.is_rate=src.is_rate;
			}
			if(default(uint) != src.open_time)
			{
				dest.open_time=src.open_time;
			}
			if(default(uint) != src.follow_count)
			{
				dest.follow_count=src.follow_count;
			}
			if(default(uint) != src.code)
			{
				dest.code=src.code;
			}
		}
	}

	public class StallSelfItemSyncObjHelper
	{
		public static void Copy(StallSelfItemSyncObj dest,StallSelfItemSyncObj src)
		{
			
			dest.itemid=src.itemid;
			dest.price=src.price;
			dest.num=src.num;
			dest.state=src.state;
			dest.grid=src.grid;
			dest.quality=src.quality;
			dest.is_rate=src.is_rate;
			dest.key=src.key;
			dest.code=src.code;
		}

		public static void Merge(StallSelfItemSyncObj dest,StallSelfItemSyncObj src)
		{
			if(default(int) != src.itemid)
			{
				dest.itemid=src.itemid;
			}
			if(default(int) != src.price)
			{
				dest.price=src.price;
			}
			if(default(int) != src.num)
			{
				dest.num=src.num;
			}
			if(default(int) != src.state)
			{
				dest.state=src.state;
			}
			if(default(int) != src.grid)
			{
				dest.grid=src.grid;
			}
			if(default(int) != src.quality)
			{
				dest.quality=src.quality;
			}
			if(default(int) != src.is_rate)
			{
				dest.is_rate=src.is_rate;
			}
			if("" != src.key)
			{
				dest.key=src.key;
			}
			if(default(uint) != src.code)
			{
				dest.code=src.code;
			}
		}
	}

	public class StallAllPlayerListHelper
	{
		public static void Copy(StallAllPlayerList dest,StallAllPlayerList src)
		{
			
			// Like the other list copies, this requires dest and src to be distinct instances.
			dest.playerlist.Clear();
            {
			    var enumerator = src.playerlist.GetEnumerator();
			    while(enumerator.MoveNext())
			    {
				    var v = enumerator.Current;
				    dest.playerlist.Add(v);
			    }
			}
		}

		public static void Merge(StallAllPlayerList dest,StallAllPlayerList src)
		{
			
			// Replaces the whole playerlist, the same as Copy.
			dest.playerlist.Clear();
            {
			    var enumerator = src.playerlist.GetEnumerator();
			    while(enumerator.MoveNext())
			    {
				    var v = enumerator.Current;
				    dest.playerlist.Add(v);
			    }
			}
		}
	}

	public class StallGMAutoIdHelper
	{
		public static void Copy(StallGMAutoId dest,StallGMAutoId src)
		{
			
			dest.autoid=src.autoid;
		}

		/// <summary>
		/// An autoid of 0 in src leaves dest.autoid unchanged.
		/// </summary>
		public static void Merge(StallGMAutoId dest,StallGMAutoId src)
		{
			if(default(int) != src.autoid)
			{
				dest.autoid=src.autoid;
			}
		}
	}
}
