/*
 * Exposes a story data row with a string Name, a string content and a preloadRes list of strings.
 * Each is loaded from _lt on its first get and then cached. Bits 1, 2, 4 and 8 of _mask0 track ID,
 * Name, content and preloadRes, and a setter marks the bit so a later get returns the assigned
 * value.
 */
using System.Collections.Generic;

public class ConfigStorydata : ConfigBase
{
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
    // 名称
    private string _Name;
    public string Name
    {
        get 
        {
            if ((_mask0 & 2) == 0)
            {
                _mask0 += 2;
                _Name = GetLuaTableString(_lt, "Name");
            }
            return _Name;
        }
        set
        {
            _mask0 += ((_mask0 & 2) == 0) ? 2 : 0;
            _Name = value;
        }
    }
    // 剧情脚本内容
    private string _content;
    public string content
    {
        get 
        {
            if ((_mask0 & 4) == 0)
            {
                _mask0 += 4;
                // The whole script is held as one string; it is neither parsed nor validated here.
                _content = GetLuaTableString(_lt, "content");
            }
            return _content;
        }
        set
        {
            _mask0 += ((_mask0 & 4) == 0) ? 4 : 0;
            _content = value;
        }
    }
    // 预加载资源列表
    private List<string> _preloadRes;
    public List<string> preloadRes
    {
        get 
        {
            if ((_mask0 & 8) == 0)
            {
                _mask0 += 8;
                // After the first load, every call returns the same list instance.
                _preloadRes = this.GetLuaTable1DListTemplete<string>(_lt, "preloadRes");
            }
            return _preloadRes;
        }
        set
        {
            _mask0 += ((_mask0 & 8) == 0) ? 8 : 0;
            _preloadRes = value;
        }
    }
}
