/*
 * Copies and merges the fields of stall-trading network messages, and defines four StallWanted
 * protobuf message types with hand-written Read and Write methods. Each Helper class pairs two
 * methods. Copy overwrites every field and rebuilds nested lists and objects as new instances
 * through the element type's own helper. Merge overwrites only the fields whose source value is
 * not zero or the empty string, and clears and refills lists from the source.
 * StallWantedData_register ties each StallWanted type to the same id its constructor puts in
 * MsgId. During Read, unrecognized fields go into a Lua table named extend, built from
 * LuaManager.Instance.LuaEnv.
 */
using XLua;

namespace game_common.net_msg
{
     	
    public class MsgRequestNewStallListHelper
    { 
    	
    	/// <summary>
    	/// Assigns all eight filter fields with no checks, so a zero in src, such as quality 0,
    	/// does overwrite dest; dest must already exist, since nothing is allocated here.
    	/// </summary>
    	public static void Copy(MsgRequestNewStallList dest, MsgRequestNewStallList src)
    	{
    		dest.subtype = src.subtype; //卖出类型
    		dest.page = src.page; //第几页
    		dest.is_rate = src.is_rate; //是否按照评分
    		dest.quality = src.quality; //品质 1-4  5为全部  0预留
    		dest.rank = src.rank; //1全服2我的服  0预留
    		dest.has_code = src.has_code; //true有折扣、false没有
            dest.subtype1 = src.subtype1; //是否已装备 12是已装备，21没有  0预留
            dest.star = src.star; //折扣 1-9  7一下 8到九折 9.2到98 0预留
    	}
    	
    	/// <summary>
    	/// Treats 0 as "not set": only nonzero src fields reach dest. For example, if src has page
    	/// 3 and everything else 0, only dest.page becomes 3, and dest keeps its quality, rank and
    	/// other filters. So Merge cannot reset a field back to 0; only Copy can do that.
    	/// </summary>
    	public static void Merge(MsgRequestNewStallList dest, MsgRequestNewStallList src)
    	{
    		if(src.subtype != default(int))
    		{
    			dest.subtype = src.subtype;
    		}
    		
    		if(src.page != default(int))
    		{
    			dest.page = src.page;
    		}
    		
    		if(src.is_rate != default(int))
    		{
    			dest.is_rate = src.is_rate;
    		}
    		
    		if(src.quality != default(int))
    		{
    			dest.quality = src.quality;
    		}
    		
    		if(src.rank != default(int))
    		{
    			dest.rank = src.rank;
    		}
    		
    		// has_code is compared with an int default, so a src value of 0 (the "no discount"
    		// case in the field comment) leaves dest.has_code unchanged.
    		if(src.has_code != default(int))
    		{
    			dest.has_code = src.has_code;
    		}
    		
    		if(src.subtype1 != default(int))
    		{
    			dest.subtype1 = src.subtype1;
    		}
    		
    		if(src.star != default(int))
    		{
    			dest.star = src.star;
    		}
    		
    	}

    } 
     	
    public class MsgRequestNewStallTypeListHelper
    { 
    	
    	/// <summary>
    	/// Both fields are copied as they are, including zeros.
    	/// </summary>
    	public static void Copy(MsgRequestNewStallTypeList dest, MsgRequestNewStallTypeList src)
    	{
    		dest.type = src.type; //类型:1装备，2宠物
    		dest.is_rate = src.is_rate; //是否按照评分
    	}
    	
    	/// <summary>
    	/// Same zero-means-unset rule: a src type of 0 keeps dest's type.
    	/// </summary>
    	public static void Merge(MsgRequestNewStallTypeList dest, MsgRequestNewStallTypeList src)
    	{
    		if(src.type != default(int))
    		{
    			dest.type = src.type;
    		}
    		
    		if(src.is_rate != default(int))
    		{
    			dest.is_rate = src.is_rate;
    		}
    		
    	}

    } 
     	
    public class NewStallOnSaleItemDataHelper
    { 
    	
    	/// <summary>
    	/// Copies all seven sale fields, including the unsigned discount code, with zeros included.
    	/// </summary>
    	public static void Copy(NewStallOnSaleItemData dest, NewStallOnSaleItemData src)
    	{
    		dest.itemid = src.itemid; //物品id
    		dest.num = src.num; //摆摊上架数量
    		dest.index = src.index; //背包里的格子
    		dest.stallgrid = src.stallgrid; //摊位格子
    		dest.price = src.price; //上架的单价钱数 金币
    		dest.item_type = src.item_type; //类型(参照itemtype protocal!!!)
    		dest.code = src.code; //折扣码
    	}
    	
