using UnityEngine;
using System.Collections.Generic;
using System.Net.Sockets;
using System;
using ProtoBuf;

/// <summary>
/// Lazily exposes one consumable item row from the inherited Lua table `_lt`, mostly by overriding
/// ConfigItemBase's virtual properties. On first use, each getter fetches its key through a scalar,
/// string, 1D-list or 2D-list reader and caches the result. Most backing fields are inherited; only
/// four are declared here. The 42 flags do not fit in one int: bits 0 to 31 of `_mask0` cover ID
/// through ProductID, and bits 0 to 9 of `_mask1` cover showQuickUse through StarsExp. A set raises
/// the same flag, so an assigned value hides the table's value.
/// </summary>
public class ConfigItemconsume : ConfigItemBase
{
	/// <summary>
	/// `_mask0` holds flags for the first 32 properties and `_mask1` holds the rest. A flag is
	/// raised once, by adding its power of two only while it is clear, and is never lowered, so the
	/// add acts like a bitwise OR.
	/// </summary>
	int _mask0, _mask1;
	public override int ID
	{
		// ID overrides the base member, but its load flag lives in this class's `_mask0`. The
		// loaded state for ID is therefore tracked per subclass object here.
		get { if ((_mask0 & 1) == 0){ _mask0 += 1; _ID = this.GetLuaTableValueTemplete<int>(_lt,"ID");} return _ID; }
		set {if ((_mask0 & 1) == 0){ _mask0 += 1;} _ID = value; }
	}

	/// <summary>
	/// This getter fills the inherited `_ItemName`. Because it is an override, code holding a
	/// ConfigItemBase reference also gets this lazy, table-backed value.
	/// </summary>
	public override string ItemName
	{
		get { if ((_mask0 >> 1 & 1) == 0){ _mask0 += 2; _ItemName = GetLuaTableString(_lt,"ItemName");} return _ItemName; }
		set {if ((_mask0 >> 1 & 1) == 0){ _mask0 += 2;} _ItemName = value; }
	}

	public override string Descript
	{
		get { if ((_mask0 >> 2 & 1) == 0){ _mask0 += 4; _Descript = GetLuaTableString(_lt,"Descript");} return _Descript; }
		// As in every setter, the guard adds 4 only while bit 2 is clear. Setting Descript twice
		// leaves bit 2 set once, rather than carrying 8 into bit 3, which is FragmentIcon's flag.
		set {if ((_mask0 >> 2 & 1) == 0){ _mask0 += 4;} _Descript = value; }
	}

	public override string FragmentIcon
	{
		get { if ((_mask0 >> 3 & 1) == 0){ _mask0 += 8; _FragmentIcon = GetLuaTableString(_lt,"FragmentIcon");} return _FragmentIcon; }
		set {if ((_mask0 >> 3 & 1) == 0){ _mask0 += 8;} _FragmentIcon = value; }
	}

	public override string Folder
	{
		get { if ((_mask0 >> 4 & 1) == 0){ _mask0 += 16; _Folder = GetLuaTableString(_lt,"Folder");} return _Folder; }
		set {if ((_mask0 >> 4 & 1) == 0){ _mask0 += 16;} _Folder = value; }
	}

	public override string Icon
	{
		get { if ((_mask0 >> 5 & 1) == 0){ _mask0 += 32; _Icon = GetLuaTableString(_lt,"Icon");} return _Icon; }
		set {if ((_mask0 >> 5 & 1) == 0){ _mask0 += 32;} _Icon = value; }
	}

	public override byte Type
	{
		// Type, SubType and Quality are read as byte, and Level, UseLevel and UseLevelMax as
		// short, matching the types of the base properties they override.
		get { if ((_mask0 >> 6 & 1) == 0){ _mask0 += 64; _Type = this.GetLuaTableValueTemplete<byte>(_lt,"Type");} return _Type; }
		set {if ((_mask0 >> 6 & 1) == 0){ _mask0 += 64;} _Type = value; }
	}

	public override byte SubType
	{
		get { if ((_mask0 >> 7 & 1) == 0){ _mask0 += 128; _SubType = this.GetLuaTableValueTemplete<byte>(_lt,"SubType");} return _SubType; }
		set {if ((_mask0 >> 7 & 1) == 0){ _mask0 += 128;} _SubType = value; }
	}

	public override string TypeName
	{
		get { if ((_mask0 >> 8 & 1) == 0){ _mask0 += 256; _TypeName = GetLuaTableString(_lt,"TypeName");} return _TypeName; }
		set {if ((_mask0 >> 8 & 1) == 0){ _mask0 += 256;} _TypeName = value; }
	}

