/// <summary>
/// 公会建筑配置
/// </summary>
using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// Fifteen properties each load their key from _lt on the first get and then keep the value. Bits 0
/// through 14 of _mask0 record which are loaded, with ID at bit 0 and IconPath at bit 14.
/// </summary>
public class ConfigGuildbuildingconfig : ConfigBase
{
	/// <summary>
	/// Each property owns one bit, which is raised once and never cleared. Since a bit is only
	/// added while clear, += acts as a bitwise set. For example, reading Name (2) then LevelMax (8)
	/// gives 10.
	/// </summary>
	private int _mask0=0;
	/// <summary>
	/// 唯一标识ID
	/// </summary>
	public override int ID {
		get {
			// When bit 0 is set, the cached _ID is returned and _lt is not consulted.
			if((_mask0&1)==0)
			{
				_mask0++;
				_ID = GetLuaTableValueTemplete<int>(_lt, "ID");
			}
			return _ID;
		}
		set {
			// Raising the bit in the setter keeps the assigned ID from being replaced by a later
			// table read.
			if((_mask0&1)==0)
			{
				_mask0++;
			}
			_ID = value;
		}
	}
	/// <summary>
	/// 部门名称
	/// </summary>
	private string _Name;
	public string Name {
		get {
			if((_mask0>>1&1)==0)
			{
				_mask0+=2;
				_Name = GetLuaTableString(_lt, "Name");
			}
			return _Name;
		}
		set {
			if((_mask0>>1&1)==0)
			{
				_mask0+=2;
			}
			_Name = value;
		}
	}
	private int _DefLevel;
	public int DefLevel {
		get {
			// Shift binds tighter than &, so this is (_mask0>>2)&1. With a mask of 10, (10>>2)&1
			// is 0, so DefLevel loads and the mask becomes 14.
			if((_mask0>>2&1)==0)
			{
				_mask0+=4;
				_DefLevel = GetLuaTableValueTemplete<int>(_lt, "DefLevel");
			}
			return _DefLevel;
		}
		set {
			if((_mask0>>2&1)==0)
			{
				_mask0+=4;
			}
			_DefLevel = value;
		}
	}
	/// <summary>
	/// 满级的等级
	/// </summary>
	private int _LevelMax;
	public int LevelMax {
		get {
			if((_mask0>>3&1)==0)
			{
				_mask0+=8;
				_LevelMax = GetLuaTableValueTemplete<int>(_lt, "LevelMax");
			}
			return _LevelMax;
		}
		set {
			if((_mask0>>3&1)==0)
			{
				_mask0+=8;
			}
			_LevelMax = value;
		}
	}
	/// <summary>
	/// 美术时期建筑模型ID；废弃
	/// </summary>
	private List<int> _DefEffect;
	public List<int> DefEffect {
		get {
			if((_mask0>>4&1)==0)
			{
				_mask0+=16;
				// The list comes from GetLuaTable1DListTemplete on the first get only. Later gets
				// return the same list object.
				_DefEffect = GetLuaTable1DListTemplete<int>(_lt, "DefEffect");
			}
			return _DefEffect;
		}
		set {
			if((_mask0>>4&1)==0)
			{
				_mask0+=16;
			}
			_DefEffect = value;
		}
	}
	/// <summary>
	/// 参数组，同上
	/// </summary>
	private List<int> _EffectArgs;
	public List<int> EffectArgs {
		get {
			if((_mask0>>5&1)==0)
			{
				_mask0+=32;
				_EffectArgs = GetLuaTable1DListTemplete<int>(_lt, "EffectArgs");
			}
			return _EffectArgs;
		}
		set {
			if((_mask0>>5&1)==0)
			{
				_mask0+=32;
			}
			_EffectArgs = value;
		}
	}
	/// <summary>
	/// 每升一级所需工会等级（满级的位置可填写-1）
	/// </summary>
	private List<int> _UpgradeCondition;
	public List<int> UpgradeCondition {
		get {
			if((_mask0>>6&1)==0)
			{
				_mask0+=64;
				// Nothing here checks that this list's length matches UpgradeCost, UpgradeTime or
				// DailyCost. Each is loaded independently from its own key.
				_UpgradeCondition = GetLuaTable1DListTemplete<int>(_lt, "UpgradeCondition");
			}
			return _UpgradeCondition;
		}
		// The setter stores the caller's list reference, so later changes the caller makes to that
		// list show up through this property.
		set {
			if((_mask0>>6&1)==0)
			{
				_mask0+=64;
			}
			_UpgradeCondition = value;
		}
	}
	/// <summary>
	/// 每升一级消耗的工会资金从第一级到最高级
	/// </summary>
	private List<int> _UpgradeCost;
	public List<int> UpgradeCost {
		get {
			if((_mask0>>7&1)==0)
			{
				_mask0+=128;
				_UpgradeCost = GetLuaTable1DListTemplete<int>(_lt, "UpgradeCost");
			}
			return _UpgradeCost;
		}
		set {
			if((_mask0>>7&1)==0)
			{
				_mask0+=128;
			}
			_UpgradeCost = value;
		}
	}
	/// <summary>
	/// 每升一级消耗的时间 从第一级到最高级
	/// </summary>
	private List<int> _UpgradeTime;
	public List<int> UpgradeTime {
		get {
			if((_mask0>>8&1)==0)
			{
				_mask0+=256;
				_UpgradeTime = GetLuaTable1DListTemplete<int>(_lt, "UpgradeTime");
			}
			return _UpgradeTime;
		}
		set {
			if((_mask0>>8&1)==0)
			{
				_mask0+=256;
			}
			_UpgradeTime = value;
		}
	}
	/// <summary>
	/// 每日需要消除工会资金从第一级到最高级
	/// </summary>
	private List<int> _DailyCost;
	public List<int> DailyCost {
		get {
			if((_mask0>>9&1)==0)
			{
				_mask0+=512;
				_DailyCost = GetLuaTable1DListTemplete<int>(_lt, "DailyCost");
			}
			return _DailyCost;
		}
		set {
			if((_mask0>>9&1)==0)
			{
				_mask0+=512;
			}
			_DailyCost = value;
		}
	}
	/// <summary>
	/// 建筑效果描述
	/// </summary>
	private int _EffectLang;
	public int EffectLang {
		get {
			if((_mask0>>10&1)==0)
			{
				_mask0+=1024;
				// This is an integer read with GetLuaTableValueTemplete<int>, not a string, and it
				// is cached like the others.
				_EffectLang = GetLuaTableValueTemplete<int>(_lt, "EffectLang");
			}
			return _EffectLang;
		}
		set {
			if((_mask0>>10&1)==0)
			{
				_mask0+=1024;
			}
			_EffectLang = value;
		}
	}
	/// <summary>
	/// 升级条件语言包
	/// </summary>
	private int _UpgradeLang;
	public int UpgradeLang {
		get {
			if((_mask0>>11&1)==0)
			{
				_mask0+=2048;
				_UpgradeLang = GetLuaTableValueTemplete<int>(_lt, "UpgradeLang");
			}
			return _UpgradeLang;
		}
		set {
			if((_mask0>>11&1)==0)
			{
				_mask0+=2048;
			}
			_UpgradeLang = value;
		}
	}
	/// <summary>
	/// 升级所需时间
	/// </summary>
	private int _CostTimeLang;
	public int CostTimeLang {
		get {
			if((_mask0>>12&1)==0)
			{
				_mask0+=4096;
				_CostTimeLang = GetLuaTableValueTemplete<int>(_lt, "CostTimeLang");
			}
			return _CostTimeLang;
		}
		set {
			if((_mask0>>12&1)==0)
			{
				_mask0+=4096;
			}
			_CostTimeLang = value;
		}
	}
	/// <summary>
	/// 无法升级提示语言包
	/// </summary>
	private int _ConditionLang;
	public int ConditionLang {
		get {
			if((_mask0>>13&1)==0)
			{
				_mask0+=8192;
				_ConditionLang = GetLuaTableValueTemplete<int>(_lt, "ConditionLang");
			}
			return _ConditionLang;
		}
		set {
			if((_mask0>>13&1)==0)
			{
				_mask0+=8192;
			}
			_ConditionLang = value;
		}
	}
	/// <summary>
	/// 图标地址
	/// </summary>
	private string _IconPath;
	public string IconPath {
		get {
			if((_mask0>>14&1)==0)
			{
				_mask0+=16384;
				// Bit 14 (16384) is the highest flag used. When all fifteen properties are loaded,
				// the mask is 32767.
				_IconPath = GetLuaTableString(_lt, "IconPath");
			}
			return _IconPath;
		}
		set {
			if((_mask0>>14&1)==0)
			{
				_mask0+=16384;
			}
			_IconPath = value;
		}
	}
}
