/*
 * One guide step row. It holds the step action, a string parameter list, a career limit,
 * description text with float placeholders and sizes, offsets, voice, key and effect settings,
 * commit and delay timing, mask options, scrolling and an auto-finish time. Each of the 21
 * properties reads its column from _lt on its first get, through the matching ConfigBase helper,
 * stores it and sets its own bit (0 to 20) in _mask0. Later gets return the stored value, and any
 * set also marks the bit, so the table is no longer read. List properties return the same cached
 * list each time.
 */
using UnityEngine;
using System.Collections.Generic;
#pragma warning disable 0414

public class ConfigNewbiestep : ConfigBase 
{
	//id
	private int _mask0;
	//id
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

	//本步骤行为
	private int _guideAction;
	//本步骤行为
	public int guideAction{

		get { 

			if ((_mask0 & (1 << 1)) == 0) {
				_mask0 |= (1 << 1);
				// guideAction is cached under bit 1 and is read on its own, separately from param
				// at bit 2, even though param's meaning follows from it.
				_guideAction = this.GetLuaTableValueTemplete<int>(_lt, "guideAction");
			}
			return _guideAction; 
		}
		set { 
			if ((_mask0 & (1 << 1)) == 0) {
				_mask0 |= (1 << 1);
			}
			_guideAction = value;
		}
	}

	//参数,具体由本步骤引导行为决定
	private List<string> _param;
	//参数,具体由本步骤引导行为决定
	public List<string> param{

		get { 

			if ((_mask0 & (1 << 2)) == 0) {
				_mask0 |= (1 << 2);
				// param is kept as a list of strings, so any numeric entry in it must be parsed by
				// whoever reads it.
				_param = this.GetLuaTable1DListTemplete<string>(_lt, "param");
			}
			return _param; 
		}
		set { 
			if ((_mask0 & (1 << 2)) == 0) {
				_mask0 |= (1 << 2);
			}
			_param = value;
		}
	}

	//职业限制,传表中tagJob的字段statID,唯一
	private int _careerLimit;
	//职业限制,传表中tagJob的字段statID,唯一
	public int careerLimit{

		get { 

			if ((_mask0 & (1 << 3)) == 0) {
				_mask0 |= (1 << 3);
				_careerLimit = this.GetLuaTableValueTemplete<int>(_lt, "careerLimit");
			}
			return _careerLimit; 
		}
		set { 
			if ((_mask0 & (1 << 3)) == 0) {
				_mask0 |= (1 << 3);
			}
			_careerLimit = value;
		}
	}

	//描述
	private string _desc;
	//描述
	public string desc{

		get { 

			if ((_mask0 & (1 << 4)) == 0) {
				_mask0 |= (1 << 4);
				_desc = GetLuaTableString(_lt, "desc");
			}
			return _desc; 
		}
		set { 
			if ((_mask0 & (1 << 4)) == 0) {
				_mask0 |= (1 << 4);
			}
			_desc = value;
		}
	}

	//气泡背景
	private int _descBgType;
	//气泡背景
	public int descBgType{

		get { 

			if ((_mask0 & (1 << 5)) == 0) {
				_mask0 |= (1 << 5);
				_descBgType = this.GetLuaTableValueTemplete<int>(_lt, "descBgType");
			}
			return _descBgType; 
		}
		set { 
			if ((_mask0 & (1 << 5)) == 0) {
				_mask0 |= (1 << 5);
			}
			_descBgType = value;
		}
	}

	//描述参数占位符
	private List<float> _descParam;
	//描述参数占位符
	public List<float> descParam{

		get { 

			if ((_mask0 & (1 << 6)) == 0) {
				_mask0 |= (1 << 6);
				// descParam, webDescParam, offset and effectParams are all read as float lists,
				// each cached under its own bit (6, 7, 8 and 12).
				_descParam = this.GetLuaTable1DListTemplete<float>(_lt, "descParam");
			}
			return _descParam; 
		}
		set { 
			if ((_mask0 & (1 << 6)) == 0) {
				_mask0 |= (1 << 6);
			}
			_descParam = value;
		}
	}

	//角色H5的引导对话框规格  背景图X方向大小,背景图Y方向大小,箭头图X方向大小,箭头图Y方向大小
	private List<float> _webDescParam;
	//角色H5的引导对话框规格  背景图X方向大小,背景图Y方向大小,箭头图X方向大小,箭头图Y方向大小
	public List<float> webDescParam{

		get { 

			if ((_mask0 & (1 << 7)) == 0) {
				_mask0 |= (1 << 7);
				_webDescParam = this.GetLuaTable1DListTemplete<float>(_lt, "webDescParam");
			}
			return _webDescParam; 
		}
		set { 
			if ((_mask0 & (1 << 7)) == 0) {
				_mask0 |= (1 << 7);
			}
			_webDescParam = value;
		}
	}

