/// <summary>
/// Gives lazy access to one Giftpresent row stored in the inherited Lua table _lt: ID plus the five
/// int columns Renqi, IsGift, IsBind, GiftCount and SendGiftCount, on bits 0 to 5 of _mask0. Each
/// getter reads its key once, sets its bit and then serves the cached int. Each setter sets the
/// bit, so the table is not read for that column afterward.
/// </summary>
public class ConfigGiftpresent : ConfigBase
{
	private int _mask0;

	public override int ID
	{
		get
		{
			if ((_mask0 & 1) == 0)
			{
				_mask0++;
				_ID = GetLuaTableValueTemplete<int>(_lt, "ID");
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

	private int _Renqi;

	public int Renqi
	{
		get
		{
			if ((_mask0 >> 1 & 1) == 0)
			{
				_mask0 = _mask0 + 2;
				_Renqi = GetLuaTableValueTemplete<int>(_lt, "Renqi");
			}
			return _Renqi;
		}
		set
		{
			if ((_mask0 >> 1 & 1) == 0)
			{
				_mask0 = _mask0 + 2;
			}
			_Renqi = value;
		}
	}

	private int _IsGift;

	public int IsGift
	{
		get
		{
			if ((_mask0 >> 2 & 1) == 0)
			{
				_mask0 = _mask0 + 4;
				// IsGift and IsBind are typed int, not bool, so any number the table holds is
				// passed through unchanged.
				_IsGift = GetLuaTableValueTemplete<int>(_lt, "IsGift");
			}
			return _IsGift;
		}
		set
		{
			if ((_mask0 >> 2 & 1) == 0)
			{
				_mask0 = _mask0 + 4;
			}
			_IsGift = value;
		}
	}

	private int _IsBind;

	public int IsBind
	{
		get
		{
			if ((_mask0 >> 3 & 1) == 0)
			{
				_mask0 = _mask0 + 8;
				_IsBind = GetLuaTableValueTemplete<int>(_lt, "IsBind");
			}
			return _IsBind;
		}
		set
		{
			if ((_mask0 >> 3 & 1) == 0)
			{
				_mask0 = _mask0 + 8;
			}
			_IsBind = value;
		}
	}

	private int _GiftCount;

	public int GiftCount
	{
		get
		{
			if ((_mask0 >> 4 & 1) == 0)
			{
				_mask0 = _mask0 + 16;
				_GiftCount = GetLuaTableValueTemplete<int>(_lt, "GiftCount");
			}
			return _GiftCount;
		}
		set
		{
			if ((_mask0 >> 4 & 1) == 0)
			{
				_mask0 = _mask0 + 16;
			}
			_GiftCount = value;
		}
	}

	private int _SendGiftCount;

	public int SendGiftCount
	{
		get
		{
			if ((_mask0 >> 5 & 1) == 0)
			{
				_mask0 = _mask0 + 32;
				// Bit 5 (32) is the last bit used here, so with all six columns loaded _mask0 is
				// 63.
				_SendGiftCount = GetLuaTableValueTemplete<int>(_lt, "SendGiftCount");
			}
			return _SendGiftCount;
		}
		set
		{
			if ((_mask0 >> 5 & 1) == 0)
			{
				_mask0 = _mask0 + 32;
			}
			_SendGiftCount = value;
		}
	}
}
