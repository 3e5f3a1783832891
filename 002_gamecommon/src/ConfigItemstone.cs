/*
 * Exposes one row of item configuration whose values are read lazily from _lt, each by a string
 * key matching the property name, through the inherited GetLuaTable helpers. Each property keeps
 * its value in a backing field and uses one bit of _mask0 or _mask1 to record that the field is
 * final. The first get sets the bit, reads the key and caches the result. A set also sets the bit,
 * so an assigned value is never replaced by a later read. Properties marked override replace
 * ConfigItemBase members and use backing fields inherited from it; the others are declared only
 * here.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ConfigItemstone : ConfigItemBase
{
    /// <summary>
    /// One bit per property, bits 0 to 31 in declaration order from ID to showQuickUse; a set bit
    /// means the backing field already holds its final value.
    /// </summary>
    private int _mask0;
    /// <summary>
    /// Carries on after _mask0 is full: bits 0 to 3 cover petItemType, ForbidInBattle, successRate
    /// and ExtraFightScore.
    /// </summary>
    private int _mask1;

    private string _SmallIcon;
    /// <summary>
    /// Filled by GetLuaTable2DListTemplete&lt;float&gt;; the getter hands out this same list object
    /// on every call.
    /// </summary>
    private List<List<float>> _AttrList;
    private int _LastLevelStoneId;
    private int _NextLevelStoneId;
    private int _successRate;
    private int _ExtraFightScore;

    public override int ID {
		get{
			// Example: on a fresh instance _mask0 is 0, so 0 & 1 is 0; bit 0 is set, making _mask0
			// equal to 1, and ID is read from _lt. A second get finds 1 & 1 equal to 1 and returns
			// the cached _ID without touching _lt.
			if ((_mask0 & 1<<0)==0)
			{
				// The bit is set before the read, so _lt is consulted at most once for this key,
				// whatever that first read returns.
				_mask0|=1<<0;
				_ID=GetLuaTableValueTemplete<int>(_lt,"ID");
			}
			return _ID;
		}
		set{
			// Setting the bit here keeps the getter from later replacing the assigned value with
			// the one in _lt; the test only skips setting a bit that is already set, so the
			// outcome equals a plain |=.
			if ((_mask0 & 1<<0)==0)
			{
				_mask0|=1<<0;
			}
			_ID=value;
		}
	}

                     
    /// <summary>
    /// String fields go through GetLuaTableString instead of the generic value helper, but they are
    /// cached the same way.
    /// </summary>
    public override string ItemName {
		get{
			if ((_mask0 & 1<<1)==0)
			{
				_mask0|=1<<1;
				_ItemName=GetLuaTableString(_lt,"ItemName");
			}
			return _ItemName;
		}
		set{
			if ((_mask0 & 1<<1)==0)
			{
				_mask0|=1<<1;
			}
			_ItemName=value;
		}
	}

                     
    public override string Descript {
		get{
			if ((_mask0 & 1<<2)==0)
			{
				_mask0|=1<<2;
				_Descript=GetLuaTableString(_lt,"Descript");
			}
			return _Descript;
		}
		set{
			if ((_mask0 & 1<<2)==0)
			{
				_mask0|=1<<2;
			}
			_Descript=value;
		}
	}

                     
    public override string FragmentIcon {
		get{
			if ((_mask0 & 1<<3)==0)
			{
				_mask0|=1<<3;
				_FragmentIcon=GetLuaTableString(_lt,"FragmentIcon");
			}
			return _FragmentIcon;
		}
		set{
			if ((_mask0 & 1<<3)==0)
			{
				_mask0|=1<<3;
			}
			_FragmentIcon=value;
		}
	}

                     
    public override string Folder {
		get{
			if ((_mask0 & 1<<4)==0)
			{
				_mask0|=1<<4;
				_Folder=GetLuaTableString(_lt,"Folder");
			}
			return _Folder;
		}
		set{
			if ((_mask0 & 1<<4)==0)
			{
				_mask0|=1<<4;
			}
			_Folder=value;
		}
	}

                     
    public override string Icon {
		get{
			if ((_mask0 & 1<<5)==0)
			{
				_mask0|=1<<5;
				_Icon=GetLuaTableString(_lt,"Icon");
			}
			return _Icon;
		}
		set{
			if ((_mask0 & 1<<5)==0)
			{
				_mask0|=1<<5;
			}
			_Icon=value;
		}
	}

                     
    /// <summary>
    /// Not an override: this key exists only on this class, yet it still takes its bit, 6, from the
    /// same _mask0.
    /// </summary>
    public string SmallIcon {
		get{
			if ((_mask0 & 1<<6)==0)
			{
				_mask0|=1<<6;
				_SmallIcon=GetLuaTableString(_lt,"SmallIcon");
			}
			return _SmallIcon;
		}
		set{
			if ((_mask0 & 1<<6)==0)
			{
				_mask0|=1<<6;
			}
			_SmallIcon=value;
		}
	}

                     
    /// <summary>
    /// The type argument byte tells the generic helper what to produce for the "Type" key; Quality
    /// and Level use byte and short in the same way.
    /// </summary>
    public override byte Type {
		get{
			if ((_mask0 & 1<<7)==0)
			{
				_mask0|=1<<7;
				_Type=GetLuaTableValueTemplete<byte>(_lt,"Type");
			}
			return _Type;
		}
		set{
			if ((_mask0 & 1<<7)==0)
			{
				_mask0|=1<<7;
			}
			_Type=value;
		}
	}

                     
    public override byte SubType {
		get{
			if ((_mask0 & 1<<8)==0)
			{
				_mask0|=1<<8;
				_SubType=GetLuaTableValueTemplete<byte>(_lt,"SubType");
			}
			return _SubType;
		}
		set{
			if ((_mask0 & 1<<8)==0)
			{
				_mask0|=1<<8;
			}
			_SubType=value;
		}
	}

                     
    public override string TypeName {
		get{
			if ((_mask0 & 1<<9)==0)
			{
				_mask0|=1<<9;
				_TypeName=GetLuaTableString(_lt,"TypeName");
			}
			return _TypeName;
		}
		set{
			if ((_mask0 & 1<<9)==0)
			{
				_mask0|=1<<9;
			}
			_TypeName=value;
		}
	}

                     
    public override byte Quality {
		get{
			if ((_mask0 & 1<<10)==0)
			{
				_mask0|=1<<10;
				_Quality=GetLuaTableValueTemplete<byte>(_lt,"Quality");
			}
			return _Quality;
		}
		set{
			if ((_mask0 & 1<<10)==0)
			{
				_mask0|=1<<10;
			}
			_Quality=value;
		}
	}

                     
    public override short Level {
		get{
			if ((_mask0 & 1<<11)==0)
			{
				_mask0|=1<<11;
				_Level=GetLuaTableValueTemplete<short>(_lt,"Level");
			}
			return _Level;
		}
		set{
			if ((_mask0 & 1<<11)==0)
			{
				_mask0|=1<<11;
			}
			_Level=value;
		}
	}

                     
    public override int Sex {
		get{
			if ((_mask0 & 1<<12)==0)
			{
				_mask0|=1<<12;
				_Sex=GetLuaTableValueTemplete<int>(_lt,"Sex");
			}
			return _Sex;
		}
		set{
			if ((_mask0 & 1<<12)==0)
			{
				_mask0|=1<<12;
			}
			_Sex=value;
		}
	}

                     
    public override int Career {
		get{
			if ((_mask0 & 1<<13)==0)
			{
				_mask0|=1<<13;
				_Career=GetLuaTableValueTemplete<int>(_lt,"Career");
			}
			return _Career;
		}
		set{
			if ((_mask0 & 1<<13)==0)
			{
				_mask0|=1<<13;
			}
			_Career=value;
		}
	}

                     
    public override bool CanUse {
		get{
			if ((_mask0 & 1<<14)==0)
			{
				_mask0|=1<<14;
				_CanUse=GetLuaTableValueTemplete<bool>(_lt,"CanUse");
			}
			return _CanUse;
		}
		set{
			if ((_mask0 & 1<<14)==0)
			{
				_mask0|=1<<14;
			}
			_CanUse=value;
		}
	}

                     
    public override short UseLevel {
		get{
			if ((_mask0 & 1<<15)==0)
			{
				_mask0|=1<<15;
				_UseLevel=GetLuaTableValueTemplete<short>(_lt,"UseLevel");
			}
			return _UseLevel;
		}
		set{
			if ((_mask0 & 1<<15)==0)
			{
				_mask0|=1<<15;
			}
			_UseLevel=value;
		}
	}

                     
    public override bool CanBatchUse {
		get{
			if ((_mask0 & 1<<16)==0)
			{
				_mask0|=1<<16;
				_CanBatchUse=GetLuaTableValueTemplete<bool>(_lt,"CanBatchUse");
			}
			return _CanBatchUse;
		}
		set{
			if ((_mask0 & 1<<16)==0)
			{
				_mask0|=1<<16;
			}
			_CanBatchUse=value;
		}
	}

                     
    public List<List<float>> AttrList {
		get{
			if ((_mask0 & 1<<17)==0)
			{
				_mask0|=1<<17;
				// Because the same list object is returned on later calls, any edit a caller makes
				// to it is seen by every later read on this instance. Assigning null through the
				// setter caches null, and the table is not read again.
				_AttrList=GetLuaTable2DListTemplete<float>(_lt,"AttrList");
			}
			return _AttrList;
		}
		set{
			if ((_mask0 & 1<<17)==0)
			{
				_mask0|=1<<17;
			}
			_AttrList=value;
		}
	}

                     
    public int LastLevelStoneId {
		get{
			if ((_mask0 & 1<<18)==0)
			{
				_mask0|=1<<18;
				_LastLevelStoneId=GetLuaTableValueTemplete<int>(_lt,"LastLevelStoneId");
			}
			return _LastLevelStoneId;
		}
		set{
			if ((_mask0 & 1<<18)==0)
			{
				_mask0|=1<<18;
			}
			_LastLevelStoneId=value;
		}
	}

                     
    public int NextLevelStoneId {
		get{
			if ((_mask0 & 1<<19)==0)
			{
				_mask0|=1<<19;
				_NextLevelStoneId=GetLuaTableValueTemplete<int>(_lt,"NextLevelStoneId");
			}
			return _NextLevelStoneId;
		}
		set{
			if ((_mask0 & 1<<19)==0)
			{
				_mask0|=1<<19;
			}
			_NextLevelStoneId=value;
		}
	}

                     
    public override string ExpiryDate {
		get{
			if ((_mask0 & 1<<20)==0)
			{
				_mask0|=1<<20;
				_ExpiryDate=GetLuaTableString(_lt,"ExpiryDate");
			}
			return _ExpiryDate;
		}
		set{
			if ((_mask0 & 1<<20)==0)
			{
				_mask0|=1<<20;
			}
			_ExpiryDate=value;
		}
	}

                     
    public override bool CanPutDep {
		get{
			if ((_mask0 & 1<<21)==0)
			{
				_mask0|=1<<21;
				_CanPutDep=GetLuaTableValueTemplete<bool>(_lt,"CanPutDep");
			}
			return _CanPutDep;
		}
		set{
			if ((_mask0 & 1<<21)==0)
			{
				_mask0|=1<<21;
			}
			_CanPutDep=value;
		}
	}

                     
    public override bool BuyBinding {
		get{
			if ((_mask0 & 1<<22)==0)
			{
				_mask0|=1<<22;
				_BuyBinding=GetLuaTableValueTemplete<bool>(_lt,"BuyBinding");
			}
			return _BuyBinding;
		}
		set{
			if ((_mask0 & 1<<22)==0)
			{
				_mask0|=1<<22;
			}
			_BuyBinding=value;
		}
	}

                     
    public override bool UseBinding {
		get{
			if ((_mask0 & 1<<23)==0)
			{
				_mask0|=1<<23;
				_UseBinding=GetLuaTableValueTemplete<bool>(_lt,"UseBinding");
			}
			return _UseBinding;
		}
		set{
			if ((_mask0 & 1<<23)==0)
			{
				_mask0|=1<<23;
			}
			_UseBinding=value;
		}
	}

                     
    public override bool CanCompose {
		get{
			if ((_mask0 & 1<<24)==0)
			{
				_mask0|=1<<24;
				_CanCompose=GetLuaTableValueTemplete<bool>(_lt,"CanCompose");
			}
			return _CanCompose;
		}
		set{
			if ((_mask0 & 1<<24)==0)
			{
				_mask0|=1<<24;
			}
			_CanCompose=value;
		}
	}

                     
    public override float ScaleValue {
		get{
			if ((_mask0 & 1<<25)==0)
			{
				_mask0|=1<<25;
				_ScaleValue=GetLuaTableValueTemplete<float>(_lt,"ScaleValue");
			}
			return _ScaleValue;
		}
		set{
			if ((_mask0 & 1<<25)==0)
			{
				_mask0|=1<<25;
			}
			_ScaleValue=value;
		}
	}

                     
    public override int ResModelId {
		get{
			if ((_mask0 & 1<<26)==0)
			{
				_mask0|=1<<26;
				_ResModelId=GetLuaTableValueTemplete<int>(_lt,"ResModelId");
			}
			return _ResModelId;
		}
		set{
			if ((_mask0 & 1<<26)==0)
			{
				_mask0|=1<<26;
			}
			_ResModelId=value;
		}
	}

                     
    public override int SellPrice {
		get{
			if ((_mask0 & 1<<27)==0)
			{
				_mask0|=1<<27;
				_SellPrice=GetLuaTableValueTemplete<int>(_lt,"SellPrice");
			}
			return _SellPrice;
		}
		set{
			if ((_mask0 & 1<<27)==0)
			{
				_mask0|=1<<27;
			}
			_SellPrice=value;
		}
	}

                     
    /// <summary>
    /// A one-dimensional list read with GetLuaTable1DListTemplete&lt;string&gt;; it is cached and
    /// shared in the same way as AttrList.
    /// </summary>
    public override List<string> clientUse {
		get{
			if ((_mask0 & 1<<28)==0)
			{
				_mask0|=1<<28;
				_clientUse=GetLuaTable1DListTemplete<string>(_lt,"clientUse");
			}
			return _clientUse;
		}
		set{
			if ((_mask0 & 1<<28)==0)
			{
				_mask0|=1<<28;
			}
			_clientUse=value;
		}
	}

                     
    public override List<int> gainWays {
		get{
			if ((_mask0 & 1<<29)==0)
			{
				_mask0|=1<<29;
				_gainWays=GetLuaTable1DListTemplete<int>(_lt,"gainWays");
			}
			return _gainWays;
		}
		set{
			if ((_mask0 & 1<<29)==0)
			{
				_mask0|=1<<29;
			}
			_gainWays=value;
		}
	}

                     
    public override int ProductID {
		get{
			if ((_mask0 & 1<<30)==0)
			{
				_mask0|=1<<30;
				_ProductID=GetLuaTableValueTemplete<int>(_lt,"ProductID");
			}
			return _ProductID;
		}
		set{
			if ((_mask0 & 1<<30)==0)
			{
				_mask0|=1<<30;
			}
			_ProductID=value;
		}
	}

                     
    public override int showQuickUse {
		get{
			// 1<<31 is int.MinValue (-2147483648), the sign bit, so _mask0 turns negative once
			// this bit is set. The test therefore has to compare against zero, as it does, and not
			// check for a positive value.
			if ((_mask0 & 1<<31)==0)
			{
				_mask0|=1<<31;
				_showQuickUse=GetLuaTableValueTemplete<int>(_lt,"showQuickUse");
			}
			return _showQuickUse;
		}
		set{
			if ((_mask0 & 1<<31)==0)
			{
				_mask0|=1<<31;
			}
			_showQuickUse=value;
		}
	}

                     
    public override int petItemType {
		get{
			// _mask0 has no bits left here, so from this property on the flags are kept in _mask1,
			// starting again at bit 0.
			if ((_mask1 & 1<<0)==0)
			{
				_mask1|=1<<0;
				_petItemType=GetLuaTableValueTemplete<int>(_lt,"petItemType");
			}
			return _petItemType;
		}
		set{
			if ((_mask1 & 1<<0)==0)
			{
				_mask1|=1<<0;
			}
			_petItemType=value;
		}
	}

                     
    public override bool ForbidInBattle {
		get{
			if ((_mask1 & 1<<1)==0)
			{
				_mask1|=1<<1;
				_ForbidInBattle=GetLuaTableValueTemplete<bool>(_lt,"ForbidInBattle");
			}
			return _ForbidInBattle;
		}
		set{
			if ((_mask1 & 1<<1)==0)
			{
				_mask1|=1<<1;
			}
			_ForbidInBattle=value;
		}
	}

                     
    public int successRate {
		get{
			if ((_mask1 & 1<<2)==0)
			{
				_mask1|=1<<2;
				_successRate=GetLuaTableValueTemplete<int>(_lt,"successRate");
			}
			return _successRate;
		}
		set{
			if ((_mask1 & 1<<2)==0)
			{
				_mask1|=1<<2;
			}
			_successRate=value;
		}
	}

                     
    /// <summary>
    /// Last flag used is bit 3 of _mask1; a property added after it would take 1&lt;&lt;4 of
    /// _mask1.
    /// </summary>
    public int ExtraFightScore {
		get{
			if ((_mask1 & 1<<3)==0)
			{
				_mask1|=1<<3;
				_ExtraFightScore=GetLuaTableValueTemplete<int>(_lt,"ExtraFightScore");
			}
			return _ExtraFightScore;
		}
		set{
			if ((_mask1 & 1<<3)==0)
			{
				_mask1|=1<<3;
			}
			_ExtraFightScore=value;
		}
	}

                     
}