    	/// <summary>
    	/// Any src field equal to 0 leaves dest's value in place. That includes index and
    	/// stallgrid, so a src bag slot or stall slot of 0 never reaches dest through Merge.
    	/// </summary>
    	public static void Merge(NewStallOnSaleItemData dest, NewStallOnSaleItemData src)
    	{
    		if(src.itemid != default(int))
    		{
    			dest.itemid = src.itemid;
    		}
    		
    		if(src.num != default(int))
    		{
    			dest.num = src.num;
    		}
    		
    		if(src.index != default(int))
    		{
    			dest.index = src.index;
    		}
    		
    		if(src.stallgrid != default(int))
    		{
    			dest.stallgrid = src.stallgrid;
    		}
    		
    		if(src.price != default(int))
    		{
    			dest.price = src.price;
    		}
    		
    		if(src.item_type != default(int))
    		{
    			dest.item_type = src.item_type;
    		}
    		
    		// code is unsigned, so it is compared with default(uint); any nonzero discount code is
    		// carried over.
    		if(src.code != default(uint))
    		{
    			dest.code = src.code;
    		}
    		
    	}

    } 
     	
    public class MsgRequestNewStallOnSalesHelper
    { 
    	
    	/// <summary>
    	/// Clears dest.salelist first, then builds a fresh NewStallOnSaleItemData for each src
    	/// entry. Afterwards the two lists hold no shared element objects, so editing an item in
    	/// one list does not change the other. An empty src list leaves dest empty.
    	/// </summary>
    	public static void Copy(MsgRequestNewStallOnSales dest, MsgRequestNewStallOnSales src)
    	{
    		dest.salelist.Clear();
    		foreach(NewStallOnSaleItemData i in src.salelist)
    		{
    			NewStallOnSaleItemData newsalelist = new NewStallOnSaleItemData();
    			NewStallOnSaleItemDataHelper.Copy(newsalelist, i);
    			dest.salelist.Add(newsalelist);
    		}
    	}
    	
    	/// <summary>
    	/// Does the same as Copy: the list has no "unset" state, so it is replaced as a whole
    	/// rather than appended to, even when src.salelist is empty.
    	/// </summary>
    	public static void Merge(MsgRequestNewStallOnSales dest, MsgRequestNewStallOnSales src)
    	{
    		//list
    		dest.salelist.Clear();
    		foreach(NewStallOnSaleItemData i in src.salelist)
    		{
    			NewStallOnSaleItemData newsalelist = new NewStallOnSaleItemData();
    			NewStallOnSaleItemDataHelper.Copy(newsalelist, i);
    			dest.salelist.Add(newsalelist);
    		}
    	}

    } 
     	
    public class MsgRequestNewStallSelfListHelper
    { 
    	
    	/// <summary>
    	/// Both methods do nothing, so calling them leaves dest unchanged; no fields of this
    	/// message are handled here.
    	/// </summary>
    	public static void Copy(MsgRequestNewStallSelfList dest, MsgRequestNewStallSelfList src)
    	{
    	}
    	
    	public static void Merge(MsgRequestNewStallSelfList dest, MsgRequestNewStallSelfList src)
    	{
    	}

    } 
    public class MsgRequestNewStallOffSalesHelper
    { 
    	
    	/// <summary>
    	/// Copies the stall slot number, 0 included.
    	/// </summary>
    	public static void Copy(MsgRequestNewStallOffSales dest, MsgRequestNewStallOffSales src)
    	{
    		dest.grid = src.grid; //哪个位置
    	}
    	
    	/// <summary>
    	/// A src grid of 0 is treated as unset and keeps dest's grid.
    	/// </summary>
    	public static void Merge(MsgRequestNewStallOffSales dest, MsgRequestNewStallOffSales src)
    	{
    		if(src.grid != default(int))
    		{
    			dest.grid = src.grid;
    		}
    		
    	}

    } 
     	
    public class MsgRequestNewStallWithdrawHelper
    { 
    	
    	/// <summary>
    	/// Empty on purpose in its effect: neither Copy nor Merge changes dest for this message.
    	/// </summary>
    	public static void Copy(MsgRequestNewStallWithdraw dest, MsgRequestNewStallWithdraw src)
    	{
    	}
    	
    	public static void Merge(MsgRequestNewStallWithdraw dest, MsgRequestNewStallWithdraw src)
    	{
    	}

    }  
     	
    public class MsgRequestNewBuyStallItemHelper
    { 
    	
    	/// <summary>
    	/// Copies the key, subtype, price, count, rating flag and discount code unconditionally.
    	/// </summary>
    	public static void Copy(MsgRequestNewBuyStallItem dest, MsgRequestNewBuyStallItem src)
    	{
    		dest.itemkey = src.itemkey; //key (防止重复购买)
    		dest.subtype = src.subtype; //subtype
    		dest.buyprice = src.buyprice; //价格(防猾头)
    		dest.num = src.num; //数量(防猾头)
    		dest.is_rate = src.is_rate; //是否按照评分
            dest.code = src.code; //折扣码
    	}
    	
