/*
 * Presents one config record as seven typed properties, each loaded from _lt on first read and
 * then cached. The shared _mask0 field records which keys are resolved, one bit per property in
 * declaration order. A setter only sets the bit and stores the value, so _lt is never read for
 * that key afterwards.
 */
using System;
using UnityEngine;
using Debug = UnityEngine.Debug;
public class ConfigPaygrowthfundelse : ConfigBase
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
        // Assigning before reading still sets bit 0, so the getter returns the assigned ID.
        set
        {
            if ((_mask0 & 1 << 0) == 0)
            {
                _mask0 |= 1 << 0; 
            }
            _ID = value;
        }
    }
    public Int32 type  
    {
        get
        {
            if ((_mask0 & 1 << 1) == 0)
            {
                _mask0 |= 1 << 1; 
                _type = GetLuaTableValueTemplete<System.Int32>(_lt,"type");
            }
            return _type;
        }
        set
        {
            if ((_mask0 & 1 << 1) == 0)
            {
                _mask0 |= 1 << 1; 
            }
            _type = value;
        }
    }
    public Int32 rebate  
    {
        get
        {
            if ((_mask0 & 1 << 2) == 0)
            {
                _mask0 |= 1 << 2; 
                _rebate = GetLuaTableValueTemplete<System.Int32>(_lt,"rebate");
            }
            return _rebate;
        }
        set
        {
            if ((_mask0 & 1 << 2) == 0)
            {
                _mask0 |= 1 << 2; 
            }
            _rebate = value;
        }
    }
    public Single multiple  
    {
        get
        {
            if ((_mask0 & 1 << 3) == 0)
            {
                _mask0 |= 1 << 3; 
                // multiple is requested as System.Single, unlike the Int32 keys around it, so
                // callers get a float.
                _multiple = GetLuaTableValueTemplete<System.Single>(_lt,"multiple");
            }
            return _multiple;
        }
        set
        {
            if ((_mask0 & 1 << 3) == 0)
            {
                _mask0 |= 1 << 3; 
            }
            _multiple = value;
        }
    }
    public String background  
    {
        get
        {
            if ((_mask0 & 1 << 4) == 0)
            {
                _mask0 |= 1 << 4; 
                // background and artistic come back as plain strings through GetLuaTableString
                // rather than through the generic value reader.
                _background = GetLuaTableString(_lt, "background");
            }
            return _background;
        }
        set
        {
            if ((_mask0 & 1 << 4) == 0)
            {
                _mask0 |= 1 << 4; 
            }
            _background = value;
        }
    }
    public String artistic  
    {
        get
        {
            if ((_mask0 & 1 << 5) == 0)
            {
                _mask0 |= 1 << 5; 
                _artistic = GetLuaTableString(_lt, "artistic");
            }
            return _artistic;
        }
        set
        {
            if ((_mask0 & 1 << 5) == 0)
            {
                _mask0 |= 1 << 5; 
            }
            _artistic = value;
        }
    }
    public Int32 ProductId  
    {
        get
        {
            if ((_mask0 & 1 << 6) == 0)
            {
                _mask0 |= 1 << 6; 
                // ProductId uses bit 6, 1 << 6 = 64. A new property would take bit 7 and needs its
                // own backing field below.
                _ProductId = GetLuaTableValueTemplete<System.Int32>(_lt,"ProductId");
            }
            return _ProductId;
        }
        set
        {
            if ((_mask0 & 1 << 6) == 0)
            {
                _mask0 |= 1 << 6; 
            }
            _ProductId = value;
        }
    }
  /// <summary>
  /// After every property has been read once, it equals 127, with bits 0 through 6 all set.
  /// </summary>
  private Int32 _mask0;
  private Int32 _type;
  private Int32 _rebate;
  private Single _multiple;
  private String _background;
  private String _artistic;
  private Int32 _ProductId;
}
