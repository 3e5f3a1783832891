/**
* Auto Generation, Please don't modify it!
*/
public class ConfigMergeserver: ConfigBase
{
	/// <summary>
	/// Bit 0 marks ID as loaded or assigned and bit 1 marks TargetID. Once both are set the value
	/// is 3, and neither getter reads _lt again.
	/// </summary>
	int _mask0; 
	int _TargetID;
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
	public int TargetID
	{
		get
		{
			if ((_mask0 >> 1 & 1) == 0)
			{
				_mask0 += 2;
				_TargetID = base.GetLuaTableValueTemplete<int>(_lt, "TargetID");
			}
			return _TargetID;
		}
		set
		{
			// Setting the flag here keeps a later get from replacing the assigned TargetID with
			// the table value.
			if ((_mask0 >> 1 & 1) == 0)
			{
				_mask0 += 2;
			}
			_TargetID = value;
		}
	}
}
