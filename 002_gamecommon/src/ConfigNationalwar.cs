/*
 * Holds one city row, reading each column from the Lua table _lt the first time its property is
 * read and keeping it in a private field after that. The int _mask0 records which columns are
 * loaded: bit n is set once property n has been read or assigned, and later gets skip the table
 * lookup. A set also marks the bit, so assigning a value before any get means that column is never
 * read from _lt. _ID and _lt come from ConfigBase, and ID overrides ConfigBase's property.
 */
using UnityEngine;
#pragma warning disable 0414

public class ConfigNationalwar : ConfigBase 
{
	//城市ID
	private int _mask0;
	//城市ID
	public override int ID {
		get { 

			// Bit 0 belongs to ID. On a new object _mask0 is 0, so the test gives 0 and the first
			// get reads the table. Every later get returns the cached _ID.
			if ((_mask0 & (1 << 0)) == 0) {
				// The bit is set before the lookup. If the lookup throws, later gets return the
				// field's current value and do not try _lt again.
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

	//城市名称
	private string _CityName;
	//城市名称
	public string CityName{

		get { 

			if ((_mask0 & (1 << 1)) == 0) {
				_mask0 |= (1 << 1);
				_CityName = GetLuaTableString(_lt, "CityName");
			}
			return _CityName; 
		}
		set { 
			if ((_mask0 & (1 << 1)) == 0) {
				_mask0 |= (1 << 1);
			}
			_CityName = value;
		}
	}

	//城市连接列表
	private string _ConnectList;
	//城市连接列表
	public string ConnectList{

		get { 

			if ((_mask0 & (1 << 2)) == 0) {
				_mask0 |= (1 << 2);
				_ConnectList = GetLuaTableString(_lt, "ConnectList");
			}
			return _ConnectList; 
		}
		set { 
			if ((_mask0 & (1 << 2)) == 0) {
				_mask0 |= (1 << 2);
			}
			_ConnectList = value;
		}
	}

	//城市类型//1.王族城,2.一级城,3.二级城,4.三级城
	private int _CityType;
	//城市类型//1.王族城,2.一级城,3.二级城,4.三级城
	public int CityType{

		get { 

			// CityType uses bit 3, value 8. With bits 0 and 2 loaded (_mask0 = 5), 5 & 8 is 0, so
			// the column is read and _mask0 becomes 13.
			if ((_mask0 & (1 << 3)) == 0) {
				_mask0 |= (1 << 3);
				_CityType = this.GetLuaTableValueTemplete<int>(_lt, "CityType");
			}
			return _CityType; 
		}
		set { 
			if ((_mask0 & (1 << 3)) == 0) {
				_mask0 |= (1 << 3);
			}
			_CityType = value;
		}
	}

	//场景ID
	private int _SceneID;
	//场景ID
	public int SceneID{

		get { 

			if ((_mask0 & (1 << 4)) == 0) {
				_mask0 |= (1 << 4);
				_SceneID = this.GetLuaTableValueTemplete<int>(_lt, "SceneID");
			}
			return _SceneID; 
		}
		set { 
			if ((_mask0 & (1 << 4)) == 0) {
				_mask0 |= (1 << 4);
			}
			_SceneID = value;
		}
	}

	//关联副本ID //若为1王族城，则对应进入的是BOSS战副本
	private int _DungeonID;
	//关联副本ID //若为1王族城，则对应进入的是BOSS战副本
	public int DungeonID{

		get { 

			if ((_mask0 & (1 << 5)) == 0) {
				_mask0 |= (1 << 5);
				_DungeonID = this.GetLuaTableValueTemplete<int>(_lt, "DungeonID");
			}
			return _DungeonID; 
		}
		set { 
			if ((_mask0 & (1 << 5)) == 0) {
				_mask0 |= (1 << 5);
			}
			_DungeonID = value;
		}
	}

	//#BOSS位置
	private string _BOSSCoordination;
	//#BOSS位置
	public string BOSSCoordination{

		get { 

			if ((_mask0 & (1 << 6)) == 0) {
				_mask0 |= (1 << 6);
				_BOSSCoordination = GetLuaTableString(_lt, "BOSSCoordination");
			}
			return _BOSSCoordination; 
		}
		set { 
			if ((_mask0 & (1 << 6)) == 0) {
				_mask0 |= (1 << 6);
			}
			_BOSSCoordination = value;
		}
	}

	//#占领奖励
	private string _OccupyReward;
	//#占领奖励
	public string OccupyReward{

		get { 

			// Bit 7 is the highest used in this row, so its eight flags fill the low byte of
			// _mask0.
			if ((_mask0 & (1 << 7)) == 0) {
				_mask0 |= (1 << 7);
				_OccupyReward = GetLuaTableString(_lt, "OccupyReward");
			}
			return _OccupyReward; 
		}
		set { 
			if ((_mask0 & (1 << 7)) == 0) {
				_mask0 |= (1 << 7);
			}
			_OccupyReward = value;
		}
	}

	//খ构造函数 
	public ConfigNationalwar(){}
}
