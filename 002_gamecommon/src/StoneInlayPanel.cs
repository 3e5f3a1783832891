/*
 * Equipment sub-view for inlaying stones: a vertical scroll on the left lists eight equipment part
 * rows, and the right side shows the selected part's item and six stone holes. The selection lives
 * in the static EquipUtil.Select_Stone_Inlay_Part. OnShow seeds it from the passed item's slot,
 * row clicks overwrite it, and OnHide resets it to 0; the rows and the hole items read it. OnShow
 * registers the event listeners and OnHide removes them, so every show needs a matching hide. Bag,
 * grid and inlay/upgrade events rebuild the list through RefreshList, which reselects a row and
 * refreshes the right side.
 */
using UnityEngine;
using System.Collections.Generic;
using game_common.net_msg;

public class StoneInlayPanel : EquipSubView 
{
	private GameObject _leftPanel;
	
	private GameObject _equipPartScrollRoot;
	
	private GameObject _equipPartTemplateGo;
	
	private UIScrollView _scrollView;
	
	private Inlay_EquipPartItem _curSelectEquipInlayItem;
	
	private ItemInfo _curSelectEquipInlayInfo;
	
	private GameObject _rightPanel;
	
	private GameObject _curEquipPanel;
	
	private ItemCell _targetCell;
	
	private GameObject _itemPanel;
	
	private List<Inlay_StoneItem> _stoneItemList = new List<Inlay_StoneItem>();
	
	private GameObject _tipPanel;
	
	private UnityEngine.UI.Text _tipText;
	
	private EquipControl _equipControl;
	
	private BagModel _bagModel;
	
	private StoreModel _storeModel;
	
	private EquipModel _equipModel;
	
	/// <summary>
	/// Reused list of boxed part indices 0 to 7, refilled on each refresh.
	/// </summary>
	private List<object> _tempList = new List<object>();
	
	public StoneInlayPanel(GameObject go):base(go)
	{
		_equipControl = ControlManager.Get<EquipControl>();
		_bagModel = ModelManager.Get<BagModel>();
		_storeModel = ModelManager.Get<StoreModel>();
		_equipModel = ModelManager.Get<EquipModel>();
	}
	
	protected override void InitView()
	{
		base.InitView();
		
		_leftPanel = UGUITools.Find(_gameObject, "leftPanel");
		
		_equipPartScrollRoot = UGUITools.Find(_leftPanel, "scroll");

        _equipPartTemplateGo = UGUITools.Find(_leftPanel, "scroll/item");
        // The template row is hidden; the scroll view builds Inlay_EquipPartItem rows from it.
        _equipPartTemplateGo.SetActive(false);

		_scrollView = new UIScrollView(_equipPartScrollRoot, _equipPartTemplateGo, "Inlay_EquipPartItem", 281, 490);
		_scrollView.SetSpacing(0, 8);
		_scrollView.SetDir(UIScrollViewScrollType.Vertical);
		
		_scrollView.SetItemClickCallBack(OnSelectEquipPart);
		
		_rightPanel = UGUITools.Find(_gameObject, "rightPanel");
		
		_curEquipPanel = UGUITools.Find(_rightPanel, "curEquipPanel");
		_targetCell = new ItemCell();
		
		GameObject cellGo = UGUITools.Find(_curEquipPanel, "iconCell");
		_targetCell.go = cellGo;

	    // Clicking the equipped item cell runs the shared item click with no menu type.
	    _targetCell._onClick = delegate (CellBase go)
	    {
            ItemCellUtil.OnClickCell(_targetCell, ItemMenuType.None);
	        return;
	    };
		
		_itemPanel = UGUITools.Find(_rightPanel, "items");

        // Six hole slots, item1 to item6, get grid indices 0 to 5; index 5 follows the VIP unlock
        // rule in Inlay_StoneItem.
        for (int t = 0; t < 6; t++)
		{
			GameObject tmpGo = UGUITools.Find(_itemPanel, string.Format("item{0}", t + 1));
			
			Inlay_StoneItem _stoneItem = new Inlay_StoneItem(tmpGo);
			
			_stoneItem.SetGridIndex(t);
			
			_stoneItemList.Add(_stoneItem);
		}
		
		_tipPanel = UGUITools.Find(_rightPanel, "Tip");
		
		_tipText = UGUITools.GetComponent<UnityEngine.UI.Text>(_tipPanel, "Text");
	}
	
