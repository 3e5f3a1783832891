/*
 * Lists the gashapon activity's reward records using CommonActiveRecordItem rows. Each show
 * rebinds the current records and asks the server for newer ones with ReqNewYearRecord. The
 * OnCommonActivityNewYearRecordUpdate event looks the activity up again and resets the row count
 * from its RecordList. Cell views are created once per pooled Transform and rebound on scroll.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using BRIBETEC.Linq;
using BRIBETEC.Base.Utils;

public class WndGetItemRecord : WndBase 
{
    private GridScroller _gridScroller;
    private Dictionary<Transform, CommonActiveRecordItem> _showItemDic;
    
    private CommonActivityModel _commonActivityModel;
    private CommonActivityMsg _commonActivityMsg;
    private CommonActivityGashaponVo _commonActivityVo;
    
    public override void Init()
    {
        base.Init();
        _commonActivityModel = ModelManager.Get<CommonActivityModel>();
        _commonActivityMsg = ModelManager.Get<CommonActivityMsg>();
    }

    protected override void InitUI()
    {
        base.InitUI();
        GameObject closeBtn = GetGameObject("recordPanel/CommonCloseBtn");
        UIButton ub = UIButton.Get(closeBtn);
        // The close button only hides the window.
        ub._onClick = (go) => { IsVisible = false; };
        _showItemDic = new Dictionary<Transform, CommonActiveRecordItem>();
        var item = GetGameObject("recordPanel/ScrollView/grid/item");
        // The template is hidden and used by the scroller as its prefab.
        item.SetActive(false);
        GameObject scrollView = GetGameObject("recordPanel/ScrollView");
        _gridScroller = scrollView.AddComponent<GridScroller>();
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._itemPrefab = item;
        _gridScroller._grid = scrollView.Search<RectTransform>("grid");
        // Starts with zero rows; UpdateRecordList sets the real count.
        _gridScroller.Init(OnScrollChange,0);
    }

    private void OnScrollChange(Transform trans, int index)
    {
        CommonActiveRecordItem item;
        if (!_showItemDic.ContainsKey(trans))
        {
            item = new CommonActiveRecordItem(trans.gameObject);
            _showItemDic.Add(trans, item);
        }

        // The row count is RecordList.Count, so index stays inside the list as long as the list is
        // not shortened without a new count.
        var record = _commonActivityVo.RecordList[index];
        CommonActiveRecordItem showItem = _showItemDic[trans];
        showItem.SetData(record);
    }
    
    private void UpdateRecordList()
    {

        // Takes the first active activity of type Gashapon across all lists; First throws if
        // there is none.
        _commonActivityVo = _commonActivityModel.ActivityHelper.GetActivityList(CommonActivityTypeEnum.All).First(v => v.Info.Type == (int)CommonActivityEnum.Gashapon)
            as CommonActivityGashaponVo;
        // Passing the new count lets the scroller show the fetched records.
        _gridScroller.UpdateItemCount(_commonActivityVo.RecordList.Count, false,false);
    }

    protected override void OnShow()
    {
        base.OnShow();
        // UpdateRecordList must run first because it sets _commonActivityVo, whose Id goes into
        // the request.
        UpdateRecordList();
        _commonActivityMsg.ReqNewYearRecord(_commonActivityVo.Id);
    }

    private void ListenCommonActivityNewYearRecordUpdate(object obj)
    {
        UpdateRecordList();
    }

    protected override void RegistEvents()
    {
        RegistEvent(EventEnum.OnCommonActivityNewYearRecordUpdate, ListenCommonActivityNewYearRecordUpdate);
    }

    protected override void OnHide()
    {
        base.OnHide();
    }

    
}
