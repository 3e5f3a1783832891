/*
 * Holds client-side state for a levelled item with per-type transformations (changers) and refined
 * accessory items, and answers questions about it from config tables. Level, exp, id and state are
 * set from outside. Changer entries keep a star per changer type, and refine entries are filtered
 * to config items with Belong 3. CaculateAttribute sums [attributeId, value] rows from the level
 * config and, when asked, from changer star rows and refine counts. The IsCan checks combine
 * IsOpen, bag counts from BagModel and config thresholds. Some config lists are cached on first
 * use and kept for the object's life.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using game_common.net_msg;
using ProtoBuf.Net;
using UnityEngine;

public class MagicWeaponModel : ModelBase {
	private List<ChangerStruct> _changerList = new List<ChangerStruct>();
	private Dictionary<int, Refine> _refineDic = new Dictionary<int, Refine>();
	private List<ConfigAttributeitem> _allJewelryBaseData = new List<ConfigAttributeitem>();
	/// <summary>
	/// Reused by CaculateAttribute: every call clears and refills this same list and returns it, so
	/// a caller's earlier result changes on the next call.
	/// </summary>
	private List<List<int>> _attributeList = new List<List<int>>();
	private List<ConfigTrump> _allMagicWeaponBaseDatas = new List<ConfigTrump>();
	/// <summary>
	/// Lazily filled cache of every ConfigTrump row, read by GetAllMagicWeaponBaseDatas.
	/// </summary>
	private List<ConfigTrump> _baseDatas = new List<ConfigTrump>();

	private int _curLevel;
	private int _curExp;
	private int _curMagicWeaponId;
	private int _state;
	private ConfigTrumplevel _maxMagicWeaponLevelBaseData;

	public override void Init() {
		base.Init();
	}

	public void SetLevel(int level) {
		_curLevel = level;
	}

	/// <summary>
	/// Treats an unset level of 0 as 1 and stores it. IsCanUpgrade and IsSkillActive read _curLevel
	/// directly, so they still see 0 until this has run.
	/// </summary>
	public int GetLevel() {
		if (_curLevel == 0) {
			_curLevel = 1;
		}
		return _curLevel;
	}
	
	public void SetExp(int exp) {
		_curExp = exp;
	}

	public int GetExp() {
		return _curExp;
	}
	
	public void SetMagicWeaponId(int id) {
		_curMagicWeaponId = id;
	}

	public int GetMagicWeaponId() {
		return _curMagicWeaponId;
	}

	public void SetState(int state) {
		_state = state;
	}

	public int GetState() {
		return _state;
	}

	/// <summary>
	/// Rebuilds the refine dictionary from scratch, keyed by item_id. Dictionary.Add requires each
	/// item_id to appear only once among the kept entries.
	/// </summary>
	public void UpdateJewlryDynamicData(SyncMap refineMap) {
		_refineDic.Clear();

		if (refineMap != null) {
			var it = (IDictionaryEnumerator)refineMap.GetMapIEnumerator();
			while (it.MoveNext()) {
				Refine refine = it.Entry.Value as Refine;
				ConfigAttributeitem attributeItem = ConfigManager.GetConfig<ConfigAttributeitem> (refine.item_id);
				if (attributeItem.Belong == 3) {
					_refineDic.Add (refine.item_id, refine);	
				}
			}
		}

	}

	/// <summary>
	/// Returns the stored num for id, or 0 when the id is absent or the dictionary is empty; the
	/// loop body runs at most once.
	/// </summary>
	public int GetJewlryUseCntById(int id) {
		int cnt = 0;
		for (int i = 0; i < _refineDic.Count; i++) {
			if (_refineDic.ContainsKey (id)) {
				cnt = _refineDic [id].num;
				break;
			}
		}
		return cnt;
	}

	public void SetChangerList(List<ChangerStruct> dataList) {
		_changerList.Clear();
		// Copies the entries into the model's own list, so later changes to the caller's list
		// leave it alone; the elements themselves are shared.
		_changerList.AddRange(dataList);
	}

	public List<ChangerStruct> GetChangerList() {
		return _changerList;
	}

	/// <summary>
	/// Linear scan for the row whose TrumpId and Level both match; star 0 is the first conversion
	/// row. Returns null when none exists.
	/// </summary>
	public  ConfigTrumpchanger GetMagicWeaponConversionBaseData(int magicWeaponId, int star = 0) {
		ConfigTrumpchanger trumpChanger = null;
		List<ConfigBase> configList = ConfigManager.GetConfigs<ConfigTrumpchanger>();
		for (int i = 0; i < configList.Count; i++) {
			var data = configList[i] as ConfigTrumpchanger;
			if (data.TrumpId == magicWeaponId && data.Level == star) {
				trumpChanger = data;
				break;
			}
		}
	
		return trumpChanger;
	}

	/// <summary>
	/// Only level rows are used unless caculateAll is 1. For example, level rows [[1,100],[2,50]]
	/// plus a changer row [1,20] give [[1,120],[2,50]]. A refine row [2,10] with num 3 then makes
	/// [2,80].
	/// </summary>
	public List<List<int>> CaculateAttribute(int caculateAll = 0) {
		_attributeList.Clear ();

		ConfigTrumplevel trumpLevel = ConfigManager.GetConfig<ConfigTrumplevel>(GetLevel());
		for (int i = 0; i < trumpLevel.AttrList.Count; i++) {
			List<int> arr = new List<int>();
			arr.Add (trumpLevel.AttrList [i] [0]);
			arr.Add (trumpLevel.AttrList [i] [1]);
			_attributeList.Add (arr);
		}

		if (caculateAll == 1) {
			for (int i = 0; i < _changerList.Count; i++) {
				bool isFind = false;
				ChangerStruct changerStruct = _changerList [i];
				if (changerStruct != null) {
					// A changer's type is its changer id; it maps back to its owning ConfigTrump
					// and then to the conversion row at the stored star.
					ConfigTrump ownerTrump = this.GetTrumpBaseDataByChangerId (changerStruct.type);
					ConfigTrumpchanger trumpChanger = ownerTrump != null ? this.GetMagicWeaponConversionBaseData (ownerTrump.ID, changerStruct.star) : null;
					if (trumpChanger != null) {
						for (int j = 0; j < trumpChanger.AttrList.Count; j++) {
							List<int> arr = trumpChanger.AttrList [j];
							isFind = false;
							// Adds to every row with a matching attribute id, and appends a new
							// row only when none matched.
							for (int p = 0; p < _attributeList.Count; p++) {
								if (_attributeList [p] [0] == arr [0]) {
									_attributeList [p] [1] += arr [1];
									isFind = true;
								}
							}
							if (!isFind) {
								List<int> arr2 = new List<int> { arr[0], arr[1] };
								_attributeList.Add (arr2);
							}
						}
					}
				}
			}

			bool find = false;
			foreach (var item in _refineDic) {
				Refine accessory = item.Value;
				int itemId = accessory.item_id;
				int refineCount = accessory.num;
				ConfigAttributeitem attributeItem = ConfigManager.GetConfig<ConfigAttributeitem> (itemId);
				for (int i = 0; i < attributeItem.AttrList.Count; i++) {
					List<int> arr = attributeItem.AttrList[i];
					find = false;
					for (int j = 0; j < _attributeList.Count; j++) {
						if (_attributeList[j][0] == arr[0]) {
							// Refine contributions scale by how many times the item was used.
							_attributeList[j][1] += arr[1] * refineCount;
							find = true;
						}
					}
					if (!find) {
						List<int> newRow = new List<int> { arr[0], arr[1]*refineCount };
						_attributeList.Add (newRow);
					}
				}
			}
		}
		return _attributeList;
	}

	public ChangerStruct GetChangerDynamicData(int changerId) {
		ChangerStruct changerStruct = null;
		for (int i = 0; i < _changerList.Count; i++) {
			ChangerStruct changer = _changerList[i];
			if (changer.type == changerId) {
				changerStruct = _changerList[i];
				break;
			}
		}
		return changerStruct;
	}

	/// <summary>
	/// Only star is copied into an existing entry with the same type; an unknown type appends the
	/// given object itself.
	/// </summary>
	public void UpdateChangerDynamicData(ChangerStruct cs) {      
		bool find = false;
		ChangerStruct changerStruct = null;
		for (int i = 0; i < _changerList.Count; i++) {
			if (_changerList[i].type == cs.type) {
				find = true;
				changerStruct = _changerList[i];
				break;
			}
		}
		if (find) {
			changerStruct.star = cs.star;
		}
		else {
			_changerList.Add(cs);
		}
	}

	/// <summary>
	/// Compares the role's _level with const 1402; without SelfData the level counts as 0, so the
	/// feature reads as closed unless the threshold is 0 or lower.
	/// </summary>
	public bool IsOpen() {
		ConfigConstconfig constConfig = ConfigManager.GetConfig<ConfigConstconfig>(1402);
		int unlockLevel = (int)constConfig.ConstValue;
		int vipLevel = 0;
		if (RoleControl.SelfData != null) {
			vipLevel = RoleControl.SelfData._level;
		}
		return vipLevel >= unlockLevel;
	}

	/// <summary>
	/// Looks at the next step: star + 1 if the changer is owned, else the star-0 row. It then
	/// checks NeedLevel and the first ItemCost pair [itemId, count] against the bag. For example,
	/// owned at star 2 needs the Level 3 row; if that row is missing, the result is false.
	/// </summary>
	public bool IsCanHuaXing(ConfigTrump baseData) {
		if (IsOpen () == false) {
			return false;
		}

		bool isCanHuaXing = false;
		int vipLevel = 0;
		if (RoleControl.SelfData != null) {
			vipLevel = RoleControl.SelfData._level;
		}

		ConfigTrump mBaseData = baseData;
		ConfigTrumpchanger mBaseData2 = null;
		ChangerStruct changerStruct = GetChangerDynamicData(mBaseData.changerId);
		if (changerStruct != null) {
			mBaseData2 = GetMagicWeaponConversionBaseData(mBaseData.ID, (changerStruct.star + 1));
		}
		else {
			mBaseData2 = GetMagicWeaponConversionBaseData(mBaseData.ID, 0);
		}

		if (mBaseData2 != null) {
			int needVipLevel = mBaseData2.NeedLevel;
			int matHas = BagModel.NumOwn(mBaseData2.ItemCost[0][0], true);
			int matNeed = mBaseData2.ItemCost[0][1];
			if (vipLevel >= needVipLevel && matHas >= matNeed) {
				isCanHuaXing = true;	
			}
		}
		return isCanHuaXing;
	}

	public bool IsCanHuaXing() {
		if (IsOpen () == false) {
			return false;
		}

		bool isCanHuaXing = false;
		// Only entries whose Appearance is 1 are checked; the first one that can transform ends
		// the scan.
		List<ConfigTrump> datas = GetAllMagicWeaponBaseDatas (1);
		for (int i = 0; i < datas.Count; i++) {
			if (IsCanHuaXing (datas[i])) {
				isCanHuaXing = true;
				break;
			}
		}
		return isCanHuaXing;
	}

	/// <summary>
	/// Const 1401 lists rows of [itemId, exp per item]. Owned pellets are added to the cumulative
	/// exp and compared with the cumulative need. For example, if UpGradeLevel values are
	/// [x,100,200,300], level 3 with exp 40 gives 300+40 = 340. Pellets worth 250 reach 590, which
	/// is below the 600 needed for level 4, so the result is false.
	/// </summary>
	public bool IsCanUpgrade(int upLevel = 1) {
		if (IsOpen () == false) {
			return false;
		}

		bool isCanUpgrade = false;
		string pellets = ConfigManager.GetConfig<ConfigConstconfig> (1401).ConstList;
		var pelletsArray = StringUtil.FormatStr2Int2D (pellets, null, ',');

		var maxMagicWeaponLevelBaseData = GetMagicWeaponMaxLevelBaseData();
		// At or past the ID of the last level row, upgrading is never offered.
		if (_curLevel >= maxMagicWeaponLevelBaseData.ID) {
			return isCanUpgrade;
		}

		int totalAddExp = 0;
		for (int j = 0; j < pelletsArray.Count; j++) {
			int ownCount = BagModel.NumOwn(pelletsArray [j] [0], true);
			if (ownCount > 0) {
				totalAddExp += (pelletsArray [j] [1] * ownCount);
			}
		}

		int curExp = this.UpgradeToLevelNeedExp (_curLevel) + this.GetExp ();
		int needExp = this.UpgradeToLevelNeedExp (_curLevel + upLevel);
		isCanUpgrade = ((curExp + totalAddExp) >= needExp);
		return isCanUpgrade;
	}

	/// <summary>
	/// True as soon as any Belong 3 item is in the bag and has been used fewer times than its
	/// TimeLimit.
	/// </summary>
	public bool IsCanHuaLing() {
		if (IsOpen () == false) {
			return false;
		}

		bool isCanHuaLing = false;
		List<ConfigAttributeitem> datas = this.GetAllJewelryBaseDatas ();
		for (int i = 0; i < datas.Count; i++) {
			ConfigAttributeitem configAttributeItem = datas [i];

			int has = BagModel.NumOwn (configAttributeItem.ID, true);
			int current = 0;
			current = this.GetJewlryUseCntById (configAttributeItem.ID);

			if (has > 0 && current < configAttributeItem.TimeLimit) {
				isCanHuaLing = true;
				break;
			}
		}

		return isCanHuaLing;
	}

	/// <summary>
	/// Takes the last row of the level config list as the maximum and caches it for the model's
	/// lifetime.
	/// </summary>
	public ConfigTrumplevel GetMagicWeaponMaxLevelBaseData() {
		if (_maxMagicWeaponLevelBaseData == null) {
			List<ConfigBase> configList = ConfigManager.GetConfigs<ConfigTrumplevel>();
			_maxMagicWeaponLevelBaseData = configList[configList.Count - 1] as ConfigTrumplevel;
		}
		return _maxMagicWeaponLevelBaseData;
	}

	/// <summary>
	/// Checks only the current level's skill list, not earlier levels.
	/// </summary>
	public bool IsSkillActive(int skillId) {
		bool isActive = false;
		ConfigTrumplevel trumpLevel = ConfigManager.GetConfig<ConfigTrumplevel>(_curLevel);
		if (trumpLevel != null) {
			var skillList = trumpLevel;
			var list = StringUtil.FormatStr2IntList (skillList.TrumpSkillList, ',');
			if (list.Contains (skillId)) {
				isActive = true;
			}
		}
		return isActive;
	}

	/// <summary>
	/// Returns the ID of the first level row, in config order, whose skill list contains skillId,
	/// or 0 when none does.
	/// </summary>
	public int GetSkillActiveLevel(int skillId) {
		int level = 0;
		List<ConfigBase> configList = ConfigManager.GetConfigs<ConfigTrumplevel>();
		for (int i = 0; i < configList.Count; i++) {
			var data = (configList [i] as ConfigTrumplevel);
			var list = StringUtil.FormatStr2IntList (data.TrumpSkillList, ',');
			if (list.Contains (skillId)) {
				level = data.ID;
				break;
			}
		}
		return level;
	}

	public ConfigTrump GetTrumpBaseData(int trumpId) {
		var trumpData = ConfigManager.GetConfig<ConfigTrump> (trumpId);
		return trumpData;
	}

	public ConfigTrump GetTrumpBaseDataByChangerId(int changerId) {
		ConfigTrump trumpData = null;
		List<ConfigBase> configList = ConfigManager.GetConfigs<ConfigTrump>();
		for (int i = 0; i < configList.Count; i++) {
			var data = (configList [i] as ConfigTrump);
			if (data.changerId == changerId) {
				trumpData = data;
				break;				
			}
		}
		return trumpData;
	}

	/// <summary>
	/// Sums UpGradeLevel over list positions 1 to level-1, skipping position 0 and stopping at the
	/// list's end. So level 1 needs 0, and level 3 needs positions 1 and 2.
	/// </summary>
	public int UpgradeToLevelNeedExp(int level) {
		int totalExp = 0;
		List<ConfigBase> configList = ConfigManager.GetConfigs<ConfigTrumplevel>();
		for (int i = 0; i < level && i < configList.Count; i++) {
			if (i != 0) {
				var data = configList [i] as ConfigTrumplevel;
				if (data != null) {
					totalExp += data.UpGradeLevel;
				}
			}
		}
		return totalExp;
	}

	/// <summary>
	/// Unknown levels fall back to the level 1 row.
	/// </summary>
	public ConfigTrumplevel GetTrumpLevelDataByLevel(int level) {
		ConfigTrumplevel trumpLevel = ConfigManager.GetConfig<ConfigTrumplevel>(level);
		if (trumpLevel == null) {
			trumpLevel = ConfigManager.GetConfig<ConfigTrumplevel>(1);
		}
		return trumpLevel;
	}

	/// <summary>
	/// Filled only while empty, so if no row has Belong 3 the config is rescanned on every call.
	/// </summary>
	public List<ConfigAttributeitem> GetAllJewelryBaseDatas() {
		if (_allJewelryBaseData.Count == 0) {
			List<ConfigBase> configList = ConfigManager.GetConfigs<ConfigAttributeitem>();
			for (int i = 0; i < configList.Count; i++) {
				var configAttributeItem = configList [i] as ConfigAttributeitem;
				//1武器，2防具，3勾玉
				if (configAttributeItem.Belong == 3) {
					_allJewelryBaseData.Add (configAttributeItem);
				}
			}
		}
		return _allJewelryBaseData;
	}

	public List<ConfigTrump> GetAllMagicWeaponBaseDatasEx() {
		if (_baseDatas.Count == 0) {
			List<ConfigBase> configList = ConfigManager.GetConfigs<ConfigTrump>();
			for (int i = 0; i < configList.Count; i++) {
				var magicWeaponConfig = configList [i] as ConfigTrump;
				this._baseDatas.Add (magicWeaponConfig);
			}
		}
		return this._baseDatas;
	}


	//filter:1为使用中，2为收集库
	public List<ConfigTrump> GetAllMagicWeaponBaseDatas(int filter = -1, bool forShow=false) {
		// Filter -1 returns every row; otherwise rows must have Appearance equal to filter. The
		// result is this shared list, rebuilt on every call.
		this._allMagicWeaponBaseDatas.Clear ();
		List<ConfigTrump> datas = this.GetAllMagicWeaponBaseDatasEx ();
		for (int i = 0; i < datas.Count; i++) {
			ConfigTrump configData = datas [i];
			if (filter == -1) {
				this._allMagicWeaponBaseDatas.Add (configData);
			} else if (configData.Appearance == filter) {
				// A hidden row is listed only when forShow is true and IsCanAdd passes; with
				// forShow false it is listed as normal.
				if (configData.IsHiding == 1 && forShow!=false) {
					if (this.IsCanAdd (configData)) {
						this._allMagicWeaponBaseDatas.Add (configData);
					}
				} else {
					this._allMagicWeaponBaseDatas.Add (configData);
				}
			}
		}
		return this._allMagicWeaponBaseDatas;
	}

	/// <summary>
	/// Reads the changer row whose ID is transId*100 (for example 12 gives 1200) and returns its
	/// TrumpId; that row must exist.
	/// </summary>
	private int GetBaseIdByTransId(int transId) {
		ConfigTrumpchanger configTrumpChanger = ConfigManager.GetConfig<ConfigTrumpchanger> (transId*100);
		return configTrumpChanger.TrumpId;
	}

	/// <summary>
	/// True only when the changer is owned and no conversion row exists at star + 1; an unowned
	/// changer is never at max.
	/// </summary>
	public bool IsTransMax(int transId) {
		bool isMax = false;
		int baseId = this.GetBaseIdByTransId (transId);
		ChangerStruct changerStruct = this.GetChangerDynamicData (transId);
		if (changerStruct != null) {
			ConfigTrumpchanger tmpConfigTrumpChanger = this.GetMagicWeaponConversionBaseData (baseId, (changerStruct.star + 1));
			if (tmpConfigTrumpChanger == null) {
				isMax = true;	
			}
		}
		return isMax;
	}

	/// <summary>
	/// An owned changer always qualifies; otherwise the star-0 conversion row's level and first
	/// material cost decide.
	/// </summary>
	public bool IsCanAdd(ConfigTrump baseData) {
		if (IsOpen () == false) {
			return false;
		}

		bool isCanHuaXing = false;
		int vipLevel = 0;
		if (RoleControl.SelfData != null) {
			vipLevel = RoleControl.SelfData._level;
		}

		ConfigTrump mBaseData = baseData;
		ConfigTrumpchanger mBaseData2 = null;
		ChangerStruct changerStruct = GetChangerDynamicData(mBaseData.changerId);
		if (changerStruct != null) {
			isCanHuaXing = true;
		} else {
			mBaseData2 = GetMagicWeaponConversionBaseData (mBaseData.ID);
			if (mBaseData2 != null) {
				int needVipLevel = mBaseData2.NeedLevel;
				int matHas = BagModel.NumOwn (mBaseData2.ItemCost [0] [0], true);
				int matNeed = mBaseData2.ItemCost [0] [1];
				if (vipLevel >= needVipLevel && matHas >= matNeed) {
					isCanHuaXing = true;
				}
			}
		}
		return isCanHuaXing;
	}
}