	private void OnSelectEquipPart(object obj)
	{
		Inlay_EquipPartItem tmpItem = obj as Inlay_EquipPartItem;
		// Anything that is not a part row, including null, is ignored.
		if (null == tmpItem)
		{
			return;
		}
		
		_curSelectEquipInlayItem = tmpItem;
		
		// Must be set before the three updates below, because each of them reads this static.
		EquipUtil.Select_Stone_Inlay_Part = tmpItem.PartIndex;
		
		//重置选择状态
		UpdateSelect();
		
		UpdateStoneData();
		
		UpdateTargetData();
	}
	
	private void UpdateSelect()
	{
		Dictionary<Transform, UIScrollItem> itemMap = _scrollView.GetShowItemDic();
		var ita = itemMap.GetEnumerator();
		while (ita.MoveNext())
		{
			Inlay_EquipPartItem curItem = (Inlay_EquipPartItem)ita.Current.Value;
			// Only rows currently shown are updated; a row that scrolls into view later sets its
			// own state through SetData.
			curItem.UpdateSelect();
		}
	}
	
	private void UpdateStoneData()
	{
		// With no grid info the hole items are not touched and keep whatever they showed before.
		EquipGridData gData = EquipUtil.GetEquipGridInfo(EquipUtil.Select_Stone_Inlay_Part);
		if (gData != null)
		{
			Dictionary<int, StoneInfo> gridStones = _bagModel.Equip.GetGridStones(EquipUtil.Select_Stone_Inlay_Part);
			if (null != gridStones)
			{
				for (int i = 0; i < _stoneItemList.Count; i++)
				{
					StoneInfo si = null;
					// A hole missing from the dictionary gets null and shows as empty or locked.
					gridStones.TryGetValue(i, out si);
					_stoneItemList[i].SetData(si);
				}
			}
			else
			{
				for (int i = 0; i < _stoneItemList.Count; i++)
				{
					_stoneItemList[i].SetData(null);
				}
			}
		}
	}
	
	private void UpdateTargetData()
	{
		ItemInfo itemInfo = _bagModel.Equip.GetItem(EquipUtil.Select_Stone_Inlay_Part);
		Util.SetActiveExt(_targetCell.go, itemInfo != null);
		// Tip word 1000681 is used when an item is equipped and 1000682 when the part is empty.
		_tipText.text = (itemInfo != null) ? LanguageManager.GetWord(1000681) : LanguageManager.GetWord(1000682);
		if (itemInfo != null)
		{
			_targetCell.SetSlot(itemInfo, itemInfo.slot, SlotArea.EQUIP);
		}
	}
	
	private void AddListener()
	{
		EventManager.Regist(EventEnum.bagUpdate, OnBagUpdate);

        // StoneInlayOrUpgrade has two handlers, one to refresh and one for the effect;
        // EquipGridUpdate only refreshes.
        EventManager.Regist(EventEnum.StoneInlayOrUpgrade, this.OnStoneInlayOrUpgrade);

        EventManager.Regist(EventEnum.EquipGridUpdate, this.OnStoneInlayOrUpgrade);
        EventManager.Regist(EventEnum.StoneInlayOrUpgrade, this.OnHandleInlayOrUpgradeEffect);
    }
	
	private void RemoveListener()
	{
		// Has to remove the same delegates AddListener registered, or handlers stay attached after
		// the view hides.
		EventManager.UnRegist(EventEnum.bagUpdate, OnBagUpdate);
        EventManager.UnRegist(EventEnum.StoneInlayOrUpgrade, this.OnStoneInlayOrUpgrade);

        EventManager.UnRegist(EventEnum.EquipGridUpdate, this.OnStoneInlayOrUpgrade);
        EventManager.UnRegist(EventEnum.StoneInlayOrUpgrade, this.OnHandleInlayOrUpgradeEffect);
	}

