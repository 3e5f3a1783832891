/*
 * Hosts the stall window's buy, sell and presale subviews behind three tabs whose list index
 * matches the subview index. Selecting a tab deactivates all subviews, passes the pending show
 * parameters to the chosen one and activates it. The selection is cleared on hide, so each show
 * starts again from _showSubIndex. Red point events for the transaction window toggle the marker
 * on the sell tab, and a small base class fetches the market model on init.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using game_common.net_msg;

public class StallNewView : BaseStallNewView
{
    private StallNewModel _stallNewModel;
    List<NormalToggleView> _toggleList = new List<NormalToggleView>(3);
    List<BaseStallNewView> _viewList = new List<BaseStallNewView>(3);

    NormalToggleView _currentItem;

    //StallView包含3个子窗口(根据点击标签  3个switch不激活)

    /// <summary>
    /// 我要买
    /// </summary>
    private StallNewBuyView _buyView;
    /// <summary>
    /// 我要卖
    /// </summary>
    private StallNewSellView _sellView;
    /// <summary>
    /// 我的寄售
    /// </summary>
    private StallNewPreSale _preSaleView;

    List<GameObject> _redPointList = new List<GameObject>();//red 为被售的提示点

    public override void OnDispose()
    {
        for (int i = 0; i < _viewList.Count; i++)
        {
            _viewList[i].OnDispose();
        }

        _viewList.Clear();
        _currentItem = null;
        base.OnDispose();
    }

    /// <summary>
    /// Queues the item on the sell view, then selects the sell tab; if that tab is already selected
    /// the handler returns early, and the item is handled when the sell view next gets its listing
    /// response.
    /// </summary>
    public void ShowStallItem(int itemId)
    {
        _sellView.SetItemToShow(itemId);
        OnToggleChangeHandler(_toggleList[1]);
    }

    /// <summary>
    /// Deactivates every subview, then activates the one at index; an index outside the list falls
    /// back to subview 0. The pending show parameters are passed before activation.
    /// </summary>
    public void SetIndex(int index)
    {
        int showIndex = 0;
        for (int i = 0; i < _viewList.Count; i++)
        {
            _viewList[i].isActive = false;
            if (i == index)
            {
                showIndex = i;
            }
        }

        _viewList[showIndex].SetPreShowInfo(_showIndex, _showSubIndex, _showSubType,_showSubType1 ,_showSubType2);
        _viewList[showIndex].isActive = true;

        SetTabInfoToDefault();
    }


    protected override void InitView()
    {
        base.InitView();
        _stallNewModel = ModelManager.Get<StallNewModel>();

        _buyView = new StallNewBuyView();
        _buyView.gameObject = GetGameObject("stallNewBuyView");

        _sellView = new StallNewSellView();
        _sellView.gameObject = GetGameObject("stallNewSellView");

        _preSaleView = new StallNewPreSale();
        _preSaleView.gameObject = GetGameObject("stallNewPreSale");

        _viewList.Add(_buyView);
        _viewList.Add(_sellView);
        _viewList.Add(_preSaleView);

        _redPointList.Clear();
        for (int i = 0; i < 3; i++)
        {
            var toggle = new NormalToggleView(OnToggleChangeHandler, GetGameObject("toggles/btn" + i));
            toggle.SetColor(new Color32(157, 98, 66, 255), new Color32(255, 255, 255, 255), new Color32(250, 233, 203, 255), new Color32(200, 95, 71, 255));
            _toggleList.Add(toggle);

            GameObject redPoint = GetGameObject("toggles/btn" + i + "/redPoint");
            _redPointList.Add(redPoint);
        }

        // The sell tab's red point starts from the model's flag; later events update it.
        _redPointList[1].SetActive(_stallNewModel.isShowRedPoint);
    }

    protected override void OnVisible()
    {
        base.OnVisible();

        if (_currentItem == null)
        {
            // A fresh show selects the tab given by _showSubIndex.
            OnToggleChangeHandler(_toggleList[_showSubIndex]);
        }
        else
        {
            int index = _toggleList.IndexOf(_currentItem);
            _viewList[index].isActive = true;
        }
        EventManager.Regist(EventEnum.OnUpdateMainUIRedPoint, OnUpdateMainUIRedPoint);
        EventManager.Regist(EventEnum.OnRemoveMainUIRedPoint, OnRemoveMainUIRedPoint);
    }

    protected override void OnInvisible()
    {
        base.OnInvisible();
        // Deactivates the open subview and clears the selection, so the next show goes through the
        // toggle handler again.
        if (_currentItem != null)
        {
            int index = _toggleList.IndexOf(_currentItem);
            _viewList[index].isActive = false;
            
            _currentItem = null;
        }


        EventManager.UnRegist(EventEnum.OnUpdateMainUIRedPoint, OnUpdateMainUIRedPoint);
        EventManager.UnRegist(EventEnum.OnRemoveMainUIRedPoint, OnRemoveMainUIRedPoint);
    }

    private void OnToggleChangeHandler(NormalToggleView item)
    {
        if (_currentItem == item) return;

        if (_currentItem != null)
        {
            _currentItem.IsOn = false;
        }

        _currentItem = item;
        _currentItem.IsOn = true;

        SetIndex(_toggleList.IndexOf(_currentItem));
    }

    private void OnUpdateMainUIRedPoint(object obj)
    {
        string uiName = (string)obj;
        if (uiName != WndIDDefine.WND_ID_TRANSACTION) return;

        _redPointList[1].SetActive(true);
    }

    private void OnRemoveMainUIRedPoint(object obj)
    {
        string uiName = (string)obj;
        if (uiName != WndIDDefine.WND_ID_TRANSACTION) return;

        _redPointList[1].SetActive(false);
    }
}

/// <summary>
/// Base for market views, fetching the market model once in InitView for subclasses to use through
/// _model.
/// </summary>
public class BaseMarketView : BaseTransactionView
{
    protected MarketModel _model;

    protected override void InitView()
    {
        base.InitView();
        _model = ModelManager.Get<MarketModel>();
    }
}
