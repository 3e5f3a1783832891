/*
 * Full-background window that shows every preview-open config in a horizontal scroller, with the
 * entry passed to Show highlighted. OnShow sets the item count to the config list length and
 * scrolls so that the selected entry appears near the start. OnScrollChange binds each recycled
 * row to an OpenSystemItem cached per transform and feeds it the model's info for the config at
 * that index. Show must supply a non-null info before the window appears, because both the
 * scrolling and the highlighting read its template ID.
 */
using System.Collections.Generic;
using BRIBETEC.Base;
using UnityEngine;
using UnityEngine.UI;
using System;

/// <summary>
/// 功能开启信息2
/// </summary>
public class WndOpenSystemII : WndBase
{
	GameObject _templateGo;
	GameObject _gridGo;
	GameObject _scrowRectGo;
	GridScroller _gridScroller;
	Dictionary<Transform, OpenSystemItem> _showItemDic = new Dictionary<Transform, OpenSystemItem>();

	OpenSystemItem _currentItem;

	SystemOpenInfo _curSystemOpenInfo;

	MainUIModel _mainUIModel;

	public override void Init ()
	{
		base.Init ();
        wndType = WndType.NeedBg;
        _mainUIModel = ModelManager.Get<MainUIModel> ();
	}

	protected override void InitUI ()
	{
		base.InitUI ();

        GameObject closeBtn = this.GetGameObject("CommonWnd/CommonCloseBtn");
        UIButton.Get(closeBtn)._onClick = (GameObject go) =>
        {
            IsVisible = false;
        };

        _templateGo = this.GetGameObject ("scrowView/grid/itemTemplate");
		_templateGo.SetActive (false);
		//表格指向scrollview里的grid
		_gridGo = this.GetGameObject ("scrowView/grid");
		_scrowRectGo = this.GetGameObject ("scrowView");

		_gridScroller = _scrowRectGo.AddMissingComponent<GridScroller> ();
		_gridScroller.MoveType = UIPageViewScrollType.Horizontal;
		_gridScroller._itemPrefab = _templateGo;
		_gridScroller._grid = _gridGo.GetComponent<RectTransform> ();
		_gridScroller.Init (OnScrollChange);
	}

	protected override void OnShow ()
	{
		base.OnShow ();
		UpdateView ();
	}

	void OnScrollChange (Transform trans, int index)
	{
		OpenSystemItem item;

		if (!_showItemDic.ContainsKey (trans)) {
			item = new OpenSystemItem (trans.gameObject);
			_showItemDic.Add (trans, item);
		}

		ConfigSystempreopen templete = _mainUIModel.systemPreOpenCfgList [index];

		OpenSystemItem current = _showItemDic [trans];
        // Looks up the live info by config ID; assigning it makes the item redraw.
        current.info = _mainUIModel.systemOpenInfoDic [templete.ID];

        // The highlight follows the entry given to Show, which is separate from the item's own
        // current-level scale.
        if (_curSystemOpenInfo.template.ID == templete.ID)
        {
            current.Select(true);
        }
        else
        {
            current.Select(false);
        }
    }

    public void Show(SystemOpenInfo info)
    {
        _curSystemOpenInfo = info;

        IsVisible = true;
    }

    void UpdateView ()
	{
        _gridScroller.UpdateItemCount(_mainUIModel.systemPreOpenCfgList.Count,true);
        int index = _mainUIModel.systemPreOpenCfgList.FindIndex(cfg => cfg.ID == _curSystemOpenInfo.template.ID);
        // Example: a selected entry at index 5 starts the view at index 3, leaving two entries
        // before it. Indices 0 to 2, and the -1 FindIndex returns when nothing matches, leave the
        // scroll position unchanged.
        if (index > 2)
        {
            int tempIndex = index - 2;
            tempIndex = tempIndex > 0 ? tempIndex : index;
            _gridScroller.DisplayItemFromStartIdx(tempIndex);
        }
	}

	protected override void OnHide ()
	{
		base.OnHide ();
	}
}
