/*
 * Wraps one row of a configuration table, fetching each column from the inherited _lt on first
 * read and caching it in a backing field. _mask0 carries one flag per property, 21 in all, set by
 * either the first get or any set; once set, the getter never consults _lt again for that
 * property. Columns come in three shapes: integers via GetLuaTableValueTemplete<int>, strings via
 * GetLuaTableString, and the six EffectList columns as List<int> via
 * GetLuaTable1DListTemplete<int>. Numbered pairs such as EffectString1 and EffectList1 are
 * separate columns with separate flags and load independently.
 */
using UnityEngine;
using System.Collections.Generic;  //导入系统集合泛形的类

public class ConfigFormationconfig : ConfigBase
{
    /// <summary>
    /// Lazy-load flags. The bits run from 1 (ID) to 1048576 (1&lt;&lt;20, WuXingType), so 21 of the
    /// int's 32 bits are in use and 11 remain for further properties.
    /// </summary>
    private int _mask0 = 0;

    public override int ID
    {
        get
        {
            // On the first read only, the flag is set, then the value under the key "ID" is looked
            // up and stored in _ID; every later read skips straight to the return.
            if ((_mask0 & 1) == 0) { _mask0 |= 1; _ID = GetLuaTableValueTemplete<int>(_lt, "ID"); }
            return _ID;
        }
        // Setting the flag along with the value keeps the next get from reloading ID out of _lt
        // and discarding the assignment.
        set { if ((_mask0 & 1) == 0) { _mask0 |= 1; } _ID = value; }
    }

    private string _Name;
    public string Name
    {
        get
        {
            if ((_mask0 & 2) == 0) { _mask0 |= 2; _Name = GetLuaTableString(_lt, "Name"); }
            return _Name;
        }
        set { if ((_mask0 & 2) == 0) { _mask0 |= 2; } _Name = value; }
    }

    private int _OpenLevel;
    public int OpenLevel
    {
        get
        {
            // Read as an int; if OpenLevel is assigned before its first read, this lookup never
            // happens for this object.
            if ((_mask0 & 4) == 0) { _mask0 |= 4; _OpenLevel = GetLuaTableValueTemplete<int>(_lt, "OpenLevel"); }
            return _OpenLevel;
        }
        set { if ((_mask0 & 4) == 0) { _mask0 |= 4; } _OpenLevel = value; }
    }

    private string _NeedItem;
    public string NeedItem
    {
        get
        {
            // NeedItem stays a plain string; nothing here splits or converts it.
            if ((_mask0 & 8) == 0) { _mask0 |= 8; _NeedItem = GetLuaTableString(_lt, "NeedItem"); }
            return _NeedItem;
        }
        set { if ((_mask0 & 8) == 0) { _mask0 |= 8; } _NeedItem = value; }
    }

    private string _Icon;
    public string Icon
    {
        get
        {
            if ((_mask0 & 16) == 0) { _mask0 |= 16; _Icon = GetLuaTableString(_lt, "Icon"); }
            return _Icon;
        }
        set { if ((_mask0 & 16) == 0) { _mask0 |= 16; } _Icon = value; }
    }

    private string _IconInTeam;
    public string IconInTeam
    {
        get
        {
            if ((_mask0 & 32) == 0) { _mask0 |= 32; _IconInTeam = GetLuaTableString(_lt, "IconInTeam"); }
            return _IconInTeam;
        }
        set { if ((_mask0 & 32) == 0) { _mask0 |= 32; } _IconInTeam = value; }
    }

    private string _EffectString1;
    public string EffectString1
    {
        get
        {
            // Flag bits are per class. EffectString1 uses 64 here because Icon and IconInTeam take
            // 16 and 32, so these bit values do not line up with those in
            // ConfigFormationattridescconfig.
            if ((_mask0 & 64) == 0) { _mask0 |= 64; _EffectString1 = GetLuaTableString(_lt, "EffectString1"); }
            return _EffectString1;
        }
        set { if ((_mask0 & 64) == 0) { _mask0 |= 64; } _EffectString1 = value; }
    }

    private string _EffectString2;
    public string EffectString2
    {
        get
        {
            if ((_mask0 & 128) == 0) { _mask0 |= 128; _EffectString2 = GetLuaTableString(_lt, "EffectString2"); }
            return _EffectString2;
        }
        set { if ((_mask0 & 128) == 0) { _mask0 |= 128; } _EffectString2 = value; }
    }

    private string _EffectString3;
    public string EffectString3
    {
        get
        {
            if ((_mask0 & 256) == 0) { _mask0 |= 256; _EffectString3 = GetLuaTableString(_lt, "EffectString3"); }
            return _EffectString3;
        }
        set { if ((_mask0 & 256) == 0) { _mask0 |= 256; } _EffectString3 = value; }
    }

    private string _EffectString4;
    public string EffectString4
    {
        get
        {
            if ((_mask0 & 512) == 0) { _mask0 |= 512; _EffectString4 = GetLuaTableString(_lt, "EffectString4"); }
            return _EffectString4;
        }
        set { if ((_mask0 & 512) == 0) { _mask0 |= 512; } _EffectString4 = value; }
    }

