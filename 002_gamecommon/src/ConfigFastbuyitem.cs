/*
 * Maps a fast-buy entry ID to a shop item ID, reading both lazily from the inherited Lua table _lt
 * and caching each behind one bit of _mask0: 1 for ID, 2 for ShopId.
 */
using UnityEngine;
 
 public class ConfigFastbuyitem: ConfigBase
{
    private int _mask0;
     private int _ShopId; //商店物品ID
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
     public int ShopId
    {
        get {
            if(((_mask0 >> 1)&1)==0) {_mask0+=2;_ShopId = this.GetLuaTableValueTemplete<int>(_lt, "ShopId");}
            return _ShopId;
        }
        set {
            if(((_mask0 >> 1)&1)==0) _mask0+=2;
            _ShopId = value;
        }
    }

}
