/// <summary>
/// Holds a class-item row with an ID, a ClassID, a Career, a Sex and an ItemList string. Each is
/// fetched lazily from the Lua table in _lt and cached per property, with _mask0 bits 1 through 16
/// as loaded flags. Setting a property flags it as well, so the table is no longer read for that
/// column.
/// </summary>
public class ConfigClassitem : ConfigBase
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

	private int _ClassID;
	public int ClassID
	{
		get 
		{ 
			if((_mask0 & 2) == 0)
			{
				_mask0 += 2;
				_ClassID = this.GetLuaTableValueTemplete<int>(this._lt, "ClassID");
			}
			return _ClassID; 
		}
		set 
		{ 
			if((_mask0 & 2) == 0)
			{
				_mask0 += 2;
			}
			_ClassID = value;
		}
	}

	private int _Career;
	public int Career
	{
		get 
		{ 
			if((_mask0 & 4) == 0)
			{
				_mask0 += 4;
				_Career = this.GetLuaTableValueTemplete<int>(this._lt, "Career");
			}
			return _Career; 
		}
		set 
		{ 
			if((_mask0 & 4) == 0)
			{
				_mask0 += 4;
			}
			_Career = value;
		}
	}

	private int _Sex;
	public int Sex
	{
		get 
		{ 
			if((_mask0 & 8) == 0)
			{
				_mask0 += 8;
				_Sex = this.GetLuaTableValueTemplete<int>(this._lt, "Sex");
			}
			return _Sex; 
		}
		set 
		{ 
			if((_mask0 & 8) == 0)
			{
				_mask0 += 8;
			}
			_Sex = value;
		}
	}

	private string _ItemList;
	public string ItemList
	{
		get 
		{ 
			if((_mask0 & 16) == 0)
			{
				_mask0 += 16;
				// ItemList is read with GetLuaTableString, so it stays one string; no list is
				// built from it here.
				_ItemList = this.GetLuaTableString(this._lt, "ItemList");
			}
			return _ItemList; 
		}
		set 
		{
			if((_mask0 & 16) == 0)
			{
				// Bit 16 is the highest flag in this class, so all five columns loaded gives a
				// mask of 31.
				_mask0 += 16;
            }
			_ItemList = value;
		}
	}
}
