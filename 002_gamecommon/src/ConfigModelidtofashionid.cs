/**
* Auto Generation, Please don't modify it!
*/
public class ConfigModelidtofashionid: ConfigBase
{
	/// <summary>
	/// Bit 0 flags ID and bit 1 flags fasionId; each getter reads _lt only while its own bit is
	/// clear.
	/// </summary>
	int _mask0; 
	int _fasionId;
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
	public int fasionId
	{
		get
		{
			if ((_mask0 >> 1 & 1) == 0)
			{
				_mask0 += 2;
				// The key string keeps the spelling fasionId, and it must match the entry name in
				// _lt for the lookup to find it.
				_fasionId = base.GetLuaTableValueTemplete<int>(_lt, "fasionId");
			}
			return _fasionId;
		}
		set
		{
			if ((_mask0 >> 1 & 1) == 0)
			{
				_mask0 += 2;
			}
			_fasionId = value;
		}
	}
}
