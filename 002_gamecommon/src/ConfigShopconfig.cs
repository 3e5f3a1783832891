/// <summary>
/// Presents one shop entry from a Lua-backed config table as 25 lazily loaded properties, from ID
/// through Type. Each getter checks its own bit in _mask0; on the first call it sets that bit and
/// reads the matching column from _lt with the reader for its type. Ints and the float use
/// GetLuaTableValueTemplete, Icon uses GetLuaTableString, and the four int lists use
/// GetLuaTable1DListTemplete. Later gets return the cached field. A setter sets the same bit and
/// stores the value, so once a property is assigned its table column is never consulted.
/// </summary>
public class ConfigShopconfig : ConfigBase
{
    /// <summary>
    /// Uses bits 0 to 24, so the highest flag is 16777216 (2^24). A fully loaded entry has _mask0 =
    /// 33554431 (2^25 - 1), inside the positive int range. An added property would take bit 25,
    /// value 33554432.
    /// </summary>
    private int _mask0;

    public override int ID
    {
        get
        {
            // ID uses bit 0, which is tested without a shift and set with ++. That equals += 1
            // here because the bit is known to be clear.
            if ((_mask0 & 1) == 0)
            {
                _mask0 ++;
                // Reads the column keyed "ID" into the inherited _ID field, which this override
                // both fills and returns.
                _ID = this.GetLuaTableValueTemplete<int>(_lt,"ID");
            }

            return _ID;
        }
        set
        {
            // Marking the bit here is what stops a later get from replacing the assigned ID with
            // the table value.
            if ((_mask0 & 1) == 0)
            {
                _mask0 ++;
            }

            _ID = value;
        }
    }

    private int _StoreId;

    public int StoreId
    {
        get
        {
            // StoreId is bit 1. With _mask0 = 1 (only ID loaded), (1 >> 1) & 1 is 0, so the column
            // is read and _mask0 becomes 3.
            if ((_mask0 >> 1 & 1) == 0)
            {
                _mask0 += 2;
                _StoreId = this.GetLuaTableValueTemplete<int>(_lt,"StoreId");
            }

            return _StoreId;
        }
        set
        {
            if ((_mask0 >> 1 & 1) == 0)
            {
                _mask0 += 2;
            }

            _StoreId = value;
        }
    }

    private int _RandShop;

    public int RandShop
    {
        get
        {
            // RandShop uses bit 2 (4). If _mask0 is 3, (3 >> 2) & 1 is 0, so the read runs and
            // _mask0 becomes 7.
            if ((_mask0 >> 2 & 1) == 0)
            {
                _mask0 += 4;
                _RandShop = this.GetLuaTableValueTemplete<int>(_lt,"RandShop");
            }

            return _RandShop;
        }
        set
        {
            if ((_mask0 >> 2 & 1) == 0)
            {
                _mask0 += 4;
            }

            _RandShop = value;
        }
    }

    private int _TabIndex;

    public int TabIndex
    {
        get
        {
            // TabIndex and SubTabIndex are separate columns with separate bits, 3 and 4, so
            // reading one does not load the other.
            if ((_mask0 >> 3 & 1) == 0)
            {
                _mask0 += 8;
                _TabIndex = this.GetLuaTableValueTemplete<int>(_lt,"TabIndex");
            }

            return _TabIndex;
        }
        set
        {
            if ((_mask0 >> 3 & 1) == 0)
            {
                _mask0 += 8;
            }

            _TabIndex = value;
        }
    }

    private int _SubTabIndex;

    public int SubTabIndex
    {
        get
        {
            if ((_mask0 >> 4 & 1) == 0)
            {
                _mask0 += 16;
                _SubTabIndex = this.GetLuaTableValueTemplete<int>(_lt,"SubTabIndex");
            }

            return _SubTabIndex;
        }
        set
        {
            if ((_mask0 >> 4 & 1) == 0)
            {
                _mask0 += 16;
            }

            _SubTabIndex = value;
        }
    }

    private int _OrderID;

    public int OrderID
    {
        get
        {
            if ((_mask0 >> 5 & 1) == 0)
            {
                _mask0 += 32;
                // OrderID's flag is bit 5 (32). This read happens at most once per instance, and
                // never if the property is assigned first.
                _OrderID = this.GetLuaTableValueTemplete<int>(_lt,"OrderID");
            }

            return _OrderID;
        }
        set
        {
            if ((_mask0 >> 5 & 1) == 0)
            {
                _mask0 += 32;
            }

            _OrderID = value;
        }
    }

    private int _ItemID;

    public int ItemID
    {
        get
        {
            if ((_mask0 >> 6 & 1) == 0)
            {
                _mask0 += 64;
                _ItemID = this.GetLuaTableValueTemplete<int>(_lt,"ItemID");
            }

            return _ItemID;
        }
        set
        {
            if ((_mask0 >> 6 & 1) == 0)
            {
                _mask0 += 64;
            }

            _ItemID = value;
        }
    }

    private int _Num;

