/*
 * Holds one poetry library row: an ID, an int Poetry value and the Leader and Member strings. Each
 * is read from the inherited Lua table _lt on its first get and cached, with bits 0 to 3 of _mask0
 * marking what is already held.
 */
using UnityEngine;
using UnityEngine;
	
public class ConfigPoetrylibrary : ConfigBase
{
    /// <summary>
    /// Bit values: 1 is ID, 2 is Poetry, 4 is Leader and 8 is Member. A mask of 12 means only the
    /// two strings are cached.
    /// </summary>
    private int _mask0;
    private int _Poetry;
    private string _Leader;
    private string _Member;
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
    public int Poetry 
    {
        get
        {
            if ((_mask0 >> 1 & 1) == 0)
            {
                _mask0 += 2;
                _Poetry = GetLuaTableValueTemplete<int>(_lt, "Poetry");
            }
            return _Poetry; 
        }
        set            
        {
            if ((_mask0 >> 1 & 1) == 0)
            {
                _mask0 += 2;
            }
            _Poetry = value; 
        }
    }
    public string Leader 
    {
        get
        {
            if ((_mask0 >> 2 & 1) == 0)
            {
                _mask0 += 4;
                // Leader and Member use the string reader instead of the value template, and each
                // is fetched under its own key.
                _Leader = GetLuaTableString(_lt, "Leader");
            }
            return _Leader; 
        }
        set            
        {
            if ((_mask0 >> 2 & 1) == 0)
            {
                _mask0 += 4;
            }
            _Leader = value; 
        }
    }
    public string Member 
    {
        get
        {
            if ((_mask0 >> 3 & 1) == 0)
            {
                _mask0 += 8;
                _Member = GetLuaTableString(_lt, "Member");
            }
            return _Member; 
        }
        set            
        {
            if ((_mask0 >> 3 & 1) == 0)
            {
                // Setting bit 3 before any read means the table's Member string is never fetched
                // for this instance.
                _mask0 += 8;
            }
            _Member = value; 
        }
    }
}
