/*
 * Holds one formula row from a configuration table, loading each column from the inherited _lt the
 * first time its property is read and keeping it afterward. A bit in _mask0 per property, nine in
 * all, marks whether the backing field is final, and both getters and setters set it. Text columns
 * are read with GetLuaTableString and integers with GetLuaTableValueTemplete<int>. Cost columns
 * are lists: CostList is a list of int lists, while CostMoney and TotalCostMoney are flat int
 * lists.
 */
using UnityEngine;
using System.Collections.Generic;  //导入系统集合泛形的类

public class ConfigFormulasconfig : ConfigBase
{
    /// <summary>
    /// Nine flags, from 1 (ID) to 256 (BackCostList), each a distinct power of two.
    /// </summary>
    private int _mask0 = 0;

    public override int ID
    {
        get
        {
            if ((_mask0 & 1) == 0) { _mask0 |= 1; _ID = GetLuaTableValueTemplete<int>(_lt, "ID"); }
            return _ID;
        }
        set { if ((_mask0 & 1) == 0) { _mask0 |= 1; } _ID = value; }
    }

    private string _FormulasName;
    public string FormulasName
    {
        get
        {
            if ((_mask0 & 2) == 0) { _mask0 |= 2; _FormulasName = GetLuaTableString(_lt, "FormulasName"); }
            return _FormulasName;
        }
        set { if ((_mask0 & 2) == 0) { _mask0 |= 2; } _FormulasName = value; }
    }

    private string _Descript;
    public string Descript
    {
        get
        {
            if ((_mask0 & 4) == 0) { _mask0 |= 4; _Descript = GetLuaTableString(_lt, "Descript"); }
            return _Descript;
        }
        set { if ((_mask0 & 4) == 0) { _mask0 |= 4; } _Descript = value; }
    }

    private int _FormulasTyoe;
    public int FormulasTyoe
    {
        get
        {
            // The key passed is the literal "FormulasTyoe", so the lookup finds the column only if
            // it carries that exact name in _lt.
            if ((_mask0 & 8) == 0) { _mask0 |= 8; _FormulasTyoe = GetLuaTableValueTemplete<int>(_lt, "FormulasTyoe"); }
            return _FormulasTyoe;
        }
        set { if ((_mask0 & 8) == 0) { _mask0 |= 8; } _FormulasTyoe = value; }
    }

    private string _ProductionList;
    public string ProductionList
    {
        get
        {
            if ((_mask0 & 16) == 0) { _mask0 |= 16; _ProductionList = GetLuaTableString(_lt, "ProductionList"); }
            return _ProductionList;
        }
        set { if ((_mask0 & 16) == 0) { _mask0 |= 16; } _ProductionList = value; }
    }

    private List<List<int>> _CostList;
    public List<List<int>> CostList
    {
        get
        {
            // CostList is the only nested column here, read through
            // GetLuaTable2DListTemplete<int>; the outer list reference is cached under flag 32 and
            // returned on each later get.
            if ((_mask0 & 32) == 0) { _mask0 |= 32; _CostList = GetLuaTable2DListTemplete<int>(_lt, "CostList"); }
            return _CostList;
        }
        set { if ((_mask0 & 32) == 0) { _mask0 |= 32; } _CostList = value; }
    }

    private List<int> _CostMoney;
    public List<int> CostMoney
    {
        get
        {
            // CostMoney and TotalCostMoney are separate columns with flags 64 and 128, so loading
            // one does not load the other.
            if ((_mask0 & 64) == 0) { _mask0 |= 64; _CostMoney = GetLuaTable1DListTemplete<int>(_lt, "CostMoney"); }
            return _CostMoney;
        }
        set { if ((_mask0 & 64) == 0) { _mask0 |= 64; } _CostMoney = value; }
    }

    private List<int> _TotalCostMoney;
    public List<int> TotalCostMoney
    {
        get
        {
            if ((_mask0 & 128) == 0) { _mask0 |= 128; _TotalCostMoney = GetLuaTable1DListTemplete<int>(_lt, "TotalCostMoney"); }
            return _TotalCostMoney;
        }
        set { if ((_mask0 & 128) == 0) { _mask0 |= 128; } _TotalCostMoney = value; }
    }

    private string _BackCostList;
    public string BackCostList
    {
        get
        {
            // BackCostList is read as a plain string, unlike CostList, so any structure in it is
            // not parsed here.
            if ((_mask0 & 256) == 0) { _mask0 |= 256; _BackCostList = GetLuaTableString(_lt, "BackCostList"); }
            return _BackCostList;
        }
        set { if ((_mask0 & 256) == 0) { _mask0 |= 256; } _BackCostList = value; }
    }


}
