/// <summary>
/// Holds one career-transfer row backed by the Lua table in _lt. Each column is a property that
/// reads the table on its first get and then returns a private field. The int _mask0 keeps one bit
/// per property to record which columns are already loaded, so only the first get costs a table
/// lookup. A setter also sets its bit without reading, so once a value is assigned the table is
/// never consulted for that column again. Single values go through GetLuaTableValueTemplete or
/// GetLuaTableString, and list columns go through the 1D and 2D list readers.
/// </summary>
public class ConfigCareertransfer : ConfigBase
{
	/// <summary>
	/// One flag bit per property, from bit 0 (value 1) for ID to bit 15 (value 32768) for
	/// OneKeyCost, so sixteen bits of the int are used. A set bit means the backing field already
	/// holds the value to return.
	/// </summary>
	private int _mask0;

	public override int ID
	{
		get 
		{ 
			// Bit 0 clear means ID has never been read or assigned. The ++ sets exactly that bit
			// only because this test proved it zero, so a mask of 6 becomes 7.
			if((_mask0 & 1) == 0)
			{
				++_mask0;
				// Writes the inherited _ID field, while the flag saying it is loaded lives only in
				// this class's _mask0.
				_ID = this.GetLuaTableValueTemplete<int>(this._lt, "ID");
			}
			return _ID; 
		}
		set 
		{ 
			// Marking the bit before storing keeps a later get from replacing the assigned value
			// with the table's value.
			if((_mask0 & 1) == 0)
			{
				++_mask0;
			}
			_ID = value;
		}
	}

	private int _CareerId;
	public int CareerId
	{
		get 
		{ 
			if((_mask0 & 2) == 0)
			{
				// Adding 2 works as setting bit 1 only because the test above proved that bit
				// clear. Adding without the test would carry into bit 2 and corrupt the Sex flag.
				// For example, a mask of 5 (ID and Sex loaded) becomes 7.
				_mask0 += 2;
				_CareerId = this.GetLuaTableValueTemplete<int>(this._lt, "CareerId");
			}
			return _CareerId; 
		}
		set 
		{ 
			if((_mask0 & 2) == 0)
			{
				_mask0 += 2;
			}
			_CareerId = value;
		}
	}

	private int _Sex;
	public int Sex
	{
		get 
		{ 
			if((_mask0 & 4) == 0)
			{
				_mask0 += 4;
				_Sex = this.GetLuaTableValueTemplete<int>(this._lt, "Sex");
			}
			return _Sex; 
		}
		set 
		{ 
			if((_mask0 & 4) == 0)
			{
				_mask0 += 4;
			}
			_Sex = value;
		}
	}

	private int _TransferNum;
	public int TransferNum
	{
		get 
		{ 
			if((_mask0 & 8) == 0)
			{
				_mask0 += 8;
				_TransferNum = this.GetLuaTableValueTemplete<int>(this._lt, "TransferNum");
			}
			return _TransferNum; 
		}
		set 
		{ 
			if((_mask0 & 8) == 0)
			{
				_mask0 += 8;
			}
			_TransferNum = value;
		}
	}

	private string _CareerName;
	public string CareerName
	{
		get 
		{ 
			if((_mask0 & 16) == 0)
			{
				_mask0 += 16;
				_CareerName = this.GetLuaTableString(this._lt, "CareerName");
			}
			return _CareerName; 
		}
		set 
		{
			if((_mask0 & 16) == 0)
			{
				_mask0 += 16;
            }
			_CareerName = value;
		}
	}

	private int _OpenLevel;
	public int OpenLevel
	{
		get 
		{ 
			if((_mask0 & 32) == 0)
			{
				_mask0 += 32;
				_OpenLevel = this.GetLuaTableValueTemplete<int>(this._lt, "OpenLevel");
			}
			return _OpenLevel; 
		}
		set 
		{ 
			if((_mask0 & 32) == 0)
			{
				_mask0 += 32;
			}
			_OpenLevel = value;
		}
	}

	private int _Stage;
	public int Stage
	{
		get 
		{ 
			if((_mask0 & 64) == 0)
			{
				_mask0 += 64;
				_Stage = this.GetLuaTableValueTemplete<int>(this._lt, "Stage");
			}
			return _Stage; 
		}
		set 
		{ 
			if((_mask0 & 64) == 0)
			{
				_mask0 += 64;
			}
			_Stage = value;
		}
	}