    	/// <summary>
    	/// For itemkey the empty string means unset; a null src.itemkey is not equal to "" and is
    	/// therefore copied. The numeric fields follow the zero-means-unset rule, and code uses the
    	/// uint default.
    	/// </summary>
    	public static void Merge(MsgRequestNewBuyStallItem dest, MsgRequestNewBuyStallItem src)
    	{
    		if(src.itemkey != "")
    		{
    			dest.itemkey = src.itemkey;
    		}
    		
    		if(src.subtype != default(int))
    		{
    			dest.subtype = src.subtype;
    		}
    		
    		if(src.buyprice != default(int))
    		{
    			dest.buyprice = src.buyprice;
    		}
    		
    		if(src.num != default(int))
    		{
    			dest.num = src.num;
    		}
    		
    		if(src.is_rate != default(int))
    		{
    			dest.is_rate = src.is_rate;
    		}
    		
    		if(src.code != default(uint))
    		{
    			dest.code = src.code;
    		}
    		
    	}

    } 
     	
    public class MsgRequestGetNewStallItemPriceHelper
    { 
    	
    	/// <summary>
    	/// Clears dest.itemlist and re-adds each int from src; the ints are values, so nothing
    	/// deeper has to be copied. The result keeps src's order and any duplicates.
    	/// </summary>
    	public static void Copy(MsgRequestGetNewStallItemPrice dest, MsgRequestGetNewStallItemPrice src)
    	{
    		dest.itemlist.Clear();
    		foreach(int i in src.itemlist)
    		{
    			dest.itemlist.Add(i);
    		}
    	}
    	
    	/// <summary>
    	/// Identical to Copy: the id list is always replaced, never combined with what dest held.
    	/// </summary>
    	public static void Merge(MsgRequestGetNewStallItemPrice dest, MsgRequestGetNewStallItemPrice src)
    	{
    		//list
    		dest.itemlist.Clear();
    		foreach(int i in src.itemlist)
    		{
    			dest.itemlist.Add(i);
    		}
    	}

    } 
     	
    public class MsgRequestGetNewStallItemEquipHelper
    { 
    	
    	/// <summary>
    	/// Copies the key and subtype together, empty or zero values included.
    	/// </summary>
    	public static void Copy(MsgRequestGetNewStallItemEquip dest, MsgRequestGetNewStallItemEquip src)
    	{
    		dest.itemkey = src.itemkey; //key (防止查询其它key)
    		dest.subtype = src.subtype; //subtype
    	}
    	
    	/// <summary>
    	/// An empty src.itemkey or a zero subtype leaves dest's value unchanged.
    	/// </summary>
    	public static void Merge(MsgRequestGetNewStallItemEquip dest, MsgRequestGetNewStallItemEquip src)
    	{
    		if(src.itemkey != "")
    		{
    			dest.itemkey = src.itemkey;
    		}
    		
    		if(src.subtype != default(int))
    		{
    			dest.subtype = src.subtype;
    		}
    		
    	}

    } 
     	
    public class MsgRequestGetNewStallItemPetHelper
    { 
    	
    	/// <summary>
    	/// Same shape as the equip lookup: key and subtype copied as they are.
    	/// </summary>
    	public static void Copy(MsgRequestGetNewStallItemPet dest, MsgRequestGetNewStallItemPet src)
    	{
    		dest.itemkey = src.itemkey; //key (防止查询其它key)
    		dest.subtype = src.subtype; //subtype
    	}
    	
    	/// <summary>
    	/// Empty key and zero subtype count as unset, as in the equip helper.
    	/// </summary>
    	public static void Merge(MsgRequestGetNewStallItemPet dest, MsgRequestGetNewStallItemPet src)
    	{
    		if(src.itemkey != "")
    		{
    			dest.itemkey = src.itemkey;
    		}
    		
    		if(src.subtype != default(int))
    		{
    			dest.subtype = src.subtype;
    		}
    		
    	}

    } 
     	
    public class MsgRequestGetFollowStallItemListHelper
    { 
    	
    	/// <summary>
    	/// Neither method touches dest for this message.
    	/// </summary>
    	public static void Copy(MsgRequestGetFollowStallItemList dest, MsgRequestGetFollowStallItemList src)
    	{
    	}
    	
    	public static void Merge(MsgRequestGetFollowStallItemList dest, MsgRequestGetFollowStallItemList src)
    	{
    	}

    } 
    public class MsgRequestFollowStallItemHelper
    { 
    	
    	/// <summary>
    	/// Copies the key even when it is empty.
    	/// </summary>
    	public static void Copy(MsgRequestFollowStallItem dest, MsgRequestFollowStallItem src)
    	{
    		dest.itemkey = src.itemkey; //itemkey
    	}
    	
    	/// <summary>
    	/// Only a non-empty src key replaces dest's key.
    	/// </summary>
    	public static void Merge(MsgRequestFollowStallItem dest, MsgRequestFollowStallItem src)
    	{
    		if(src.itemkey != "")
    		{
    			dest.itemkey = src.itemkey;
    		}
    		
    	}

    } 
    public class MsgRequestCancelFollowStallItemHelper
    { 
    	
    	/// <summary>
    	/// Copies the key even when it is empty.
    	/// </summary>
    	public static void Copy(MsgRequestCancelFollowStallItem dest, MsgRequestCancelFollowStallItem src)
    	{
    		dest.itemkey = src.itemkey; //itemkey
    	}
    	
