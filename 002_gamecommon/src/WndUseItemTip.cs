/*
 * A confirmation dialog for spending a number of one item. Show stores the item id, required
 * count, per-unit cost, body text, shortfall format and callback, then makes the window visible.
 * UpdateItemInfo runs from OnShow and from bag updates while visible. It reads the item's config
 * and owned count and draws the icon with an "owned/required" label. When the bag holds too few,
 * it also shows a shortfall line. Confirming hides the window and hands the item id to the
 * callback.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;

public class WndUseItemTip : WndBase
{
    private List<PanelBase> _panelList;

    private Text _txtContent;
    private Text _txtNotEnoughTip;
    private IconHelper _imgItem;
    private ButtonHelper _btnConfirm;

    private int _itemId;
    private int _useNum;
    private int _itemCost;
    private string _content;
    private string _notEnoughTip;
    /// <summary>
    /// May be null; confirming then only closes the window.
    /// </summary>
    private Action<int> _useCallBack;

    public override void Init()
    {
        base.Init();
        _panelList = new List<PanelBase>();
    }

    protected override void InitUI()
    {
        base.InitUI();
        _go.RaycastEnabled("mask");
        var btnClose = _go.SearchIncludeChildren("CommonCloseBtn");
        btnClose.RaycastEnabled();
        UIUtil.SetClickFunc(btnClose, go => IsVisible = false);

        _txtContent = _go.Search<Text>("content");
        _txtNotEnoughTip = _go.Search<Text>("notenoughTip");
        _imgItem = new IconHelper(_go.Search("item"), true);
        _btnConfirm = new ButtonHelper(_go.Search("btnConfirm"));
        // Hides the window first, then passes the stored item id to the callback if one was given.
        _btnConfirm.SetClickEvent(() =>
        {
            IsVisible = false;
            if (_useCallBack != null)
            {
                _useCallBack(_itemId);
            }
        });
    }

    void UpdateItemInfo()
    {
        ConfigItemBase config = ConfigManager.GetConfig<ConfigItemBase>(_itemId);
        var ownNum = BagModel.NumOwn(_itemId, true);
        _imgItem.SetIcon(config.Folder, config.Icon, false);
        // {2} picks the label color, and only a shortfall switches it: owning 3 of 5 shows "3/5"
        // in the first color, while owning 5 of 5 uses the second.
        _imgItem.SetNum(string.Format("<color={2}>{0}/{1}</color>",ownNum,_useNum,_useNum>ownNum?"#dd0303":"#fefefe"));
        _imgItem.SetQuality(config.Quality);
        _imgItem.SetClickEvent(go =>
        {
            ViewManager.Get<WndTemplateItemTip>().Show(config, ItemMenuType.None, TipCloseOptions.Out);
        });
        _txtContent.text = _content;
        // The tip line is shown only on a shortfall, so it is hidden again when a later bag update
        // covers the need.
        _txtNotEnoughTip.SetActive(_useNum > ownNum);
        if (_useNum > ownNum)
        {
            // {0} is the missing count times the unit cost: needing 5 with 3 owned at cost 20
            // fills in 40.
            _txtNotEnoughTip.text = string.Format(_notEnoughTip, (_useNum - ownNum) * _itemCost);
        }     
    }


    protected override void RegistEvents()
    {
        RegistEvent(EventEnum.bagUpdate, OnBagUpdate);


    }
    void OnBagUpdate(object obj)
    {
        // Refreshes only while visible; a hidden window is redrawn by OnShow when shown again.
        if (IsVisible)
        {
            UpdateItemInfo();
        }
    }

    public void Show(int itemId,int useNum,int itemCost,string content,string notEnoughTip,Action<int> useCallback)
    {
        _itemId = itemId;
        _useNum = useNum;
        _itemCost = itemCost;
        _content = content;
        _notEnoughTip = notEnoughTip;
        _useCallBack = useCallback;
        // All fields are stored before visibility changes, because OnShow and bag updates read
        // them through UpdateItemInfo.
        IsVisible = true;
    }

    protected override void OnShow()
    {
        base.OnShow();
        _panelList.Foreach(panel => panel.OnViewShow());
        UpdateItemInfo();
    }

    protected override void OnHide()
    {
        base.OnHide();
        _panelList.Foreach(panel => panel.OnViewHide());
    }

    public override void Dispose()
    {
        base.Dispose();
        _panelList.ForeachDispose();
        _panelList.Clear();
        _imgItem.Dispose();
        _btnConfirm.Dispose();
    }

}
