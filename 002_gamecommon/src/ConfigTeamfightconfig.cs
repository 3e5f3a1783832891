/*
 * Caches one Lua table row as ID, Name, Type, NeedLevel and NeedPeoples. Each column is read on
 * its first get and recorded in one bit of _mask0, bits 0 to 4. A set also marks the bit, so the
 * assigned value is kept.
 */
using System;

public class ConfigTeamfightconfig : ConfigBase 
{
	int _mask0 = 0;
	public override int ID {
		get{
			if(((_mask0  >> 0) & 1) == 0){
				_mask0++;
				_ID = this.GetLuaTableValueTemplete<int>(_lt, "ID");
			}
			return _ID;
		}
		set{
			if(((_mask0  >> 0) & 1) == 0){
				_mask0++;
			}
			_ID = value;
		}
	}

	string _Name;
	public string Name {
		get{
			if(((_mask0  >> 1) & 1) == 0){
				_mask0 += 2;
				// Name is the only text column here, so it alone is read with GetLuaTableString.
				_Name = GetLuaTableString(_lt, "Name");
			}
			return _Name;
		}
		set{
			if(((_mask0  >> 1) & 1) == 0){
				_mask0 += 2;
			}
			_Name = value;
		}
	}

	int _Type;
	public int Type {
		get{
			if(((_mask0  >> 2) & 1) == 0){
				_mask0 += 4;
				_Type = this.GetLuaTableValueTemplete<int>(_lt, "Type");
			}
			return _Type;
		}
		set{
			if(((_mask0  >> 2) & 1) == 0){
				_mask0 += 4;
			}
			_Type = value;
		}
	}

	int _NeedLevel;
	public int NeedLevel {
		get{
			if(((_mask0  >> 3) & 1) == 0){
				_mask0 += 8;
				_NeedLevel = this.GetLuaTableValueTemplete<int>(_lt, "NeedLevel");
			}
			return _NeedLevel;
		}
		set{
			if(((_mask0  >> 3) & 1) == 0){
				_mask0 += 8;
			}
			_NeedLevel = value;
		}
	}

	int _NeedPeoples;
	public int NeedPeoples {
		get{
			if(((_mask0  >> 4) & 1) == 0){
				// NeedPeoples is bit 4, value 16. After all five getters have run, _mask0 is 1 + 2
				// + 4 + 8 + 16 = 31.
				_mask0 += 16;
				_NeedPeoples = this.GetLuaTableValueTemplete<int>(_lt, "NeedPeoples");
			}
			return _NeedPeoples;
		}
		set{
			if(((_mask0  >> 4) & 1) == 0){
				_mask0 += 16;
			}
			_NeedPeoples = value;
		}
	}
}
