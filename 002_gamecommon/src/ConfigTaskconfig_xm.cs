/// <summary>
/// Holds one row of a Lua table (_lt) and exposes each column as a typed property that is read on
/// first use and then cached. Every getter checks its own bit in _mask0 or _mask1. When that bit is
/// clear, the getter sets it and loads the value, using GetLuaTableValueTemplete&lt;int&gt; for
/// number columns and GetLuaTableString for text columns. Setters set the same bit without reading,
/// so an assigned value is never replaced by the table's value later. The first 32 properties share
/// _mask0 and the last three use _mask1.
/// </summary>
public class ConfigTaskconfig_xm : ConfigBase 
{
	/// <summary>
	/// Bitset of resolved properties: bit n belongs to the nth property in declaration order, from
	/// ID at bit 0 to guideId at bit 31. Example: after ID and TaskType have been read, _mask0 is 1
	/// + 4 = 5. Then (5 &gt;&gt; 2) &amp; 1 is 1, so a second TaskType read returns the cached
	/// field without touching the Lua table.
	/// </summary>
	int _mask0 = 0;
	public override int ID {
		get{
			if(((_mask0  >> 0) & 1) == 0){
				// Incrementing acts as setting bit 0 only because bit 0 was just found clear, so
				// the add cannot carry into bit 1.
				_mask0++;
				// _ID is not declared in this class, so it comes from ConfigBase. This override
				// only decides when that field is filled from the table.
				_ID = this.GetLuaTableValueTemplete<int>(_lt, "ID");
			}
			return _ID;
		}
		set{
			// The setter marks the bit too, so a value assigned before any read is kept. Without
			// this, the next get would find the bit clear and overwrite the assigned value with
			// the table's.
			if(((_mask0  >> 0) & 1) == 0){
				_mask0++;
			}
			_ID = value;
		}
	}

	int _uid;
	public int uid {
		get{
			if(((_mask0  >> 1) & 1) == 0){
				// Each property adds its own power of two, here 2 for bit 1. The add works as a
				// bit set only because the guard proved that bit clear, so a get and a set never
				// both add it.
				_mask0 += 2;
				_uid = this.GetLuaTableValueTemplete<int>(_lt, "uid");
			}
			return _uid;
		}
		set{
			if(((_mask0  >> 1) & 1) == 0){
				_mask0 += 2;
			}
			_uid = value;
		}
	}

	int _TaskType;
	public int TaskType {
		get{
			if(((_mask0  >> 2) & 1) == 0){
				_mask0 += 4;
				_TaskType = this.GetLuaTableValueTemplete<int>(_lt, "TaskType");
			}
			return _TaskType;
		}
		set{
			if(((_mask0  >> 2) & 1) == 0){
				_mask0 += 4;
			}
			_TaskType = value;
		}
	}

	int _SubTaskType;
	public int SubTaskType {
		get{
			if(((_mask0  >> 3) & 1) == 0){
				_mask0 += 8;
				_SubTaskType = this.GetLuaTableValueTemplete<int>(_lt, "SubTaskType");
			}
			return _SubTaskType;
		}
		set{
			if(((_mask0  >> 3) & 1) == 0){
				_mask0 += 8;
			}
			_SubTaskType = value;
		}
	}

	int _TaskCategory;
	public int TaskCategory {
		get{
			if(((_mask0  >> 4) & 1) == 0){
				_mask0 += 16;
				_TaskCategory = this.GetLuaTableValueTemplete<int>(_lt, "TaskCategory");
			}
			return _TaskCategory;
		}
		set{
			if(((_mask0  >> 4) & 1) == 0){
				_mask0 += 16;
			}
			_TaskCategory = value;
		}
	}

	int _ShowTabType;
	public int ShowTabType {
		get{
			if(((_mask0  >> 5) & 1) == 0){
				_mask0 += 32;
				_ShowTabType = this.GetLuaTableValueTemplete<int>(_lt, "ShowTabType");
			}
			return _ShowTabType;
		}
		set{
			if(((_mask0  >> 5) & 1) == 0){
				_mask0 += 32;
			}
			_ShowTabType = value;
		}
	}

	string _SubTaskTitle;
	public string SubTaskTitle {
		get{
			if(((_mask0  >> 6) & 1) == 0){
				_mask0 += 64;
				// Text columns use GetLuaTableString instead of the generic reader. The reader
				// must match the field's type, so changing a column's type means changing both the
				// field and this call.
				_SubTaskTitle = GetLuaTableString(_lt, "SubTaskTitle");
			}
			return _SubTaskTitle;
		}
		set{
			if(((_mask0  >> 6) & 1) == 0){
				_mask0 += 64;
			}
			_SubTaskTitle = value;
		}
	}

