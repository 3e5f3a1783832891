/*
 * Exposes one config record as an ID and an integer list, each read once from _lt on first access
 * and cached under its bit in _mask0.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using Debug = UnityEngine.Debug;
public class ConfigPetequipinlay : ConfigBase
{
    public  override int ID  
    {
        get
        {
            if ((_mask0 & 1 << 0) == 0)
            {
                _mask0 |= 1 << 0; 
                _ID = GetLuaTableValueTemplete<System.Int32>(_lt,"ID");
            }
            return _ID;
        }
        set
        {
            if ((_mask0 & 1 << 0) == 0)
            {
                _mask0 |= 1 << 0; 
            }
            _ID = value;
        }
    }
    public List<Int32> ItemList  
    {
        get
        {
            if ((_mask0 & 1 << 1) == 0)
            {
                _mask0 |= 1 << 1; 
                // The same List<Int32> instance is returned on every later get, so edits by a
                // caller are visible to all readers.
                _ItemList = GetLuaTable1DListTemplete<Int32>(_lt, "ItemList");
            }
            return _ItemList;
        }
        set
        {
            if ((_mask0 & 1 << 1) == 0)
            {
                _mask0 |= 1 << 1; 
            }
            _ItemList = value;
        }
    }
  private Int32 _mask0;
  private List<Int32> _ItemList;
}
