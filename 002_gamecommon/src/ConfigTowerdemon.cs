/*
 * Holds one row of tower-stage configuration, such as chapter data, reward lists, a dungeon
 * reference and a sweep cost, taken from a Lua table. Each property reads its column from the
 * inherited _lt on first get and caches it, using one bit of _mask0 to record that the field is
 * filled. A set also marks that bit, so assigned values take precedence over the table from then
 * on. The reward lists are returned as the cached list objects, not as copies.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// _ID and _lt are inherited from ConfigBase; this class adds only the per-column fields and their
/// lazy properties.
/// </summary>
public class ConfigTowerdemon : ConfigBase
{
    /// <summary>
    /// Uses bits 0 (ID) through 14 (efficiency); for example, after reading only ID and Chapter its
    /// value is 3 (1 + 2).
    /// </summary>
    private int _mask0;

    private int _Chapter; //章节
    private string _ChapterName; //章节名称
    private string _ChapterWord; //封印书描述
    private string _MonsterName;
    private List<int> _FirstAwardList; //首通奖励列表
    private List<int> _AwardList; //扫荡奖励列表
    private List<int> _BoxAwardList; //连通宝箱奖励
    private string _BoxAwardListItem; //连通宝箱物品
    private int _DungeonId; //副本对应id
    private int _StandardNumber; //标准评级

    private string _Icon;
    private List<int> _ChapterAwardList; //章节通关奖励
    private int _SweepCost; //平扫
    private int _efficiency; //劲道值
    
    public override int ID
    {
        get
        {
            // Bit 0 is clear only until the first get or set of ID.
            if ((_mask0 & 1) == 0)
            {
                _mask0+=1;
                // The bit has already been set above, so an exception here leaves _ID unchanged
                // and later gets do not retry the read.
                _ID = GetLuaTableValueTemplete<int>(_lt, "ID");
            }
            return _ID;
        }
        set
        {
            if ((_mask0 & 1) == 0)
            {
                _mask0+=1;
            }
            _ID = value; }
    }
    public int Chapter
    {
        get
        {
            if ((_mask0 >> 1 & 1) == 0)
            {
                _mask0+=2;
                // Chapter is read as a plain int; grouping or sorting rows by chapter is not done
                // in this class.
                _Chapter = GetLuaTableValueTemplete<int>(_lt, "Chapter");
            }
            return _Chapter;
        }
        set
        {
            if ((_mask0 >> 1 & 1) == 0)
            {
                _mask0+=2;
            }
            _Chapter = value; }
    }
    public string ChapterName
    {
        get
        {
            if ((_mask0 >> 2 & 1) == 0)
            {
                _mask0+=4;
                _ChapterName = GetLuaTableString(_lt, "ChapterName");
            }
            return _ChapterName;
        }
        set
        {
            if ((_mask0 >> 2 & 1) == 0)
            {
                _mask0+=4;
            }
            _ChapterName = value; }
    }
    public string ChapterWord
    {
        get
        {
            if ((_mask0 >> 3 & 1) == 0)
            {
                _mask0+=8;
                _ChapterWord = GetLuaTableString(_lt, "ChapterWord");
            }
            return _ChapterWord;
        }
        set
        {
            if ((_mask0 >> 3 & 1) == 0)
            {
                _mask0+=8;
            }
            _ChapterWord = value; }
    }
    public string MonsterName
    {
        get
        {
            if ((_mask0 >> 4 & 1) == 0)
            {
                _mask0+=16;
                _MonsterName = GetLuaTableString(_lt, "MonsterName");
            }
            return _MonsterName;
        }
        set
        {
            if ((_mask0 >> 4 & 1) == 0)
            {
                _mask0+=16;
            }
            _MonsterName = value; }
    }
    public List<int> FirstAwardList
    {
        get
        {
            if ((_mask0 >> 5 & 1) == 0)
            {
                _mask0+=32;
                // FirstAwardList, AwardList, BoxAwardList and ChapterAwardList are each loaded
                // separately through the 1D int list helper; reading one does not fill the others.
                _FirstAwardList = GetLuaTable1DListTemplete<int>(_lt, "FirstAwardList");
            }
            return _FirstAwardList;
        }
        set
        {
            if ((_mask0 >> 5 & 1) == 0)
            {
                _mask0+=32;
            }
            _FirstAwardList = value; }
    }
    public List<int> AwardList
    {
        get
        {
            if ((_mask0 >> 6 & 1) == 0)
            {
                _mask0+=64;
                _AwardList = GetLuaTable1DListTemplete<int>(_lt, "AwardList");
            }
            // Returns the same list instance on every get, so changes a caller makes to it persist
            // in this config row.
            return _AwardList;
        }
        set
        {
            if ((_mask0 >> 6 & 1) == 0)
            {
                _mask0+=64;
            }
            _AwardList = value; }
    }
    public List<int> BoxAwardList
    {
        get
        {
            if ((_mask0 >> 7 & 1) == 0)
            {
                _mask0+=128;
                // BoxAwardList is loaded as a list of ints, while the related BoxAwardListItem
                // below is kept as a single string.
                _BoxAwardList = GetLuaTable1DListTemplete<int>(_lt, "BoxAwardList");
            }
            return _BoxAwardList;
        }
        set
        {
            if ((_mask0 >> 7 & 1) == 0)
            {
                _mask0+=128;
            }
            _BoxAwardList = value; }
    }
    public string BoxAwardListItem
    {
        get
        {
            if ((_mask0 >> 8 & 1) == 0)
            {
                _mask0+=256;
                // Cached as raw text; nothing in this class splits or parses it.
                _BoxAwardListItem = GetLuaTableString(_lt, "BoxAwardListItem");
            }
            return _BoxAwardListItem;
        }
        set
        {
            if ((_mask0 >> 8 & 1) == 0)
            {
                _mask0+=256;
            }
            _BoxAwardListItem = value; }
    }
    public int DungeonId
    {
        get
        {
            if ((_mask0 >> 9 & 1) == 0)
            {
                _mask0+=512;
                // Only the id is stored here; looking up the dungeon it refers to is done outside
                // this class.
                _DungeonId = GetLuaTableValueTemplete<int>(_lt, "DungeonId");
            }
            return _DungeonId;
        }
        set
        {
            if ((_mask0 >> 9 & 1) == 0)
            {
                _mask0+=512;
            }
            _DungeonId = value; }
    }
    public int StandardNumber
    {
        get
        {
            if ((_mask0 >> 10 & 1) == 0)
            {
                _mask0+=1024;
                _StandardNumber = GetLuaTableValueTemplete<int>(_lt, "StandardNumber");
            }
            return _StandardNumber;
        }
        set
        {
            if ((_mask0 >> 10 & 1) == 0)
            {
                _mask0+=1024;
            }
            _StandardNumber = value; }
    }
    public string Icon
    {
        get
        {
            if ((_mask0 >> 11 & 1) == 0)
            {
                _mask0+=2048;
                // Icon sits at bit 11, after StandardNumber, so the bit order follows the property
                // order, not the field declaration order.
                _Icon = GetLuaTableString(_lt, "Icon");
            }
            return _Icon;
        }
        set
        {
            if ((_mask0 >> 11 & 1) == 0)
            {
                _mask0+=2048;
            }
            _Icon = value; }
    }
    public List<int> ChapterAwardList
    {
        get
        {
            if ((_mask0 >> 12 & 1) == 0)
            {
                _mask0+=4096;
                // This list is filled only the first time ChapterAwardList is read, regardless of
                // which award lists were read before.
                _ChapterAwardList = GetLuaTable1DListTemplete<int>(_lt, "ChapterAwardList");
            }
            return _ChapterAwardList;
        }
        set
        {
            if ((_mask0 >> 12 & 1) == 0)
            {
                _mask0+=4096;
            }
            _ChapterAwardList = value; }
    }
    public int SweepCost
    {
        get
        {
            if ((_mask0 >> 13 & 1) == 0)
            {
                _mask0+=8192;
                _SweepCost = GetLuaTableValueTemplete<int>(_lt, "SweepCost");
            }
            return _SweepCost;
        }
        set
        {
            if ((_mask0 >> 13 & 1) == 0)
            {
                _mask0+=8192;
            }
            _SweepCost = value; }
    }
    public int efficiency
    {
        get
        {
            if ((_mask0 >> 14 & 1) == 0)
            {
                _mask0+=16384;
                // The key is lowercase "efficiency", matching the property name exactly; the
                // lookup uses only this string.
                _efficiency = GetLuaTableValueTemplete<int>(_lt, "efficiency");
            }
            return _efficiency;
        }
        set
        {
            // Bit 14 is the last one this class uses; a set here also stops the table from ever
            // being read for this column.
            if ((_mask0 >> 14 & 1) == 0)
            {
                _mask0+=16384;
            }
            _efficiency = value; }
    }
}