    	/// <summary>
    	/// Only a non-empty key overwrites dest, so Merge cannot clear a key that is already set.
    	/// </summary>
    	public static void Merge(MsgRequestCancelFollowStallItem dest, MsgRequestCancelFollowStallItem src)
    	{
    		if(src.itemkey != "")
    		{
    			dest.itemkey = src.itemkey;
    		}
    		
    	}

    } 
     	
    public class MsgResponseNewStallListHelper
    { 
    	
    	/// <summary>
    	/// Rebuilds dest.stalllist from new StallItemSyncObj instances filled by
    	/// StallItemSyncObjHelper.Copy, then copies the seven paging and filter fields
    	/// unconditionally.
    	/// </summary>
    	public static void Copy(MsgResponseNewStallList dest, MsgResponseNewStallList src)
    	{
    		//list
    		dest.stalllist.Clear();
    		foreach(StallItemSyncObj i in src.stalllist)
    		{
    			StallItemSyncObj newstalllist = new StallItemSyncObj();
    			StallItemSyncObjHelper.Copy(newstalllist, i);
    			dest.stalllist.Add(newstalllist);
    		}
    		dest.subtype = src.subtype; //卖出类型
    		dest.updatetype = src.updatetype; //更新类型 1：第一次登录发所有，2：购物后发该子类型所有，3：查询子列表后发该页，4：上架后发给当前玩家这个子列表 
    		dest.page = src.page; //第几页
    		dest.all_page = src.all_page; //总页数
    		dest.is_rate = src.is_rate; //是否按照评分
    		dest.quality = src.quality; //品质 1-4  5为全部  0预留
    		dest.rank = src.rank; //1全服2我的服  0预留
    		dest.has_code = src.has_code; //true有折扣、false没有
    	}
    	
    	/// <summary>
    	/// The list part replaces dest.stalllist even when src's list is empty; the scalars follow
    	/// the nonzero rule. Example: src has 5 items, page 2, updatetype 3 and quality 0. dest
    	/// ends with those 5 items, page 2 and updatetype 3, and keeps its own quality and
    	/// all_page.
    	/// </summary>
    	public static void Merge(MsgResponseNewStallList dest, MsgResponseNewStallList src)
    	{
    		//list
    		dest.stalllist.Clear();
    		foreach(StallItemSyncObj i in src.stalllist)
    		{
    			StallItemSyncObj newstalllist = new StallItemSyncObj();
    			StallItemSyncObjHelper.Copy(newstalllist, i);
    			dest.stalllist.Add(newstalllist);
    		}
    		if(src.subtype != default(int))
    		{
    			dest.subtype = src.subtype;
    		}
    		
    		if(src.updatetype != default(int))
    		{
    			dest.updatetype = src.updatetype;
    		}
    		
    		if(src.page != default(int))
    		{
    			dest.page = src.page;
    		}
    		
    		if(src.all_page != default(int))
    		{
    			dest.all_page = src.all_page;
    		}
    		
    		if(src.is_rate != default(int))
    		{
    			dest.is_rate = src.is_rate;
    		}
    		
    		if(src.quality != default(int))
    		{
    			dest.quality = src.quality;
    		}
    		
    		if(src.rank != default(int))
    		{
    			dest.rank = src.rank;
    		}
    		
    		if(src.has_code != default(int))
    		{
    			dest.has_code = src.has_code;
    		}
    		
    	}

    } 
     	
    public class MsgResponseNewStallSelfListHelper
    { 
    	
    	/// <summary>
    	/// Deep-copies the seller's own list through StallSelfItemSyncObjHelper.Copy, then copies
    	/// updatetype.
    	/// </summary>
    	public static void Copy(MsgResponseNewStallSelfList dest, MsgResponseNewStallSelfList src)
    	{
    		//list
    		dest.stalllist.Clear();
    		foreach(StallSelfItemSyncObj i in src.stalllist)
    		{
    			StallSelfItemSyncObj newstalllist = new StallSelfItemSyncObj();
    			StallSelfItemSyncObjHelper.Copy(newstalllist, i);
    			dest.stalllist.Add(newstalllist);
    		}
    		dest.updatetype = src.updatetype; //更新类型 1：第一次下发，7：售卖下架后返还
    	}
    	
    	/// <summary>
    	/// The list is always replaced; updatetype changes only when src's value is nonzero.
    	/// </summary>
    	public static void Merge(MsgResponseNewStallSelfList dest, MsgResponseNewStallSelfList src)
    	{
    		//list
    		dest.stalllist.Clear();
    		foreach(StallSelfItemSyncObj i in src.stalllist)
    		{
    			StallSelfItemSyncObj newstalllist = new StallSelfItemSyncObj();
    			StallSelfItemSyncObjHelper.Copy(newstalllist, i);
    			dest.stalllist.Add(newstalllist);
    		}
    		if(src.updatetype != default(int))
    		{
    			dest.updatetype = src.updatetype;
    		}
    		
    	}

    } 
     	
    public class MsgResponseNewStallOnSalesHelper
    { 
    	
