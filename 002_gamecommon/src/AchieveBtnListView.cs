/*
 * Builds and drives a two-level list of achievement buttons and switches the detail area between
 * `infoView` and `itemView` to match the selection. `OnShow` clears and rebuilds the list from
 * `AchieveModel`, then selects an item. Type 0 becomes a single info button with no children.
 * Every other named type gets one child button per achievement config. Both click handlers keep
 * one selection at a time and end in `RefreshData`, which activates one of the two public
 * sub-views; those must be assigned from outside before a selection happens. `SetPreOpen` picks
 * the item opened by the next `OnShow`, and `OnHide` resets that choice. While shown,
 * `AchieveUpdate` events relabel the children with their point counts, and `UpdateShowTipStatus`
 * sets red points from the model's list of claimable tasks.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class AchieveBtnListView : BaseSubView
{
	/// <summary>
	/// Owns every button in the list; its container and its two item templates are bound in
	/// `InitView`.
	/// </summary>
	private MultiTypeListView _typeListView;
	/// <summary>
	/// Button for type 0; it has no children, and selecting it shows `infoView` with `_infoData`.
	/// </summary>
	private PrimaryTypeBtnItem _infoBtn; 
	/// <summary>
	/// Selected child button, or null while the info button or nothing is selected; the click
	/// handlers and `OnHide` use it to undo the previous selection.
	/// </summary>
	private SecondaryTypeBtnItem _currentBtn;
	public AchieveInfoView infoView;
    public AchieveItemView itemView;
	private AchieveModel _model;
    /// <summary>
    /// ID of the achievement last passed to `RefreshData`.
    /// </summary>
    public int subType;
    private int _primaryId;
    private int _secondaryId;
    private ConfigAchievement _infoData;
	/// <summary>
	/// Keyed by achievement type and rebuilt on every `OnShow`.
	/// </summary>
	private Dictionary<int, PrimaryTypeBtnItem> _primaryTypeBtns = new Dictionary<int, PrimaryTypeBtnItem>();
	/// <summary>
	/// Keyed by achievement ID, so `SetIndex` and `UpdateAchieveData` find children by ID alone.
	/// </summary>
	private Dictionary<int, SecondaryTypeBtnItem> _secondaryTypeBtns = new Dictionary<int, SecondaryTypeBtnItem>();
	public AchieveBtnListView(GameObject go) : base(go)
	{

	}

	protected override void InitView()
	{
        base.InitView();
		_typeListView = new MultiTypeListView();
		_model = ModelManager.Get<AchieveModel>();
		_typeListView.gameObject = GetGameObject("grid");
		_typeListView.primaryItemTemplate = GetGameObject("grid/typeItem");
		_typeListView.secondaryItemTemplate = GetGameObject("grid/subTypeItem");
	}

	/// <summary>
	/// Creates one primary button per entry in `dicAchieveName` that also has configs; names whose
	/// type has no configs are logged and skipped.
	/// </summary>
	private void InitTypeList()
	{
		List<ConfigAchievement> list;
		Dictionary<int, List<ConfigAchievement>> dic = _model.configAchieveDic;
        Dictionary<int, string> dicAchieveName = _model.dicAchieveName;
        int key = 0;
        foreach (var item in dicAchieveName)
        {
            key = item.Key;
            if (!dic.ContainsKey(key))
            {
                Debug.LogError("Error Achievement Type : " + key);
                continue;
            }
			// Works on the copy from `FilterTypeList` rather than on the model's own list object.
			list = FilterTypeList(dic[key]);
			PrimaryTypeBtnItem primaryItem = _typeListView.AddPrimaryItem<PrimaryTypeBtnItem>();
			primaryItem.showChild = false;
            primaryItem.text = item.Value;
			primaryItem.clickCallBack = OnPrimaryItemClickHandler;
			_primaryTypeBtns.Add(item.Key, primaryItem);
            // Type 0 becomes the info button bound to its first config and gets no children, so
            // this needs at least one config of type 0.
            if (key == 0)
            {
                HandleBtnInfo(primaryItem, list[0]);
            }
            else
            {
				for (int j = 0; j < list.Count; j++)
				{
					AddSecondaryChild(list[j], primaryItem);
				}
			}
        }
        // Runs once after all items are added, so the layout covers the full set.
        _typeListView.Reposition();
    }

    private void HandleBtnInfo(PrimaryTypeBtnItem item, ConfigAchievement info)
    {
        _infoBtn = item;
		_infoData = info;
        item.HideIcon(true);
		item.clickCallBack = OnPrimaryItemClickHandler;
	}

    /// <summary>
    /// Calling with no arguments, as `OnHide` does, restores the default of opening the info
    /// button.
    /// </summary>
    public void SetPreOpen(int type = 0, int subType = 0)
    {
		_primaryId = type;
		_secondaryId = subType;
	}

    private void PreOpenView()
    {
        // A child is preselected only when both IDs are positive, and it is found by
        // `_secondaryId` alone: `SetPreOpen(2, 205)` opens child 205, while `SetPreOpen(2)` falls
        // back to the info button.
        if (_primaryId > 0 && _secondaryId > 0)
        {
            SetIndex(_secondaryId);
            return;
        }
        SetIndex(0);
    }

	public void OnShow()
	{
		base.OnVisible();
		// Clearing first is required because the dictionaries' `Add` calls throw on keys left over
		// from a previous show.
		ClearList();
		InitTypeList();
        PreOpenView();
        // Labels are not filled here; they change only when `AchieveUpdate` fires. This
        // registration is paired with the `UnRegist` in `OnHide`.
        EventManager.Regist(EventEnum.AchieveUpdate, UpdateAchieveData);
	}

	public void OnHide()
	{
		// Collapses and deselects the current child so the next show starts with no stale
		// selection.
		if (_currentBtn != null)
		{
			_currentBtn.parentBtn.showChild = false;
			_currentBtn.isSelected = false;
			_currentBtn = null;
		}
		ClearList();
        SetPreOpen();
        EventManager.UnRegist(EventEnum.AchieveUpdate, UpdateAchieveData);
        base.OnInvisible();
	}

	/// <summary>
	/// Clears the list.
	/// </summary>
	private void ClearList()
	{
		_typeListView.Clear();
		_primaryTypeBtns.Clear();
		_secondaryTypeBtns.Clear();
	}
    
    /// <summary>
    /// 0 selects the info button; any other value is an achievement ID looked up among the
    /// children, and unknown IDs are logged and ignored.
    /// </summary>
    public void SetIndex(int type)
	{
        if (type == 0)
        {
            OnPrimaryItemClickHandler(_infoBtn);
            return;
        }
        if (!_secondaryTypeBtns.ContainsKey(type))
        {
            Log.LogError("不存在该类型的成就:" + type);
            return;
        }
        OnSecondaryItemClickHander(_secondaryTypeBtns[type]);
    }
        
    /// <summary>
    /// Adds the child item.
    /// </summary>
    /// <param name="data">Data.</param>
    /// <param name="parentItem">Parent item.</param>
	private void AddSecondaryChild(ConfigAchievement data, PrimaryTypeBtnItem parentItem)
    {
		SecondaryTypeBtnItem childItem = _typeListView.AddSecondaryItem<SecondaryTypeBtnItem>(parentItem);
        childItem.text = data.Name;
        childItem.data = data;
		childItem.clickCallBack = OnSecondaryItemClickHander;
		_secondaryTypeBtns.Add((childItem.data as ConfigAchievement).ID, childItem);
		parentItem.AddChild(childItem);
    }

    /// <summary>
    /// Raises the primary item click handler event.
    /// </summary>
    /// <param name="item">Item.</param>
	private void OnPrimaryItemClickHandler(BaseTypeBtnItem item)
	{
        // Clicking an already selected primary does nothing. Otherwise any selected child and its
        // parent are cleared, only the clicked primary is expanded and selected, and the detail
        // area is refreshed with `_infoData`.
        if (item.isSelected)
        {
            return;
        }
		PrimaryTypeBtnItem primaryItem = item as PrimaryTypeBtnItem;
		if (_currentBtn != null)
		{
			_currentBtn.parentBtn.isSelected = false;
			_currentBtn.isSelected = false;
			_currentBtn = null;
		}

		foreach (var btn in _primaryTypeBtns)
		{
			btn.Value.showChild = btn.Value == primaryItem;
			btn.Value.isSelected = btn.Value == primaryItem;
		}
        RefreshData(_infoData);
	}

    /// <summary>
    /// Raises the secondary item click hander event.
    /// </summary>
    /// <param name="item">Item.</param>
	private void OnSecondaryItemClickHander(BaseTypeBtnItem item)
	{
		// A repeated click on the same child is ignored. The previous parent is deselected only
		// when the new child belongs to another parent, so switching between siblings leaves the
		// parent's state alone.
		if (_currentBtn == item)
		{
			return;
		}
        if (_infoBtn != null)
        {
			_infoBtn.isSelected = false;
        }
		if (_currentBtn != null)
		{
			if ((item as SecondaryTypeBtnItem).parentBtn != _currentBtn.parentBtn)
			{
				_currentBtn.parentBtn.isSelected = false;
			}
			_currentBtn.isSelected = false;
		}
		_currentBtn = item as SecondaryTypeBtnItem;
		_currentBtn.isSelected = true;
		_currentBtn.parentBtn.showChild = true;

		RefreshData(_currentBtn.data as ConfigAchievement);
	}

	private void UpdateAchieveData(object obj)
	{
		string text;
		var totalAchieve = _model.dicTotalAchieve;
		var dicGotAchieve = _model.dicGotAchieve;
		// Labels each child as "Name(got/total)"; for example, 30 of 120 points gives
		// "Name(30/120)". Children missing from `dicGotAchieve` keep their old label, and the
		// total lookup expects `dicTotalAchieve` to hold the same ID.
		foreach (var item in _secondaryTypeBtns)
		{
			if (!dicGotAchieve.ContainsKey(item.Key))
			{
				Debug.LogError("Error Achievement Type : " + item.Key);
				continue;
			}
			text = ConfigManager.GetConfig<ConfigAchievement>(item.Key).Name;
			item.Value.text = string.Format("{0}({1}/{2})", text, dicGotAchieve[item.Key], totalAchieve[item.Key]);
		}
	}

	/// <summary>
	/// Updates the show tip status.
	/// </summary>
	public void UpdateShowTipStatus()
	{
		// Before `OnShow` or after `OnHide` both dictionaries are empty, so nothing changes.
		if (_primaryTypeBtns.Count <= 0 || _secondaryTypeBtns.Count <= 0)
		{
			return;
        }
        int key;
        bool show = false;
        ConfigAchievement info;

        var list = _model.listAchievedTask;
        var dicType = _model.configAchieveDic;
		var dicTask = _model.configAchieveTask;

        // A type shows a red point when any task of any of its achievements is in
        // `listAchievedTask`; types missing from `configAchieveDic` keep their previous red point.
        foreach (var item in _primaryTypeBtns)
        {
            show = false;
            key = item.Key;
            if (!dicType.ContainsKey(key))
            {
                continue;
            }
			foreach (var subItem in dicType[key])
			{
				if (!dicTask.ContainsKey(subItem.ID))
				{
					continue;
				}
				foreach (var t in dicTask[subItem.ID])
				{
					// Once `show` is true, `||` skips the remaining `Contains` calls.
					show = show || list.Contains(t.ID);
				}
			}
			item.Value.SetRedPoint(show);
        }

		// Same test for each child on its own tasks; achievements without a task list keep their
		// previous red point.
		foreach (var item in _secondaryTypeBtns)
		{
			show = false;
			info = item.Value.data as ConfigAchievement;
			if (!dicTask.ContainsKey(info.ID))
			{
				continue;
			}
			foreach (var t in dicTask[info.ID])
			{
				show = show || list.Contains(t.ID);
			}
			item.Value.SetRedPoint(show);
        }
	}

    /// <summary>
    /// Null is ignored. Type 0 activates and refreshes `infoView`; any other type activates
    /// `itemView` for that achievement ID, so exactly one of the two is active.
    /// </summary>
    private void RefreshData(ConfigAchievement data)
    {
        if (data == null) 
        {
            return;    
        }
        subType = data.ID;
        int achieveType = data.AchieveType;
        infoView.isActive = achieveType == 0;
        itemView.isActive = !(achieveType == 0);
        switch (achieveType)
        {
            case 0:
                infoView.UpdateView();
                break;

            default:
				itemView.UpdateType(data.ID);
                break;
        }
    }

	/// <summary>
	/// Returns a new list holding the same config objects in the same order.
	/// </summary>
	private List<ConfigAchievement> FilterTypeList(List<ConfigAchievement> dataList)
	{
		var list = new List<ConfigAchievement>();
		for (int i = 0; i < dataList.Count; i++)
		{
			list.Add(dataList[i]);
		}
		return list;
	}
}