	public override byte Quality
	{
		get { if ((_mask0 >> 9 & 1) == 0){ _mask0 += 512; _Quality = this.GetLuaTableValueTemplete<byte>(_lt,"Quality");} return _Quality; }
		set {if ((_mask0 >> 9 & 1) == 0){ _mask0 += 512;} _Quality = value; }
	}

	public override short Level
	{
		get { if ((_mask0 >> 10 & 1) == 0){ _mask0 += 1024; _Level = this.GetLuaTableValueTemplete<short>(_lt,"Level");} return _Level; }
		set {if ((_mask0 >> 10 & 1) == 0){ _mask0 += 1024;} _Level = value; }
	}

	public override int Sex
	{
		get { if ((_mask0 >> 11 & 1) == 0){ _mask0 += 2048; _Sex = this.GetLuaTableValueTemplete<int>(_lt,"Sex");} return _Sex; }
		set {if ((_mask0 >> 11 & 1) == 0){ _mask0 += 2048;} _Sex = value; }
	}

	public override int Career
	{
		get { if ((_mask0 >> 12 & 1) == 0){ _mask0 += 4096; _Career = this.GetLuaTableValueTemplete<int>(_lt,"Career");} return _Career; }
		set {if ((_mask0 >> 12 & 1) == 0){ _mask0 += 4096;} _Career = value; }
	}

	public override bool CanUse
	{
		get { if ((_mask0 >> 13 & 1) == 0){ _mask0 += 8192; _CanUse = this.GetLuaTableValueTemplete<bool>(_lt,"CanUse");} return _CanUse; }
		set {if ((_mask0 >> 13 & 1) == 0){ _mask0 += 8192;} _CanUse = value; }
	}

	public override short UseLevel
	{
		get { if ((_mask0 >> 14 & 1) == 0){ _mask0 += 16384; _UseLevel = this.GetLuaTableValueTemplete<short>(_lt,"UseLevel");} return _UseLevel; }
		set {if ((_mask0 >> 14 & 1) == 0){ _mask0 += 16384;} _UseLevel = value; }
	}

	/// <summary>
	/// UseItemFunc uses a backing field declared just above, one of four this class declares. The
	/// other properties fill inherited fields.
	/// </summary>
	string _UseItemFunc;
	public string UseItemFunc
	{
		get { if ((_mask0 >> 15 & 1) == 0){ _mask0 += 32768; _UseItemFunc = GetLuaTableString(_lt,"UseItemFunc");} return _UseItemFunc; }
		set {if ((_mask0 >> 15 & 1) == 0){ _mask0 += 32768;} _UseItemFunc = value; }
	}

	public override System.Collections.Generic.List<string> Args
	{
		// The getter caches the list reference itself. Every later get returns the same instance,
		// so any change a caller makes to it is seen by all later reads on this object.
		get { if ((_mask0 >> 16 & 1) == 0){ _mask0 += 65536; _Args = this.GetLuaTable1DListTemplete<string>(_lt,"Args");} return _Args; }
		set {if ((_mask0 >> 16 & 1) == 0){ _mask0 += 65536;} _Args = value; }
	}

	public override bool CanBatchUse
	{
		get { if ((_mask0 >> 17 & 1) == 0){ _mask0 += 131072; _CanBatchUse = this.GetLuaTableValueTemplete<bool>(_lt,"CanBatchUse");} return _CanBatchUse; }
		set {if ((_mask0 >> 17 & 1) == 0){ _mask0 += 131072;} _CanBatchUse = value; }
	}

	public override string ExpiryDate
	{
		get { if ((_mask0 >> 18 & 1) == 0){ _mask0 += 262144; _ExpiryDate = GetLuaTableString(_lt,"ExpiryDate");} return _ExpiryDate; }
		set {if ((_mask0 >> 18 & 1) == 0){ _mask0 += 262144;} _ExpiryDate = value; }
	}

	public override bool CanPutDep
	{
		get { if ((_mask0 >> 19 & 1) == 0){ _mask0 += 524288; _CanPutDep = this.GetLuaTableValueTemplete<bool>(_lt,"CanPutDep");} return _CanPutDep; }
		set {if ((_mask0 >> 19 & 1) == 0){ _mask0 += 524288;} _CanPutDep = value; }
	}

	string _CanBeResolved;
	public string CanBeResolved
	{
		// CanBeResolved is kept as a string, unlike the bool properties around it, so callers
		// receive the raw table value for that key.
		get { if ((_mask0 >> 20 & 1) == 0){ _mask0 += 1048576; _CanBeResolved = GetLuaTableString(_lt,"CanBeResolved");} return _CanBeResolved; }
		set {if ((_mask0 >> 20 & 1) == 0){ _mask0 += 1048576;} _CanBeResolved = value; }
	}