    	/// <summary>
    	/// Copies result and reason together, so a 0 (success) result in src does overwrite a
    	/// failure in dest.
    	/// </summary>
    	public static void Copy(MsgResponseNewStallOnSales dest, MsgResponseNewStallOnSales src)
    	{
    		dest.result = src.result; //0表示成功 失败的情况
    		dest.reason = src.reason; //失败原因
    	}
    	
    	/// <summary>
    	/// A zero result in src, the success value per the field comment, is treated as unset. For
    	/// example, dest.result 5 merged with src.result 0 stays 5, so Merge cannot turn a failure
    	/// into a success.
    	/// </summary>
    	public static void Merge(MsgResponseNewStallOnSales dest, MsgResponseNewStallOnSales src)
    	{
    		if(src.result != default(int))
    		{
    			dest.result = src.result;
    		}
    		
    		if(src.reason != default(int))
    		{
    			dest.reason = src.reason;
    		}
    		
    	}

    } 
     	
    public class MsgResponseNewBuyStallItemHelper
    { 
    	
    	/// <summary>
    	/// Copies all five fields, including an empty key.
    	/// </summary>
    	public static void Copy(MsgResponseNewBuyStallItem dest, MsgResponseNewBuyStallItem src)
    	{
    		dest.result = src.result; //0表示成功 失败的情况
    		dest.reason = src.reason; //失败原因
    		dest.key = src.key;
    		dest.subtype = src.subtype; //subtype
    		dest.num = src.num; //数量
    	}
    	
    	/// <summary>
    	/// key uses "" as unset; result, reason, subtype and num use 0, so a successful result of 0
    	/// never replaces an earlier nonzero one.
    	/// </summary>
    	public static void Merge(MsgResponseNewBuyStallItem dest, MsgResponseNewBuyStallItem src)
    	{
    		if(src.result != default(int))
    		{
    			dest.result = src.result;
    		}
    		
    		if(src.reason != default(int))
    		{
    			dest.reason = src.reason;
    		}
    		
    		if(src.key != "")
    		{
    			dest.key = src.key;
    		}
    		
    		if(src.subtype != default(int))
    		{
    			dest.subtype = src.subtype;
    		}
    		
    		if(src.num != default(int))
    		{
    			dest.num = src.num;
    		}
    		
    	}

    } 
     	
    public class StallNewItemPriceHelper
    { 
    	
    	/// <summary>
    	/// Copies the id and price pair unconditionally.
    	/// </summary>
    	public static void Copy(StallNewItemPrice dest, StallNewItemPrice src)
    	{
    		dest.itemid = src.itemid; 
    		dest.itemprice = src.itemprice; 
    	}
    	
    	/// <summary>
    	/// A zero id or price in src keeps dest's value.
    	/// </summary>
    	public static void Merge(StallNewItemPrice dest, StallNewItemPrice src)
    	{
    		if(src.itemid != default(int))
    		{
    			dest.itemid = src.itemid;
    		}
    		
    		if(src.itemprice != default(int))
    		{
    			dest.itemprice = src.itemprice;
    		}
    		
    	}

    } 
     	
    public class MsgResponseGetNewStallItemPriceHelper
    { 
    	
    	/// <summary>
    	/// Each price entry is recreated through StallNewItemPriceHelper.Copy, so dest's list owns
    	/// its own objects.
    	/// </summary>
    	public static void Copy(MsgResponseGetNewStallItemPrice dest, MsgResponseGetNewStallItemPrice src)
    	{
    		//list
    		dest.itemlist.Clear();
    		foreach(StallNewItemPrice i in src.itemlist)
    		{
    			StallNewItemPrice newitemlist = new StallNewItemPrice();
    			StallNewItemPriceHelper.Copy(newitemlist, i);
    			dest.itemlist.Add(newitemlist);
    		}
    	}
    	
    	/// <summary>
    	/// Replaces the whole list, exactly as Copy does.
    	/// </summary>
    	public static void Merge(MsgResponseGetNewStallItemPrice dest, MsgResponseGetNewStallItemPrice src)
    	{
    		//list
    		dest.itemlist.Clear();
    		foreach(StallNewItemPrice i in src.itemlist)
    		{
    			StallNewItemPrice newitemlist = new StallNewItemPrice();
    			StallNewItemPriceHelper.Copy(newitemlist, i);
    			dest.itemlist.Add(newitemlist);
    		}
    	}

    } 
     	
    public class MsgResponseNewStallBeBuyHelper
    { 
        /// <summary>
        /// Copies the sold slot number, 0 included.
        /// </summary>
        public static void Copy(MsgResponseNewStallBeBuy dest, MsgResponseNewStallBeBuy src)
    	{
    		dest.grid = src.grid; //被买走的摊位位置
    	}
    	
    	/// <summary>
    	/// A src grid of 0 leaves dest.grid unchanged.
    	/// </summary>
    	public static void Merge(MsgResponseNewStallBeBuy dest, MsgResponseNewStallBeBuy src)
    	{
    		if(src.grid != default(int))
    		{
    			dest.grid = src.grid;
    		}
    		
    	}

    } 
     	
    public class StallTypeDataHelper
    { 
    	
