/// <summary>
/// Exposes one Lua table row as an int ID and the LinkList string, each read once on first get.
/// Bits 0 and 1 of _mask0 record which values are loaded or were assigned.
/// </summary>
public class ConfigTasklinkconfig : ConfigBase 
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

	string _LinkList;
	public string LinkList {
		get{
			if(((_mask0  >> 1) & 1) == 0){
				_mask0 += 2;
				_LinkList = GetLuaTableString(_lt, "LinkList");
			}
			return _LinkList;
		}
		set{
			if(((_mask0  >> 1) & 1) == 0){
				_mask0 += 2;
			}
			_LinkList = value;
		}
	}
}