    public int Num
    {
        get
        {
            // Num is bit 7, and its flag 128 sits in the low byte with the seven before it.
            // Reading every property from ID through Num therefore leaves _mask0 at 255.
            if ((_mask0 >> 7 & 1) == 0)
            {
                _mask0 += 128;
                _Num = this.GetLuaTableValueTemplete<int>(_lt,"Num");
            }

            return _Num;
        }
        set
        {
            if ((_mask0 >> 7 & 1) == 0)
            {
                _mask0 += 128;
            }

            _Num = value;
        }
    }

    private string _Icon;

    public string Icon
    {
        get
        {
            if ((_mask0 >> 8 & 1) == 0)
            {
                _mask0 += 256;
                // Icon is the only string property in this class and, at bit 8 (256), the first
                // flag beyond the low byte. It comes from GetLuaTableString rather than the
                // generic value reader.
                _Icon = GetLuaTableString(_lt,"Icon");
            }

            return _Icon;
        }
        set
        {
            if ((_mask0 >> 8 & 1) == 0)
            {
                _mask0 += 256;
            }

            _Icon = value;
        }
    }

    private int _MoneyType;

    public int MoneyType
    {
        get
        {
            if ((_mask0 >> 9 & 1) == 0)
            {
                _mask0 += 512;
                _MoneyType = this.GetLuaTableValueTemplete<int>(_lt,"MoneyType");
            }

            return _MoneyType;
        }
        set
        {
            if ((_mask0 >> 9 & 1) == 0)
            {
                _mask0 += 512;
            }

            _MoneyType = value;
        }
    }

    private int _Price;

    public int Price
    {
        get
        {
            if ((_mask0 >> 10 & 1) == 0)
            {
                _mask0 += 1024;
                // Price, bit 10 (1024), is cached as an int, like every numeric column here except
                // Discount.
                _Price = this.GetLuaTableValueTemplete<int>(_lt,"Price");
            }

            return _Price;
        }
        set
        {
            if ((_mask0 >> 10 & 1) == 0)
            {
                _mask0 += 1024;
            }

            _Price = value;
        }
    }

    private int _BuyType;

    public int BuyType
    {
        get
        {
            if ((_mask0 >> 11 & 1) == 0)
            {
                _mask0 += 2048;
                _BuyType = this.GetLuaTableValueTemplete<int>(_lt,"BuyType");
            }

            return _BuyType;
        }
        set
        {
            if ((_mask0 >> 11 & 1) == 0)
            {
                _mask0 += 2048;
            }

            _BuyType = value;
        }
    }

    private int _CostItemID;

    public int CostItemID
    {
        get
        {
            if ((_mask0 >> 12 & 1) == 0)
            {
                _mask0 += 4096;
                // CostItemID, bit 12 (4096), is fetched independently of MoneyType and Price, so
                // reading Price does not load it.
                _CostItemID = this.GetLuaTableValueTemplete<int>(_lt,"CostItemID");
            }

            return _CostItemID;
        }
        set
        {
            if ((_mask0 >> 12 & 1) == 0)
            {
                _mask0 += 4096;
            }

            _CostItemID = value;
        }
    }

    private int _OldPrice;

    public int OldPrice
    {
        get
        {
            if ((_mask0 >> 13 & 1) == 0)
            {
                _mask0 += 8192;
                // OldPrice uses bit 13 (8192) and its own column, separate from Price.
                _OldPrice = this.GetLuaTableValueTemplete<int>(_lt,"OldPrice");
            }

            return _OldPrice;
        }
        set
        {
            if ((_mask0 >> 13 & 1) == 0)
            {
                _mask0 += 8192;
            }

            _OldPrice = value;
        }
    }

    private int _CareerLimit;

    public int CareerLimit
    {
        get
        {
            if ((_mask0 >> 14 & 1) == 0)
            {
                _mask0 += 16384;
                // CareerLimit, bit 14 (16384), is read as a single int.
                _CareerLimit = this.GetLuaTableValueTemplete<int>(_lt,"CareerLimit");
            }

            return _CareerLimit;
        }
        set
        {
            if ((_mask0 >> 14 & 1) == 0)
            {
                _mask0 += 16384;
            }

            _CareerLimit = value;
        }
    }

    private float _Discount;

    public float Discount
    {
        get
        {
            if ((_mask0 >> 15 & 1) == 0)
            {
                _mask0 += 32768;
                // Discount is the only float here, read through GetLuaTableValueTemplete<float>.
                // Its flag is bit 15 (32768).
                _Discount = this.GetLuaTableValueTemplete<float>(_lt,"Discount");
            }

            return _Discount;
        }
        set
        {
            if ((_mask0 >> 15 & 1) == 0)
            {
                _mask0 += 32768;
            }

            _Discount = value;
        }
    }

    private int _LimitItemNum;

    public int LimitItemNum
    {
        get
        {
            if ((_mask0 >> 16 & 1) == 0)
            {
                _mask0 += 65536;
                // LimitItemNum is a single int at bit 16 (65536), distinct from the list columns
                // that follow.
                _LimitItemNum = this.GetLuaTableValueTemplete<int>(_lt,"LimitItemNum");
            }

            return _LimitItemNum;
        }
        set
        {
            if ((_mask0 >> 16 & 1) == 0)
            {
                _mask0 += 65536;
            }

            _LimitItemNum = value;
        }
    }

