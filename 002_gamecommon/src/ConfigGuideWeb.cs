/// <summary>
/// 初级教学配置（网页版）
/// </summary>
using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// This is laid out like the other guide table: each key of _lt is fetched once, on the first get
/// of its property, then cached. Bits 0 through 13 of _mask0 track which of the fourteen properties
/// are already filled.
/// </summary>
public class ConfigGuideweb : ConfigBase
{
	/// <summary>
	/// One flag bit per property, all clear at construction. Each bit is raised only from the clear
	/// state, so adding its power of two equals OR-ing it in. For example, reading triggerCondition
	/// (8) and desc (256) leaves 264.
	/// </summary>
	private int _mask0=0;
	public override int ID {
		get {
			// After bit 0 is raised, later gets skip GetLuaTableValueTemplete and return the
			// stored _ID.
			if((_mask0&1)==0)
			{
				_mask0++;
				_ID = GetLuaTableValueTemplete<int>(_lt, "ID");
			}
			return _ID;
		}
		// Marking the bit here means an assigned ID wins over the table value for the rest of this
		// object's life.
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
			// Shift has higher precedence than &, so this tests bit 1 alone. With a mask of 264,
			// (264>>1)&1 is 0 and maxLevel still loads.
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
				// A null or empty result is cached like any other value, since the flag, not the
				// field contents, decides whether to reload.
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
				// The returned list is shared with every caller, and assigning through the setter
				// stores the caller's list reference itself.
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
				// Bit 13 (8192) is the last flag in this class.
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
