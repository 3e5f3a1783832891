/*
 * Builds the two-level category list for the equipment compose screen and reports the chosen
 * subcategory through OnEquipComposeSelectSubClass. Show sets the current big type and rebuilds
 * the list. The big types and their type lists are parsed once from constant config 746, the
 * compose-type ids belonging to a big type are cached the first time it is shown, and each id
 * becomes a primary button whose visible subtypes become secondary buttons. Every selection path,
 * whether a click, SelectTargetByComposeTypeId or SetIndex, goes through one handler that
 * highlights the button, expands its parent and sends the event. Reset and Hide undo the highlight
 * and fold the group.
 */
using UnityEngine;
using System.Collections.Generic;
public class EquipComposeTypeView : BaseSubView
{
	private MultiTypeListView _typeListView;
	private SecondaryTypeBtnItem _currentBtn;
	/// <summary>
	/// Maps each shown subtype ID to its button. It is cleared on every rebuild, so lookups only
	/// find subtypes of the current big type.
	/// </summary>
	private Dictionary<int,SecondaryTypeBtnItem> _secondaryTypeBtns = new Dictionary<int, SecondaryTypeBtnItem>();
	/// <summary>
	/// Keyed by position in the parsed 746 map (0, 1, 2 …), which is the same big-type index passed
	/// to Show.
	/// </summary>
	private Dictionary<int, string> _bigTypeNameDic = new Dictionary<int, string>();
	private Dictionary<int, List<int>> _bigTypeSubTypeDic = new Dictionary<int, List<int>>();
	/// <summary>
	/// Big-type index to the ids of ConfigEquipcomposetype entries whose Type appears in that big
	/// type's list.
	/// </summary>
	private Dictionary<int, List<int>> _classDic = new Dictionary<int, List<int>>(); 
	/// <summary>
	/// Cache of subtype configs shared across all big types; entries are added but never removed.
	/// </summary>
	private Dictionary<int, ConfigEquipcomposetype> _dataDic = new Dictionary<int, ConfigEquipcomposetype>(); 
	private int _bigType;
	private int _defaultFixId;
	
	public EquipComposeTypeView(GameObject go):base(go)
	{
	}
	protected override void InitView ()
	{
		base.InitView ();
		_typeListView = new MultiTypeListView (null);
		_typeListView.gameObject = GetGameObject ("grid");
		_typeListView.primaryItemTemplate = GetGameObject ("grid/typeItem");
		_typeListView.secondaryItemTemplate = GetGameObject ("grid/subTypeItem");
		
	}
	private void InitTypeList()
	{
		// The list and the button map are rebuilt from scratch on every call, so the previous
		// buttons and selection are gone afterwards.
		_typeListView.Clear (false);
		_secondaryTypeBtns.Clear ();
		// The 746 map is parsed only on the first call, and each entry is numbered by its position
		// in enumeration order.
		if(_bigTypeNameDic.Count==0)
		{
			int i = 0;
			ConfigConstconfig tempConfg = ConfigManager.GetConfig<ConfigConstconfig>(746);
			Dictionary<string,string> names = StringUtil.ParseMapstrstr(tempConfg.ConstList);
			foreach(KeyValuePair<string,string> kv in names)
			{
				string bigTypeName = kv.Key;
				List<int> bigTypeSubs = StringUtil.FormatStr2IntList(kv.Value,',');
				_bigTypeNameDic.Add(i,bigTypeName);
				_bigTypeSubTypeDic.Add(i,bigTypeSubs);
				i++;
			}
		}
		//每个大类只需要筛选一次
		if (!_classDic.ContainsKey(_bigType)) 
		{
			// The filter result is stored in _classDic, so later calls for the same big type skip
			// the scan over every ConfigEquipcomposetype.
			List<int> currentTypeIds = new List<int>();
			List<ConfigBase> tempConfigs = ConfigManager.GetConfigs<ConfigEquipcomposetype>();
			for(int i=0;i<tempConfigs.Count;i++)
			{
				ConfigEquipcomposetype ddd = tempConfigs[i] as ConfigEquipcomposetype;
				// Precondition: _bigType must be one of the parsed positions; an unknown index
				// throws KeyNotFoundException here.
				List<int> bigTypeSubs = _bigTypeSubTypeDic[_bigType];
				if(bigTypeSubs.Contains(ddd.Type))
				{
					currentTypeIds.Add(ddd.ID);
				}
			}
			_classDic.Add(_bigType,currentTypeIds);
		}
		List<int> temp = _classDic [_bigType];
		for (int i = 0; i < temp.Count; i++) 
		{
			int subId = temp[i];
			ConfigEquipcomposetype tempConfig = ConfigManager.GetConfig<ConfigEquipcomposetype> (subId);
			// Types without subtypes would give an empty primary button, so they are left out.
			if (tempConfig.SubTypes == null || tempConfig.SubTypes.Count == 0)
			{
				continue;
			}
			// Names containing word 1000207 are hidden below the level in constant 728 unless the
			// type is one of the six special compose kinds; those six are never level-gated by
			// this check.
			if(tempConfig.Name.IndexOf(LanguageManager.GetWord(1000207)) != -1 && tempConfig.Type != EquipComposeUtil.ComposeType_BigDipper 
			   && tempConfig.Type != EquipComposeUtil.ComposeType_HolyEquip 
			   && tempConfig.Type != EquipComposeUtil.ComposeType_CharmsCompose 
			   && tempConfig.Type != EquipComposeUtil.ComposeType_PetEquip
			   && tempConfig.Type != EquipComposeUtil.ComposeType_MountEquip
			   && tempConfig.Type != EquipComposeUtil.ComposeType_GodMarkCompose)
			{
				ConfigConstconfig config = ConfigManager.GetConfig<ConfigConstconfig>(728);
				int limitLev = (int)config.ConstValue;
				int lev = RoleControl.SelfData._level;
				if(lev < limitLev)
				{
					continue;
				}
			}
			PrimaryTypeBtnItem primaryItem = _typeListView.AddPrimaryItem<PrimaryTypeBtnItem>();
			primaryItem.showChild = false;
			primaryItem.text = tempConfig.Name;
			
			for(int j=0;j<tempConfig.SubTypes.Count;j++)
			{
				ConfigEquipcomposetype subTypeData ;
				if(_dataDic.ContainsKey(tempConfig.SubTypes[j]))
				{
					subTypeData = _dataDic[tempConfig.SubTypes[j]];
				}
				else
				{
					subTypeData = ConfigManager.GetConfig<ConfigEquipcomposetype>(tempConfig.SubTypes[j]);
					_dataDic.Add(tempConfig.SubTypes[j],subTypeData);
				}

				// A subtype is shown when the player's level allows its Class, or in every case
				// when its Relation is one of the six special compose kinds.
				if(IsCanShow(subTypeData.Class) || subTypeData.Relation == EquipComposeUtil.ComposeType_BigDipper 
				   || subTypeData.Relation == EquipComposeUtil.ComposeType_HolyEquip 
				   || subTypeData.Relation == EquipComposeUtil.ComposeType_CharmsCompose
				   || subTypeData.Relation == EquipComposeUtil.ComposeType_PetEquip
				   || subTypeData.Relation == EquipComposeUtil.ComposeType_MountEquip 
				   || subTypeData.Relation == EquipComposeUtil.ComposeType_GodMarkCompose)
				{
					AddSecondaryChild(subTypeData,primaryItem);
				}

			}
		}
		_typeListView.Reposition ();
	}
	