	//偏移
	private List<float> _offset;
	//偏移
	public List<float> offset{

		get { 

			if ((_mask0 & (1 << 8)) == 0) {
				_mask0 |= (1 << 8);
				_offset = this.GetLuaTable1DListTemplete<float>(_lt, "offset");
			}
			return _offset; 
		}
		set { 
			if ((_mask0 & (1 << 8)) == 0) {
				_mask0 |= (1 << 8);
			}
			_offset = value;
		}
	}

	//对应声音
	private int _voiceid;
	//对应声音
	public int voiceid{

		get { 

			if ((_mask0 & (1 << 9)) == 0) {
				_mask0 |= (1 << 9);
				_voiceid = this.GetLuaTableValueTemplete<int>(_lt, "voiceid");
			}
			return _voiceid; 
		}
		set { 
			if ((_mask0 & (1 << 9)) == 0) {
				_mask0 |= (1 << 9);
			}
			_voiceid = value;
		}
	}

	//按键指引方向 
	private int _keyCode;
	//按键指引方向 
	public int keyCode{

		get { 

			if ((_mask0 & (1 << 10)) == 0) {
				_mask0 |= (1 << 10);
				_keyCode = this.GetLuaTableValueTemplete<int>(_lt, "keyCode");
			}
			return _keyCode; 
		}
		set { 
			if ((_mask0 & (1 << 10)) == 0) {
				_mask0 |= (1 << 10);
			}
			_keyCode = value;
		}
	}

	//特效类型:1单次播放特效 2循环播放特效 3不会被画面切走的循环特效  4vip彩色标签动态效果 5连击特效 6花时间选择背景特效  7连击特效 
	private int _effectType;
	//特效类型:1单次播放特效 2循环播放特效 3不会被画面切走的循环特效  4vip彩色标签动态效果 5连击特效 6花时间选择背景特效  7连击特效 
	public int effectType{

		get { 

			if ((_mask0 & (1 << 11)) == 0) {
				_mask0 |= (1 << 11);
				// effectType is a plain int. Nothing here limits it to the values listed in the
				// column note, so any number in the table passes through unchanged.
				_effectType = this.GetLuaTableValueTemplete<int>(_lt, "effectType");
			}
			return _effectType; 
		}
		set { 
			if ((_mask0 & (1 << 11)) == 0) {
				_mask0 |= (1 << 11);
			}
			_effectType = value;
		}
	}

	//参数占位 //假如effectType 为5，则0表示从左起始,1表示斜向右起始,2表示弯形起始 3表示从右方起始 4表示从右上起始 //假如effectType 为6，则表示背景框时间，秒为单位
	private List<float> _effectParams;
	//参数占位 //假如effectType 为5，则0表示从左起始,1表示斜向右起始,2表示弯形起始 3表示从右方起始 4表示从右上起始 //假如effectType 为6，则表示背景框时间，秒为单位
	public List<float> effectParams{

		get { 

			if ((_mask0 & (1 << 12)) == 0) {
				_mask0 |= (1 << 12);
				// The entries of effectParams mean different things depending on effectType, which
				// is cached separately under bit 11.
				_effectParams = this.GetLuaTable1DListTemplete<float>(_lt, "effectParams");
			}
			return _effectParams; 
		}
		set { 
			if ((_mask0 & (1 << 12)) == 0) {
				_mask0 |= (1 << 12);
			}
			_effectParams = value;
		}
	}

	//需要等待换地图指令
	private int _changeSceneOption;
	//需要等待换地图指令
	public int changeSceneOption{

		get { 

			if ((_mask0 & (1 << 13)) == 0) {
				_mask0 |= (1 << 13);
				_changeSceneOption = this.GetLuaTableValueTemplete<int>(_lt, "changeSceneOption");
			}
			return _changeSceneOption; 
		}
		set { 
			if ((_mask0 & (1 << 13)) == 0) {
				_mask0 |= (1 << 13);
			}
			_changeSceneOption = value;
		}
	}

