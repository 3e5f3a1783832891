/*
 * One guide paragraph row: the step ids it runs, per-condition string lists, pre-option lists, and
 * int switches such as the type, a level limit, a platform filter and the fight and task modes.
 * Each property reads its column from _lt on its first get, caches the result and sets its own bit
 * (0 to 12) in _mask0. A set marks the bit as well, so the table is skipped from then on. List
 * columns come back as the cached list object, so a caller that changes one changes what every
 * later get returns.
 */
using UnityEngine;
using System.Collections.Generic;
#pragma warning disable 0414

public class ConfigNewbieparagraph : ConfigBase 
{
	//ä¿æ¥ä¸¤ä¸ªidä¸ä¸è½ç¸å
	private int _mask0;
	//ä¿æ¥ä¸¤ä¸ªidä¸ä¸è½ç¸å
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

	//åä¸ªè¦å³èç¨å¼æ¥æ§å¶çæ­¥éª¤
	private List<int> _stepList;
	//åä¸ªè¦å³èç¨å¼æ¥æ§å¶çæ­¥éª¤
	public List<int> stepList{

		get { 

			if ((_mask0 & (1 << 1)) == 0) {
				_mask0 |= (1 << 1);
				// stepList is built as a one-dimensional int list from the "stepList" column on
				// first access only. Every later get hands out that same list instance.
				_stepList = this.GetLuaTable1DListTemplete<int>(_lt, "stepList");
			}
			return _stepList; 
		}
		set { 
			if ((_mask0 & (1 << 1)) == 0) {
				_mask0 |= (1 << 1);
			}
			_stepList = value;
		}
	}

	//每个条件对应的判定逻辑  1.表示不等于,注意传参中  -- 1.是参数,2.是你操作的值,3.是期望达到的值  无条件传NA  --null 前面必须前等号，因为都是出表统一转换为String
	private List<List<string>> _conditionList;
	//每个条件对应的判定逻辑  1.表示不等于,注意传参中  -- 1.是参数,2.是你操作的值,3.是期望达到的值  无条件传NA  --null 前面必须前等号，因为都是出表统一转换为String
	public List<List<string>> conditionList{

		get { 

			if ((_mask0 & (1 << 2)) == 0) {
				_mask0 |= (1 << 2);
				// conditionList is read with the two-dimensional helper, giving one inner string
				// list per condition. Numbers inside come back as strings and must be parsed by
				// whoever reads them.
				_conditionList = this.GetLuaTable2DListTemplete<string>(_lt, "conditionList");
			}
			return _conditionList; 
		}
		set { 
			if ((_mask0 & (1 << 2)) == 0) {
				_mask0 |= (1 << 2);
			}
			_conditionList = value;
		}
	}

	//操作map调控条件
	private List<List<string>> _preOptionList;
	//操作map调控条件
	public List<List<string>> preOptionList{

		get { 

			if ((_mask0 & (1 << 3)) == 0) {
				_mask0 |= (1 << 3);
				// preOptionList has the same list-of-string-lists shape as conditionList but keeps
				// its own bit 3, so each is loaded only when it is first read.
				_preOptionList = this.GetLuaTable2DListTemplete<string>(_lt, "preOptionList");
			}
			return _preOptionList; 
		}
		set { 
			if ((_mask0 & (1 << 3)) == 0) {
				_mask0 |= (1 << 3);
			}
			_preOptionList = value;
		}
	}

	//一条指引的类型,参考枚举GuideParagraphType
	private int _type;
	//一条指引的类型,参考枚举GuideParagraphType
	public int type{

		get { 

			if ((_mask0 & (1 << 4)) == 0) {
				_mask0 |= (1 << 4);
				_type = this.GetLuaTableValueTemplete<int>(_lt, "type");
			}
			return _type; 
		}
		set { 
			if ((_mask0 & (1 << 4)) == 0) {
				_mask0 |= (1 << 4);
			}
			_type = value;
		}
	}

	//参与本步骤 的等级限制,玩家小于改等级直接结束
	private int _limitLevel;
	//参与本步骤 的等级限制,玩家小于改等级直接结束
	public int limitLevel{

		get { 

			if ((_mask0 & (1 << 5)) == 0) {
				_mask0 |= (1 << 5);
				// limitLevel uses bit 5 (value 32). A get with _mask0 at 31 finds 31 & 32 equal to
				// 0, reads the column and leaves _mask0 at 63.
				_limitLevel = this.GetLuaTableValueTemplete<int>(_lt, "limitLevel");
			}
			return _limitLevel; 
		}
		set { 
			if ((_mask0 & (1 << 5)) == 0) {
				_mask0 |= (1 << 5);
			}
			_limitLevel = value;
		}
	}

