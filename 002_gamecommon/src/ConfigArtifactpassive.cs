/*
 * Caches eight config fields, each pulled from _lt only when its getter first runs. Integer fields
 * come through GetLuaTableValueTemplete<int> and text fields through GetLuaTableString. One shared
 * _mask0 holds a load bit per field, so reads and writes of different properties do not disturb
 * each other.
 */
using UnityEngine;

public class ConfigArtifactpassive : ConfigBase {
	/// <summary>
	/// Bit n is set once property n holds a value, with ID at bit 0 and condition last at bit 7.
	/// The += only runs while the bit is clear, so it acts like setting the bit.
	/// </summary>
	int _mask0;
	int _skillid;
	int _career;
	int _level;
	string _attribute;
	string _description;
	int _place;
	string _condition;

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
	public int skillid {
		get {
			if((_mask0 >> 1 & 1) == 0){
				_mask0 += 2;
				_skillid = this.GetLuaTableValueTemplete<int>(_lt, "skillid");
			}
			return _skillid;
		}
		set{
			if((_mask0 >> 1 & 1) == 0){
				_mask0 += 2;
			}
			_skillid = value;
		}
	}
	public int career {
		get {
			if((_mask0 >> 2 & 1) == 0){
				_mask0 += 4;
				_career = this.GetLuaTableValueTemplete<int>(_lt, "career");
			}
			return _career;
		}
		set{
			if((_mask0 >> 2 & 1) == 0){
				_mask0 += 4;
			}
			_career = value;
		}
	}
	public int level {
		get {
			if((_mask0 >> 3 & 1) == 0){
				_mask0 += 8;
				_level = this.GetLuaTableValueTemplete<int>(_lt, "level");
			}
			return _level;
		}
		set{
			if((_mask0 >> 3 & 1) == 0){
				_mask0 += 8;
			}
			_level = value;
		}
	}
	public string attribute {
		get {
			if((_mask0 >> 4 & 1) == 0){
				_mask0 += 16;
				_attribute = GetLuaTableString(_lt, "attribute");
			}
			return _attribute;
		}
		set{
			if((_mask0 >> 4 & 1) == 0){
				_mask0 += 16;
			}
			_attribute = value;
		}
	}
	public string description {
		get {
			if((_mask0 >> 5 & 1) == 0){
				_mask0 += 32;
				_description = GetLuaTableString(_lt, "description");
			}
			return _description;
		}
		set{
			if((_mask0 >> 5 & 1) == 0){
				_mask0 += 32;
			}
			_description = value;
		}
	}
	public int place {
		get {
			if((_mask0 >> 6 & 1) == 0){
				_mask0 += 64;
				_place = this.GetLuaTableValueTemplete<int>(_lt, "place");
			}
			return _place;
		}
		set{
			if((_mask0 >> 6 & 1) == 0){
				_mask0 += 64;
			}
			_place = value;
		}
	}
	public string condition {
		get {
			if((_mask0 >> 7 & 1) == 0){
				_mask0 += 128;
				_condition = GetLuaTableString(_lt, "condition");
			}
			return _condition;
		}
		set{
			// A set before any get still marks bit 7, so a later get returns the assigned text
			// instead of reloading it from _lt.
			if((_mask0 >> 7 & 1) == 0){
				_mask0 += 128;
			}
			_condition = value;
		}
	}
}
