/*
 * Holds one row of a Lua config table and exposes twenty-two of its entries, integers and strings
 * only, as properties. Each property fetches its key from the inherited _lt on first read. _mask0
 * serves as a set of loaded flags: property n owns bit n, from ID at bit 0 up to forfree at bit
 * 21. A getter sets its bit and then reads the table, so repeated reads cost one lookup in total.
 * A setter sets the bit as well, after which the table is never consulted for that property on
 * this instance. Reading one property never loads another.
 */
using System;
using UnityEngine;

public class ConfigWorldbossconfig : ConfigBase
{
	/// <summary>
	/// Twenty-two of the 32 bits are in use. After every property is touched, _mask0 equals
	/// 4194303, which is 2 to the 22nd minus 1.
	/// </summary>
	private int _mask0;



	private string _name;
	private int _level;
	private int _dungeonid;
	private int _mapconfig;
	/// <summary>
	/// Strings such as this are kept exactly as the table holds them, and no parsing into numbers
	/// or lists is done in this class.
	/// </summary>
	private string _coordinate;
	private int _updatetime;
	private int _monsterid;
	private string _drop;
	private string _join_drop;
	private string _dropshow;
	private string _info;
	private int _livenpc;
	private int _dienpc;
	private int _playerlvllimit;
	private int _norewardlvl;
	private int _Type;
	private string _VIPneed;
	private int _Floor;
	private string _floorshow;
	private string _modelpara;
	private int _forfree;