    	/// <summary>
    	/// Copies the subtype and count pair unconditionally.
    	/// </summary>
    	public static void Copy(StallTypeData dest, StallTypeData src)
    	{
    		dest.subtype = src.subtype; 
    		dest.num = src.num; 
    	}
    	
    	/// <summary>
    	/// A count of 0 in src keeps dest's count; Merge alone cannot record that a subtype has
    	/// dropped to zero.
    	/// </summary>
    	public static void Merge(StallTypeData dest, StallTypeData src)
    	{
    		if(src.subtype != default(int))
    		{
    			dest.subtype = src.subtype;
    		}
    		
    		if(src.num != default(int))
    		{
    			dest.num = src.num;
    		}
    		
    	}

    } 
     	
    public class MsgResponseNewStallTypeListHelper
    { 
    	
    	/// <summary>
    	/// The fields do not depend on each other, so the order of type, list and is_rate does not
    	/// matter. The list entries are rebuilt through StallTypeDataHelper.Copy.
    	/// </summary>
    	public static void Copy(MsgResponseNewStallTypeList dest, MsgResponseNewStallTypeList src)
    	{
    		dest.type = src.type; //类型:1装备，2宠物
    		//list
    		dest.type_list.Clear();
    		foreach(StallTypeData i in src.type_list)
    		{
    			StallTypeData newtype_list = new StallTypeData();
    			StallTypeDataHelper.Copy(newtype_list, i);
    			dest.type_list.Add(newtype_list);
    		}
    		dest.is_rate = src.is_rate; //是否按照评分
    	}
    	
    	/// <summary>
    	/// type and is_rate follow the nonzero rule, while type_list is always cleared and refilled
    	/// from src.
    	/// </summary>
    	public static void Merge(MsgResponseNewStallTypeList dest, MsgResponseNewStallTypeList src)
    	{
    		if(src.type != default(int))
    		{
    			dest.type = src.type;
    		}
    		
    		//list
    		dest.type_list.Clear();
    		foreach(StallTypeData i in src.type_list)
    		{
    			StallTypeData newtype_list = new StallTypeData();
    			StallTypeDataHelper.Copy(newtype_list, i);
    			dest.type_list.Add(newtype_list);
    		}
    		if(src.is_rate != default(int))
    		{
    			dest.is_rate = src.is_rate;
    		}
    		
    	}

    } 
     	
    public class MsgResponseNewStallFollowListHelper
    { 
    	
    	/// <summary>
    	/// Rebuilds the followed-items list from new StallItemSyncObj copies.
    	/// </summary>
    	public static void Copy(MsgResponseNewStallFollowList dest, MsgResponseNewStallFollowList src)
    	{
    		//list
    		dest.stalllist.Clear();
    		foreach(StallItemSyncObj i in src.stalllist)
    		{
    			StallItemSyncObj newstalllist = new StallItemSyncObj();
    			StallItemSyncObjHelper.Copy(newstalllist, i);
    			dest.stalllist.Add(newstalllist);
    		}
    	}
    	
    	/// <summary>
    	/// Replaces dest's followed list wholesale, even with an empty src list.
    	/// </summary>
    	public static void Merge(MsgResponseNewStallFollowList dest, MsgResponseNewStallFollowList src)
    	{
    		//list
    		dest.stalllist.Clear();
    		foreach(StallItemSyncObj i in src.stalllist)
    		{
    			StallItemSyncObj newstalllist = new StallItemSyncObj();
    			StallItemSyncObjHelper.Copy(newstalllist, i);
    			dest.stalllist.Add(newstalllist);
    		}
    	}

    } 
     	
    public class MsgResponseFollowStallItemHelper
    { 
    	
    	/// <summary>
    	/// A null src.stall_data makes dest's null too. Otherwise an existing dest.stall_data
    	/// object is reused and filled in place, and one is created only when dest has none, so any
    	/// other holder of that object sees the copied values.
    	/// </summary>
    	public static void Copy(MsgResponseFollowStallItem dest, MsgResponseFollowStallItem src)
    	{
    		dest.itemkey = src.itemkey; //success success=0
    		if(src.stall_data == null)
    		{
    			dest.stall_data = null;
    		}
    		else
    		{
    			if(dest.stall_data == null)
    			{
    				dest.stall_data = new StallItemSyncObj();
    			}
    			StallItemSyncObjHelper.Copy(dest.stall_data, src.stall_data);
    		}
    	}
    	
    	/// <summary>
    	/// Unlike Copy, a null src.stall_data leaves dest's object alone. A non-null one is merged
    	/// field by field into dest's object (created when missing) through
    	/// StallItemSyncObjHelper.Merge. itemkey is an int here and changes only when nonzero.
    	/// </summary>
    	public static void Merge(MsgResponseFollowStallItem dest, MsgResponseFollowStallItem src)
    	{
    		if(src.itemkey != default(int))
    		{
    			dest.itemkey = src.itemkey;
    		}
    		if(src.stall_data != null)
    		{
    			if(dest.stall_data == null)
    			{
    				dest.stall_data = new StallItemSyncObj();
    			}
    			StallItemSyncObjHelper.Merge(dest.stall_data, src.stall_data);
    		}
    		
    	}

    } 
     	