	string _Title;
	public string Title {
		get{
			if(((_mask0  >> 7) & 1) == 0){
				_mask0 += 128;
				_Title = GetLuaTableString(_lt, "Title");
			}
			return _Title;
		}
		set{
			if(((_mask0  >> 7) & 1) == 0){
				_mask0 += 128;
			}
			_Title = value;
		}
	}

	string _ShortDescript;
	public string ShortDescript {
		get{
			if(((_mask0  >> 8) & 1) == 0){
				_mask0 += 256;
				_ShortDescript = GetLuaTableString(_lt, "ShortDescript");
			}
			return _ShortDescript;
		}
		set{
			if(((_mask0  >> 8) & 1) == 0){
				_mask0 += 256;
			}
			_ShortDescript = value;
		}
	}

	string _Content;
	public string Content {
		get{
			if(((_mask0  >> 9) & 1) == 0){
				_mask0 += 512;
				_Content = GetLuaTableString(_lt, "Content");
			}
			return _Content;
		}
		set{
			if(((_mask0  >> 9) & 1) == 0){
				_mask0 += 512;
			}
			_Content = value;
		}
	}

	int _TaskGroup;
	public int TaskGroup {
		get{
			if(((_mask0  >> 10) & 1) == 0){
				_mask0 += 1024;
				_TaskGroup = this.GetLuaTableValueTemplete<int>(_lt, "TaskGroup");
			}
			return _TaskGroup;
		}
		set{
			if(((_mask0  >> 10) & 1) == 0){
				_mask0 += 1024;
			}
			_TaskGroup = value;
		}
	}

	string _PreCondition;
	public string PreCondition {
		get{
			if(((_mask0  >> 11) & 1) == 0){
				_mask0 += 2048;
				// PreCondition, OutCondition and TargetCondition are returned as the raw strings
				// read from the table; nothing in this class parses them.
				_PreCondition = GetLuaTableString(_lt, "PreCondition");
			}
			return _PreCondition;
		}
		set{
			if(((_mask0  >> 11) & 1) == 0){
				_mask0 += 2048;
			}
			_PreCondition = value;
		}
	}

	string _OutCondition;
	public string OutCondition {
		get{
			if(((_mask0  >> 12) & 1) == 0){
				_mask0 += 4096;
				_OutCondition = GetLuaTableString(_lt, "OutCondition");
			}
			return _OutCondition;
		}
		set{
			if(((_mask0  >> 12) & 1) == 0){
				_mask0 += 4096;
			}
			_OutCondition = value;
		}
	}

	string _TargetCondition;
	public string TargetCondition {
		get{
			if(((_mask0  >> 13) & 1) == 0){
				_mask0 += 8192;
				_TargetCondition = GetLuaTableString(_lt, "TargetCondition");
			}
			return _TargetCondition;
		}
		set{
			if(((_mask0  >> 13) & 1) == 0){
				_mask0 += 8192;
			}
			_TargetCondition = value;
		}
	}

	string _FinishCallback;
	public string FinishCallback {
		get{
			if(((_mask0  >> 14) & 1) == 0){
				_mask0 += 16384;
				_FinishCallback = GetLuaTableString(_lt, "FinishCallback");
			}
			return _FinishCallback;
		}
		set{
			if(((_mask0  >> 14) & 1) == 0){
				_mask0 += 16384;
			}
			_FinishCallback = value;
		}
	}

	string _Reward;
	public string Reward {
		get{
			if(((_mask0  >> 15) & 1) == 0){
				_mask0 += 32768;
				_Reward = GetLuaTableString(_lt, "Reward");
			}
			return _Reward;
		}
		set{
			if(((_mask0  >> 15) & 1) == 0){
				_mask0 += 32768;
			}
			_Reward = value;
		}
	}

	int _AcceptTalk;
	public int AcceptTalk {
		get{
			if(((_mask0  >> 16) & 1) == 0){
				_mask0 += 65536;
				_AcceptTalk = this.GetLuaTableValueTemplete<int>(_lt, "AcceptTalk");
			}
			return _AcceptTalk;
		}
		set{
			if(((_mask0  >> 16) & 1) == 0){
				_mask0 += 65536;
			}
			_AcceptTalk = value;
		}
	}

