/*
 * Represents one player growth row. It holds two experience totals, two equipment limits and five
 * int values keyed Warrior, Rogue, Mage, Priest and Hunter. Each property reads its own key from
 * the inherited Lua table _lt on its first get and caches it. Bits 0 to 9 of _mask0 record which
 * fields are final. A setter sets the same bit, so values assigned in code are not overwritten by
 * a later lazy load.
 */
using UnityEngine;
using UnityEngine;
	
public class ConfigPlayergrowth : ConfigBase
{
    /// <summary>
    /// Bit n belongs to the nth property in declaration order. For example, after ID, NeedExp and
    /// Mage are read the mask is 1 + 2 + 128 = 131. Warrior still tests (131 &gt;&gt; 5) &amp; 1 ==
    /// 0 and loads.
    /// </summary>
    private int _mask0;
    private ulong _NeedExp;
    private ulong _AllExp;
    private int _EquipStrengthLimit;
    private int _EquipComposeLimit;
    private int _Warrior;
    private int _Rogue;
    private int _Mage;
    private int _Priest;
    private int _Hunter;
    public override int ID 
    {
        get
        {
            if ((_mask0 & 1) == 0)
            {
                _mask0++;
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
    public ulong NeedExp 
    {
        get
        {
            if ((_mask0 >> 1 & 1) == 0)
            {
                _mask0 += 2;
                // NeedExp and AllExp are requested as ulong, so totals larger than int.MaxValue
                // fit.
                _NeedExp = GetLuaTableValueTemplete<ulong>(_lt, "NeedExp");
            }
            return _NeedExp; 
        }
        set            
        {
            if ((_mask0 >> 1 & 1) == 0)
            {
                _mask0 += 2;
            }
            _NeedExp = value; 
        }
    }
    public ulong AllExp 
    {
        get
        {
            if ((_mask0 >> 2 & 1) == 0)
            {
                _mask0 += 4;
                _AllExp = GetLuaTableValueTemplete<ulong>(_lt, "AllExp");
            }
            return _AllExp; 
        }
        set            
        {
            if ((_mask0 >> 2 & 1) == 0)
            {
                _mask0 += 4;
            }
            _AllExp = value; 
        }
    }
    public int EquipStrengthLimit 
    {
        get
        {
            if ((_mask0 >> 3 & 1) == 0)
            {
                _mask0 += 8;
                // EquipStrengthLimit and EquipComposeLimit are separate int keys guarded by bits 3
                // and 4. Reading one does not load the other.
                _EquipStrengthLimit = GetLuaTableValueTemplete<int>(_lt, "EquipStrengthLimit");
            }
            return _EquipStrengthLimit; 
        }
        set            
        {
            if ((_mask0 >> 3 & 1) == 0)
            {
                _mask0 += 8;
            }
            _EquipStrengthLimit = value; 
        }
    }
    public int EquipComposeLimit 
    {
        get
        {
            if ((_mask0 >> 4 & 1) == 0)
            {
                _mask0 += 16;
                _EquipComposeLimit = GetLuaTableValueTemplete<int>(_lt, "EquipComposeLimit");
            }
            return _EquipComposeLimit; 
        }
        set            
        {
            if ((_mask0 >> 4 & 1) == 0)
            {
                _mask0 += 16;
            }
            _EquipComposeLimit = value; 
        }
    }
    public int Warrior 
    {
        get
        {
            if ((_mask0 >> 5 & 1) == 0)
            {
                _mask0 += 32;
                // Warrior, Rogue, Mage, Priest and Hunter each read a key spelled exactly like the
                // property, under bits 5 to 9 (32 to 512).
                _Warrior = GetLuaTableValueTemplete<int>(_lt, "Warrior");
            }
            return _Warrior; 
        }
        set            
        {
            if ((_mask0 >> 5 & 1) == 0)
            {
                _mask0 += 32;
            }
            _Warrior = value; 
        }
    }
    public int Rogue 
    {
        get
        {
            if ((_mask0 >> 6 & 1) == 0)
            {
                _mask0 += 64;
                _Rogue = GetLuaTableValueTemplete<int>(_lt, "Rogue");
            }
            return _Rogue; 
        }
        set            
        {
            if ((_mask0 >> 6 & 1) == 0)
            {
                // Only bit 6 is added, so the cached state of the other properties is unchanged.
                _mask0 += 64;
            }
            _Rogue = value; 
        }
    }
    public int Mage 
    {
        get
        {
            if ((_mask0 >> 7 & 1) == 0)
            {
                _mask0 += 128;
                _Mage = GetLuaTableValueTemplete<int>(_lt, "Mage");
            }
            return _Mage; 
        }
        set            
        {
            if ((_mask0 >> 7 & 1) == 0)
            {
                _mask0 += 128;
            }
            _Mage = value; 
        }
    }
    public int Priest 
    {
        get
        {
            if ((_mask0 >> 8 & 1) == 0)
            {
                _mask0 += 256;
                _Priest = GetLuaTableValueTemplete<int>(_lt, "Priest");
            }
            return _Priest; 
        }
        set            
        {
            if ((_mask0 >> 8 & 1) == 0)
            {
                _mask0 += 256;
            }
            _Priest = value; 
        }
    }
    public int Hunter 
    {
        get
        {
            if ((_mask0 >> 9 & 1) == 0)
            {
                _mask0 += 512;
                _Hunter = GetLuaTableValueTemplete<int>(_lt, "Hunter");
            }
            return _Hunter; 
        }
        set            
        {
            if ((_mask0 >> 9 & 1) == 0)
            {
                // Bit 9 (512) is the highest flag here, so _mask0 stays within 0 to 1023.
                _mask0 += 512;
            }
            _Hunter = value; 
        }
    }
}
