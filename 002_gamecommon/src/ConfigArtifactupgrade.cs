/*
 * Backs one upgrade record with twenty-two lazily loaded properties. Each getter checks its own
 * bit in _mask0, fetches from _lt on first access and caches the result. Scalars come through
 * GetLuaTableValueTemplete<int>, text through GetLuaTableString, and lists through
 * GetLuaTable1DListTemplete or GetLuaTable2DListTemplete. Setters mark the bit without reading, so
 * an assigned value survives every later get.
 */
using System.Collections.Generic;
using UnityEngine;

public class ConfigArtifactupgrade : ConfigBase {
	/// <summary>
	/// Bits 0 to 21 are taken, one per property in declaration order, and the value reaches 4194303
	/// once all are set. Bits 22 to 30 stay free for new properties, and bit 31 would be the sign
	/// bit of this int.
	/// </summary>
	int _mask0;
	int _CareerID;
	string _Display;
	string _ArtifactName;
	string _Desc;
	string _PicName;
	int _Stage;
	int _ResModel;
	int _ResModel2;
	string _Icon;
	/// <summary>
	/// List fields stay null until their getter runs. The getter hands out the cached list itself,
	/// so a caller that changes its contents changes what every later get returns.
	/// </summary>
	List<List<int>> _BaseAttrs;
	int _StageExPower;
	List<List<int>> _StageItem;
	int _StageLevel;
	int _SkillId;
	List<List<int>> _UpgradeAttrs;
	string _UpgradeExPower;
	int _UpgradeLimit;
	List<int> _UpgradeConf;
	List<List<int>> _UpgradeItem;
	List<List<int>> _UpgradeItem2;
	List<float> _UpgradeRate;