    private System.Collections.Generic.List<int> _LimitLevel;

    public System.Collections.Generic.List<int> LimitLevel
    {
        get
        {
            if ((_mask0 >> 17 & 1) == 0)
            {
                _mask0 += 131072;
                // LimitLevel, bit 17 (131072), is the first list property. The getter caches the
                // list reference, so every later get returns that same instance.
                _LimitLevel = this.GetLuaTable1DListTemplete<int>(_lt,"LimitLevel");
            }

            return _LimitLevel;
        }
        set
        {
            if ((_mask0 >> 17 & 1) == 0)
            {
                _mask0 += 131072;
            }

            _LimitLevel = value;
        }
    }

    private System.Collections.Generic.List<int> _LimitVipLevel;

    public System.Collections.Generic.List<int> LimitVipLevel
    {
        get
        {
            if ((_mask0 >> 18 & 1) == 0)
            {
                _mask0 += 262144;
                // LimitVipLevel, bit 18 (262144), is a separate list from LimitLevel and loads on
                // its own first get.
                _LimitVipLevel = this.GetLuaTable1DListTemplete<int>(_lt,"LimitVipLevel");
            }

            return _LimitVipLevel;
        }
        set
        {
            if ((_mask0 >> 18 & 1) == 0)
            {
                _mask0 += 262144;
            }

            _LimitVipLevel = value;
        }
    }

    private int _ShowType;

    public int ShowType
    {
        get
        {
            if ((_mask0 >> 19 & 1) == 0)
            {
                _mask0 += 524288;
                _ShowType = this.GetLuaTableValueTemplete<int>(_lt,"ShowType");
            }

            return _ShowType;
        }
        set
        {
            if ((_mask0 >> 19 & 1) == 0)
            {
                _mask0 += 524288;
            }

            _ShowType = value;
        }
    }

    private int _RefreshID;

    public int RefreshID
    {
        get
        {
            if ((_mask0 >> 20 & 1) == 0)
            {
                _mask0 += 1048576;
                // RefreshID, bit 20 (1048576), is read from this row as an int.
                _RefreshID = this.GetLuaTableValueTemplete<int>(_lt,"RefreshID");
            }

            return _RefreshID;
        }
        set
        {
            if ((_mask0 >> 20 & 1) == 0)
            {
                _mask0 += 1048576;
            }

            _RefreshID = value;
        }
    }

    private System.Collections.Generic.List<int> _ActivityDiscount;

    public System.Collections.Generic.List<int> ActivityDiscount
    {
        get
        {
            if ((_mask0 >> 21 & 1) == 0)
            {
                _mask0 += 2097152;
                _ActivityDiscount = this.GetLuaTable1DListTemplete<int>(_lt,"ActivityDiscount");
            }

            return _ActivityDiscount;
        }
        set
        {
            // Assigning a list stores the given reference as is, including null, and marks bit 21
            // so the table list is not loaded afterwards.
            if ((_mask0 >> 21 & 1) == 0)
            {
                _mask0 += 2097152;
            }

            _ActivityDiscount = value;
        }
    }

    private System.Collections.Generic.List<int> _PreConditionTaskList;

    public System.Collections.Generic.List<int> PreConditionTaskList
    {
        get
        {
            if ((_mask0 >> 22 & 1) == 0)
            {
                _mask0 += 4194304;
                // PreConditionTaskList, bit 22 (4194304), is loaded as a flat int list, like the
                // other three list columns.
                _PreConditionTaskList = this.GetLuaTable1DListTemplete<int>(_lt,"PreConditionTaskList");
            }

            return _PreConditionTaskList;
        }
        set
        {
            if ((_mask0 >> 22 & 1) == 0)
            {
                _mask0 += 4194304;
            }

            _PreConditionTaskList = value;
        }
    }

    private int _IsHide;

    public int IsHide
    {
        get
        {
            if ((_mask0 >> 23 & 1) == 0)
            {
                _mask0 += 8388608;
                // IsHide is read as an int, not a bool, at bit 23 (8388608).
                _IsHide = this.GetLuaTableValueTemplete<int>(_lt,"IsHide");
            }

            return _IsHide;
        }
        set
        {
            if ((_mask0 >> 23 & 1) == 0)
            {
                _mask0 += 8388608;
            }

            _IsHide = value;
        }
    }

    private int _Type;

    public int Type
    {
        get
        {
            if ((_mask0 >> 24 & 1) == 0)
            {
                // Type holds the highest flag, bit 24 (16777216). Once all 25 getters have run,
                // every tested bit is 1 and no reader is called again.
                _mask0 += 16777216;
                _Type = this.GetLuaTableValueTemplete<int>(_lt,"Type");
            }

            return _Type;
        }
        set
        {
            if ((_mask0 >> 24 & 1) == 0)
            {
                _mask0 += 16777216;
            }

            _Type = value;
        }
    }
}
