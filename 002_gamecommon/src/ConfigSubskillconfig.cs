/*
 * Carries one sub-skill row: a string Name and effect path, a float effect lifetime, and four
 * event lists plus a timeline whose entries are untyped objects from GetLuaTableObjList. Each of
 * the eight properties owns one _mask0 bit, from 1 up to 128, and loads its column from _lt on its
 * first get, so a fully read row holds 255. Setters mark the bit too, so assigning a list replaces
 * the table's entries for every later read.
 */
using System.Collections.Generic;

public class ConfigSubskillconfig : ConfigBase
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
    // 子技能播放时间线，数值是单独的数据对象 CatTime 序号 CTID 120, 所属技能ID 所属子技能ID 时间 在time之前可显示选中框，可选0，默认0，120 50 0 触发方式 选中框类型 times 参数 描述
    private List<object> _timeLine;
    public List<object> timeLine
    {
        get 
        {
            if ((_mask0 & 4) == 0)
            {
                _mask0 += 4;
                // Entries come back as object, so callers must cast each element to the shape the
                // table stores; nothing here checks the layout.
                _timeLine = GetLuaTableObjList(_lt, "timeLine");
            }
            return _timeLine;
        }
        set
        {
            _mask0 += ((_mask0 & 4) == 0) ? 4 : 0;
            _timeLine = value;
        }
    }
    // 子技能受击类型，选填，可多组选择，受击类型触发器，第3个参数是类型
    private List<object> _hitedTrigger;
    public List<object> hitedTrigger
    {
        get 
        {
            if ((_mask0 & 8) == 0)
            {
                _mask0 += 8;
                // Whatever GetLuaTableObjList returns is cached and returned as is. The bit stays
                // set, so the lookup is not retried even when the column is empty.
                _hitedTrigger = GetLuaTableObjList(_lt, "hitedTrigger");
            }
            return _hitedTrigger;
        }
        set
        {
            _mask0 += ((_mask0 & 8) == 0) ? 8 : 0;
            _hitedTrigger = value;
        }
    }
    // 子技能受击后逻辑
    private List<object> _hitedLogics;
    public List<object> hitedLogics
    {
        get 
        {
            if ((_mask0 & 16) == 0)
            {
                _mask0 += 16;
                // The trigger and logic lists are loaded separately; nothing here pairs
                // hitedTrigger entries with hitedLogics entries or checks that their counts match.
                _hitedLogics = GetLuaTableObjList(_lt, "hitedLogics");
            }
            return _hitedLogics;
        }
        set
        {
            _mask0 += ((_mask0 & 16) == 0) ? 16 : 0;
            _hitedLogics = value;
        }
    }
    // 子技能移动结束类型
    private List<object> _moveEndTrigger;
    public List<object> moveEndTrigger
    {
        get 
        {
            if ((_mask0 & 32) == 0)
            {
                _mask0 += 32;
                // Like the hit pair, moveEndTrigger and moveEndLogics are independent lists with
                // no count check between them.
                _moveEndTrigger = GetLuaTableObjList(_lt, "moveEndTrigger");
            }
            return _moveEndTrigger;
        }
        set
        {
            _mask0 += ((_mask0 & 32) == 0) ? 32 : 0;
            _moveEndTrigger = value;
        }
    }
    // 子技能移动结束后逻辑
    private List<object> _moveEndLogics;
    public List<object> moveEndLogics
    {
        get 
        {
            if ((_mask0 & 64) == 0)
            {
                _mask0 += 64;
                _moveEndLogics = GetLuaTableObjList(_lt, "moveEndLogics");
            }
            return _moveEndLogics;
        }
        set
        {
            _mask0 += ((_mask0 & 64) == 0) ? 64 : 0;
            _moveEndLogics = value;
        }
    }
    // 自身选中框的特效
    private string _attckEffect;
    public string attckEffect
    {
        get 
        {
            if ((_mask0 & 128) == 0)
            {
                _mask0 += 128;
                // Read as the raw string; no default is substituted here.
                _attckEffect = GetLuaTableString(_lt, "attckEffect");
            }
            return _attckEffect;
        }
        set
        {
            _mask0 += ((_mask0 & 128) == 0) ? 128 : 0;
            _attckEffect = value;
        }
    }
    // 出场特效生存时间,如果为0的话，代表无限时间
    private float _attackEffectLifeTime;
    public float attackEffectLifeTime
    {
        get 
        {
            if ((_mask0 & 256) == 0)
            {
                _mask0 += 256;
                // The zero convention described above is left to callers; the getter returns 0
                // like any other value.
                _attackEffectLifeTime = this.GetLuaTableValueTemplete<float>(_lt, "attackEffectLifeTime");
            }
            return _attackEffectLifeTime;
        }
        set
        {
            _mask0 += ((_mask0 & 256) == 0) ? 256 : 0;
            _attackEffectLifeTime = value;
        }
    }
}