	private string _StageName;
	public string StageName
	{
		get 
		{ 
			if((_mask0 & 128) == 0)
			{
				_mask0 += 128;
				_StageName = this.GetLuaTableString(this._lt, "StageName");
			}
			return _StageName; 
		}
		set 
		{
			if((_mask0 & 128) == 0)
			{
				_mask0 += 128;
            }
			_StageName = value;
		}
	}

	private string _StageDesc;
	public string StageDesc
	{
		get 
		{ 
			if((_mask0 & 256) == 0)
			{
				_mask0 += 256;
				_StageDesc = this.GetLuaTableString(this._lt, "StageDesc");
			}
			return _StageDesc; 
		}
		set 
		{
			if((_mask0 & 256) == 0)
			{
				_mask0 += 256;
            }
			_StageDesc = value;
		}
	}

	private string _StageIcon;
	public string StageIcon
	{
		get 
		{ 
			if((_mask0 & 512) == 0)
			{
				_mask0 += 512;
				_StageIcon = this.GetLuaTableString(this._lt, "StageIcon");
			}
			return _StageIcon; 
		}
		set 
		{
			if((_mask0 & 512) == 0)
			{
				_mask0 += 512;
            }
			_StageIcon = value;
		}
	}

	private System.Collections.Generic.List<int> _TaskList;
	public System.Collections.Generic.List<int> TaskList
	{
		get 
		{ 
			if((_mask0 & 1024) == 0)
			{
				_mask0 += 1024;
				// The list built here is cached, and that same instance is returned to every
				// caller. Changes a caller makes to it are therefore seen by later reads of
				// TaskList.
				_TaskList = this.GetLuaTable1DListTemplete<int>(this._lt, "TaskList");
			}
			return _TaskList; 
		}
		set 
		{ 
			if((_mask0 & 1024) == 0)
			{
				_mask0 += 1024;
			}
			_TaskList = value;
		}
	}

	private System.Collections.Generic.List<System.Collections.Generic.List<int>> _AttriList;
	public System.Collections.Generic.List<System.Collections.Generic.List<int>> AttriList
	{
		get 
		{ 
			if((_mask0 & 2048) == 0)
			{
				_mask0 += 2048;
				// Each inner list is one row of this 2D column. As with TaskList, the outer list
				// is shared by all callers after the first read.
				_AttriList = this.GetLuaTable2DListTemplete<int>(this._lt, "AttriList");
			}
			return _AttriList; 
		}
		set 
		{ 
			if((_mask0 & 2048) == 0)
			{
				_mask0 += 2048;
			}
			_AttriList = value;
		}
	}

	private int _HeadIconId;
	public int HeadIconId
	{
		get 
		{ 
			if((_mask0 & 4096) == 0)
			{
				_mask0 += 4096;
				_HeadIconId = this.GetLuaTableValueTemplete<int>(this._lt, "HeadIconId");
			}
			return _HeadIconId; 
		}
		set 
		{ 
			if((_mask0 & 4096) == 0)
			{
				_mask0 += 4096;
			}
			_HeadIconId = value;
		}
	}

	private System.Collections.Generic.List<int> _SkillList;
	public System.Collections.Generic.List<int> SkillList
	{
		get 
		{ 
			if((_mask0 & 8192) == 0)
			{
				_mask0 += 8192;
				_SkillList = this.GetLuaTable1DListTemplete<int>(this._lt, "SkillList");
			}
			return _SkillList; 
		}
		set 
		{ 
			if((_mask0 & 8192) == 0)
			{
				_mask0 += 8192;
			}
			_SkillList = value;
		}
	}

	private string _System;
	public string System
	{
		get 
		{ 
			if((_mask0 & 16384) == 0)
			{
				_mask0 += 16384;
				_System = this.GetLuaTableString(this._lt, "System");
			}
			return _System; 
		}
		set 
		{
			if((_mask0 & 16384) == 0)
			{
				_mask0 += 16384;
            }
			_System = value;
		}
	}

	private int _OneKeyCost;
	public int OneKeyCost
	{
		get 
		{ 
			if((_mask0 & 32768) == 0)
			{
				// 32768 is bit 15, the highest flag this class uses; with all sixteen columns
				// loaded or assigned, _mask0 equals 65535.
				_mask0 += 32768;
				_OneKeyCost = this.GetLuaTableValueTemplete<int>(this._lt, "OneKeyCost");
			}
			return _OneKeyCost; 
		}
		set 
		{ 
			if((_mask0 & 32768) == 0)
			{
				_mask0 += 32768;
			}
			_OneKeyCost = value;
		}
	}
}
