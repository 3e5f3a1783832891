/*
 * Describes one upcoming-feature preview row: texts and image names, an opening level and an
 * expiry level, an effect id, and a reward list. Eleven properties each own one _mask0 bit, from 1
 * for ID up to 1024 for awardDes, so a row read in full holds 2047. A getter loads its column from
 * _lt only while its bit is clear and then returns the cached field. A setter marks the bit, so
 * the assigned value wins.
 */
using System.Collections.Generic;

public class ConfigSystempreopen : ConfigBase
{
    /// <summary>
    /// Eleven flags need bits 0 to 10, well inside an int. Example: reading only openLv and endLv
    /// sets 32 + 64 = 96.
    /// </summary>
    private int _mask0;
    // ID
    public override int ID
    {
        get 
        {
            if ((_mask0 & 1) == 0)
            {
                _mask0 += 1;
                _ID = this.GetLuaTableValueTemplete<int>(_lt, "ID");
            }
            return _ID;
        }
        set
        {
            _mask0 += ((_mask0 & 1) == 0) ? 1 : 0;
            _ID = value;
        }
    }
    // 系统说明标题
    private string _name;
    public string name
    {
        get 
        {
            if ((_mask0 & 2) == 0)
            {
                _mask0 += 2;
                _name = GetLuaTableString(_lt, "name");
            }
            return _name;
        }
        set
        {
            _mask0 += ((_mask0 & 2) == 0) ? 2 : 0;
            _name = value;
        }
    }
    // 系统说明标题图
    private string _nameIcon;
    public string nameIcon
    {
        get 
        {
            if ((_mask0 & 4) == 0)
            {
                _mask0 += 4;
                // Image names are kept as strings; the images themselves are not loaded here.
                _nameIcon = GetLuaTableString(_lt, "nameIcon");
            }
            return _nameIcon;
        }
        set
        {
            _mask0 += ((_mask0 & 4) == 0) ? 4 : 0;
            _nameIcon = value;
        }
    }
    // 系统图标
    private string _icon;
    public string icon
    {
        get 
        {
            if ((_mask0 & 8) == 0)
            {
                _mask0 += 8;
                _icon = GetLuaTableString(_lt, "icon");
            }
            return _icon;
        }
        set
        {
            _mask0 += ((_mask0 & 8) == 0) ? 8 : 0;
            _icon = value;
        }
    }
    // 系统说明内容
    private string _content;
    public string content
    {
        get 
        {
            if ((_mask0 & 16) == 0)
            {
                _mask0 += 16;
                _content = GetLuaTableString(_lt, "content");
            }
            return _content;
        }
        set
        {
            _mask0 += ((_mask0 & 16) == 0) ? 16 : 0;
            _content = value;
        }
    }
    // 开启等级
    private int _openLv;
    public int openLv
    {
        get 
        {
            if ((_mask0 & 32) == 0)
            {
                _mask0 += 32;
                // openLv and endLv are read independently. Nothing here checks that the opening
                // level comes before the end level, so callers decide when a preview shows.
                _openLv = this.GetLuaTableValueTemplete<int>(_lt, "openLv");
            }
            return _openLv;
        }
        set
        {
            _mask0 += ((_mask0 & 32) == 0) ? 32 : 0;
            _openLv = value;
        }
    }
    // 提示失效等级
    private int _endLv;
    public int endLv
    {
        get 
        {
            if ((_mask0 & 64) == 0)
            {
                _mask0 += 64;
                _endLv = this.GetLuaTableValueTemplete<int>(_lt, "endLv");
            }
            return _endLv;
        }
        set
        {
            _mask0 += ((_mask0 & 64) == 0) ? 64 : 0;
            _endLv = value;
        }
    }
    // 对应的系统名称
    private string _moduleName;
    public string moduleName
    {
        get 
        {
            if ((_mask0 & 128) == 0)
            {
                _mask0 += 128;
                // Stored as a string name; it is not resolved to any module object here.
                _moduleName = GetLuaTableString(_lt, "moduleName");
            }
            return _moduleName;
        }
        set
        {
            _mask0 += ((_mask0 & 128) == 0) ? 128 : 0;
            _moduleName = value;
        }
    }
    // 配置特效
    private int _Sfx;
    public int Sfx
    {
        get 
        {
            if ((_mask0 & 256) == 0)
            {
                _mask0 += 256;
                // Unlike the icon fields above, this is an int id rather than a resource path.
                _Sfx = this.GetLuaTableValueTemplete<int>(_lt, "Sfx");
            }
            return _Sfx;
        }
        set
        {
            _mask0 += ((_mask0 & 256) == 0) ? 256 : 0;
            _Sfx = value;
        }
    }
    // 奖励表现
    private List<List<int>> _awardItem;
    public List<List<int>> awardItem
    {
        get 
        {
            if ((_mask0 & 512) == 0)
            {
                _mask0 += 512;
                // Each inner list is one reward entry of ints. Its layout is not checked here, so
                // rows of different lengths come through as they are.
                _awardItem = this.GetLuaTable2DListTemplete<int>(_lt, "awardItem");
            }
            return _awardItem;
        }
        set
        {
            _mask0 += ((_mask0 & 512) == 0) ? 512 : 0;
            _awardItem = value;
        }
    }
    // 奖励介绍
    private string _awardDes;
    public string awardDes
    {
        get 
        {
            if ((_mask0 & 1024) == 0)
            {
                _mask0 += 1024;
                // Plain text that goes with awardItem; the two columns are not cross-checked.
                _awardDes = GetLuaTableString(_lt, "awardDes");
            }
            return _awardDes;
        }
        set
        {
            _mask0 += ((_mask0 & 1024) == 0) ? 1024 : 0;
            _awardDes = value;
        }
    }
}
