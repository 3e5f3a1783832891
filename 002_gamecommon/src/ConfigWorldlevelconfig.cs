/*
 * Presents one Lua config row as eight integer properties. Each is read from the inherited _lt
 * with GetLuaTableValueTemplete<Int32> the first time it is needed and then kept in a private
 * field. _mask0 records loaded or assigned properties one bit each, from ID at bit 0 through
 * RShopGoldItemNum at bit 7. Setters also mark their bit, so a value stored by code takes
 * precedence over the table for the lifetime of the instance.
 */
using System;
using UnityEngine;

public class ConfigWorldlevelconfig : ConfigBase
{
	/// <summary>
	/// Eight flags fit in the low byte, so with all loaded _mask0 is 255.
	/// </summary>
	private int _mask0;



	/// <summary>
	/// StartDay and EndDay are loaded separately, and nothing in this class checks that one is not
	/// greater than the other.
	/// </summary>
	private int _StartDay;
	private int _EndDay;
	private int _WorldLevel;
	private int _NeiGongLevel;
	private int _PetAddExp;
	private int _RShopYuanItemNum;
	private int _RShopGoldItemNum;


    // ID
    public override int ID
    {
        get
        {
            // The bit is set before the lookup runs, so a lookup that throws leaves the bit set
            // and later reads return _ID as it stands.
            if ((_mask0 & 1<< 0) == 0)
            {
               {
_mask0 +=1<<0;
                _ID = this.GetLuaTableValueTemplete<System.Int32>(_lt, "ID");
} 
            }
            return _ID;
        }
        set
        {
            if ((_mask0 & 1<< 0) == 0)
            {
_mask0+=1<<0;
            }
            _ID = value;
        }
    }	
	
	public int StartDay
	{
        get
        {
            if ((_mask0 & 1<< 1) == 0)
            {
               {
_mask0 +=1<<1;
                _StartDay = this.GetLuaTableValueTemplete<System.Int32>(_lt, "StartDay");
} 
            }
            return _StartDay;
        }
        set
        {
            if ((_mask0 & 1<< 1) == 0)
            {
_mask0+=1<<1;
            }
            _StartDay = value;
        }
	}
	
	public int EndDay
	{
        get
        {
            if ((_mask0 & 1<< 2) == 0)
            {
               {
_mask0 +=1<<2;
                _EndDay = this.GetLuaTableValueTemplete<System.Int32>(_lt, "EndDay");
} 
            }
            return _EndDay;
        }
        set
        {
            if ((_mask0 & 1<< 2) == 0)
            {
_mask0+=1<<2;
            }
            _EndDay = value;
        }
	}
	
	public int WorldLevel
	{
        get
        {
            // Bit 3 is value 8. After only StartDay and EndDay were read, _mask0 = 6 and 6 & 8 =
            // 0, so the lookup runs, giving 14.
            if ((_mask0 & 1<< 3) == 0)
            {
               {
_mask0 +=1<<3;
                _WorldLevel = this.GetLuaTableValueTemplete<System.Int32>(_lt, "WorldLevel");
} 
            }
            return _WorldLevel;
        }
        set
        {
            if ((_mask0 & 1<< 3) == 0)
            {
_mask0+=1<<3;
            }
            _WorldLevel = value;
        }
	}
	
	public int NeiGongLevel
	{
        get
        {
            if ((_mask0 & 1<< 4) == 0)
            {
               {
_mask0 +=1<<4;
                _NeiGongLevel = this.GetLuaTableValueTemplete<System.Int32>(_lt, "NeiGongLevel");
} 
            }
            return _NeiGongLevel;
        }
        set
        {
            if ((_mask0 & 1<< 4) == 0)
            {
_mask0+=1<<4;
            }
            _NeiGongLevel = value;
        }
	}
	
	public int PetAddExp
	{
        get
        {
            if ((_mask0 & 1<< 5) == 0)
            {
               {
_mask0 +=1<<5;
                _PetAddExp = this.GetLuaTableValueTemplete<System.Int32>(_lt, "PetAddExp");
} 
            }
            return _PetAddExp;
        }
        set
        {
            if ((_mask0 & 1<< 5) == 0)
            {
_mask0+=1<<5;
            }
            _PetAddExp = value;
        }
	}
	
	public int RShopYuanItemNum
	{
        get
        {
            if ((_mask0 & 1<< 6) == 0)
            {
               {
_mask0 +=1<<6;
                // RShopYuanItemNum and RShopGoldItemNum take bits 6 and 7 (64 and 128) and load
                // independently of each other.
                _RShopYuanItemNum = this.GetLuaTableValueTemplete<System.Int32>(_lt, "RShopYuanItemNum");
} 
            }
            return _RShopYuanItemNum;
        }
        set
        {
            if ((_mask0 & 1<< 6) == 0)
            {
_mask0+=1<<6;
            }
            _RShopYuanItemNum = value;
        }
	}
	
	public int RShopGoldItemNum
	{
        get
        {
            if ((_mask0 & 1<< 7) == 0)
            {
               {
_mask0 +=1<<7;
                _RShopGoldItemNum = this.GetLuaTableValueTemplete<System.Int32>(_lt, "RShopGoldItemNum");
} 
            }
            return _RShopGoldItemNum;
        }
        set
        {
            // Assigning without a prior read still sets bit 7, so the getter afterwards returns
            // this value and not the table's.
            if ((_mask0 & 1<< 7) == 0)
            {
_mask0+=1<<7;
            }
            _RShopGoldItemNum = value;
        }
	}
	
}