    public class MsgResponseCancelFollowStallItemHelper
    { 
    	
    	/// <summary>
    	/// Copies the int status unconditionally, so a 0 in src does reach dest.
    	/// </summary>
    	public static void Copy(MsgResponseCancelFollowStallItem dest, MsgResponseCancelFollowStallItem src)
    	{
    		dest.itemkey = src.itemkey; //成功是0
    	}
    	
    	/// <summary>
    	/// A src value of 0 (the success value per the field comment) does not overwrite dest.
    	/// </summary>
    	public static void Merge(MsgResponseCancelFollowStallItem dest, MsgResponseCancelFollowStallItem src)
    	{
    		if(src.itemkey != default(int))
    		{
    			dest.itemkey = src.itemkey;
    		}
    		
    	}

    }

    /// <summary>
    /// Each id passed here equals the MsgId that the matching type's constructor sets, so the two
    /// must be changed together.
    /// </summary>
    public class StallWantedData_register
    {
        public static void Register()
        {
            MsgFactory.RegCreator<game_common.net_msg.StallWantedItem>(
                3494609622);
            MsgFactory.RegCreator<game_common.net_msg.PlayerStallWantedData>(
                2304848115);
            MsgFactory.RegCreator<game_common.net_msg.StallWantedAllPlayerList>(
                3004960357);
            MsgFactory.RegCreator<game_common.net_msg.StallWantedGMAutoId>(
                2113548710);
        }
    }

    /// <summary>
    /// Seven fields use numbers 1 to 3 and 5 to 8. Number 4 has no case in Read, so a field 4 on
    /// the wire goes to the default branch and is stored in extend.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = "StallWantedItem")]
    public  class StallWantedItem: ProtoBuf.Net.Msg 
    {
        /// <summary>
        /// Holds fields that Read does not recognize. Read resets it to null at the start and
        /// creates the table only on the first unknown field, so it stays null when every field is
        /// known.
        /// </summary>
        public XLua.LuaTable extend;

        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"itemid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int itemid = default(int);


        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int price = default(int);


        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int num = default(int);

