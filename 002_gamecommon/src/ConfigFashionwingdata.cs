/*
 * Describes one wing entry with its display data, dye mappings, attributes and dye costs, each
 * loaded lazily from the inherited Lua table _lt on first get. Bits 0 to 9 of _mask0 record which
 * of the ten properties already hold a value. A getter reads and caches only while its bit is
 * clear, and a setter marks the bit so its own value stays. Nested arrays are read through
 * GetLuaTable2DListTemplete as lists of lists.
 */
using UnityEngine;
 using System.Collections.Generic;
 
 public class ConfigFashionwingdata: ConfigBase
{
    /// <summary>
    /// One bit per property in declaration order: ID is 1, Name 2, Icon 4, and so on up to
    /// IsDefault at 512; with all ten loaded the mask is 1023.
    /// </summary>
    private int _mask0;
     private string _Name; //Name
     private string _Icon; //Icon
     private int _Quality; //品质
     private List<List<string>> _DyeData; //[[翅膀模型挂点,染色目标挂点],[翅膀特效挂点,染色目标挂点],...]
     private List<List<string>> _UIEffectDyeData; //[[UI展示特效挂点,染色目标挂点],[UI展示特效挂点,染色目标挂点],...]
     private List<List<string>> _ModelEffectDyeData; //[[3D模型特效挂点,染色目标挂点],[3D模型特效挂点,染色目标挂点],...]
     private List<List<int>> _attribute; //属性
     private List<List<int>> _ClothCost; //洗染消耗
     private int _IsDefault; //是否默认显示
     public override int ID
    {
        get {
            if(((_mask0 >> 0)&1)==0) {_mask0+=1;_ID = this.GetLuaTableValueTemplete<int>(_lt, "ID");}
            return _ID;
        }
        set {
            if(((_mask0 >> 0)&1)==0) _mask0+=1;
            _ID = value;
        }
    }
     public string Name
    {
        get {
            if(((_mask0 >> 1)&1)==0) {_mask0+=2;_Name = GetLuaTableString(_lt, "Name");}
            return _Name;
        }
        set {
            if(((_mask0 >> 1)&1)==0) _mask0+=2;
            _Name = value;
        }
    }
     public string Icon
    {
        get {
            if(((_mask0 >> 2)&1)==0) {_mask0+=4;_Icon = GetLuaTableString(_lt, "Icon");}
            return _Icon;
        }
        set {
            if(((_mask0 >> 2)&1)==0) _mask0+=4;
            _Icon = value;
        }
    }
     public int Quality
    {
        get {
            if(((_mask0 >> 3)&1)==0) {_mask0+=8;_Quality = this.GetLuaTableValueTemplete<int>(_lt, "Quality");}
            return _Quality;
        }
        set {
            if(((_mask0 >> 3)&1)==0) _mask0+=8;
            _Quality = value;
        }
    }
     public List<List<string>> DyeData
    {
        get {
            // Per the field comment, each inner list pairs an attach point with a dye target, so
            // readers expect two strings per entry; this getter checks no inner length.
            if(((_mask0 >> 4)&1)==0) {_mask0+=16;_DyeData = this.GetLuaTable2DListTemplete<string>(_lt, "DyeData");}
            return _DyeData;
        }
        set {
            if(((_mask0 >> 4)&1)==0) _mask0+=16;
            _DyeData = value;
        }
    }
     public List<List<string>> UIEffectDyeData
    {
        get {
            if(((_mask0 >> 5)&1)==0) {_mask0+=32;_UIEffectDyeData = this.GetLuaTable2DListTemplete<string>(_lt, "UIEffectDyeData");}
            return _UIEffectDyeData;
        }
        set {
            if(((_mask0 >> 5)&1)==0) _mask0+=32;
            _UIEffectDyeData = value;
        }
    }
     public List<List<string>> ModelEffectDyeData
    {
        get {
            if(((_mask0 >> 6)&1)==0) {_mask0+=64;_ModelEffectDyeData = this.GetLuaTable2DListTemplete<string>(_lt, "ModelEffectDyeData");}
            return _ModelEffectDyeData;
        }
        set {
            if(((_mask0 >> 6)&1)==0) _mask0+=64;
            _ModelEffectDyeData = value;
        }
    }
     public List<List<int>> attribute
    {
        get {
            // The outer list and its inner lists are the same objects on every get, so editing
            // them changes this row's data in memory for all later readers.
            if(((_mask0 >> 7)&1)==0) {_mask0+=128;_attribute = this.GetLuaTable2DListTemplete<int>(_lt, "attribute");}
            return _attribute;
        }
        set {
            if(((_mask0 >> 7)&1)==0) _mask0+=128;
            _attribute = value;
        }
    }
     public List<List<int>> ClothCost
    {
        get {
            if(((_mask0 >> 8)&1)==0) {_mask0+=256;_ClothCost = this.GetLuaTable2DListTemplete<int>(_lt, "ClothCost");}
            return _ClothCost;
        }
        set {
            if(((_mask0 >> 8)&1)==0) _mask0+=256;
            _ClothCost = value;
        }
    }
     public int IsDefault
    {
        get {
            // IsDefault is read as an int, not a bool, so callers compare it against a number.
            if(((_mask0 >> 9)&1)==0) {_mask0+=512;_IsDefault = this.GetLuaTableValueTemplete<int>(_lt, "IsDefault");}
            return _IsDefault;
        }
        set {
            if(((_mask0 >> 9)&1)==0) _mask0+=512;
            _IsDefault = value;
        }
    }

}
