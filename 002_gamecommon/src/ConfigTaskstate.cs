/// <summary>
/// Caches one Lua table row: the ID, two int type columns, an int needPreCondition and four string
/// columns. Each value is read from _lt on its first get, and its own bit in _mask0 (bits 0 to 7)
/// is set at the same time. A setter sets the bit as well, so a later get returns the assigned
/// value rather than the table's.
/// </summary>
public class ConfigTaskstate : ConfigBase 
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

	int _taskType;
	public int taskType {
		get{
			if(((_mask0  >> 1) & 1) == 0){
				_mask0 += 2;
				// This key starts lowercase ("taskType"), unlike the "TaskType" key read by
				// ConfigTaskconfig_xm. Lua string keys are case-sensitive, so each key must match
				// its column name exactly.
				_taskType = this.GetLuaTableValueTemplete<int>(_lt, "taskType");
			}
			return _taskType;
		}
		set{
			if(((_mask0  >> 1) & 1) == 0){
				_mask0 += 2;
			}
			_taskType = value;
		}
	}

	int _taskSubType;
	public int taskSubType {
		get{
			if(((_mask0  >> 2) & 1) == 0){
				_mask0 += 4;
				_taskSubType = this.GetLuaTableValueTemplete<int>(_lt, "taskSubType");
			}
			return _taskSubType;
		}
		set{
			if(((_mask0  >> 2) & 1) == 0){
				_mask0 += 4;
			}
			_taskSubType = value;
		}
	}

	int _needPreCondition;
	public int needPreCondition {
		get{
			if(((_mask0  >> 3) & 1) == 0){
				_mask0 += 8;
				_needPreCondition = this.GetLuaTableValueTemplete<int>(_lt, "needPreCondition");
			}
			return _needPreCondition;
		}
		set{
			if(((_mask0  >> 3) & 1) == 0){
				_mask0 += 8;
			}
			_needPreCondition = value;
		}
	}

	string _donotNeedPreConditionOpreate;
	public string donotNeedPreConditionOpreate {
		get{
			if(((_mask0  >> 4) & 1) == 0){
				_mask0 += 16;
				// The four string columns take bits 4 to 7, adding 16, 32, 64 and 128, and are
				// returned as the raw text from the table.
				_donotNeedPreConditionOpreate = GetLuaTableString(_lt, "donotNeedPreConditionOpreate");
			}
			return _donotNeedPreConditionOpreate;
		}
		set{
			if(((_mask0  >> 4) & 1) == 0){
				_mask0 += 16;
			}
			_donotNeedPreConditionOpreate = value;
		}
	}

	string _acceptedNotFinishCondition;
	public string acceptedNotFinishCondition {
		get{
			if(((_mask0  >> 5) & 1) == 0){
				_mask0 += 32;
				_acceptedNotFinishCondition = GetLuaTableString(_lt, "acceptedNotFinishCondition");
			}
			return _acceptedNotFinishCondition;
		}
		set{
			if(((_mask0  >> 5) & 1) == 0){
				_mask0 += 32;
			}
			_acceptedNotFinishCondition = value;
		}
	}

	string _acceptedNotFinishNotAchieveCondition;
	public string acceptedNotFinishNotAchieveCondition {
		get{
			if(((_mask0  >> 6) & 1) == 0){
				_mask0 += 64;
				_acceptedNotFinishNotAchieveCondition = GetLuaTableString(_lt, "acceptedNotFinishNotAchieveCondition");
			}
			return _acceptedNotFinishNotAchieveCondition;
		}
		set{
			if(((_mask0  >> 6) & 1) == 0){
				_mask0 += 64;
			}
			_acceptedNotFinishNotAchieveCondition = value;
		}
	}

	string _finishNotSubmit;
	public string finishNotSubmit {
		get{
			if(((_mask0  >> 7) & 1) == 0){
				_mask0 += 128;
				// finishNotSubmit is bit 7 (128), the last bit used, so a new column would take
				// bit 8 by adding 256.
				_finishNotSubmit = GetLuaTableString(_lt, "finishNotSubmit");
			}
			return _finishNotSubmit;
		}
		set{
			if(((_mask0  >> 7) & 1) == 0){
				_mask0 += 128;
			}
			_finishNotSubmit = value;
		}
	}
}