	public override bool BuyBinding
	{
		get { if ((_mask0 >> 21 & 1) == 0){ _mask0 += 2097152; _BuyBinding = this.GetLuaTableValueTemplete<bool>(_lt,"BuyBinding");} return _BuyBinding; }
		set {if ((_mask0 >> 21 & 1) == 0){ _mask0 += 2097152;} _BuyBinding = value; }
	}

	public override bool UseBinding
	{
		get { if ((_mask0 >> 22 & 1) == 0){ _mask0 += 4194304; _UseBinding = this.GetLuaTableValueTemplete<bool>(_lt,"UseBinding");} return _UseBinding; }
		set {if ((_mask0 >> 22 & 1) == 0){ _mask0 += 4194304;} _UseBinding = value; }
	}

	public override bool CanCompose
	{
		get { if ((_mask0 >> 23 & 1) == 0){ _mask0 += 8388608; _CanCompose = this.GetLuaTableValueTemplete<bool>(_lt,"CanCompose");} return _CanCompose; }
		set {if ((_mask0 >> 23 & 1) == 0){ _mask0 += 8388608;} _CanCompose = value; }
	}

	public override string OutputWay
	{
		get { if ((_mask0 >> 24 & 1) == 0){ _mask0 += 16777216; _OutputWay = GetLuaTableString(_lt,"OutputWay");} return _OutputWay; }
		set {if ((_mask0 >> 24 & 1) == 0){ _mask0 += 16777216;} _OutputWay = value; }
	}

	public override float ScaleValue
	{
		get { if ((_mask0 >> 25 & 1) == 0){ _mask0 += 33554432; _ScaleValue = this.GetLuaTableValueTemplete<float>(_lt,"ScaleValue");} return _ScaleValue; }
		set {if ((_mask0 >> 25 & 1) == 0){ _mask0 += 33554432;} _ScaleValue = value; }
	}

	public override int ResModelId
	{
		get { if ((_mask0 >> 26 & 1) == 0){ _mask0 += 67108864; _ResModelId = this.GetLuaTableValueTemplete<int>(_lt,"ResModelId");} return _ResModelId; }
		set {if ((_mask0 >> 26 & 1) == 0){ _mask0 += 67108864;} _ResModelId = value; }
	}

	public override int SellPrice
	{
		get { if ((_mask0 >> 27 & 1) == 0){ _mask0 += 134217728; _SellPrice = this.GetLuaTableValueTemplete<int>(_lt,"SellPrice");} return _SellPrice; }
		set {if ((_mask0 >> 27 & 1) == 0){ _mask0 += 134217728;} _SellPrice = value; }
	}

	public override System.Collections.Generic.List<string> clientUse
	{
		// clientUse and clientUseFemale are separate keys with separate flags (bits 28 and 29), so
		// reading one never loads the other.
		get { if ((_mask0 >> 28 & 1) == 0){ _mask0 += 268435456; _clientUse = this.GetLuaTable1DListTemplete<string>(_lt,"clientUse");} return _clientUse; }
		set {if ((_mask0 >> 28 & 1) == 0){ _mask0 += 268435456;} _clientUse = value; }
	}

	public override System.Collections.Generic.List<string> clientUseFemale
	{
		get { if ((_mask0 >> 29 & 1) == 0){ _mask0 += 536870912; _clientUseFemale = this.GetLuaTable1DListTemplete<string>(_lt,"clientUseFemale");} return _clientUseFemale; }
		set {if ((_mask0 >> 29 & 1) == 0){ _mask0 += 536870912;} _clientUseFemale = value; }
	}

	public override System.Collections.Generic.List<int> gainWays
	{
		// gainWays is read as a list of int, unlike the two string lists above it.
		get { if ((_mask0 >> 30 & 1) == 0){ _mask0 += 1073741824; _gainWays = this.GetLuaTable1DListTemplete<int>(_lt,"gainWays");} return _gainWays; }
		set {if ((_mask0 >> 30 & 1) == 0){ _mask0 += 1073741824;} _gainWays = value; }
	}

	public override int ProductID
	{
		// Bit 31 is the sign bit, so the flag is added as -2147483648 (int.MinValue), which turns
		// `_mask0` negative. The test still works: `>>` on a negative int shifts in sign bits.
		// With only this flag set, `_mask0 >> 31` is -1 and `-1 & 1` is 1, marking ProductID as
		// loaded. A second add would wrap the sign bit back off, which the guard prevents.
		get { if ((_mask0 >> 31 & 1) == 0){ _mask0 += -2147483648; _ProductID = this.GetLuaTableValueTemplete<int>(_lt,"ProductID");} return _ProductID; }
		set {if ((_mask0 >> 31 & 1) == 0){ _mask0 += -2147483648;} _ProductID = value; }
	}

