/**
* Auto Generation, Please don't modify it!
*/
public class ConfigMonsterwaves: ConfigBase
{
	/// <summary>
	/// Flags for five properties: ID 1, wave 2, calnum 4, dropgap 8 and exprate 16. After reading
	/// only wave and exprate the value is 2 + 16 = 18, so ID, calnum and dropgap still load from
	/// _lt on first use.
	/// </summary>
	int _mask0; 
	int _wave;
	int _calnum;
	float _dropgap;
	float _exprate;
	public override int ID
	{
		get
		{
			if ((_mask0 & 1) == 0)
			{
				_mask0++;
				_ID = base.GetLuaTableValueTemplete<int>(_lt, "ID");
			}
			return _ID;
		}
		set
		{
			if ((_mask0 & 1) == 0)
			{
				_mask0++;
			}
			_ID = value;
		}
	}
	public int wave
	{
		get
		{
			if ((_mask0 >> 1 & 1) == 0)
			{
				_mask0 += 2;
				_wave = base.GetLuaTableValueTemplete<int>(_lt, "wave");
			}
			return _wave;
		}
		set
		{
			if ((_mask0 >> 1 & 1) == 0)
			{
				_mask0 += 2;
			}
			_wave = value;
		}
	}
	public int calnum
	{
		get
		{
			if ((_mask0 >> 2 & 1) == 0)
			{
				_mask0 += 4;
				_calnum = base.GetLuaTableValueTemplete<int>(_lt, "calnum");
			}
			return _calnum;
		}
		set
		{
			if ((_mask0 >> 2 & 1) == 0)
			{
				_mask0 += 4;
			}
			_calnum = value;
		}
	}
	public float dropgap
	{
		get
		{
			if ((_mask0 >> 3 & 1) == 0)
			{
				_mask0 += 8;
				// dropgap and exprate go through the float template, while the other three columns
				// use the int template.
				_dropgap = base.GetLuaTableValueTemplete<float>(_lt, "dropgap");
			}
			return _dropgap;
		}
		set
		{
			if ((_mask0 >> 3 & 1) == 0)
			{
				_mask0 += 8;
			}
			_dropgap = value;
		}
	}
	public float exprate
	{
		get
		{
			if ((_mask0 >> 4 & 1) == 0)
			{
				_mask0 += 16;
				_exprate = base.GetLuaTableValueTemplete<float>(_lt, "exprate");
			}
			return _exprate;
		}
		set
		{
			// Writing exprate marks it loaded, so the table does not replace the assignment on the
			// next read.
			if ((_mask0 >> 4 & 1) == 0)
			{
				_mask0 += 16;
			}
			_exprate = value;
		}
	}
}
