/// <summary>
/// Caches one Lua table row as ID, Name, MinLevel, MaxLevel, TeamLimit and OpenDay, on bits 0 to 5
/// of _mask0. Each getter reads its column once and sets its bit; each setter sets the bit so the
/// table is not read for that property afterwards.
/// </summary>
public class ConfigTest : ConfigBase 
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

	int _MinLevel;
	public int MinLevel {
		get{
			if(((_mask0  >> 2) & 1) == 0){
				_mask0 += 4;
				// MinLevel and MaxLevel are loaded independently, and nothing here checks that
				// MinLevel is at most MaxLevel.
				_MinLevel = this.GetLuaTableValueTemplete<int>(_lt, "MinLevel");
			}
			return _MinLevel;
		}
		set{
			if(((_mask0  >> 2) & 1) == 0){
				_mask0 += 4;
			}
			_MinLevel = value;
		}
	}

	int _MaxLevel;
	public int MaxLevel {
		get{
			if(((_mask0  >> 3) & 1) == 0){
				_mask0 += 8;
				_MaxLevel = this.GetLuaTableValueTemplete<int>(_lt, "MaxLevel");
			}
			return _MaxLevel;
		}
		set{
			if(((_mask0  >> 3) & 1) == 0){
				_mask0 += 8;
			}
			_MaxLevel = value;
		}
	}

	int _TeamLimit;
	public int TeamLimit {
		get{
			if(((_mask0  >> 4) & 1) == 0){
				_mask0 += 16;
				_TeamLimit = this.GetLuaTableValueTemplete<int>(_lt, "TeamLimit");
			}
			return _TeamLimit;
		}
		set{
			if(((_mask0  >> 4) & 1) == 0){
				_mask0 += 16;
			}
			_TeamLimit = value;
		}
	}

	string _OpenDay;
	public string OpenDay {
		get{
			if(((_mask0  >> 5) & 1) == 0){
				_mask0 += 32;
				// OpenDay is kept as the raw string from the table; bit 5 (32) is the last bit
				// this class uses.
				_OpenDay = GetLuaTableString(_lt, "OpenDay");
			}
			return _OpenDay;
		}
		set{
			if(((_mask0  >> 5) & 1) == 0){
				_mask0 += 32;
			}
			_OpenDay = value;
		}
	}
}
