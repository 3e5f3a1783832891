/*
 * Pairs a background image name with a string naming the parts to find, per the field comments,
 * for one entry. The ID and both strings load from the inherited Lua table _lt on first get and
 * are cached, with bits 0 to 2 of _mask0 (1, 2, 4) marking which are present.
 */
using UnityEngine;
 
 public class ConfigFindfault: ConfigBase
{
    private int _mask0;
     private string _bg; //背景图
     private string _parts; //需要找到的部位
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
     public string bg
    {
        get {
            if(((_mask0 >> 1)&1)==0) {_mask0+=2;_bg = GetLuaTableString(_lt, "bg");}
            return _bg;
        }
        set {
            if(((_mask0 >> 1)&1)==0) _mask0+=2;
            _bg = value;
        }
    }
     public string parts
    {
        get {
            // parts stays a single string here; this class does not split it into separate parts.
            if(((_mask0 >> 2)&1)==0) {_mask0+=4;_parts = GetLuaTableString(_lt, "parts");}
            return _parts;
        }
        set {
            if(((_mask0 >> 2)&1)==0) _mask0+=4;
            _parts = value;
        }
    }

}