	protected override void OnShow()
	{
		AddListener();
		if (_data != null)
		{
			// _data must be an ItemInfo; its slot is used as the part index to select.
			_curSelectEquipInlayInfo = (ItemInfo)_data;

            EquipUtil.Select_Stone_Inlay_Part = _curSelectEquipInlayInfo.slot;         
		}

        RefreshList();		
	}
	
	protected override void OnHide()
	{
		base.OnHide();
		
		RemoveListener();

		// Clearing these makes the next show start fresh: with no data, RefreshList focuses and
		// selects the first row.
		_curSelectEquipInlayItem = null;
		_curSelectEquipInlayInfo = null;
		_data = null;
		EquipUtil.Select_Stone_Inlay_Part = 0;
		EffectUtil.HideEffect<WndEquip>(ViewManager.Get<WndEquip>());
	}
	
	private void OnStoneInlayOrUpgrade(object obj)
	{
		RefreshList();
	}

    /// <summary>
    ///  处理UI 镶嵌或升级时的特效
    /// </summary>
    private void OnHandleInlayOrUpgradeEffect(object obj)
    {
        // Builds the path of the hole last acted on, 1-based, e.g. hold index 2 gives
        // "items/item3/bg".
        string effectName = string.Format("ViewStone/stoneInlayPanel/rightPanel/items/item{0}/bg", StoneModel.curEquipHoldIndex + 1);

        EffectUtil.ShowEffect<WndEquip>(ViewManager.Get<WndEquip>(), "sfx/prefabs/ui_shengqi_shengji_01", effectName, Vector2.zero, null);
    }
	
	private void OnBagUpdate(object obj)
	{
		BagModel model = ModelManager.Get<BagModel>();
		
		RefreshList();
	}
	
	private void RefreshList()
	{
		_tempList.Clear();
		// The list always holds parts 0 to 7, so a part index equals its data index.
		for (int t = 0; t < 8; t++)
		{
			_tempList.Add(t);
		}
		
		_scrollView.SetDatas(_tempList, false);
		
		// Without a remembered row, the item passed to OnShow is matched against the shown rows by
		// slot; if no item was passed, the first row is selected.
		if (_curSelectEquipInlayItem == null && _scrollView.GetShowItemDic().Count > 0)
		{
			//根据选择列表的index进行定位
			if (null != _curSelectEquipInlayInfo)
			{
				var ita = _scrollView.GetShowItemDic().GetEnumerator();
				int count = -1;
				bool found = false;
				while (ita.MoveNext())
				{
					// count is the row's position in the shown-item enumeration, and it is used as
					// the focus index.
					count++;
					
					UIScrollItem tmpUIItem = ita.Current.Value;
					Inlay_EquipPartItem equipItem = (Inlay_EquipPartItem)tmpUIItem;
					int partIndex = equipItem.PartIndex;
					if (partIndex == _curSelectEquipInlayInfo.slot)
					{
						_scrollView.FocusIndexToTop(count);
						OnSelectEquipPart(tmpUIItem);
						found = true;
						break;
					}
				}
				if (!found)
				{
					// The list holds parts 0 to 7 in order, so the slot is also the data index.
					_scrollView.FocusIndexToTop(_curSelectEquipInlayInfo.slot);
					// The right side is refreshed directly without storing a row, so the next
					// refresh searches again.
					UpdateSelect();
					UpdateStoneData();
					UpdateTargetData();
				}
			}
			else
			{
				_scrollView.FocusIndexToTop(0);
				_scrollView.SetSelectFirst();
			}
		}
		else
		{
			// Later refreshes reuse the remembered row and reselect the part it now reports
			// through PartIndex.
			OnSelectEquipPart(_curSelectEquipInlayItem);
		}
	}
	
	public override void OnDispose()
	{
		// Releases the scroll rows, the target cell and the hole items, then defers to the base
		// view.
		_scrollView.Dispose();
		
		_targetCell.Dispose();
		
		for (int t = 0; t < _stoneItemList.Count; t++)
		{
			_stoneItemList[t].Dispose();
		}
		_stoneItemList.Clear();
		
		_curSelectEquipInlayItem = null;
		
		base.OnDispose();
	}
}
