/// <summary>
/// 初级教学配置
/// </summary>
using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// Each property below reads its own key from the Lua table _lt on the first get and keeps the
/// result in its backing field. Bit n of _mask0 records that property n is already resolved, from
/// ID at bit 0 up to filterSkills at bit 13, so every later get returns the stored field without
/// another table lookup.
/// </summary>
public class ConfigGuide : ConfigBase
{
	/// <summary>
	/// Starts at 0, so every property loads on its first get. A bit is only added while it is still
	/// clear, so += behaves like setting that bit and never carries into a neighbour. For example,
	/// after ID (1) and career (4) are read, the mask is 5.
	/// </summary>
	private int _mask0=0;
	public override int ID {
		get {
			// Once bit 0 is set, _ID is returned as stored even if the contents of _lt change
			// afterwards.
			if((_mask0&1)==0)
			{
				_mask0++;
				_ID = GetLuaTableValueTemplete<int>(_lt, "ID");
			}
			return _ID;
		}
		// The setter marks the bit before storing, so a later get returns the assigned value
		// instead of overwriting it from the table. This holds even when no get happened first.
		set {
			if((_mask0&1)==0)
			{
				_mask0++;
			}
			_ID = value;
		}
	}
	private int _maxLevel;
	public int maxLevel {
		get {
			// This parses as (_mask0>>1)&1, because shift binds tighter than &. With a mask of 5,
			// (5>>1)&1 is 0, so maxLevel loads and the mask becomes 7.
			if((_mask0>>1&1)==0)
			{
				_mask0+=2;
				_maxLevel = GetLuaTableValueTemplete<int>(_lt, "maxLevel");
			}
			return _maxLevel;
		}
		set {
			if((_mask0>>1&1)==0)
			{
				_mask0+=2;
			}
			_maxLevel = value;
		}
	}
	/// <summary>
	/// 职业
	/// </summary>
	private int _career;
	public int career {
		get {
			if((_mask0>>2&1)==0)
			{
				_mask0+=4;
				_career = GetLuaTableValueTemplete<int>(_lt, "career");
			}
			return _career;
		}
		set {
			if((_mask0>>2&1)==0)
			{
				_mask0+=4;
			}
			_career = value;
		}
	}
	private int _triggerCondition;
	public int triggerCondition {
		get {
			if((_mask0>>3&1)==0)
			{
				_mask0+=8;
				_triggerCondition = GetLuaTableValueTemplete<int>(_lt, "triggerCondition");
			}
			return _triggerCondition;
		}
		set {
			if((_mask0>>3&1)==0)
			{
				_mask0+=8;
			}
			_triggerCondition = value;
		}
	}
	/// <summary>
	/// 用|分割
	/// </summary>
	private string _triggerParam;
	public string triggerParam {
		get {
			if((_mask0>>4&1)==0)
			{
				_mask0+=16;
				// Whatever GetLuaTableString returns is kept as it is, and the key is not read
				// again on later gets.
				_triggerParam = GetLuaTableString(_lt, "triggerParam");
			}
			return _triggerParam;
		}
		set {
			if((_mask0>>4&1)==0)
			{
				_mask0+=16;
			}
			_triggerParam = value;
		}
	}
	/// <summary>
	/// NpcTeach对应1，用~分割
	/// </summary>
	private int _operate;
	public int operate {
		get {
			if((_mask0>>5&1)==0)
			{
				_mask0+=32;
				_operate = GetLuaTableValueTemplete<int>(_lt, "operate");
			}
			return _operate;
		}
		set {
			if((_mask0>>5&1)==0)
			{
				_mask0+=32;
			}
			_operate = value;
		}
	}
	/// <summary>
	/// 操作参数
	/// </summary>
	private string _operateParam;
	public string operateParam {
		get {
			if((_mask0>>6&1)==0)
			{
				_mask0+=64;
				_operateParam = GetLuaTableString(_lt, "operateParam");
			}
			return _operateParam;
		}
		set {
			if((_mask0>>6&1)==0)
			{
				_mask0+=64;
			}
			_operateParam = value;
		}
	}
	/// <summary>
	/// 界面场景
	/// </summary>
	private int _guideType;
	public int guideType {
		get {
			if((_mask0>>7&1)==0)
			{
				_mask0+=128;
				_guideType = GetLuaTableValueTemplete<int>(_lt, "guideType");
			}
			return _guideType;
		}
		set {
			if((_mask0>>7&1)==0)
			{
				_mask0+=128;
			}
			_guideType = value;
		}
	}
	/// <summary>
	/// 描述
	/// </summary>
	private string _desc;
	public string desc {
		get {
			if((_mask0>>8&1)==0)
			{
				_mask0+=256;
				_desc = GetLuaTableString(_lt, "desc");
			}
			return _desc;
		}
		set {
			if((_mask0>>8&1)==0)
			{
				_mask0+=256;
			}
			_desc = value;
		}
	}
	/// <summary>
	/// NpcTeach对应1，用~分割
	/// </summary>
	private List<float> _offset;
	public List<float> offset {
		get {
			if((_mask0>>9&1)==0)
			{
				_mask0+=512;
				// Each get hands back the same cached list object, so a caller who changes its
				// items changes what every later reader of offset sees.
				_offset = GetLuaTable1DListTemplete<float>(_lt, "offset");
			}
			return _offset;
		}
		set {
			if((_mask0>>9&1)==0)
			{
				_mask0+=512;
			}
			_offset = value;
		}
	}
	/// <summary>
	/// 对话界面 对应1 文字箭头偏移
	/// </summary>
	private List<float> _despos;
	public List<float> despos {
		get {
			if((_mask0>>10&1)==0)
			{
				_mask0+=1024;
				_despos = GetLuaTable1DListTemplete<float>(_lt, "despos");
			}
			return _despos;
		}
		set {
			if((_mask0>>10&1)==0)
			{
				_mask0+=1024;
			}
			_despos = value;
		}
	}
	private int _voiceId;
	public int voiceId {
		get {
			if((_mask0>>11&1)==0)
			{
				_mask0+=2048;
				_voiceId = GetLuaTableValueTemplete<int>(_lt, "voiceId");
			}
			return _voiceId;
		}
		set {
			if((_mask0>>11&1)==0)
			{
				_mask0+=2048;
			}
			_voiceId = value;
		}
	}
	private int _InBattle;
	public int InBattle {
		get {
			if((_mask0>>12&1)==0)
			{
				_mask0+=4096;
				_InBattle = GetLuaTableValueTemplete<int>(_lt, "InBattle");
			}
			return _InBattle;
		}
		set {
			if((_mask0>>12&1)==0)
			{
				_mask0+=4096;
			}
			_InBattle = value;
		}
	}
	private List<int> _filterSkills;
	public List<int> filterSkills {
		get {
			if((_mask0>>13&1)==0)
			{
				_mask0+=8192;
				// This is the highest bit used here (8192). A further property would need bit 14,
				// which is 16384.
				_filterSkills = GetLuaTable1DListTemplete<int>(_lt, "filterSkills");
			}
			return _filterSkills;
		}
		set {
			if((_mask0>>13&1)==0)
			{
				_mask0+=8192;
			}
			_filterSkills = value;
		}
	}
}
