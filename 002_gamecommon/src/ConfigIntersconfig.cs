/*
 * Presents one record whose properties keep the lower-case spelling of their keys in _lt: name,
 * desc, modelid, type, scaleValue, stateActions and actions, plus ID. Each getter loads its value
 * on first use through a helper matched to its type: ints and a float through
 * GetLuaTableValueTemplete, strings through GetLuaTableString, and a string list through
 * GetLuaTable1DListTemplete. The value is then cached under a bit of _mask0. Setters mark the bit
 * too, so an assigned value is not replaced on a later get.
 */
using System.Collections.Generic;
using UnityEngine;

public class ConfigIntersconfig : ConfigBase
{
    public override int ID
    {
        get
        {
            if ((_mask0 & (1 << 0)) == 0)
            {
                _mask0 += (1 << 0);
                _ID = this.GetLuaTableValueTemplete<int>(_lt, "ID");
            }
            return _ID;
        }
        set
        {
            if ((_mask0 & (1 << 0)) == 0)
            {
                _mask0 += (1 << 0);
            }
            _ID = value;
        }
    }

    public string name
    {
        get
        {
            if ((_mask0 & (1 << 1)) == 0)
            {
                _mask0 += (1 << 1);
                // Each key string equals its property name, lower case included, for example
                // "name" and "modelid".
                _name = GetLuaTableString(_lt, "name");
            }
            return _name;
        }
        set
        {
            if ((_mask0 & (1 << 1)) == 0)
            {
                _mask0 += (1 << 1);
            }
            _name = value;
        }
    }

    public string desc
    {
        get
        {
            if ((_mask0 & (1 << 2)) == 0)
            {
                _mask0 += (1 << 2);
                _desc = GetLuaTableString(_lt, "desc");
            }
            return _desc;
        }
        set
        {
            if ((_mask0 & (1 << 2)) == 0)
            {
                _mask0 += (1 << 2);
            }
            _desc = value;
        }
    }

    public int modelid
    {
        get
        {
            if ((_mask0 & (1 << 3)) == 0)
            {
                _mask0 += (1 << 3);
                _modelid = this.GetLuaTableValueTemplete<int>(_lt, "modelid");
            }
            return _modelid;
        }
        set
        {
            if ((_mask0 & (1 << 3)) == 0)
            {
                _mask0 += (1 << 3);
            }
            _modelid = value;
        }
    }

    public int type
    {
        get
        {
            if ((_mask0 & (1 << 4)) == 0)
            {
                _mask0 += (1 << 4);
                // type is an int returned as read; this class assigns no meaning to its values.
                _type = this.GetLuaTableValueTemplete<int>(_lt, "type");
            }
            return _type;
        }
        set
        {
            if ((_mask0 & (1 << 4)) == 0)
            {
                _mask0 += (1 << 4);
            }
            _type = value;
        }
    }

    public float scaleValue
    {
        get
        {
            if ((_mask0 & (1 << 5)) == 0)
            {
                _mask0 += (1 << 5);
                // scaleValue is the only float field. It uses the same generic helper as the ints,
                // with float as the type argument.
                _scaleValue = this.GetLuaTableValueTemplete<float>(_lt, "scaleValue");
            }
            return _scaleValue;
        }
        set
        {
            if ((_mask0 & (1 << 5)) == 0)
            {
                _mask0 += (1 << 5);
            }
            _scaleValue = value;
        }
    }

    public List<string> stateActions
    {
        get
        {
            if ((_mask0 & (1 << 6)) == 0)
            {
                _mask0 += (1 << 6);
                // stateActions is a list of strings, while actions below stays a single string.
                // The two are read by different helpers and are not linked here.
                _stateActions = this.GetLuaTable1DListTemplete<string>(_lt, "stateActions");
            }
            return _stateActions;
        }
        set
        {
            if ((_mask0 & (1 << 6)) == 0)
            {
                _mask0 += (1 << 6);
            }
            _stateActions = value;
        }
    }

    public string actions
    {
        get
        {
            if ((_mask0 & (1 << 7)) == 0)
            {
                _mask0 += (1 << 7);
                _actions = GetLuaTableString(_lt, "actions");
            }
            return _actions;
        }
        set
        {
            if ((_mask0 & (1 << 7)) == 0)
            {
                _mask0 += (1 << 7);
            }
            _actions = value;
        }
    }

    /// <summary>
    /// Bits 0 to 7 track the eight properties; bit 5 (32) is scaleValue and bit 6 (64) is
    /// stateActions.
    /// </summary>
    private int _mask0;

    private string _name;

    private string _desc;

    private int _modelid;

    private int _type;

    private float _scaleValue;

    private List<string> _stateActions;

    private string _actions;
}