	int _AcceptNpcId;
	public int AcceptNpcId {
		get{
			if(((_mask0  >> 17) & 1) == 0){
				_mask0 += 131072;
				_AcceptNpcId = this.GetLuaTableValueTemplete<int>(_lt, "AcceptNpcId");
			}
			return _AcceptNpcId;
		}
		set{
			if(((_mask0  >> 17) & 1) == 0){
				_mask0 += 131072;
			}
			_AcceptNpcId = value;
		}
	}

	int _FinishNpcId;
	public int FinishNpcId {
		get{
			if(((_mask0  >> 18) & 1) == 0){
				_mask0 += 262144;
				_FinishNpcId = this.GetLuaTableValueTemplete<int>(_lt, "FinishNpcId");
			}
			return _FinishNpcId;
		}
		set{
			if(((_mask0  >> 18) & 1) == 0){
				_mask0 += 262144;
			}
			_FinishNpcId = value;
		}
	}

	int _FinishTalk;
	public int FinishTalk {
		get{
			if(((_mask0  >> 19) & 1) == 0){
				_mask0 += 524288;
				_FinishTalk = this.GetLuaTableValueTemplete<int>(_lt, "FinishTalk");
			}
			return _FinishTalk;
		}
		set{
			if(((_mask0  >> 19) & 1) == 0){
				_mask0 += 524288;
			}
			_FinishTalk = value;
		}
	}

	int _FinishType;
	public int FinishType {
		get{
			if(((_mask0  >> 20) & 1) == 0){
				_mask0 += 1048576;
				_FinishType = this.GetLuaTableValueTemplete<int>(_lt, "FinishType");
			}
			return _FinishType;
		}
		set{
			if(((_mask0  >> 20) & 1) == 0){
				_mask0 += 1048576;
			}
			_FinishType = value;
		}
	}

	int _NeedCreateNpc;
	public int NeedCreateNpc {
		get{
			if(((_mask0  >> 21) & 1) == 0){
				_mask0 += 2097152;
				_NeedCreateNpc = this.GetLuaTableValueTemplete<int>(_lt, "NeedCreateNpc");
			}
			return _NeedCreateNpc;
		}
		set{
			if(((_mask0  >> 21) & 1) == 0){
				_mask0 += 2097152;
			}
			_NeedCreateNpc = value;
		}
	}

	int _AcceptType;
	public int AcceptType {
		get{
			if(((_mask0  >> 22) & 1) == 0){
				_mask0 += 4194304;
				_AcceptType = this.GetLuaTableValueTemplete<int>(_lt, "AcceptType");
			}
			return _AcceptType;
		}
		set{
			if(((_mask0  >> 22) & 1) == 0){
				_mask0 += 4194304;
			}
			_AcceptType = value;
		}
	}

	int _Giveup;
	public int Giveup {
		get{
			if(((_mask0  >> 23) & 1) == 0){
				_mask0 += 8388608;
				_Giveup = this.GetLuaTableValueTemplete<int>(_lt, "Giveup");
			}
			return _Giveup;
		}
		set{
			if(((_mask0  >> 23) & 1) == 0){
				_mask0 += 8388608;
			}
			_Giveup = value;
		}
	}

	int _CanHelp;
	public int CanHelp {
		get{
			if(((_mask0  >> 24) & 1) == 0){
				_mask0 += 16777216;
				_CanHelp = this.GetLuaTableValueTemplete<int>(_lt, "CanHelp");
			}
			return _CanHelp;
		}
		set{
			if(((_mask0  >> 24) & 1) == 0){
				_mask0 += 16777216;
			}
			_CanHelp = value;
		}
	}

	int _effect;
	public int effect {
		get{
			if(((_mask0  >> 25) & 1) == 0){
				_mask0 += 33554432;
				_effect = this.GetLuaTableValueTemplete<int>(_lt, "effect");
			}
			return _effect;
		}
		set{
			if(((_mask0  >> 25) & 1) == 0){
				_mask0 += 33554432;
			}
			_effect = value;
		}
	}

	int _isHideBattleImg;
	public int isHideBattleImg {
		get{
			if(((_mask0  >> 26) & 1) == 0){
				_mask0 += 67108864;
				_isHideBattleImg = this.GetLuaTableValueTemplete<int>(_lt, "isHideBattleImg");
			}
			return _isHideBattleImg;
		}
		set{
			if(((_mask0  >> 26) & 1) == 0){
				_mask0 += 67108864;
			}
			_isHideBattleImg = value;
		}
	}

