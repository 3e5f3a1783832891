/*
 * Provides one pet text entry, an ID and a Descript string, each read from the inherited Lua table
 * _lt on its first get and then cached.
 */
using UnityEngine;
using UnityEngine;
	
public class ConfigPetlanguage : ConfigBase
{
    /// <summary>
    /// Bit 0 marks ID as loaded or set, and bit 1 does the same for Descript. Nothing in this class
    /// clears either bit.
    /// </summary>
    private int _mask0;
    private string _Descript;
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
    public string Descript 
    {
        get
        {
            if ((_mask0 >> 1 & 1) == 0)
            {
                _mask0 += 2;
                _Descript = GetLuaTableString(_lt, "Descript");
            }
            return _Descript; 
        }
        set            
        {
            if ((_mask0 >> 1 & 1) == 0)
            {
                _mask0 += 2;
            }
            _Descript = value; 
        }
    }
}
