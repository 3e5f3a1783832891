/// <summary>
/// Reads one row from the Lua table _lt as three int properties: ID, AskHelpTimes and
/// TaskHelpTimes, on bits 0, 1 and 2 of _mask0. A getter loads its column once and sets its bit; a
/// setter sets the bit so the assigned value is kept instead of reloaded.
/// </summary>
public class ConfigTaskhelpawarddaylimit : ConfigBase 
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

	int _AskHelpTimes;
	public int AskHelpTimes {
		get{
			if(((_mask0  >> 1) & 1) == 0){
				_mask0 += 2;
				_AskHelpTimes = this.GetLuaTableValueTemplete<int>(_lt, "AskHelpTimes");
			}
			return _AskHelpTimes;
		}
		set{
			if(((_mask0  >> 1) & 1) == 0){
				_mask0 += 2;
			}
			_AskHelpTimes = value;
		}
	}

	int _TaskHelpTimes;
	public int TaskHelpTimes {
		get{
			if(((_mask0  >> 2) & 1) == 0){
				_mask0 += 4;
				_TaskHelpTimes = this.GetLuaTableValueTemplete<int>(_lt, "TaskHelpTimes");
			}
			return _TaskHelpTimes;
		}
		set{
			if(((_mask0  >> 2) & 1) == 0){
				_mask0 += 4;
			}
			_TaskHelpTimes = value;
		}
	}
}