	//自动提交,1.将完成判定条件提交到服务器
	private int _autoCommit;
	//自动提交,1.将完成判定条件提交到服务器
	public int autoCommit{

		get { 

			if ((_mask0 & (1 << 14)) == 0) {
				_mask0 |= (1 << 14);
				_autoCommit = this.GetLuaTableValueTemplete<int>(_lt, "autoCommit");
			}
			return _autoCommit; 
		}
		set { 
			if ((_mask0 & (1 << 14)) == 0) {
				_mask0 |= (1 << 14);
			}
			_autoCommit = value;
		}
	}

	//延迟提交完成指令，在引导阶段完成一段时间后再提交指令
	private float _delayCommit;
	//延迟提交完成指令，在引导阶段完成一段时间后再提交指令
	public float delayCommit{

		get { 

			if ((_mask0 & (1 << 15)) == 0) {
				_mask0 |= (1 << 15);
				// delayCommit and autoFinishTime are the only float scalars in this row. They are
				// read with the float helper rather than int, so fractional values are kept.
				_delayCommit = this.GetLuaTableValueTemplete<float>(_lt, "delayCommit");
			}
			return _delayCommit; 
		}
		set { 
			if ((_mask0 & (1 << 15)) == 0) {
				_mask0 |= (1 << 15);
			}
			_delayCommit = value;
		}
	}

	//需要遮罩的对象
	private int _guideType;
	//需要遮罩的对象
	public int guideType{

		get { 

			if ((_mask0 & (1 << 16)) == 0) {
				_mask0 |= (1 << 16);
				// guideType is bit 16 (value 65536). With bits 0 to 15 all loaded, _mask0 is
				// 65535; 65535 & 65536 is 0, so the lookup runs and _mask0 becomes 131071.
				_guideType = this.GetLuaTableValueTemplete<int>(_lt, "guideType");
			}
			return _guideType; 
		}
		set { 
			if ((_mask0 & (1 << 16)) == 0) {
				_mask0 |= (1 << 16);
			}
			_guideType = value;
		}
	}

	//需要遮罩
	private int _needMask;
	//需要遮罩
	public int needMask{

		get { 

			if ((_mask0 & (1 << 17)) == 0) {
				_mask0 |= (1 << 17);
				// needMask and guideType are separate ints with separate bits, so reading one does
				// not load the other.
				_needMask = this.GetLuaTableValueTemplete<int>(_lt, "needMask");
			}
			return _needMask; 
		}
		set { 
			if ((_mask0 & (1 << 17)) == 0) {
				_mask0 |= (1 << 17);
			}
			_needMask = value;
		}
	}

	//需要帧末尾处理
	private int _endOfFrame;
	//需要帧末尾处理
	public int endOfFrame{

		get { 

			if ((_mask0 & (1 << 18)) == 0) {
				_mask0 |= (1 << 18);
				_endOfFrame = this.GetLuaTableValueTemplete<int>(_lt, "endOfFrame");
			}
			return _endOfFrame; 
		}
		set { 
			if ((_mask0 & (1 << 18)) == 0) {
				_mask0 |= (1 << 18);
			}
			_endOfFrame = value;
		}
	}

	//强制滚动场景位置，取消自动滚动位置
	private List<string> _scrollFactor;
	//强制滚动场景位置，取消自动滚动位置
	public List<string> scrollFactor{

		get { 

			if ((_mask0 & (1 << 19)) == 0) {
				_mask0 |= (1 << 19);
				// scrollFactor is read as a string list rather than floats, so any position values
				// in it come back as text.
				_scrollFactor = this.GetLuaTable1DListTemplete<string>(_lt, "scrollFactor");
			}
			return _scrollFactor; 
		}
		set { 
			if ((_mask0 & (1 << 19)) == 0) {
				_mask0 |= (1 << 19);
			}
			_scrollFactor = value;
		}
	}

	//自动结束时间,若步骤行为为观察对象，勾选"自动结束引导状态"
	private float _autoFinishTime;
	//自动结束时间,若步骤行为为观察对象，勾选"自动结束引导状态"
	public float autoFinishTime{

		get { 

			if ((_mask0 & (1 << 20)) == 0) {
				_mask0 |= (1 << 20);
				// autoFinishTime takes bit 20, the highest flag used, so bits 21 to 31 of _mask0
				// stay clear.
				_autoFinishTime = this.GetLuaTableValueTemplete<float>(_lt, "autoFinishTime");
			}
			return _autoFinishTime; 
		}
		set { 
			// Setting autoFinishTime before any get marks bit 20, so the table's time for this row
			// is never read.
			if ((_mask0 & (1 << 20)) == 0) {
				_mask0 |= (1 << 20);
			}
			_autoFinishTime = value;
		}
	}

	//খ构造函数 
	public ConfigNewbiestep(){}
}
