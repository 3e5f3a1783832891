/// <summary>
/// Holds a chat-bubble row read lazily from the Lua table in _lt. The name string, the int sort and
/// four float offsets are each fetched on their first get, cached, and flagged in _mask0 with bits
/// 1 through 64. A set also flags its bit, so an assigned value is never overwritten by a later
/// table read.
/// </summary>
public class ConfigChatbubbleconfig : ConfigBase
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

	private string _resbBubbleName;
	public string resbBubbleName
	{
		get 
		{ 
			if((_mask0 & 2) == 0)
			{
				_mask0 += 2;
				_resbBubbleName = this.GetLuaTableString(this._lt, "resbBubbleName");
			}
			return _resbBubbleName; 
		}
		set 
		{
			if((_mask0 & 2) == 0)
			{
				_mask0 += 2;
            }
			_resbBubbleName = value;
		}
	}

	private int _sort;
	public int sort
	{
		get 
		{ 
			// Bit value 4 belongs to sort. Each property owns a distinct power of two, so the
			// flags never overlap.
			if((_mask0 & 4) == 0)
			{
				_mask0 += 4;
				_sort = this.GetLuaTableValueTemplete<int>(this._lt, "sort");
			}
			return _sort; 
		}
		set 
		{ 
			if((_mask0 & 4) == 0)
			{
				_mask0 += 4;
			}
			_sort = value;
		}
	}

	private float _adjustTop;
	public float adjustTop
	{
		get 
		{ 
			if((_mask0 & 8) == 0)
			{
				_mask0 += 8;
				// The float columns use the same generic reader as the ints, with float as the
				// type argument, so the reader itself returns the value as a float.
				_adjustTop = this.GetLuaTableValueTemplete<float>(this._lt, "adjustTop");
			}
			return _adjustTop; 
		}
		set 
		{ 
			if((_mask0 & 8) == 0)
			{
				_mask0 += 8;
			}
			_adjustTop = value;
		}
	}

	private float _adjustLeft;
	public float adjustLeft
	{
		get 
		{ 
			if((_mask0 & 16) == 0)
			{
				_mask0 += 16;
				_adjustLeft = this.GetLuaTableValueTemplete<float>(this._lt, "adjustLeft");
			}
			return _adjustLeft; 
		}
		set 
		{ 
			if((_mask0 & 16) == 0)
			{
				_mask0 += 16;
			}
			_adjustLeft = value;
		}
	}

	private float _adjustRight;
	public float adjustRight
	{
		get 
		{ 
			if((_mask0 & 32) == 0)
			{
				_mask0 += 32;
				_adjustRight = this.GetLuaTableValueTemplete<float>(this._lt, "adjustRight");
			}
			return _adjustRight; 
		}
		set 
		{ 
			if((_mask0 & 32) == 0)
			{
				_mask0 += 32;
			}
			_adjustRight = value;
		}
	}

	private float _extendTop;
	public float extendTop
	{
		get 
		{ 
			if((_mask0 & 64) == 0)
			{
				// 64 is the highest bit used here; with all seven columns loaded, _mask0 is 127.
				_mask0 += 64;
				_extendTop = this.GetLuaTableValueTemplete<float>(this._lt, "extendTop");
			}
			return _extendTop; 
		}
		set 
		{ 
			if((_mask0 & 64) == 0)
			{
				_mask0 += 64;
			}
			_extendTop = value;
		}
	}
}
