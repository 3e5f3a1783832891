/*
 * Holds one row of wing appearance config and loads each field from a Lua table only when it is
 * first read. Every property pairs a private field with one bit of _mask0. While the bit is clear,
 * the getter reads the inherited _lt table, sets the bit and caches the value. The setter sets the
 * same bit, so a value written in code is never replaced by a later table read. Scalars come
 * through GetLuaTableValueTemplete, strings through GetLuaTableString and arrays through
 * GetLuaTable1DListTemplete, each keyed by the property's own name.
 */
using UnityEngine;
 using System.Collections.Generic;
 
 public class ConfigFashionwing: ConfigBase
{
    /// <summary>
    /// Bit n is set once property n holds a value; bits 0 to 12 are in use here, from ID up to
    /// IsHiding. Adding 2 to the power n acts the same as setting the bit, because every add is
    /// guarded by a check that the bit is still clear, so nothing ever carries into a higher bit.
    /// </summary>
    private int _mask0;
     private string _Name; //Name
     private int _itemId; //外观对应道具
     private List<int> _dressID; //Id为对应造型ID
     private int _modelPath; //模型路径
     private int _UImodelPath; //UI展示模型路径
     private float _Scale; //道具模型缩放
     private List<float> _Offset; //道具模型位移
     private float _SceneScale; //场景道具模型(放大)缩放
     private List<float> _SceneOffset; //场景道具模型(放大)位移
     private string _colorPic; //染色方案图标
     private List<string> _WingNode; //挂点
     private int _IsHiding; //是否隐藏身体部位（默认为0）
     public override int ID
    {
        get {
            // Example: on a fresh object _mask0 is 0, so (0>>0)&1 is 0, the mask becomes 1 and ID
            // is read from the table. A second get sees bit 0 set and returns the cached _ID, so
            // the table is read at most once per object for this field. The bit is set before the
            // read, so a later get never reads again.
            if(((_mask0 >> 0)&1)==0) {_mask0+=1;_ID = this.GetLuaTableValueTemplete<int>(_lt, "ID");}
            return _ID;
        }
        set {
            // Setting ID first marks bit 0 as loaded, so the table value is never read afterwards
            // and the assigned value wins.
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
     public int itemId
    {
        get {
            if(((_mask0 >> 2)&1)==0) {_mask0+=4;_itemId = this.GetLuaTableValueTemplete<int>(_lt, "itemId");}
            return _itemId;
        }
        set {
            if(((_mask0 >> 2)&1)==0) _mask0+=4;
            _itemId = value;
        }
    }
     public List<int> dressID
    {
        get {
            // The list is cached and the same instance is returned on every get, so changes a
            // caller makes to it are seen by every later reader of this object.
            if(((_mask0 >> 3)&1)==0) {_mask0+=8;_dressID = this.GetLuaTable1DListTemplete<int>(_lt, "dressID");}
            return _dressID;
        }
        set {
            if(((_mask0 >> 3)&1)==0) _mask0+=8;
            _dressID = value;
        }
    }
     public int modelPath
    {
        get {
            if(((_mask0 >> 4)&1)==0) {_mask0+=16;_modelPath = this.GetLuaTableValueTemplete<int>(_lt, "modelPath");}
            return _modelPath;
        }
        set {
            if(((_mask0 >> 4)&1)==0) _mask0+=16;
            _modelPath = value;
        }
    }
     public int UImodelPath
    {
        get {
            if(((_mask0 >> 5)&1)==0) {_mask0+=32;_UImodelPath = this.GetLuaTableValueTemplete<int>(_lt, "UImodelPath");}
            return _UImodelPath;
        }
        set {
            if(((_mask0 >> 5)&1)==0) _mask0+=32;
            _UImodelPath = value;
        }
    }
     public float Scale
    {
        get {
            // Example: if only ID and Name were read, _mask0 is 3; (3>>6)&1 is 0, so the mask
            // becomes 67 and Scale is fetched as a float.
            if(((_mask0 >> 6)&1)==0) {_mask0+=64;_Scale = this.GetLuaTableValueTemplete<float>(_lt, "Scale");}
            return _Scale;
        }
        set {
            if(((_mask0 >> 6)&1)==0) _mask0+=64;
            _Scale = value;
        }
    }
     public List<float> Offset
    {
        get {
            if(((_mask0 >> 7)&1)==0) {_mask0+=128;_Offset = this.GetLuaTable1DListTemplete<float>(_lt, "Offset");}
            return _Offset;
        }
        set {
            if(((_mask0 >> 7)&1)==0) _mask0+=128;
            _Offset = value;
        }
    }
     public float SceneScale
    {
        get {
            if(((_mask0 >> 8)&1)==0) {_mask0+=256;_SceneScale = this.GetLuaTableValueTemplete<float>(_lt, "SceneScale");}
            return _SceneScale;
        }
        set {
            if(((_mask0 >> 8)&1)==0) _mask0+=256;
            _SceneScale = value;
        }
    }
     public List<float> SceneOffset
    {
        get {
            if(((_mask0 >> 9)&1)==0) {_mask0+=512;_SceneOffset = this.GetLuaTable1DListTemplete<float>(_lt, "SceneOffset");}
            return _SceneOffset;
        }
        set {
            if(((_mask0 >> 9)&1)==0) _mask0+=512;
            _SceneOffset = value;
        }
    }
     public string colorPic
    {
        get {
            if(((_mask0 >> 10)&1)==0) {_mask0+=1024;_colorPic = GetLuaTableString(_lt, "colorPic");}
            return _colorPic;
        }
        set {
            if(((_mask0 >> 10)&1)==0) _mask0+=1024;
            _colorPic = value;
        }
    }
     public List<string> WingNode
    {
        get {
            if(((_mask0 >> 11)&1)==0) {_mask0+=2048;_WingNode = this.GetLuaTable1DListTemplete<string>(_lt, "WingNode");}
            return _WingNode;
        }
        set {
            if(((_mask0 >> 11)&1)==0) _mask0+=2048;
            _WingNode = value;
        }
    }
     public int IsHiding
    {
        get {
            // IsHiding is the last property and uses bit 12 (4096); a new property would take bit
            // 13 and add 8192, keeping the shift and the added value in step.
            if(((_mask0 >> 12)&1)==0) {_mask0+=4096;_IsHiding = this.GetLuaTableValueTemplete<int>(_lt, "IsHiding");}
            return _IsHiding;
        }
        set {
            if(((_mask0 >> 12)&1)==0) _mask0+=4096;
            _IsHiding = value;
        }
    }

}
