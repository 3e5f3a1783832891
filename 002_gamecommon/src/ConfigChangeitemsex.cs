/// <summary>
/// Holds an item-change row with an ID, a 2D int CostList and a ToItemId. Each is fetched from the
/// Lua table in _lt on its first get and then cached, with bits 1, 2 and 4 of _mask0 marking the
/// columns that are loaded or assigned.
/// </summary>
public class ConfigChangeitemsex : ConfigBase
{
	private int _mask0;

	public override int ID
	{
		get 
		{ 
			if((_mask0 & 1) == 0)
			{
				++_mask0;
				_ID = this.GetLuaTableValueTemplete<int>(this._lt, "ID");
			}
			return _ID; 
		}
		set 
		{ 
			if((_mask0 & 1) == 0)
			{
				++_mask0;
			}
			_ID = value;
		}
	}

	private System.Collections.Generic.List<System.Collections.Generic.List<int>> _CostList;
	public System.Collections.Generic.List<System.Collections.Generic.List<int>> CostList
	{
		get 
		{ 
			if((_mask0 & 2) == 0)
			{
				_mask0 += 2;
				// CostList is read as a list of int lists and kept, so later reads return the same
				// outer list.
				_CostList = this.GetLuaTable2DListTemplete<int>(this._lt, "CostList");
			}
			return _CostList; 
		}
		set 
		{ 
			if((_mask0 & 2) == 0)
			{
				_mask0 += 2;
			}
			_CostList = value;
		}
	}

	private int _ToItemId;
	public int ToItemId
	{
		get 
		{ 
			if((_mask0 & 4) == 0)
			{
				_mask0 += 4;
				_ToItemId = this.GetLuaTableValueTemplete<int>(this._lt, "ToItemId");
			}
			return _ToItemId; 
		}
		set 
		{ 
			if((_mask0 & 4) == 0)
			{
				_mask0 += 4;
			}
			_ToItemId = value;
		}
	}
}
