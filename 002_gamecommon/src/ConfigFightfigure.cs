/*
 * Holds the settings for one kind of floating combat text: start offset, drift speeds, timings,
 * size steps, colours, outline, shadow and switches. Each of the 30 properties loads itself from
 * the inherited Lua table _lt on first get, keyed by its own name, and is cached behind one bit of
 * _mask0 (bits 0 to 29). Ints, floats and bools go through GetLuaTableValueTemplete with the
 * matching type argument; colours and the picture name go through GetLuaTableString. A setter
 * marks its bit as loaded, so a value set in code is never overwritten by a later read.
 */
using UnityEngine;
 
 public class ConfigFightfigure: ConfigBase
{
    /// <summary>
    /// With 30 properties this mask uses bits 0 to 29 of the int, adding values from 1 up to
    /// 536870912; a fully loaded row has _mask0 equal to 1073741823.
    /// </summary>
    private int _mask0;
     private int _posOffsetX; //相对中心点X方向偏移值
     private int _posOffsetY; //相对中心点Y方向偏移值
     private float _speedX; //X方向飘动速率
     private float _speedY; //Y方向飘动速率
     private float _upTime; //上飘时间
     private float _existTime; //存在时间
     private float _beginSize; //字体初始大小
     private float _endSize; //字体结束大小
     private float _scaleTime; //缩放花费时间
     private float _scaleKeepTime; //缩放后停留时间
     private float _endScaleTime; //结束时缩放花费时间
     private string _color; //字体颜色
     private string _topColor; //顶部颜色
     private string _bottomColor; //底部颜色
     private int _outlineSize; //线大小
     private string _outlineColor; //线颜色
     private string _ShadowColor; //阴影颜色
     private float _shadowX; //阴影X方向偏移值
     private float _shadowY; //阴影Y方向偏移值
     private bool _IsBlod; //是否加粗
     private int _space; //视图中心偏移
     private float _gravity; //重力
     private float _speedRandomMin; //速率随机下限
     private float _speedRandomMax; //速率随机上限
     private bool _isEnable; //是否启用
     private bool _isAlphaChange; //是否渐变
     private float _midSize; //字体放大的中间大小
     private bool _isScreenCenter; //是否使用屏幕中心
     private string _Picture; //图片名称
     public override int ID
    {
        get {
            // ID overrides the base property and stores into the inherited _ID field, on bit 0
            // just like the other properties here.
            if(((_mask0 >> 0)&1)==0) {_mask0+=1;_ID = this.GetLuaTableValueTemplete<int>(_lt, "ID");}
            return _ID;
        }
        set {
            if(((_mask0 >> 0)&1)==0) _mask0+=1;
            _ID = value;
        }
    }
     public int posOffsetX
    {
        get {
            // Offsets are read as int, while the speeds and times below are float; each getter
            // passes the type that its own field has.
            if(((_mask0 >> 1)&1)==0) {_mask0+=2;_posOffsetX = this.GetLuaTableValueTemplete<int>(_lt, "posOffsetX");}
            return _posOffsetX;
        }
        set {
            if(((_mask0 >> 1)&1)==0) _mask0+=2;
            _posOffsetX = value;
        }
    }
     public int posOffsetY
    {
        get {
            if(((_mask0 >> 2)&1)==0) {_mask0+=4;_posOffsetY = this.GetLuaTableValueTemplete<int>(_lt, "posOffsetY");}
            return _posOffsetY;
        }
        set {
            if(((_mask0 >> 2)&1)==0) _mask0+=4;
            _posOffsetY = value;
        }
    }
     public float speedX
    {
        get {
            // Example: with ID, posOffsetX and posOffsetY loaded, _mask0 is 7; (7>>3)&1 is 0, so 8
            // is added to give 15 and speedX is read.
            if(((_mask0 >> 3)&1)==0) {_mask0+=8;_speedX = this.GetLuaTableValueTemplete<float>(_lt, "speedX");}
            return _speedX;
        }
        set {
            if(((_mask0 >> 3)&1)==0) _mask0+=8;
            _speedX = value;
        }
    }
     public float speedY
    {
        get {
            if(((_mask0 >> 4)&1)==0) {_mask0+=16;_speedY = this.GetLuaTableValueTemplete<float>(_lt, "speedY");}
            return _speedY;
        }
        set {
            if(((_mask0 >> 4)&1)==0) _mask0+=16;
            _speedY = value;
        }
    }
     public float upTime
    {
        get {
            // Timing values are stored exactly as read; no unit conversion or range check happens
            // here.
            if(((_mask0 >> 5)&1)==0) {_mask0+=32;_upTime = this.GetLuaTableValueTemplete<float>(_lt, "upTime");}
            return _upTime;
        }
        set {
            if(((_mask0 >> 5)&1)==0) _mask0+=32;
            _upTime = value;
        }
    }
     public float existTime
    {
        get {
            if(((_mask0 >> 6)&1)==0) {_mask0+=64;_existTime = this.GetLuaTableValueTemplete<float>(_lt, "existTime");}
            return _existTime;
        }
        set {
            if(((_mask0 >> 6)&1)==0) _mask0+=64;
            _existTime = value;
        }
    }
     public float beginSize
    {
        get {
            // beginSize, endSize and midSize are separate properties on bits 7, 8 and 27. midSize
            // sits near the end of the mask because bits follow declaration order, not meaning.
            if(((_mask0 >> 7)&1)==0) {_mask0+=128;_beginSize = this.GetLuaTableValueTemplete<float>(_lt, "beginSize");}
            return _beginSize;
        }
        set {
            if(((_mask0 >> 7)&1)==0) _mask0+=128;
            _beginSize = value;
        }
    }
     public float endSize
    {
        get {
            if(((_mask0 >> 8)&1)==0) {_mask0+=256;_endSize = this.GetLuaTableValueTemplete<float>(_lt, "endSize");}
            return _endSize;
        }
        set {
            if(((_mask0 >> 8)&1)==0) _mask0+=256;
            _endSize = value;
        }
    }
     public float scaleTime
    {
        get {
            // scaleTime, scaleKeepTime and endScaleTime are three separate floats on bits 9, 10
            // and 11, and each is loaded on its own first get.
            if(((_mask0 >> 9)&1)==0) {_mask0+=512;_scaleTime = this.GetLuaTableValueTemplete<float>(_lt, "scaleTime");}
            return _scaleTime;
        }
        set {
            if(((_mask0 >> 9)&1)==0) _mask0+=512;
            _scaleTime = value;
        }
    }
     public float scaleKeepTime
    {
        get {
            if(((_mask0 >> 10)&1)==0) {_mask0+=1024;_scaleKeepTime = this.GetLuaTableValueTemplete<float>(_lt, "scaleKeepTime");}
            return _scaleKeepTime;
        }
        set {
            if(((_mask0 >> 10)&1)==0) _mask0+=1024;
            _scaleKeepTime = value;
        }
    }
     public float endScaleTime
    {
        get {
            if(((_mask0 >> 11)&1)==0) {_mask0+=2048;_endScaleTime = this.GetLuaTableValueTemplete<float>(_lt, "endScaleTime");}
            return _endScaleTime;
        }
        set {
            if(((_mask0 >> 11)&1)==0) _mask0+=2048;
            _endScaleTime = value;
        }
    }
     public string color
    {
        get {
            // Colours are kept as raw strings; no parsing into a colour value happens here.
            if(((_mask0 >> 12)&1)==0) {_mask0+=4096;_color = GetLuaTableString(_lt, "color");}
            return _color;
        }
        set {
            if(((_mask0 >> 12)&1)==0) _mask0+=4096;
            _color = value;
        }
    }
     public string topColor
    {
        get {
            if(((_mask0 >> 13)&1)==0) {_mask0+=8192;_topColor = GetLuaTableString(_lt, "topColor");}
            return _topColor;
        }
        set {
            if(((_mask0 >> 13)&1)==0) _mask0+=8192;
            _topColor = value;
        }
    }
     public string bottomColor
    {
        get {
            if(((_mask0 >> 14)&1)==0) {_mask0+=16384;_bottomColor = GetLuaTableString(_lt, "bottomColor");}
            return _bottomColor;
        }
        set {
            if(((_mask0 >> 14)&1)==0) _mask0+=16384;
            _bottomColor = value;
        }
    }
     public int outlineSize
    {
        get {
            // Bit 15 adds 32768; the added constant is always 1 shifted left by the same amount
            // the check shifts by, which keeps get and set on the same bit.
            if(((_mask0 >> 15)&1)==0) {_mask0+=32768;_outlineSize = this.GetLuaTableValueTemplete<int>(_lt, "outlineSize");}
            return _outlineSize;
        }
        set {
            if(((_mask0 >> 15)&1)==0) _mask0+=32768;
            _outlineSize = value;
        }
    }
     public string outlineColor
    {
        get {
            if(((_mask0 >> 16)&1)==0) {_mask0+=65536;_outlineColor = GetLuaTableString(_lt, "outlineColor");}
            return _outlineColor;
        }
        set {
            if(((_mask0 >> 16)&1)==0) _mask0+=65536;
            _outlineColor = value;
        }
    }
     public string ShadowColor
    {
        get {
            // The key is the literal "ShadowColor", and Lua keys are case sensitive, so the table
            // column must match this exact capitalisation.
            if(((_mask0 >> 17)&1)==0) {_mask0+=131072;_ShadowColor = GetLuaTableString(_lt, "ShadowColor");}
            return _ShadowColor;
        }
        set {
            if(((_mask0 >> 17)&1)==0) _mask0+=131072;
            _ShadowColor = value;
        }
    }
     public float shadowX
    {
        get {
            if(((_mask0 >> 18)&1)==0) {_mask0+=262144;_shadowX = this.GetLuaTableValueTemplete<float>(_lt, "shadowX");}
            return _shadowX;
        }
        set {
            if(((_mask0 >> 18)&1)==0) _mask0+=262144;
            _shadowX = value;
        }
    }
     public float shadowY
    {
        get {
            if(((_mask0 >> 19)&1)==0) {_mask0+=524288;_shadowY = this.GetLuaTableValueTemplete<float>(_lt, "shadowY");}
            return _shadowY;
        }
        set {
            if(((_mask0 >> 19)&1)==0) _mask0+=524288;
            _shadowY = value;
        }
    }
     public bool IsBlod
    {
        get {
            // Bool columns are read with the bool type argument; IsBlod uses bit 20, which adds
            // 1048576.
            if(((_mask0 >> 20)&1)==0) {_mask0+=1048576;_IsBlod = this.GetLuaTableValueTemplete<bool>(_lt, "IsBlod");}
            return _IsBlod;
        }
        set {
            if(((_mask0 >> 20)&1)==0) _mask0+=1048576;
            _IsBlod = value;
        }
    }
     public int space
    {
        get {
            if(((_mask0 >> 21)&1)==0) {_mask0+=2097152;_space = this.GetLuaTableValueTemplete<int>(_lt, "space");}
            return _space;
        }
        set {
            if(((_mask0 >> 21)&1)==0) _mask0+=2097152;
            _space = value;
        }
    }
     public float gravity
    {
        get {
            // A get never writes back to _lt; a set changes only this object's cached field.
            if(((_mask0 >> 22)&1)==0) {_mask0+=4194304;_gravity = this.GetLuaTableValueTemplete<float>(_lt, "gravity");}
            return _gravity;
        }
        set {
            if(((_mask0 >> 22)&1)==0) _mask0+=4194304;
            _gravity = value;
        }
    }
     public float speedRandomMin
    {
        get {
            // speedRandomMin and speedRandomMax are read independently, and nothing here checks
            // that the minimum is not above the maximum.
            if(((_mask0 >> 23)&1)==0) {_mask0+=8388608;_speedRandomMin = this.GetLuaTableValueTemplete<float>(_lt, "speedRandomMin");}
            return _speedRandomMin;
        }
        set {
            if(((_mask0 >> 23)&1)==0) _mask0+=8388608;
            _speedRandomMin = value;
        }
    }
     public float speedRandomMax
    {
        get {
            if(((_mask0 >> 24)&1)==0) {_mask0+=16777216;_speedRandomMax = this.GetLuaTableValueTemplete<float>(_lt, "speedRandomMax");}
            return _speedRandomMax;
        }
        set {
            if(((_mask0 >> 24)&1)==0) _mask0+=16777216;
            _speedRandomMax = value;
        }
    }
     public bool isEnable
    {
        get {
            // Example: after isEnable = false is set on a fresh object, _mask0 has bit 25
            // (33554432) set, so this getter returns false without touching the table.
            if(((_mask0 >> 25)&1)==0) {_mask0+=33554432;_isEnable = this.GetLuaTableValueTemplete<bool>(_lt, "isEnable");}
            return _isEnable;
        }
        set {
            if(((_mask0 >> 25)&1)==0) _mask0+=33554432;
            _isEnable = value;
        }
    }
     public bool isAlphaChange
    {
        get {
            if(((_mask0 >> 26)&1)==0) {_mask0+=67108864;_isAlphaChange = this.GetLuaTableValueTemplete<bool>(_lt, "isAlphaChange");}
            return _isAlphaChange;
        }
        set {
            if(((_mask0 >> 26)&1)==0) _mask0+=67108864;
            _isAlphaChange = value;
        }
    }
     public float midSize
    {
        get {
            if(((_mask0 >> 27)&1)==0) {_mask0+=134217728;_midSize = this.GetLuaTableValueTemplete<float>(_lt, "midSize");}
            return _midSize;
        }
        set {
            if(((_mask0 >> 27)&1)==0) _mask0+=134217728;
            _midSize = value;
        }
    }
     public bool isScreenCenter
    {
        get {
            if(((_mask0 >> 28)&1)==0) {_mask0+=268435456;_isScreenCenter = this.GetLuaTableValueTemplete<bool>(_lt, "isScreenCenter");}
            return _isScreenCenter;
        }
        set {
            if(((_mask0 >> 28)&1)==0) _mask0+=268435456;
            _isScreenCenter = value;
        }
    }
     public string Picture
    {
        get {
            // Picture is the last property, on bit 29 (536870912); one more property would use bit
            // 30 and add 1073741824.
            if(((_mask0 >> 29)&1)==0) {_mask0+=536870912;_Picture = GetLuaTableString(_lt, "Picture");}
            return _Picture;
        }
        set {
            if(((_mask0 >> 29)&1)==0) _mask0+=536870912;
            _Picture = value;
        }
    }

}
