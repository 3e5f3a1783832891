/*
 * A config row that maps an ID to a platformId, a string gameId and a list of int IDs in idList.
 * Every property is loaded from the Lua table _lt on its first read and cached. Bits 0 to 3 of
 * _mask0 mark which properties are loaded or assigned.
 */
using System.Collections.Generic;

public class ConfigAnnouncementidlist : ConfigBase
{
    #region 自定义字段
    private int _mask0;

    public override int ID
    {
        get
        {
            if ((_mask0 & 0x1) == 0) { _mask0 |= 1 << 0; _ID = GetLuaTableValueTemplete<int>(_lt, "ID"); }
            return _ID;
        }
        set
        {
            if ((_mask0 & 0x1) == 0) { _mask0 |= 1 << 0; }
            _ID = value;
        }
    }

    private int _platformId;
    public int platformId
    {
        get
        {
            if ((_mask0 & 0x2) == 0) { _mask0 |= 1 << 1; _platformId = GetLuaTableValueTemplete<int>(_lt, "platformId"); }
            return _platformId;
        }
        set
        {
            if ((_mask0 & 0x2) == 0) { _mask0 |= 1 << 1; }
            _platformId = value;
        }
    }

    private string _gameId;
    public string gameId
    {
        get
        {
            if ((_mask0 & 0x4) == 0) { _mask0 |= 1 << 2; _gameId = GetLuaTableString(_lt, "gameId"); }
            return _gameId;
        }
        set
        {
            if ((_mask0 & 0x4) == 0) { _mask0 |= 1 << 2; }
            _gameId = value;
        }
    }

    private List<int> _idList;
    public List<int> idList
    {
        get
        {
            // idList comes from GetLuaTable1DListTemplete<int>. The same cached list is returned
            // on every later get, so edits made by a caller stay in it.
            if ((_mask0 & 0x8) == 0) { _mask0 |= 1 << 3; _idList = GetLuaTable1DListTemplete<int>(_lt, "idList"); }
            return _idList;
        }
        set
        {
            if ((_mask0 & 0x8) == 0) { _mask0 |= 1 << 3; }
            _idList = value;
        }
    }
    #endregion

}