	public override int showQuickUse
	{
		// `_mask0` is full after ProductID, so showQuickUse restarts at bit 0 of `_mask1`. Its
		// loaded state is independent of every `_mask0` flag.
		get { if ((_mask1 & 1) == 0){ _mask1 += 1; _showQuickUse = this.GetLuaTableValueTemplete<int>(_lt,"showQuickUse");} return _showQuickUse; }
		set {if ((_mask1 & 1) == 0){ _mask1 += 1;} _showQuickUse = value; }
	}

	public override int petItemType
	{
		get { if ((_mask1 >> 1 & 1) == 0){ _mask1 += 2; _petItemType = this.GetLuaTableValueTemplete<int>(_lt,"petItemType");} return _petItemType; }
		set {if ((_mask1 >> 1 & 1) == 0){ _mask1 += 2;} _petItemType = value; }
	}

	public override bool ForbidInBattle
	{
		get { if ((_mask1 >> 2 & 1) == 0){ _mask1 += 4; _ForbidInBattle = this.GetLuaTableValueTemplete<bool>(_lt,"ForbidInBattle");} return _ForbidInBattle; }
		set {if ((_mask1 >> 2 & 1) == 0){ _mask1 += 4;} _ForbidInBattle = value; }
	}

	public override short UseLevelMax
	{
		get { if ((_mask1 >> 3 & 1) == 0){ _mask1 += 8; _UseLevelMax = this.GetLuaTableValueTemplete<short>(_lt,"UseLevelMax");} return _UseLevelMax; }
		set {if ((_mask1 >> 3 & 1) == 0){ _mask1 += 8;} _UseLevelMax = value; }
	}

	public override System.Collections.Generic.List<System.Collections.Generic.List<int>> Requirements
	{
		// Requirements is read as a list of int lists. As with the 1D lists, every get returns the
		// same cached outer list, and with it the same inner lists.
		get { if ((_mask1 >> 4 & 1) == 0){ _mask1 += 16; _Requirements = this.GetLuaTable2DListTemplete<int>(_lt,"Requirements");} return _Requirements; }
		set {if ((_mask1 >> 4 & 1) == 0){ _mask1 += 16;} _Requirements = value; }
	}

	public override System.Collections.Generic.List<System.Collections.Generic.List<int>> CoinEffects
	{
		get { if ((_mask1 >> 5 & 1) == 0){ _mask1 += 32; _CoinEffects = this.GetLuaTable2DListTemplete<int>(_lt,"CoinEffects");} return _CoinEffects; }
		set {if ((_mask1 >> 5 & 1) == 0){ _mask1 += 32;} _CoinEffects = value; }
	}

	public override bool ForbidUseCrossServer
	{
		get { if ((_mask1 >> 6 & 1) == 0){ _mask1 += 64; _ForbidUseCrossServer = this.GetLuaTableValueTemplete<bool>(_lt,"ForbidUseCrossServer");} return _ForbidUseCrossServer; }
		set {if ((_mask1 >> 6 & 1) == 0){ _mask1 += 64;} _ForbidUseCrossServer = value; }
	}

	int _OverdueReward;
	public int OverdueReward
	{
		// OverdueReward and StarsExp have their own backing fields here, at bits 7 and 9 of
		// `_mask1`. They sit between overrides of inherited fields, such as PetExp at bit 8.
		get { if ((_mask1 >> 7 & 1) == 0){ _mask1 += 128; _OverdueReward = this.GetLuaTableValueTemplete<int>(_lt,"OverdueReward");} return _OverdueReward; }
		set {if ((_mask1 >> 7 & 1) == 0){ _mask1 += 128;} _OverdueReward = value; }
	}

	public override int PetExp
	{
		get { if ((_mask1 >> 8 & 1) == 0){ _mask1 += 256; _PetExp = this.GetLuaTableValueTemplete<int>(_lt,"PetExp");} return _PetExp; }
		set {if ((_mask1 >> 8 & 1) == 0){ _mask1 += 256;} _PetExp = value; }
	}

	int _StarsExp;
	public int StarsExp
	{
		// This is the last flag, bit 9 of `_mask1` (512). A further property would take bit 10
		// (1024) of the same mask.
		get { if ((_mask1 >> 9 & 1) == 0){ _mask1 += 512; _StarsExp = this.GetLuaTableValueTemplete<int>(_lt,"StarsExp");} return _StarsExp; }
		set {if ((_mask1 >> 9 & 1) == 0){ _mask1 += 512;} _StarsExp = value; }
	}

}
