/*
 * Holds one config record whose keys are a level, a module name, a window name and four picture
 * names, each read lazily. A getter checks its bit in _mask0. Only on the first call does it set
 * the bit and copy the key out of the inherited _lt into a private field; after that the field is
 * returned directly. Setters share the same bits, so writing a property first means _lt is never
 * read for it.
 */
using System;
using UnityEngine;
using Debug = UnityEngine.Debug;
public class ConfigPayguide : ConfigBase
{
    public  override int ID  
    {
        get
        {
            if ((_mask0 & 1 << 0) == 0)
            {
                _mask0 |= 1 << 0; 
                _ID = GetLuaTableValueTemplete<System.Int32>(_lt,"ID");
            }
            return _ID;
        }
        set
        {
            if ((_mask0 & 1 << 0) == 0)
            {
                _mask0 |= 1 << 0; 
            }
            _ID = value;
        }
    }
    public Int32 Level  
    {
        get
        {
            if ((_mask0 & 1 << 1) == 0)
            {
                _mask0 |= 1 << 1; 
                // Level is requested as Int32; the six other keys besides ID are all strings.
                _Level = GetLuaTableValueTemplete<System.Int32>(_lt,"Level");
            }
            return _Level;
        }
        set
        {
            if ((_mask0 & 1 << 1) == 0)
            {
                _mask0 |= 1 << 1; 
            }
            _Level = value;
        }
    }
    public String moduleName  
    {
        get
        {
            if ((_mask0 & 1 << 2) == 0)
            {
                _mask0 |= 1 << 2; 
                _moduleName = GetLuaTableString(_lt, "moduleName");
            }
            return _moduleName;
        }
        set
        {
            if ((_mask0 & 1 << 2) == 0)
            {
                _mask0 |= 1 << 2; 
            }
            _moduleName = value;
        }
    }
    public String OpenWnd  
    {
        get
        {
            if ((_mask0 & 1 << 3) == 0)
            {
                _mask0 |= 1 << 3; 
                // OpenWnd is kept as the raw string from _lt; this class does not check or resolve
                // it.
                _OpenWnd = GetLuaTableString(_lt, "OpenWnd");
            }
            return _OpenWnd;
        }
        set
        {
            if ((_mask0 & 1 << 3) == 0)
            {
                _mask0 |= 1 << 3; 
            }
            _OpenWnd = value;
        }
    }
    public String CornerPic  
    {
        get
        {
            if ((_mask0 & 1 << 4) == 0)
            {
                _mask0 |= 1 << 4; 
                _CornerPic = GetLuaTableString(_lt, "CornerPic");
            }
            return _CornerPic;
        }
        set
        {
            if ((_mask0 & 1 << 4) == 0)
            {
                _mask0 |= 1 << 4; 
            }
            _CornerPic = value;
        }
    }
    public String TopPic  
    {
        get
        {
            if ((_mask0 & 1 << 5) == 0)
            {
                _mask0 |= 1 << 5; 
                // The four picture keys take bits 4 to 7 and are each loaded independently, so
                // reading TopPic does not fetch CornerPic or the others.
                _TopPic = GetLuaTableString(_lt, "TopPic");
            }
            return _TopPic;
        }
        set
        {
            if ((_mask0 & 1 << 5) == 0)
            {
                _mask0 |= 1 << 5; 
            }
            _TopPic = value;
        }
    }
    public String MiddlePic  
    {
        get
        {
            if ((_mask0 & 1 << 6) == 0)
            {
                _mask0 |= 1 << 6; 
                _MiddlePic = GetLuaTableString(_lt, "MiddlePic");
            }
            return _MiddlePic;
        }
        set
        {
            if ((_mask0 & 1 << 6) == 0)
            {
                _mask0 |= 1 << 6; 
            }
            _MiddlePic = value;
        }
    }
    public String BottomPic  
    {
        get
        {
            if ((_mask0 & 1 << 7) == 0)
            {
                _mask0 |= 1 << 7; 
                _BottomPic = GetLuaTableString(_lt, "BottomPic");
            }
            return _BottomPic;
        }
        // Writing BottomPic sets bit 7 as well, so a later get returns the written value, not the
        // one in _lt.
        set
        {
            if ((_mask0 & 1 << 7) == 0)
            {
                _mask0 |= 1 << 7; 
            }
            _BottomPic = value;
        }
    }
  /// <summary>
  /// With all eight bits set, the mask is 255. A fresh object starts at 0, so every first read goes
  /// to _lt.
  /// </summary>
  private Int32 _mask0;
  private Int32 _Level;
  private String _moduleName;
  private String _OpenWnd;
  private String _CornerPic;
  private String _TopPic;
  private String _MiddlePic;
  private String _BottomPic;
}
