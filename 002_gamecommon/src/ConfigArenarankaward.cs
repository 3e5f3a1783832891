/*
 * Lazily loads ID, MinRank, MaxRank and Reward from _lt and caches each after its first get. Bits
 * 0 to 3 of _mask0 record which of the four are already loaded or were assigned.
 */
using UnityEngine;

public class ConfigArenarankaward : ConfigBase {
	int _mask0;
	int _MinRank;
	int _MaxRank;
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
	public int MinRank {
		get {
			if((_mask0 >> 1 & 1) == 0){
				_mask0 += 2;
				_MinRank = this.GetLuaTableValueTemplete<int>(_lt, "MinRank");
			}
			return _MinRank;
		}
		set{
			if((_mask0 >> 1 & 1) == 0){
				_mask0 += 2;
			}
			_MinRank = value;
		}
	}
	public int MaxRank {
		get {
			if((_mask0 >> 2 & 1) == 0){
				_mask0 += 4;
				_MaxRank = this.GetLuaTableValueTemplete<int>(_lt, "MaxRank");
			}
			return _MaxRank;
		}
		set{
			if((_mask0 >> 2 & 1) == 0){
				_mask0 += 4;
			}
			_MaxRank = value;
		}
	}
	public string Reward {
		get {
			// Bit 3 guards Reward. With _mask0 at 7 after the other three loads, 7 >> 3 & 1 is 0,
			// so the string is fetched once and _mask0 becomes 15.
			if((_mask0 >> 3 & 1) == 0){
				_mask0 += 8;
				_Reward = GetLuaTableString(_lt, "Reward");
			}
			return _Reward;
		}
		set{
			if((_mask0 >> 3 & 1) == 0){
				_mask0 += 8;
			}
			_Reward = value;
		}
	}
}