	//只对新人触发
	private int _isForNewbie;
	//只对新人触发
	public int isForNewbie{

		get { 

			if ((_mask0 & (1 << 6)) == 0) {
				_mask0 |= (1 << 6);
				_isForNewbie = this.GetLuaTableValueTemplete<int>(_lt, "isForNewbie");
			}
			return _isForNewbie; 
		}
		set { 
			if ((_mask0 & (1 << 6)) == 0) {
				_mask0 |= (1 << 6);
			}
			_isForNewbie = value;
		}
	}

	//需要屏蔽的技能列表 下表
	private List<int> _filterSkills;
	//需要屏蔽的技能列表 下表
	public List<int> filterSkills{

		get { 

			if ((_mask0 & (1 << 7)) == 0) {
				_mask0 |= (1 << 7);
				_filterSkills = this.GetLuaTable1DListTemplete<int>(_lt, "filterSkills");
			}
			return _filterSkills; 
		}
		set { 
			if ((_mask0 & (1 << 7)) == 0) {
				_mask0 |= (1 << 7);
			}
			_filterSkills = value;
		}
	}

	//只给不是该类型的用户:1 ios  2 android ,引导传1 表示要屏蔽掉ios包的用户
	private int _specialPlatform;
	//只给不是该类型的用户:1 ios  2 android ,引导传1 表示要屏蔽掉ios包的用户
	public int specialPlatform{

		get { 

			if ((_mask0 & (1 << 8)) == 0) {
				_mask0 |= (1 << 8);
				// specialPlatform sits at bit 8, past the low byte, so this row needs more than
				// eight flags. An int has room for 32.
				_specialPlatform = this.GetLuaTableValueTemplete<int>(_lt, "specialPlatform");
			}
			return _specialPlatform; 
		}
		set { 
			if ((_mask0 & (1 << 8)) == 0) {
				_mask0 |= (1 << 8);
			}
			_specialPlatform = value;
		}
	}

	//自动打勾
	private int _autoCheck;
	//自动打勾
	public int autoCheck{

		get { 

			if ((_mask0 & (1 << 9)) == 0) {
				_mask0 |= (1 << 9);
				_autoCheck = this.GetLuaTableValueTemplete<int>(_lt, "autoCheck");
			}
			return _autoCheck; 
		}
		set { 
			if ((_mask0 & (1 << 9)) == 0) {
				_mask0 |= (1 << 9);
			}
			_autoCheck = value;
		}
	}

	//自动提交
	private int _autoCommit;
	//自动提交
	public int autoCommit{

		get { 

			if ((_mask0 & (1 << 10)) == 0) {
				_mask0 |= (1 << 10);
				_autoCommit = this.GetLuaTableValueTemplete<int>(_lt, "autoCommit");
			}
			return _autoCommit; 
		}
		set { 
			if ((_mask0 & (1 << 10)) == 0) {
				_mask0 |= (1 << 10);
			}
			_autoCommit = value;
		}
	}

	//是否自动战斗 1.引导阶段，敌人不主动攻击；2.强制战斗引导，双方平A；3.引导阶段，敌人的AI不受限制
	private int _Fight;
	//是否自动战斗 1.引导阶段，敌人不主动攻击；2.强制战斗引导，双方平A；3.引导阶段，敌人的AI不受限制
	public int Fight{

		get { 

			if ((_mask0 & (1 << 11)) == 0) {
				_mask0 |= (1 << 11);
				_Fight = this.GetLuaTableValueTemplete<int>(_lt, "Fight");
			}
			return _Fight; 
		}
		set { 
			if ((_mask0 & (1 << 11)) == 0) {
				_mask0 |= (1 << 11);
			}
			_Fight = value;
		}
	}

	//是否自动做任务 1.引导阶段，强制自动参加任务和正常流程；2.引导阶段，强制当前任务作为自动寻路入口
	private int _autoTask;
	//是否自动做任务 1.引导阶段，强制自动参加任务和正常流程；2.引导阶段，强制当前任务作为自动寻路入口
	public int autoTask{

		get { 

			if ((_mask0 & (1 << 12)) == 0) {
				_mask0 |= (1 << 12);
				// autoTask takes bit 12, the last of the thirteen flags this row uses.
				_autoTask = this.GetLuaTableValueTemplete<int>(_lt, "autoTask");
			}
			return _autoTask; 
		}
		set { 
			// As in each setter here, the bit is set even if the value was never loaded. Assigning
			// autoTask before reading it means the column in _lt is ignored for this object.
			if ((_mask0 & (1 << 12)) == 0) {
				_mask0 |= (1 << 12);
			}
			_autoTask = value;
		}
	}

	//খ构造函数 
	public ConfigNewbieparagraph(){}
}
