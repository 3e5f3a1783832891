/*
 * One rank reward row whose three columns are read lazily from _lt. Each column has its own bit (0
 * to 2) in _mask0, so it is looked up at most once, and an assigned value takes the place of the
 * lookup.
 */
using UnityEngine;
#pragma warning disable 0414

public class ConfigNationalwardailyrank : ConfigBase 
{
	//ID
	private int _mask0;
	//ID
	public override int ID {
		get { 

			if ((_mask0 & (1 << 0)) == 0) {
				_mask0 |= (1 << 0);
				_ID = this.GetLuaTableValueTemplete<int>(_lt, "ID");
			}
			return _ID; 
		}
		set { 
			if ((_mask0 & (1 << 0)) == 0) {
				_mask0 |= (1 << 0);
			}
			_ID = value;
		}
	}

	//排名
	private string _Rank;
	//排名
	public string Rank{

		get { 

			if ((_mask0 & (1 << 1)) == 0) {
				_mask0 |= (1 << 1);
				_Rank = GetLuaTableString(_lt, "Rank");
			}
			return _Rank; 
		}
		// Assigning Rank sets bit 1 first, so a later get returns the assigned string and does not
		// read _lt.
		set { 
			if ((_mask0 & (1 << 1)) == 0) {
				_mask0 |= (1 << 1);
			}
			_Rank = value;
		}
	}

	//奖励
	private string _Reward;
	//奖励
	public string Reward{

		get { 

			if ((_mask0 & (1 << 2)) == 0) {
				_mask0 |= (1 << 2);
				_Reward = GetLuaTableString(_lt, "Reward");
			}
			return _Reward; 
		}
		set { 
			if ((_mask0 & (1 << 2)) == 0) {
				_mask0 |= (1 << 2);
			}
			_Reward = value;
		}
	}

	//খ构造函数 
	public ConfigNationalwardailyrank(){}
}
