/*
 * Holds one record whose ID, FirstRank and Reward are each read from _lt on first get and then
 * cached. A bit in _mask0 marks each field as loaded, and a set marks it too, so the stored value
 * is not read again afterwards.
 */
using UnityEngine;

public class ConfigArenafirstaward : ConfigBase {
	int _mask0;
	int _FirstRank;
	string _Reward;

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
	public int FirstRank {
		get {
			if((_mask0 >> 1 & 1) == 0){
				_mask0 += 2;
				_FirstRank = this.GetLuaTableValueTemplete<int>(_lt, "FirstRank");
			}
			return _FirstRank;
		}
		set{
			if((_mask0 >> 1 & 1) == 0){
				_mask0 += 2;
			}
			_FirstRank = value;
		}
	}
	public string Reward {
		get {
			if((_mask0 >> 2 & 1) == 0){
				_mask0 += 4;
				_Reward = GetLuaTableString(_lt, "Reward");
			}
			return _Reward;
		}
		set{
			if((_mask0 >> 2 & 1) == 0){
				_mask0 += 4;
			}
			_Reward = value;
		}
	}
}