	/// <param name="toRank">配装合成配置中的精炼等级</param>
	private bool IsCanShow(int toRank)
	{
		// Reads the player growth row for the current role level and compares its
		// EquipComposeLimit, e.g. with a limit of 5, rank 5 is shown and rank 6 is hidden.
		bool canShow = false;
		int roleLvl = RoleControl.SelfData._level;
		ConfigPlayergrowth config = ConfigManager.GetConfig<ConfigPlayergrowth>(roleLvl);
		if (config.EquipComposeLimit >= toRank)
			canShow = true;
		return canShow;
	}
	
	public void SelectTargetByComposeTypeId(int id)
	{
		// Unknown ids are ignored silently, unlike SetIndex, which logs an error.
		if (_secondaryTypeBtns.ContainsKey (id)) 
		{
			OnSecondaryItemClickHander(_secondaryTypeBtns[id]);
		}
	}
	/// <param name="classId">Class identifier.</param>
	public void Show(int classId = 1)
	{
		// Rebuilds the list for this big type; classId must be a valid position in the 746 map, or
		// the lookups throw.
		_bigType = classId;
		InitTypeList();
		List<int> temp = _classDic [classId];
		ConfigEquipcomposetype config = ConfigManager.GetConfig<ConfigEquipcomposetype> (temp[0]);
	}
	
	public void Reset()
	{
		if (_currentBtn != null) 
		{
			// Folds the parent group as well as clearing the highlight, so the next Show starts
			// with every group collapsed.
			_currentBtn.parentBtn.showChild = false;
			_currentBtn.isSelected = false;
			_currentBtn = null;
		}
	}
	public void Hide()
	{
		Reset();
	}
	private void RefreshData(ConfigEquipcomposetype data)
	{
		EventManager.Send(EventEnum.OnEquipComposeSelectSubClass,data);
	}
	public void SetIndex(int type)
	{
		if (!_secondaryTypeBtns.ContainsKey (type)) 
		{
			Log.LogError(new object[]{ "装备合成中不存在此类型"+type});
			return;
		}
		OnSecondaryItemClickHander(_secondaryTypeBtns[type]);
	}
	
	private void AddSecondaryChild(ConfigEquipcomposetype data,PrimaryTypeBtnItem parentItem)
	{
		SecondaryTypeBtnItem newItem = _typeListView.AddSecondaryItem<SecondaryTypeBtnItem>(parentItem);
		newItem.text = data.Name;
		newItem.data = data;
		newItem.clickCallBack = OnSecondaryItemClickHander;
		// Dictionary.Add throws if the same subtype ID appears under two primaries of one big
		// type, so IDs must be unique within a big type.
		_secondaryTypeBtns.Add((newItem.data as ConfigEquipcomposetype).ID,newItem);
		parentItem.AddChild(newItem);
	}
	
	private void OnSecondaryItemClickHander(BaseTypeBtnItem item)
	{
		// At most one secondary button is selected at a time; the previous one is cleared first.
		if(_currentBtn!=null)
		{
			_currentBtn.isSelected = false;
		}
		_currentBtn = item as SecondaryTypeBtnItem;
		_currentBtn.isSelected = true;
		_currentBtn.parentBtn.showChild = true;
		
		// The event is picked up by EquipComposeView.SetEquipPartData while that view's listeners
		// are registered.
		RefreshData(_currentBtn.data as ConfigEquipcomposetype);
	}
}
