/*
 * Holds one stone suit threshold row: an int TotalLevel and a two-dimensional float AttrList. Each
 * is pulled from _lt on its first get and cached under _mask0 bits 2 and 4, with ID on bit 1.
 */
using System.Collections.Generic;

public class ConfigStonesuitconfig : ConfigBase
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
    // 总等级  1+2+3+4+5+6+7+8
    private int _TotalLevel;
    public int TotalLevel
    {
        get 
        {
            if ((_mask0 & 2) == 0)
            {
                _mask0 += 2;
                // Read as a stored int; the sum named in the comment is not computed here.
                _TotalLevel = this.GetLuaTableValueTemplete<int>(_lt, "TotalLevel");
            }
            return _TotalLevel;
        }
        set
        {
            _mask0 += ((_mask0 & 2) == 0) ? 2 : 0;
            _TotalLevel = value;
        }
    }
    // 激活的套装数据
    private List<List<float>> _AttrList;
    public List<List<float>> AttrList
    {
        get 
        {
            if ((_mask0 & 4) == 0)
            {
                _mask0 += 4;
                // Every attribute number arrives as a float, even a whole one, so callers that
                // need integers must convert.
                _AttrList = this.GetLuaTable2DListTemplete<float>(_lt, "AttrList");
            }
            return _AttrList;
        }
        set
        {
            _mask0 += ((_mask0 & 4) == 0) ? 4 : 0;
            _AttrList = value;
        }
    }
}
