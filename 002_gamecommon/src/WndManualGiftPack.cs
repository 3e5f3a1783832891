/*
 * Shows the reward choices of a gift pack and sends a use-item request with the reward the player
 * picked. Show stores the item and count, then either refreshes in place or makes the window
 * visible so OnShow calls Refresh. Refresh reads the template's Args as consecutive (templateId,
 * count) string pairs, one pair per cell, and hides leftover cells. Clicking a cell records its
 * templateId in _itemid and moves the select border onto it. OK refuses while _itemid is not
 * positive, and OnHide clears the item, count and selection.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;

public class WndManualGiftPack : WndBase
{
	//=============================================================
	//--------------------内部自动代码，请勿人为修改---------------------
	//========UI
	private GameObject _selectborder;
	private UIButton _btnOK;

	//============
	
	ItemInfo _item;
	/// <summary>
	/// Pool of cells reused across shows; it only grows, and cells beyond the current pair count
	/// are hidden rather than removed.
	/// </summary>
	List<TemplateItemCell> _cells=new List<TemplateItemCell>();
	int _count;
	int _itemid;
	
	public override void Init()
	{
		base.Init();
		wndType = WndType.NeedBg;
    }

	public void Show(ItemInfo item,int count)
	{
		_item = item;
		_count = count;
		// Resetting the selection means a choice made for an earlier pack cannot be submitted; the
		// player must click a cell again.
		_itemid = 0;
		
		// When the window is already open with a built transform, Refresh redraws directly;
		// otherwise setting IsVisible leads to OnShow, which calls Refresh.
		if (IsVisible && null != CachedTramsform)
		{
			Refresh();
		}
		else
		{
			IsVisible = true;
		}
	}

	protected override void InitUI()
	{
		base.InitUI();
		//UI
		_selectborder = GetGameObject("selectBorder");

		var cell = GetGameObject("CommonItemCell");
		var items = GetGameObject("items");
		// Six cells are built up front; Refresh adds more when a pack lists more reward pairs.
		for (int i = 0; i < 6;i++)
		{
			var c = new TemplateItemCell();
			c.go = UGUITools.AddChild(items,cell);
			c._onClick = OnClickCell;
			_cells.Add(c);
		}

		var GOITEMS = GetGameObject("itembgs");
		if (null != GOITEMS)
			GOITEMS.SetActive(false);    
        UIButton.Get(GetGameObject("btnOK"))._onClick = this.OnClickOK;
        GetComponent<Button>("CommonCloseBtn").onClick.AddListener(() =>
        {
            IsVisible = false;
        });
	}

	protected override void OnShow()
	{
		Refresh();
	}

	void Refresh()
	{
		int index = 0;
		int numTotal = 0;

		if(null != _item)
		{
			// Integer division drops an odd trailing entry, so 5 Args entries give 2 cells.
			numTotal += _item.template.Args.Count/2;
			while (_cells.Count < numTotal)
			{
				var c = new TemplateItemCell();
				c.go = UGUITools.AddChild(GetGameObject("items"), GetGameObject("CommonItemCell"));
				c._onClick = OnClickCell;
				_cells.Add(c);
			}
		
			for(;index < numTotal;index++)
			{
				_cells[index].go.SetActive(true);
				// Cell i reads its template id from Args[2i] and its count from Args[2i+1]; for
				// example, cell 1 reads Args[2] and Args[3].
				_cells[index].templateId = StringUtil.Str2Int(_item.template.Args[2 * (index)]);
				_cells[index].count = StringUtil.Str2Int(_item.template.Args[2 * (index)+1]);
			}
		}

		// index carries on from the filled cells, so with a null item every cell in the pool is
		// hidden.
		for(;index < _cells.Count;index++)
		{			
			_cells[index].go.SetActive(false);
		}

		// The border is hidden on each refresh because Show has cleared the selection.
		_selectborder.SetActive(false);
	}

	protected override void OnHide()
	{
		_item = null;
		_count = 0;
		_itemid = 0;
	}

	public override void Dispose()
	{
		base.Dispose();
		_cells.Clear();
	}

	#region response
	void OnClickCell(CellBase cell)
	{
		var c = cell as TemplateItemCell;
		_itemid = (c.templateId);

        _selectborder.SetActive(true);

		// Reparenting without keeping the world position and then copying the cell's position
		// centres the border on the cell; the anchored offset below moves it 3 right and 4.5 down.
		_selectborder.transform.SetParent(c.go.transform, false);
        _selectborder.transform.position = c.go.transform.position;
        RectTransform rt = _selectborder.transform as RectTransform;
        Vector2 pos = rt.anchoredPosition;
        pos.x += 3;
        pos.y -= 4.5f;
        rt.anchoredPosition = pos;
	}
	
	void OnClickOK(GameObject go)
	{
		if(_itemid <= 0)
		{
			QuickTips.ShowMsg(LanguageManager.GetWord(1000266));
			return;
		}
		// A full bag only shows a tip and sends no request, but the window still closes below.
		if (BagModel.IsFull)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000267));
        }
		else
		{
			var model = ModelManager.Get<BagModel>();
			// The count given to Show is sent as the use count, along with the chosen reward's
			// template id.
			model.ReqUseItem(_item.slot,_item.templateId,_count, _itemid);
		}
		IsVisible = false;
	}
	#endregion
}