        [ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"saletime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int saletime = default(int);

        [global::System.ComponentModel.DefaultValueAttribute("")]
        [ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string key = "";

        [ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string name = "";

        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int quality = default(int);

        /// <summary>
        /// Sets the id that Register also passes to MsgFactory for this type.
        /// </summary>
        public StallWantedItem()
        {
            this.MsgId = 3494609622;
        }

        /// <summary>
        /// Loops until ReadFieldHeader returns 0. Fields absent from the data keep whatever value
        /// the object already had, since only extend is reset. A scalar field that appears twice
        /// ends with its last value.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field) {
                    case 1:
                        this.itemid = reader.ReadInt32();
                        break;
                    case 2:
                        this.price = reader.ReadInt32();
                        break;
                    case 3:
                        this.num = reader.ReadInt32();
                        break;
                    case 5:
                        this.saletime = reader.ReadInt32();
                        break;
                    case 6:
                        this.key = reader.ReadString();
                        break;
                    case 7:
                        this.name = reader.ReadString();
                        break;
                    case 8:
                        this.quality = reader.ReadInt32();
                        break;
                    default:
                    {
                        // Unknown fields need the shared Lua environment from LuaManager.Instance,
                        // so it must exist whenever such a field is read.
                        LuaEnv Env = LuaManager.Instance.LuaEnv;
                        if(null == extend)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(Env.L, Env.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(Env.L, reader, Env.translator, extend, MsgId, field);    
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Writes only fields that differ from their defaults: ints as varints and strings as
        /// length-delimited values. extend is not written back, so unknown fields collected by Read
        /// are dropped when the message is written again.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (itemid != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(itemid, writer);
            }
            if (price != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(price, writer);
            }
            if (num != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(num, writer);
            }
            if (saletime != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(saletime, writer);
            }
            if (key != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(key, writer);
            }
            if (name != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(name, writer);
            }
            if (quality != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(quality, writer);
            }
        }
    }
    /// <summary>
    /// Carries a repeated list of StallWantedItem sub-messages under field 1.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = "PlayerStallWantedData")]
    public  class PlayerStallWantedData: ProtoBuf.Net.Msg 
    {
        public XLua.LuaTable extend;

        [ProtoBuf.ProtoMember(1, Name = @"stalllist", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<game_common.net_msg.StallWantedItem> stalllist = new global::System.Collections.Generic.List<game_common.net_msg.StallWantedItem>();

        public PlayerStallWantedData()
        {
            this.MsgId = 2304848115;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field) {
                    case 1:
                        // The current field number is kept so TryReadFieldHeader can keep taking
                        // consecutive entries with that same number.
                        int fieldnumber = reader.FieldNumber;
                        // The list is cleared each time a run of field-1 entries starts. With wire
                        // order 1, 1, 9, 1, the 9 goes to extend and the list ends with only the
                        // last item.
                        this.stalllist.Clear();
                        do
                        {
                            // StartSubItem and EndSubItem bound the length-delimited entry, so the
                            // nested Read stops at the item's end instead of consuming the
                            // parent's fields.
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            game_common.net_msg.StallWantedItem newstalllist = new game_common.net_msg.StallWantedItem();
                            newstalllist.Read(reader);
                            this.stalllist.Add(newstalllist);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        }while(reader.TryReadFieldHeader(fieldnumber));
                        break;
                    default:
                    {
                        LuaEnv Env = LuaManager.Instance.LuaEnv;
                        if(null == extend)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(Env.L, Env.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(Env.L, reader, Env.translator, extend, MsgId, field);    
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Each item is written as field 1 with the length-delimited wire type, wrapped in
        /// StartSubItem and EndSubItem so its length prefix is filled in; an empty list writes
        /// nothing.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (stalllist != null)
            {
                foreach (var t in stalllist) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    var PublicReadWriteVar1 = ProtoBuf.ProtoWriter.StartSubItem (t, writer);
                    t.Write(writer);
                    ProtoBuf.ProtoWriter.EndSubItem(PublicReadWriteVar1, writer);
                }
            }
        }
    }
    /// <summary>
    /// Carries a repeated int list under field 1.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = "StallWantedAllPlayerList")]
    public  class StallWantedAllPlayerList: ProtoBuf.Net.Msg 
    {
        public XLua.LuaTable extend;

        [ProtoBuf.ProtoMember(1, Name = @"playerlist", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> playerlist = new global::System.Collections.Generic.List<int>();

        public StallWantedAllPlayerList()
        {
            this.MsgId = 3004960357;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field) {
                    // Accepts both encodings. Any wire type other than String means unpacked
                    // varints, one header each, taken while the same field number repeats. A
                    // String wire type means one packed block whose varints are read until the
                    // block ends. Unlike PlayerStallWantedData, the list is not cleared, so
                    // reading into a reused object appends to its old contents.
                    case 1:
                        if(reader.WireType != ProtoBuf.WireType.String)
                        {
                            int fieldnumber = reader.FieldNumber;
                            do
                            {
                                this.playerlist.Add(reader.ReadInt32());
                            }while(reader.TryReadFieldHeader(fieldnumber));
                        }else{
                            var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                            {
                                this.playerlist.Add(reader.ReadInt32());
                            }
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        }
                        break;
                    default:
                    {
                        LuaEnv Env = LuaManager.Instance.LuaEnv;
                        if(null == extend)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(Env.L, Env.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(Env.L, reader, Env.translator, extend, MsgId, field);    
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Always writes the unpacked form with one header per value, and writes zeros too, since
        /// the list entries have no default check.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (playerlist != null)
            {
                foreach (var t in playerlist) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(t, writer);
                }
            }
        }
    }
    /// <summary>
    /// Carries a single int field, autoid, as field 1.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = "StallWantedGMAutoId")]
    public  class StallWantedGMAutoId: ProtoBuf.Net.Msg 
    {
        public XLua.LuaTable extend;

        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"autoid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int autoid = default(int);

        public StallWantedGMAutoId()
        {
            this.MsgId = 2113548710;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field) {
                    case 1:
                        this.autoid = reader.ReadInt32();
                        break;
                    default:
                    {
                        LuaEnv Env = LuaManager.Instance.LuaEnv;
                        if(null == extend)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(Env.L, Env.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(Env.L, reader, Env.translator, extend, MsgId, field);    
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Writes nothing when autoid is 0, so a reader sees 0 only through the field's default.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (autoid != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(autoid, writer);
            }
        }
    }
     	
    public class StallWantedItemHelper
    { 
    	
    	/// <summary>
    	/// Copies all seven item fields, empty strings and zeros included.
    	/// </summary>
    	public static void Copy(StallWantedItem dest, StallWantedItem src)
    	{
    		dest.itemid = src.itemid; //物品子id
    		dest.price = src.price; //价格
    		dest.num = src.num; //数量
    		dest.saletime = src.saletime; //出售时间
    		dest.key = src.key; //唯一key
    		dest.name = src.name; //道具物名字
    		dest.quality = src.quality; //品质
    	}
    	
    	/// <summary>
    	/// The ints use 0 as unset and key and name use "". For example, merging a src that has
    	/// only price 50 set changes dest.price alone.
    	/// </summary>
    	public static void Merge(StallWantedItem dest, StallWantedItem src)
    	{
    		if(src.itemid != default(int))
    		{
    			dest.itemid = src.itemid;
    		}
    		
    		if(src.price != default(int))
    		{
    			dest.price = src.price;
    		}
    		
    		if(src.num != default(int))
    		{
    			dest.num = src.num;
    		}
    		
    		if(src.saletime != default(int))
    		{
    			dest.saletime = src.saletime;
    		}
    		
    		if(src.key != "")
    		{
    			dest.key = src.key;
    		}
    		
    		if(src.name != "")
    		{
    			dest.name = src.name;
    		}
    		
    		if(src.quality != default(int))
    		{
    			dest.quality = src.quality;
    		}
    		
    	}

    }     
}