    private string _EffectString5;
    public string EffectString5
    {
        get
        {
            if ((_mask0 & 1024) == 0) { _mask0 |= 1024; _EffectString5 = GetLuaTableString(_lt, "EffectString5"); }
            return _EffectString5;
        }
        set { if ((_mask0 & 1024) == 0) { _mask0 |= 1024; } _EffectString5 = value; }
    }

    private string _EffectString6;
    public string EffectString6
    {
        get
        {
            if ((_mask0 & 2048) == 0) { _mask0 |= 2048; _EffectString6 = GetLuaTableString(_lt, "EffectString6"); }
            return _EffectString6;
        }
        set { if ((_mask0 & 2048) == 0) { _mask0 |= 2048; } _EffectString6 = value; }
    }

    private int _Career;
    public int Career
    {
        get
        {
            // 4096 is 1<<12. Each property tests only its own bit, so reading Career loads only
            // Career and leaves the other fields untouched.
            if ((_mask0 & 4096) == 0) { _mask0 |= 4096; _Career = GetLuaTableValueTemplete<int>(_lt, "Career"); }
            return _Career;
        }
        set { if ((_mask0 & 4096) == 0) { _mask0 |= 4096; } _Career = value; }
    }

    private int _FormationType;
    public int FormationType
    {
        get
        {
            if ((_mask0 & 8192) == 0) { _mask0 |= 8192; _FormationType = GetLuaTableValueTemplete<int>(_lt, "FormationType"); }
            return _FormationType;
        }
        set { if ((_mask0 & 8192) == 0) { _mask0 |= 8192; } _FormationType = value; }
    }

    private List<int> _EffectList1;
    public List<int> EffectList1
    {
        get
        {
            // The list from GetLuaTable1DListTemplete is stored once, and every later get hands
            // back that same reference. Changes a caller makes to it are therefore seen by all
            // later readers of EffectList1.
            if ((_mask0 & 16384) == 0) { _mask0 |= 16384; _EffectList1 = GetLuaTable1DListTemplete<int>(_lt, "EffectList1"); }
            return _EffectList1;
        }
        // Assigning replaces the stored reference outright, including with null. Because the flag
        // is then set, a null assignment is returned as null rather than reloaded.
        set { if ((_mask0 & 16384) == 0) { _mask0 |= 16384; } _EffectList1 = value; }
    }

    private List<int> _EffectList2;
    public List<int> EffectList2
    {
        get
        {
            if ((_mask0 & 32768) == 0) { _mask0 |= 32768; _EffectList2 = GetLuaTable1DListTemplete<int>(_lt, "EffectList2"); }
            return _EffectList2;
        }
        set { if ((_mask0 & 32768) == 0) { _mask0 |= 32768; } _EffectList2 = value; }
    }

    private List<int> _EffectList3;
    public List<int> EffectList3
    {
        get
        {
            if ((_mask0 & 65536) == 0) { _mask0 |= 65536; _EffectList3 = GetLuaTable1DListTemplete<int>(_lt, "EffectList3"); }
            return _EffectList3;
        }
        set { if ((_mask0 & 65536) == 0) { _mask0 |= 65536; } _EffectList3 = value; }
    }

    private List<int> _EffectList4;
    public List<int> EffectList4
    {
        get
        {
            if ((_mask0 & 131072) == 0) { _mask0 |= 131072; _EffectList4 = GetLuaTable1DListTemplete<int>(_lt, "EffectList4"); }
            return _EffectList4;
        }
        set { if ((_mask0 & 131072) == 0) { _mask0 |= 131072; } _EffectList4 = value; }
    }

    private List<int> _EffectList5;
    public List<int> EffectList5
    {
        get
        {
            if ((_mask0 & 262144) == 0) { _mask0 |= 262144; _EffectList5 = GetLuaTable1DListTemplete<int>(_lt, "EffectList5"); }
            return _EffectList5;
        }
        set { if ((_mask0 & 262144) == 0) { _mask0 |= 262144; } _EffectList5 = value; }
    }

    private List<int> _EffectList6;
    public List<int> EffectList6
    {
        get
        {
            // 524288 is 1<<19, the last of the six list flags, which start at 16384 (1<<14) and
            // double for each list.
            if ((_mask0 & 524288) == 0) { _mask0 |= 524288; _EffectList6 = GetLuaTable1DListTemplete<int>(_lt, "EffectList6"); }
            return _EffectList6;
        }
        set { if ((_mask0 & 524288) == 0) { _mask0 |= 524288; } _EffectList6 = value; }
    }

    private int _WuXingType;
    public int WuXingType
    {
        get
        {
            // 1048576 is 1<<20, the highest bit this class uses.
            if ((_mask0 & 1048576) == 0) { _mask0 |= 1048576; _WuXingType = GetLuaTableValueTemplete<int>(_lt, "WuXingType"); }
            return _WuXingType;
        }
        set { if ((_mask0 & 1048576) == 0) { _mask0 |= 1048576; } _WuXingType = value; }
    }


}