	public override int ID {
		get {
			if((_mask0 & 1) == 0){
				_mask0++;
				_ID = this.GetLuaTableValueTemplete<int>(_lt, "ID");
			}
			return _ID;
		}
		set{
			if((_mask0 & 1) == 0){
				_mask0++;
			}
			_ID = value;
		}
	}
	public int CareerID {
		get {
			if((_mask0 >> 1 & 1) == 0){
				_mask0 += 2;
				_CareerID = this.GetLuaTableValueTemplete<int>(_lt, "CareerID");
			}
			return _CareerID;
		}
		set{
			if((_mask0 >> 1 & 1) == 0){
				_mask0 += 2;
			}
			_CareerID = value;
		}
	}
	public string Display {
		get {
			if((_mask0 >> 2 & 1) == 0){
				_mask0 += 4;
				_Display = GetLuaTableString(_lt, "Display");
			}
			return _Display;
		}
		set{
			if((_mask0 >> 2 & 1) == 0){
				_mask0 += 4;
			}
			_Display = value;
		}
	}
	public string ArtifactName {
		get {
			if((_mask0 >> 3 & 1) == 0){
				_mask0 += 8;
				_ArtifactName = GetLuaTableString(_lt, "ArtifactName");
			}
			return _ArtifactName;
		}
		set{
			if((_mask0 >> 3 & 1) == 0){
				_mask0 += 8;
			}
			_ArtifactName = value;
		}
	}
	public string Desc {
		get {
			if((_mask0 >> 4 & 1) == 0){
				_mask0 += 16;
				_Desc = GetLuaTableString(_lt, "Desc");
			}
			return _Desc;
		}
		set{
			if((_mask0 >> 4 & 1) == 0){
				_mask0 += 16;
			}
			_Desc = value;
		}
	}
	public string PicName {
		get {
			if((_mask0 >> 5 & 1) == 0){
				_mask0 += 32;
				_PicName = GetLuaTableString(_lt, "PicName");
			}
			return _PicName;
		}
		set{
			if((_mask0 >> 5 & 1) == 0){
				_mask0 += 32;
			}
			_PicName = value;
		}
	}
	public int Stage {
		get {
			if((_mask0 >> 6 & 1) == 0){
				_mask0 += 64;
				_Stage = this.GetLuaTableValueTemplete<int>(_lt, "Stage");
			}
			return _Stage;
		}
		set{
			if((_mask0 >> 6 & 1) == 0){
				_mask0 += 64;
			}
			_Stage = value;
		}
	}
	public int ResModel {
		get {
			if((_mask0 >> 7 & 1) == 0){
				_mask0 += 128;
				_ResModel = this.GetLuaTableValueTemplete<int>(_lt, "ResModel");
			}
			return _ResModel;
		}
		set{
			if((_mask0 >> 7 & 1) == 0){
				_mask0 += 128;
			}
			_ResModel = value;
		}
	}
	public int ResModel2 {
		get {
			if((_mask0 >> 8 & 1) == 0){
				_mask0 += 256;
				_ResModel2 = this.GetLuaTableValueTemplete<int>(_lt, "ResModel2");
			}
			return _ResModel2;
		}
		set{
			if((_mask0 >> 8 & 1) == 0){
				_mask0 += 256;
			}
			_ResModel2 = value;
		}
	}
	public string Icon {
		get {
			if((_mask0 >> 9 & 1) == 0){
				// Icon is bit 9 here, while the Icon property of ConfigArtifacttransshow sits at
				// bit 6, so bit positions are per class and cannot be copied between them.
				_mask0 += 512;
				_Icon = GetLuaTableString(_lt, "Icon");
			}
			return _Icon;
		}
		set{
			if((_mask0 >> 9 & 1) == 0){
				_mask0 += 512;
			}
			_Icon = value;
		}
	}
	public List<List<int>> BaseAttrs {
		get {
			if((_mask0 >> 10 & 1) == 0){
				_mask0 += 1024;
				// Reads BaseAttrs as a list of int lists in one call. Later gets reuse this object
				// rather than building a new one.
				_BaseAttrs = this.GetLuaTable2DListTemplete<int>(_lt, "BaseAttrs");
			}
			return _BaseAttrs;
		}
		// Assigning BaseAttrs replaces the cached reference and sets bit 10, so BaseAttrs is not
		// read from _lt afterwards, even if the assigned value is null.
		set{
			if((_mask0 >> 10 & 1) == 0){
				_mask0 += 1024;
			}
			_BaseAttrs = value;
		}
	}
	public int StageExPower {
		get {
			if((_mask0 >> 11 & 1) == 0){
				_mask0 += 2048;
				_StageExPower = this.GetLuaTableValueTemplete<int>(_lt, "StageExPower");
			}
			return _StageExPower;
		}
		set{
			if((_mask0 >> 11 & 1) == 0){
				_mask0 += 2048;
			}
			_StageExPower = value;
		}
	}
	public List<List<int>> StageItem {
		get {
			if((_mask0 >> 12 & 1) == 0){
				_mask0 += 4096;
				_StageItem = this.GetLuaTable2DListTemplete<int>(_lt, "StageItem");
			}
			return _StageItem;
		}
		set{
			if((_mask0 >> 12 & 1) == 0){
				_mask0 += 4096;
			}
			_StageItem = value;
		}
	}
	public int StageLevel {
		get {
			if((_mask0 >> 13 & 1) == 0){
				_mask0 += 8192;
				_StageLevel = this.GetLuaTableValueTemplete<int>(_lt, "StageLevel");
			}
			return _StageLevel;
		}
		set{
			if((_mask0 >> 13 & 1) == 0){
				_mask0 += 8192;
			}
			_StageLevel = value;
		}
	}
	public int SkillId {
		get {
			if((_mask0 >> 14 & 1) == 0){
				_mask0 += 16384;
				_SkillId = this.GetLuaTableValueTemplete<int>(_lt, "SkillId");
			}
			return _SkillId;
		}
		set{
			if((_mask0 >> 14 & 1) == 0){
				_mask0 += 16384;
			}
			_SkillId = value;
		}
	}
	public List<List<int>> UpgradeAttrs {
		get {
			if((_mask0 >> 15 & 1) == 0){
				_mask0 += 32768;
				_UpgradeAttrs = this.GetLuaTable2DListTemplete<int>(_lt, "UpgradeAttrs");
			}
			return _UpgradeAttrs;
		}
		set{
			if((_mask0 >> 15 & 1) == 0){
				_mask0 += 32768;
			}
			_UpgradeAttrs = value;
		}
	}
	/// <summary>
	/// UpgradeExPower is cached as raw text, unlike StageExPower at bit 11, which is read as an
	/// int.
	/// </summary>
	public string UpgradeExPower {
		get {
			if((_mask0 >> 16 & 1) == 0){
				_mask0 += 65536;
				_UpgradeExPower = GetLuaTableString(_lt, "UpgradeExPower");
			}
			return _UpgradeExPower;
		}
		set{
			if((_mask0 >> 16 & 1) == 0){
				_mask0 += 65536;
			}
			_UpgradeExPower = value;
		}
	}
	public int UpgradeLimit {
		get {
			if((_mask0 >> 17 & 1) == 0){
				_mask0 += 131072;
				_UpgradeLimit = this.GetLuaTableValueTemplete<int>(_lt, "UpgradeLimit");
			}
			return _UpgradeLimit;
		}
		set{
			if((_mask0 >> 17 & 1) == 0){
				_mask0 += 131072;
			}
			_UpgradeLimit = value;
		}
	}
	public List<int> UpgradeConf {
		get {
			if((_mask0 >> 18 & 1) == 0){
				_mask0 += 262144;
				// UpgradeConf is a flat int list, while UpgradeRate at bit 21 uses the same
				// one-dimensional reader with float elements.
				_UpgradeConf = this.GetLuaTable1DListTemplete<int>(_lt, "UpgradeConf");
			}
			return _UpgradeConf;
		}
		set{
			if((_mask0 >> 18 & 1) == 0){
				_mask0 += 262144;
			}
			_UpgradeConf = value;
		}
	}
	public List<List<int>> UpgradeItem {
		get {
			if((_mask0 >> 19 & 1) == 0){
				_mask0 += 524288;
				// UpgradeItem and UpgradeItem2 are loaded and cached independently through bits 19
				// and 20, so reading one leaves the other unloaded.
				_UpgradeItem = this.GetLuaTable2DListTemplete<int>(_lt, "UpgradeItem");
			}
			return _UpgradeItem;
		}
		set{
			if((_mask0 >> 19 & 1) == 0){
				_mask0 += 524288;
			}
			_UpgradeItem = value;
		}
	}
	public List<List<int>> UpgradeItem2 {
		get {
			if((_mask0 >> 20 & 1) == 0){
				_mask0 += 1048576;
				_UpgradeItem2 = this.GetLuaTable2DListTemplete<int>(_lt, "UpgradeItem2");
			}
			return _UpgradeItem2;
		}
		set{
			if((_mask0 >> 20 & 1) == 0){
				_mask0 += 1048576;
			}
			_UpgradeItem2 = value;
		}
	}
	public List<float> UpgradeRate {
		get {
			// Bit 21 is 2097152 (1 << 21). After all other properties load, _mask0 is 2097151,
			// whose bit 21 is clear, so this fetch still runs once and lifts _mask0 to 4194303.
			if((_mask0 >> 21 & 1) == 0){
				_mask0 += 2097152;
				_UpgradeRate = this.GetLuaTable1DListTemplete<float>(_lt, "UpgradeRate");
			}
			return _UpgradeRate;
		}
		set{
			if((_mask0 >> 21 & 1) == 0){
				_mask0 += 2097152;
			}
			_UpgradeRate = value;
		}
	}
}
