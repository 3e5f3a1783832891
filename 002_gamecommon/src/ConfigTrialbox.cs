/*
 * Holds one trial-box row from a Lua table: a trial id, a box event id, a difficulty and an award
 * base, plus the row ID. Each int property reads its column from the inherited _lt on first get
 * and caches it, with bits 0 to 4 of _mask0 marking which columns are already filled.
 */
using UnityEngine;

public class ConfigTrialbox : ConfigBase
{
    /// <summary>
    /// After all five properties have been read or set, this equals 31.
    /// </summary>
    private int _mask0;

    private int _TrialId; //试练id
    private int _TrialBoxId; //宝箱事件id
    private int _Difficulty; //难度
    private int _AwardBase; //奖励基准
    
    public override int ID
    {
        get
        {
            if ((_mask0 & 1) == 0)
            {
                _mask0+=1;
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
    public int TrialId
    {
        get
        {
            if ((_mask0 >> 1 & 1) == 0)
            {
                _mask0+=2;
                // The bit is set before this read, so if the read fails, later gets return the
                // field's current value instead of retrying.
                _TrialId = GetLuaTableValueTemplete<int>(_lt, "TrialId");
            }
            return _TrialId;
        }
        set
        {
            if ((_mask0 >> 1 & 1) == 0)
            {
                _mask0+=2;
            }
            _TrialId = value; }
    }
    public int TrialBoxId
    {
        get
        {
            if ((_mask0 >> 2 & 1) == 0)
            {
                _mask0+=4;
                _TrialBoxId = GetLuaTableValueTemplete<int>(_lt, "TrialBoxId");
            }
            return _TrialBoxId;
        }
        set
        {
            if ((_mask0 >> 2 & 1) == 0)
            {
                _mask0+=4;
            }
            _TrialBoxId = value; }
    }
    public int Difficulty
    {
        get
        {
            if ((_mask0 >> 3 & 1) == 0)
            {
                _mask0+=8;
                _Difficulty = GetLuaTableValueTemplete<int>(_lt, "Difficulty");
            }
            return _Difficulty;
        }
        set
        {
            if ((_mask0 >> 3 & 1) == 0)
            {
                _mask0+=8;
            }
            _Difficulty = value; }
    }
    public int AwardBase
    {
        get
        {
            if ((_mask0 >> 4 & 1) == 0)
            {
                _mask0+=16;
                _AwardBase = GetLuaTableValueTemplete<int>(_lt, "AwardBase");
            }
            return _AwardBase;
        }
        set
        {
            // Setting AwardBase before any read means its column in _lt is never consulted.
            if ((_mask0 >> 4 & 1) == 0)
            {
                _mask0+=16;
            }
            _AwardBase = value; }
    }
}
