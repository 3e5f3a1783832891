/*
 * Represents one product row with fifteen properties. These include name, description and icon
 * strings, a float Price beside an int Price2, worth and type values, a SaleList of ints, and
 * present and message settings. Each property reads its own key from the inherited Lua table _lt
 * on its first get and then returns the cached field. Bits 0 to 14 of _mask0, in declaration
 * order, mark which fields are final. Setters set the same bit, so an assigned value is never
 * overwritten by a later lazy load.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine;
	
public class ConfigProduct : ConfigBase
{
    /// <summary>
    /// Bit n belongs to the nth property in declaration order, and a full mask is 32767. For
    /// example, after Name, Price and Icon are read the mask is 2 + 8 + 512 = 522. Type then tests
    /// (522 &gt;&gt; 7) &amp; 1 == 0 and reads its key.
    /// </summary>
    private int _mask0;
    private string _Name;
    private string _Desc;
    private float _Price;
    private int _Price2;
    private int _Worth;
    private int _Worth2;
    private int _Type;
    private int _TypeId;
    private string _Icon;
    private List<int> _SaleList;
    private int _FirstDiscount;
    private int _PresentType;
    private int _Present;
    private int _SystemMessage;
    public override int ID 
    {
        get
        {
            if ((_mask0 & 1) == 0)
            {
                _mask0++;
                // ID overrides the base property but stores its value in the inherited _ID field,
                // guarded by bit 0 of this class's mask.
                _ID = GetLuaTableValueTemplete<int>(_lt, "ID");
            }
            return _ID; 
        }
        set            
        {
            if ((_mask0 & 1) == 0)
            {
                _mask0++;
            }
            _ID = value; 
        }
    }
    public string Name 
    {
        get
        {
            if ((_mask0 >> 1 & 1) == 0)
            {
                _mask0 += 2;
                // Name, Desc and Icon use the string reader. Every other scalar here uses the
                // value template.
                _Name = GetLuaTableString(_lt, "Name");
            }
            return _Name; 
        }
        set            
        {
            if ((_mask0 >> 1 & 1) == 0)
            {
                _mask0 += 2;
            }
            _Name = value; 
        }
    }
    public string Desc 
    {
        get
        {
            if ((_mask0 >> 2 & 1) == 0)
            {
                _mask0 += 4;
                _Desc = GetLuaTableString(_lt, "Desc");
            }
            return _Desc; 
        }
        set            
        {
            if ((_mask0 >> 2 & 1) == 0)
            {
                _mask0 += 4;
            }
            _Desc = value; 
        }
    }
    public float Price 
    {
        get
        {
            if ((_mask0 >> 3 & 1) == 0)
            {
                _mask0 += 8;
                // Price is requested as float, while Price2, Worth and Worth2 are requested as
                // int, so only Price can hold a fraction.
                _Price = GetLuaTableValueTemplete<float>(_lt, "Price");
            }
            return _Price; 
        }
        set            
        {
            if ((_mask0 >> 3 & 1) == 0)
            {
                _mask0 += 8;
            }
            _Price = value; 
        }
    }
    public int Price2 
    {
        get
        {
            if ((_mask0 >> 4 & 1) == 0)
            {
                _mask0 += 16;
                _Price2 = GetLuaTableValueTemplete<int>(_lt, "Price2");
            }
            return _Price2; 
        }
        set            
        {
            if ((_mask0 >> 4 & 1) == 0)
            {
                _mask0 += 16;
            }
            _Price2 = value; 
        }
    }
    public int Worth 
    {
        get
        {
            if ((_mask0 >> 5 & 1) == 0)
            {
                _mask0 += 32;
                _Worth = GetLuaTableValueTemplete<int>(_lt, "Worth");
            }
            return _Worth; 
        }
        set            
        {
            if ((_mask0 >> 5 & 1) == 0)
            {
                _mask0 += 32;
            }
            _Worth = value; 
        }
    }
    public int Worth2 
    {
        get
        {
            if ((_mask0 >> 6 & 1) == 0)
            {
                _mask0 += 64;
                _Worth2 = GetLuaTableValueTemplete<int>(_lt, "Worth2");
            }
            return _Worth2; 
        }
        set            
        {
            if ((_mask0 >> 6 & 1) == 0)
            {
                _mask0 += 64;
            }
            _Worth2 = value; 
        }
    }
    public int Type 
    {
        get
        {
            if ((_mask0 >> 7 & 1) == 0)
            {
                _mask0 += 128;
                // Type and TypeId are separate keys under bits 7 and 8, so each is fetched and
                // cached on its own.
                _Type = GetLuaTableValueTemplete<int>(_lt, "Type");
            }
            return _Type; 
        }
        set            
        {
            if ((_mask0 >> 7 & 1) == 0)
            {
                _mask0 += 128;
            }
            _Type = value; 
        }
    }
    public int TypeId 
    {
        get
        {
            if ((_mask0 >> 8 & 1) == 0)
            {
                _mask0 += 256;
                _TypeId = GetLuaTableValueTemplete<int>(_lt, "TypeId");
            }
            return _TypeId; 
        }
        set            
        {
            if ((_mask0 >> 8 & 1) == 0)
            {
                _mask0 += 256;
            }
            _TypeId = value; 
        }
    }
    public string Icon 
    {
        get
        {
            if ((_mask0 >> 9 & 1) == 0)
            {
                _mask0 += 512;
                _Icon = GetLuaTableString(_lt, "Icon");
            }
            return _Icon; 
        }
        set            
        {
            if ((_mask0 >> 9 & 1) == 0)
            {
                _mask0 += 512;
            }
            _Icon = value; 
        }
    }
    public List<int> SaleList 
    {
        get
        {
            if ((_mask0 >> 10 & 1) == 0)
            {
                _mask0 += 1024;
                // SaleList is the only list in this class. It is fetched with the 1D reader, and
                // the same instance is returned on later gets.
                _SaleList = GetLuaTable1DListTemplete<int>(_lt, "SaleList");
            }
            return _SaleList; 
        }
        set            
        {
            if ((_mask0 >> 10 & 1) == 0)
            {
                _mask0 += 1024;
            }
            _SaleList = value; 
        }
    }
    public int FirstDiscount 
    {
        get
        {
            if ((_mask0 >> 11 & 1) == 0)
            {
                _mask0 += 2048;
                // FirstDiscount, PresentType and Present use bits 11 to 13 (2048, 4096, 8192),
                // each loaded only when its own bit is clear.
                _FirstDiscount = GetLuaTableValueTemplete<int>(_lt, "FirstDiscount");
            }
            return _FirstDiscount; 
        }
        set            
        {
            if ((_mask0 >> 11 & 1) == 0)
            {
                _mask0 += 2048;
            }
            _FirstDiscount = value; 
        }
    }
    public int PresentType 
    {
        get
        {
            if ((_mask0 >> 12 & 1) == 0)
            {
                _mask0 += 4096;
                _PresentType = GetLuaTableValueTemplete<int>(_lt, "PresentType");
            }
            return _PresentType; 
        }
        set            
        {
            if ((_mask0 >> 12 & 1) == 0)
            {
                _mask0 += 4096;
            }
            _PresentType = value; 
        }
    }
    public int Present 
    {
        get
        {
            if ((_mask0 >> 13 & 1) == 0)
            {
                _mask0 += 8192;
                _Present = GetLuaTableValueTemplete<int>(_lt, "Present");
            }
            return _Present; 
        }
        set            
        {
            if ((_mask0 >> 13 & 1) == 0)
            {
                _mask0 += 8192;
            }
            _Present = value; 
        }
    }
    public int SystemMessage 
    {
        get
        {
            if ((_mask0 >> 14 & 1) == 0)
            {
                // Bit 14 (16384) is the highest flag used, so _mask0 stays within 0 to 32767.
                _mask0 += 16384;
                _SystemMessage = GetLuaTableValueTemplete<int>(_lt, "SystemMessage");
            }
            return _SystemMessage; 
        }
        set            
        {
            // Only bit 14 is added, so assigning SystemMessage leaves the cached state of the
            // other fourteen properties unchanged.
            if ((_mask0 >> 14 & 1) == 0)
            {
                _mask0 += 16384;
            }
            _SystemMessage = value; 
        }
    }
}
