/*
 * Shows the VIP card list from VIPModel as a vertical grid of recycled rows in a popup, with a
 * close button that hides the window. InitUI reads _model, so it relies on Init having set it
 * first. InitUI builds the GridScroller from a hidden template row and sizes it to the card list.
 * The scroller then calls OnScrollChange with a row transform and a list index. That method keeps
 * one wrapper per transform and points it at the card for that index.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class WndVipRecharge : WndBase
{
	private GridScroller _gridScroller;
	private VIPModel _model;
	/// <summary>
	/// Keyed by the row transform, so the number of wrappers grows only with the rows the scroller
	/// creates, not with the number of cards.
	/// </summary>
	private Dictionary<Transform, VipRechargeitem> _showItemDic = new Dictionary<Transform, VipRechargeitem>();

	public override void Init()
	{
		base.Init();
		_model = ModelManager.Get<VIPModel>();
	}

	protected override void InitUI()
	{
		base.InitUI();
		GameObject backBtn = GetGameObject("CommonPopupWnd2/CommonCloseBtn");
		UIButton btn = UIButton.Get(backBtn);
		btn._onClick = CloseBtnClickHandler;

		GameObject vipgridGroupGo = GetGameObject("scroll");
		GameObject vipGridGo = GetGameObject("scroll/grid");
		GameObject vipGridItemTemplateGo = GetGameObject("scroll/grid/itemTemplate");
		// The grid's own ScrollRect is disabled here, before the GridScroller is added to the same
		// object.
		vipgridGroupGo.GetComponent<ScrollRect>().enabled = false;

		// The template is hidden because it only serves as the scroller's prefab and must not
		// appear as a row of its own.
		vipGridItemTemplateGo.SetActive(false);

		_gridScroller = UGUITools.AddMissingComponent<GridScroller>(vipgridGroupGo);
		_gridScroller.MoveType = UIPageViewScrollType.Vertical;
		_gridScroller._itemPrefab = vipGridItemTemplateGo;
		_gridScroller._grid = vipGridGo.GetComponent<RectTransform>();

		_gridScroller.Init(OnScrollChange);
		// The count comes from vipCardCfgList, so each index passed to OnScrollChange is a valid
		// position in that list while the list keeps this size.
		_gridScroller.UpdateItemCount(_model.vipCardCfgList.Count, false, false);
	}

	protected override void OnShow()
	{
		base.OnShow();
	}

	void OnScrollChange(Transform trans, int index)
	{
		// The wrapper is made the first time a transform is seen; the card of the index is set
		// every time, so a recycled transform shows its new card.
		if (!_showItemDic.ContainsKey(trans))
		{
			if (!_showItemDic.ContainsKey(trans))
			{
				var item = new VipRechargeitem(trans.gameObject);
				_showItemDic.Add(trans, item);
			}
		}
		var tmp = _showItemDic[trans];
		var info = _model.vipCardCfgList[index];
		tmp.info = info;
	}

	private void CloseBtnClickHandler(GameObject go)
	{
		IsVisible = false;
	}

	protected override void OnHide()
	{
		base.OnHide();
	}
}
