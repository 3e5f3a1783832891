/*
 * Maps an achievement row to three int columns, ID, Type and LanguageId. Each is read from _lt
 * with GetLuaTableValueTemplete<int> on first access and cached under _mask0 bits 1, 2 and 4.
 */
using System;

public class ConfigSuccesscode : ConfigBase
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
    // 成就类型，1-周常/月活，2-终身成就，3-每日活动
    private int _Type;
    public int Type
    {
        get 
        {
            if ((_mask0 & 2) == 0)
            {
                _mask0 += 2;
                // Returned as the raw int, so values outside the listed categories pass through
                // unchecked.
                _Type = this.GetLuaTableValueTemplete<int>(_lt, "Type");
            }
            return _Type;
        }
        set
        {
            _mask0 += ((_mask0 & 2) == 0) ? 2 : 0;
            _Type = value;
        }
    }
    // 语言包ID
    private int _LanguageId;
    public int LanguageId
    {
        get 
        {
            if ((_mask0 & 4) == 0)
            {
                _mask0 += 4;
                // Holds only the language key; no text is resolved here.
                _LanguageId = this.GetLuaTableValueTemplete<int>(_lt, "LanguageId");
            }
            return _LanguageId;
        }
        set
        {
            _mask0 += ((_mask0 & 4) == 0) ? 4 : 0;
            _LanguageId = value;
        }
    }
}
