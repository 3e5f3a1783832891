/*
 * Holds one festival event row: a name, start and end values as integer lists, and a drop ID, each
 * read from the inherited Lua table _lt on first get and then cached. Bits 0 to 4 of _mask0 mark
 * which fields are loaded, from 1 for ID to 16 for DropID. A setter marks its bit too, so a value
 * assigned in code is kept over the table data.
 */
using UnityEngine;
 using System.Collections.Generic;
 
 public class ConfigFestivalconfig: ConfigBase
{
    private int _mask0;
     private string _FestivalName; //活动名称
     private List<int> _FestivalStart; //开始时间
     private List<int> _FestivalEnd; //结束时间
     private int _DropID; //礼包DropID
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
     public string FestivalName
    {
        get {
            if(((_mask0 >> 1)&1)==0) {_mask0+=2;_FestivalName = GetLuaTableString(_lt, "FestivalName");}
            return _FestivalName;
        }
        set {
            if(((_mask0 >> 1)&1)==0) _mask0+=2;
            _FestivalName = value;
        }
    }
     public List<int> FestivalStart
    {
        get {
            // Start and end are read as separate int lists and cached as they are. Nothing here
            // compares them or checks their length, so any ordering rule sits with whoever uses
            // them.
            if(((_mask0 >> 2)&1)==0) {_mask0+=4;_FestivalStart = this.GetLuaTable1DListTemplete<int>(_lt, "FestivalStart");}
            return _FestivalStart;
        }
        set {
            if(((_mask0 >> 2)&1)==0) _mask0+=4;
            _FestivalStart = value;
        }
    }
     public List<int> FestivalEnd
    {
        get {
            if(((_mask0 >> 3)&1)==0) {_mask0+=8;_FestivalEnd = this.GetLuaTable1DListTemplete<int>(_lt, "FestivalEnd");}
            return _FestivalEnd;
        }
        set {
            if(((_mask0 >> 3)&1)==0) _mask0+=8;
            _FestivalEnd = value;
        }
    }
     public int DropID
    {
        get {
            if(((_mask0 >> 4)&1)==0) {_mask0+=16;_DropID = this.GetLuaTableValueTemplete<int>(_lt, "DropID");}
            return _DropID;
        }
        set {
            if(((_mask0 >> 4)&1)==0) _mask0+=16;
            _DropID = value;
        }
    }

}
