/*
 * Gives one preload entry, an ID, a sceneType int and a path string. Each is read from the
 * inherited Lua table _lt the first time it is read and cached, with bits in _mask0 marking loaded
 * or assigned fields.
 */
using UnityEngine;
using UnityEngine;
	
public class ConfigPreload : ConfigBase
{
    /// <summary>
    /// Bit values: 1 is ID, 2 is sceneType and 4 is path.
    /// </summary>
    private int _mask0;
    private int _sceneType;
    private string _path;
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
    public int sceneType 
    {
        get
        {
            if ((_mask0 >> 1 & 1) == 0)
            {
                _mask0 += 2;
                // The key strings match the property names exactly, including lower-case sceneType
                // and path, and Lua keys are case-sensitive.
                _sceneType = GetLuaTableValueTemplete<int>(_lt, "sceneType");
            }
            return _sceneType; 
        }
        set            
        {
            if ((_mask0 >> 1 & 1) == 0)
            {
                _mask0 += 2;
            }
            _sceneType = value; 
        }
    }
    public string path 
    {
        get
        {
            if ((_mask0 >> 2 & 1) == 0)
            {
                _mask0 += 4;
                _path = GetLuaTableString(_lt, "path");
            }
            return _path; 
        }
        set            
        {
            if ((_mask0 >> 2 & 1) == 0)
            {
                // Assigning path first sets bit 2, so a later get returns the assigned string and
                // not the table's.
                _mask0 += 4;
            }
            _path = value; 
        }
    }
}
