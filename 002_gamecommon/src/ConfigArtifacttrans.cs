/*
 * Exposes seven fields of a config record as lazily filled properties. Each getter checks its bit
 * in _mask0, fetches the value from _lt on first use and caches it. Each setter overrides the
 * cache without reading _lt.
 */
using UnityEngine;

public class ConfigArtifacttrans : ConfigBase {
	/// <summary>
	/// Uses bits 0 to 6 in declaration order. A new property needs the next free bit, since sharing
	/// one would let a load of one field mark the other as loaded.
	/// </summary>
	int _mask0;
	int _ShowId;
	int _Lv;
	int _Career;
	int _NeedLevel;
	string _Costs;
	string _AttrList;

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
	public int ShowId {
		get {
			if((_mask0 >> 1 & 1) == 0){
				_mask0 += 2;
				_ShowId = this.GetLuaTableValueTemplete<int>(_lt, "ShowId");
			}
			return _ShowId;
		}
		set{
			if((_mask0 >> 1 & 1) == 0){
				_mask0 += 2;
			}
			_ShowId = value;
		}
	}
	public int Lv {
		get {
			if((_mask0 >> 2 & 1) == 0){
				_mask0 += 4;
				_Lv = this.GetLuaTableValueTemplete<int>(_lt, "Lv");
			}
			return _Lv;
		}
		set{
			if((_mask0 >> 2 & 1) == 0){
				_mask0 += 4;
			}
			_Lv = value;
		}
	}
	public int Career {
		get {
			if((_mask0 >> 3 & 1) == 0){
				_mask0 += 8;
				_Career = this.GetLuaTableValueTemplete<int>(_lt, "Career");
			}
			return _Career;
		}
		set{
			if((_mask0 >> 3 & 1) == 0){
				_mask0 += 8;
			}
			_Career = value;
		}
	}
	public int NeedLevel {
		get {
			if((_mask0 >> 4 & 1) == 0){
				_mask0 += 16;
				_NeedLevel = this.GetLuaTableValueTemplete<int>(_lt, "NeedLevel");
			}
			return _NeedLevel;
		}
		set{
			if((_mask0 >> 4 & 1) == 0){
				_mask0 += 16;
			}
			_NeedLevel = value;
		}
	}
	public string Costs {
		get {
			if((_mask0 >> 5 & 1) == 0){
				_mask0 += 32;
				_Costs = GetLuaTableString(_lt, "Costs");
			}
			return _Costs;
		}
		set{
			if((_mask0 >> 5 & 1) == 0){
				_mask0 += 32;
			}
			_Costs = value;
		}
	}
	public string AttrList {
		get {
			// Example: after ID and Costs are read, _mask0 is 1 + 32 = 33; 33 >> 6 & 1 is 0, so
			// AttrList is still fetched.
			if((_mask0 >> 6 & 1) == 0){
				_mask0 += 64;
				_AttrList = GetLuaTableString(_lt, "AttrList");
			}
			return _AttrList;
		}
		set{
			if((_mask0 >> 6 & 1) == 0){
				_mask0 += 64;
			}
			_AttrList = value;
		}
	}
}