    // ID
    public override int ID
    {
        // Because ID is an override, ConfigBase code that reads the property ID also triggers this
        // lazy load. Code that touches _ID directly sees whatever it currently holds.
        get
        {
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
// Setting the bit first means an ID assigned before any read sticks, and the getter then returns
// it without consulting _lt.
_mask0+=1<<0;
            }
            _ID = value;
        }
    }	
	
	public string name
	{
        get
        {
            if ((_mask0 & 1<< 1) == 0)
            {
               {
_mask0 +=1<<1;
                // Keys are case-sensitive Lua strings. This one is lower-case name, while Type and
                // Floor further down use capitals, and each must match the table exactly.
                _name = GetLuaTableString(_lt, "name");
} 
            }
            return _name;
        }
        set
        {
            if ((_mask0 & 1<< 1) == 0)
            {
_mask0+=1<<1;
            }
            _name = value;
        }
	}
	
	public int level
	{
        get
        {
            if ((_mask0 & 1<< 2) == 0)
            {
               {
_mask0 +=1<<2;
                _level = this.GetLuaTableValueTemplete<System.Int32>(_lt, "level");
} 
            }
            return _level;
        }
        set
        {
            if ((_mask0 & 1<< 2) == 0)
            {
_mask0+=1<<2;
            }
            _level = value;
        }
	}
	
	public int dungeonid
	{
        get
        {
            // Bit 3 has value 8. For a fresh instance where only ID and level were read, _mask0 is
            // 5 and 5 & 8 = 0, so dungeonid is fetched and _mask0 becomes 13.
            if ((_mask0 & 1<< 3) == 0)
            {
               {
_mask0 +=1<<3;
                _dungeonid = this.GetLuaTableValueTemplete<System.Int32>(_lt, "dungeonid");
} 
            }
            return _dungeonid;
        }
        set
        {
            if ((_mask0 & 1<< 3) == 0)
            {
_mask0+=1<<3;
            }
            _dungeonid = value;
        }
	}
	
	public int mapconfig
	{
        get
        {
            if ((_mask0 & 1<< 4) == 0)
            {
               {
_mask0 +=1<<4;
                _mapconfig = this.GetLuaTableValueTemplete<System.Int32>(_lt, "mapconfig");
} 
            }
            return _mapconfig;
        }
        set
        {
            if ((_mask0 & 1<< 4) == 0)
            {
_mask0+=1<<4;
            }
            _mapconfig = value;
        }
	}
	
	public string coordinate
	{
        get
        {
            if ((_mask0 & 1<< 5) == 0)
            {
               {
_mask0 +=1<<5;
                _coordinate = GetLuaTableString(_lt, "coordinate");
} 
            }
            return _coordinate;
        }
        set
        {
            if ((_mask0 & 1<< 5) == 0)
            {
_mask0+=1<<5;
            }
            _coordinate = value;
        }
	}
	
	public int updatetime
	{
        get
        {
            if ((_mask0 & 1<< 6) == 0)
            {
               {
_mask0 +=1<<6;
                // Loaded as a plain Int32, and any unit or scale is left to callers.
                _updatetime = this.GetLuaTableValueTemplete<System.Int32>(_lt, "updatetime");
} 
            }
            return _updatetime;
        }
        set
        {
            if ((_mask0 & 1<< 6) == 0)
            {
_mask0+=1<<6;
            }
            _updatetime = value;
        }
	}
	
	public int monsterid
	{
        get
        {
            if ((_mask0 & 1<< 7) == 0)
            {
               {
_mask0 +=1<<7;
                _monsterid = this.GetLuaTableValueTemplete<System.Int32>(_lt, "monsterid");
} 
            }
            return _monsterid;
        }
        set
        {
            if ((_mask0 & 1<< 7) == 0)
            {
_mask0+=1<<7;
            }
            _monsterid = value;
        }
	}
	
	public string drop
	{
        get
        {
            if ((_mask0 & 1<< 8) == 0)
            {
               {
_mask0 +=1<<8;
                // drop, join_drop and dropshow are three separate keys with their own bits (8, 9
                // and 10), so each is fetched on its own first read.
                _drop = GetLuaTableString(_lt, "drop");
} 
            }
            return _drop;
        }
        set
        {
            if ((_mask0 & 1<< 8) == 0)
            {
_mask0+=1<<8;
            }
            _drop = value;
        }
	}
	
	public string join_drop
	{
        get
        {
            if ((_mask0 & 1<< 9) == 0)
            {
               {
_mask0 +=1<<9;
                _join_drop = GetLuaTableString(_lt, "join_drop");
} 
            }
            return _join_drop;
        }
        set
        {
            if ((_mask0 & 1<< 9) == 0)
            {
_mask0+=1<<9;
            }
            _join_drop = value;
        }
	}
	
	public string dropshow
	{
        get
        {
            if ((_mask0 & 1<< 10) == 0)
            {
               {
_mask0 +=1<<10;
                _dropshow = GetLuaTableString(_lt, "dropshow");
} 
            }
            return _dropshow;
        }
        set
        {
            if ((_mask0 & 1<< 10) == 0)
            {
_mask0+=1<<10;
            }
            _dropshow = value;
        }
	}
	
	public string info
	{
        get
        {
            if ((_mask0 & 1<< 11) == 0)
            {
               {
_mask0 +=1<<11;
                // info uses bit 11, value 2048.
                _info = GetLuaTableString(_lt, "info");
} 
            }
            return _info;
        }
        set
        {
            if ((_mask0 & 1<< 11) == 0)
            {
_mask0+=1<<11;
            }
            _info = value;
        }
	}
	
	public int livenpc
	{
        get
        {
            if ((_mask0 & 1<< 12) == 0)
            {
               {
_mask0 +=1<<12;
                // livenpc and dienpc are separate Int32 keys on bits 12 and 13.
                _livenpc = this.GetLuaTableValueTemplete<System.Int32>(_lt, "livenpc");
} 
            }
            return _livenpc;
        }
        set
        {
            if ((_mask0 & 1<< 12) == 0)
            {
_mask0+=1<<12;
            }
            _livenpc = value;
        }
	}
	
	public int dienpc
	{
        get
        {
            if ((_mask0 & 1<< 13) == 0)
            {
               {
_mask0 +=1<<13;
                _dienpc = this.GetLuaTableValueTemplete<System.Int32>(_lt, "dienpc");
} 
            }
            return _dienpc;
        }
        set
        {
            if ((_mask0 & 1<< 13) == 0)
            {
_mask0+=1<<13;
            }
            _dienpc = value;
        }
	}
	
	public int playerlvllimit
	{
        get
        {
            if ((_mask0 & 1<< 14) == 0)
            {
               {
_mask0 +=1<<14;
                // playerlvllimit and norewardlvl, on bits 14 and 15, are read independently, and
                // nothing here compares them.
                _playerlvllimit = this.GetLuaTableValueTemplete<System.Int32>(_lt, "playerlvllimit");
} 
            }
            return _playerlvllimit;
        }
        set
        {
            if ((_mask0 & 1<< 14) == 0)
            {
_mask0+=1<<14;
            }
            _playerlvllimit = value;
        }
	}
	
	public int norewardlvl
	{
        get
        {
            if ((_mask0 & 1<< 15) == 0)
            {
               {
_mask0 +=1<<15;
                _norewardlvl = this.GetLuaTableValueTemplete<System.Int32>(_lt, "norewardlvl");
} 
            }
            return _norewardlvl;
        }
        set
        {
            if ((_mask0 & 1<< 15) == 0)
            {
_mask0+=1<<15;
            }
            _norewardlvl = value;
        }
	}
	
	public int Type
	{
        get
        {
            if ((_mask0 & 1<< 16) == 0)
            {
               {
_mask0 +=1<<16;
                // Type is bit 16, value 65536, the first flag above the low 16 bits.
                _Type = this.GetLuaTableValueTemplete<System.Int32>(_lt, "Type");
} 
            }
            return _Type;
        }
        set
        {
            if ((_mask0 & 1<< 16) == 0)
            {
_mask0+=1<<16;
            }
            _Type = value;
        }
	}
	
	public string VIPneed
	{
        get
        {
            if ((_mask0 & 1<< 17) == 0)
            {
               {
_mask0 +=1<<17;
                // VIPneed is fetched as a string, not an integer, so any conversion is up to the
                // caller.
                _VIPneed = GetLuaTableString(_lt, "VIPneed");
} 
            }
            return _VIPneed;
        }
        set
        {
            if ((_mask0 & 1<< 17) == 0)
            {
_mask0+=1<<17;
            }
            _VIPneed = value;
        }
	}
	
	public int Floor
	{
        get
        {
            if ((_mask0 & 1<< 18) == 0)
            {
               {
_mask0 +=1<<18;
                // Floor (integer, bit 18) and floorshow (string, bit 19) are distinct keys that
                // load separately.
                _Floor = this.GetLuaTableValueTemplete<System.Int32>(_lt, "Floor");
} 
            }
            return _Floor;
        }
        set
        {
            if ((_mask0 & 1<< 18) == 0)
            {
_mask0+=1<<18;
            }
            _Floor = value;
        }
	}
	
	public string floorshow
	{
        get
        {
            if ((_mask0 & 1<< 19) == 0)
            {
               {
_mask0 +=1<<19;
                _floorshow = GetLuaTableString(_lt, "floorshow");
} 
            }
            return _floorshow;
        }
        set
        {
            if ((_mask0 & 1<< 19) == 0)
            {
_mask0+=1<<19;
            }
            _floorshow = value;
        }
	}
	
	public string modelpara
	{
        get
        {
            if ((_mask0 & 1<< 20) == 0)
            {
               {
_mask0 +=1<<20;
                // Returned as the raw string from the table.
                _modelpara = GetLuaTableString(_lt, "modelpara");
} 
            }
            return _modelpara;
        }
        set
        {
            if ((_mask0 & 1<< 20) == 0)
            {
_mask0+=1<<20;
            }
            _modelpara = value;
        }
	}
	
	public int forfree
	{
        get
        {
            // Bit 21, value 2097152, is the highest flag in use, so a further property would take
            // bit 22.
            if ((_mask0 & 1<< 21) == 0)
            {
               {
_mask0 +=1<<21;
                _forfree = this.GetLuaTableValueTemplete<System.Int32>(_lt, "forfree");
} 
            }
            return _forfree;
        }
        set
        {
            if ((_mask0 & 1<< 21) == 0)
            {
// As in every setter here, += only runs while the bit is clear, so it acts like a bitwise OR and
// cannot carry into bit 22.
_mask0+=1<<21;
            }
            _forfree = value;
        }
	}
	
}
