/*
 * Holds a list of server ID strings for one filter entry, read lazily from the inherited Lua table
 * _lt. Bit 0 of _mask0 tracks ID and bit 1 tracks filterServerIds, and the list is cached so every
 * get returns the same instance.
 */
using UnityEngine;
 using System.Collections.Generic;
 
 public class ConfigFilterserverlist: ConfigBase
{
    private int _mask0;
     private List<string> _filterServerIds; //被推荐过滤服务器id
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
     public List<string> filterServerIds
    {
        get {
            if(((_mask0 >> 1)&1)==0) {_mask0+=2;_filterServerIds = this.GetLuaTable1DListTemplete<string>(_lt, "filterServerIds");}
            return _filterServerIds;
        }
        set {
            if(((_mask0 >> 1)&1)==0) _mask0+=2;
            _filterServerIds = value;
        }
    }

}