	string _defaultOprate;
	public string defaultOprate {
		get{
			if(((_mask0  >> 27) & 1) == 0){
				_mask0 += 134217728;
				_defaultOprate = GetLuaTableString(_lt, "defaultOprate");
			}
			return _defaultOprate;
		}
		set{
			if(((_mask0  >> 27) & 1) == 0){
				_mask0 += 134217728;
			}
			_defaultOprate = value;
		}
	}

	int _order;
	public int order {
		get{
			if(((_mask0  >> 28) & 1) == 0){
				_mask0 += 268435456;
				_order = this.GetLuaTableValueTemplete<int>(_lt, "order");
			}
			return _order;
		}
		set{
			if(((_mask0  >> 28) & 1) == 0){
				_mask0 += 268435456;
			}
			_order = value;
		}
	}

	int _DisplayPara;
	public int DisplayPara {
		get{
			if(((_mask0  >> 29) & 1) == 0){
				_mask0 += 536870912;
				_DisplayPara = this.GetLuaTableValueTemplete<int>(_lt, "DisplayPara");
			}
			return _DisplayPara;
		}
		set{
			if(((_mask0  >> 29) & 1) == 0){
				_mask0 += 536870912;
			}
			_DisplayPara = value;
		}
	}

	int _showFinishIcon;
	public int showFinishIcon {
		get{
			if(((_mask0  >> 30) & 1) == 0){
				// Bit 30, value 1073741824, is the highest bit that is still positive in an int,
				// so the next property needs the sign bit.
				_mask0 += 1073741824;
				_showFinishIcon = this.GetLuaTableValueTemplete<int>(_lt, "showFinishIcon");
			}
			return _showFinishIcon;
		}
		set{
			if(((_mask0  >> 30) & 1) == 0){
				_mask0 += 1073741824;
			}
			_showFinishIcon = value;
		}
	}

	int _guideId;
	public int guideId {
		get{
			// For bit 31, >> on a negative int is an arithmetic shift and yields -1, and -1 & 1 is
			// 1, so the test still reads the sign bit correctly.
			if(((_mask0  >> 31) & 1) == 0){
				// Adding int.MinValue sets the sign bit. The guard means _mask0 lies between 0 and
				// int.MaxValue here, so the sum lands between int.MinValue and -1 and cannot
				// overflow.
				_mask0 += -2147483648;
				_guideId = this.GetLuaTableValueTemplete<int>(_lt, "guideId");
			}
			return _guideId;
		}
		set{
			if(((_mask0  >> 31) & 1) == 0){
				_mask0 += -2147483648;
			}
			_guideId = value;
		}
	}

	/// <summary>
	/// Second bitset, needed because ID through guideId take all 32 bits of _mask0. Bits 0, 1 and 2
	/// belong to Flyshoes, LimitTime and FBAchieve; a column added after them would take bit 3 by
	/// adding 8.
	/// </summary>
	int _mask1 = 0;
	int _Flyshoes;
	public int Flyshoes {
		get{
			if(((_mask1  >> 0) & 1) == 0){
				_mask1++;
				_Flyshoes = this.GetLuaTableValueTemplete<int>(_lt, "Flyshoes");
			}
			return _Flyshoes;
		}
		set{
			if(((_mask1  >> 0) & 1) == 0){
				// Flyshoes starts again at bit 0 but of _mask1, so its checks and adds must never
				// point at _mask0, whose bit 0 belongs to ID.
				_mask1++;
			}
			_Flyshoes = value;
		}
	}

	int _LimitTime;
	public int LimitTime {
		get{
			if(((_mask1  >> 1) & 1) == 0){
				_mask1 += 2;
				_LimitTime = this.GetLuaTableValueTemplete<int>(_lt, "LimitTime");
			}
			return _LimitTime;
		}
		set{
			if(((_mask1  >> 1) & 1) == 0){
				_mask1 += 2;
			}
			_LimitTime = value;
		}
	}

	int _FBAchieve;
	public int FBAchieve {
		get{
			if(((_mask1  >> 2) & 1) == 0){
				// FBAchieve is bit 2 of _mask1, value 4. Getter and setter must use the same mask
				// and bit, or a set would not stop the next get from reloading.
				_mask1 += 4;
				_FBAchieve = this.GetLuaTableValueTemplete<int>(_lt, "FBAchieve");
			}
			return _FBAchieve;
		}
		set{
			if(((_mask1  >> 2) & 1) == 0){
				_mask1 += 4;
			}
			_FBAchieve = value;
		}
	}
}
