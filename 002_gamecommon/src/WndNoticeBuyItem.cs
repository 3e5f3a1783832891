/*
 * Popup showing one item with a tip and a buy button. Show stores the item id, texts and callback
 * before making the window visible, and OnShow then writes them into the icon, name, tip and
 * button label. Clicking buy passes the item id to the callback and closes the popup; clicking the
 * icon opens the item tip window.
 */
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;

public class WndNoticeBuyItem:WndBase
{
    List<PanelBase> _panelList;
    UnityEngine.UI.Text _txtName;
    UnityEngine.UI.Text _txtTip;
    IconHelper _imgIcon;
    ButtonHelper _btnBuy;
    int _itemId;
    string _itemName;
    string _noticeTip;
    string _btnName;

    Action<int> _buyCallback;

    public override void Init()
    {
        base.Init();
        _panelList = new List<PanelBase>();
        // Places the popup on the quick-buy top popup layer.
        _uiLayerConfig = UIConfig.UILayer.quickbuytoppopup;
    }

    protected override void InitUI()
    {
        base.InitUI();

        var CloseBtn = _go.SearchIncludeChildren("CommonCloseBtn");
        CloseBtn.RaycastEnabled();
        UIUtil.SetClickFunc(CloseBtn, (go) => {
            IsVisible = false;
        });
        _txtName = _go.Search<UnityEngine.UI.Text>("name");
        _txtTip = _go.Search<UnityEngine.UI.Text>("tip");
        _imgIcon = new IconHelper(_go.Search("icon"));
        _imgIcon.SetClickEvent(go=> {
            // For this one item id, clicking the icon opens no tip.
            if(_itemId == 142701)
            {
                return;
            }
            var conf = ConfigManager.GetConfig<ConfigItemBase>(_itemId);
            ViewManager.Get<WndTemplateItemTip>().Show(conf);
        });
        _btnBuy = new ButtonHelper(_go.Search("btnBuy"));
        _btnBuy.SetClickEvent(() => {
            if(_buyCallback != null)
            {
                _buyCallback(_itemId);
            }
            IsVisible = false;
        });
    }

    void UpdateItemInfo()
    {
        var conf = ConfigManager.GetConfig<ConfigItemBase>(_itemId);
        _imgIcon.SetIcon(conf.Folder, conf.Icon);
        _imgIcon.SetQuality(conf.Quality);
        // An empty or null name falls back to the configured item name.
        _txtName.text = string.IsNullOrEmpty(_itemName) ? conf.ItemName : _itemName;
        _txtTip.text = _noticeTip;
        _btnBuy.SetName(_btnName);
    }

    protected override void RegistEvents()
    {
    }

    /// <summary>
    /// name and btnName are optional; the defaults give the configured item name and a fixed button
    /// label.
    /// </summary>
    public void Show(int itemId,string tip,Action<int> buyCallback, string name = "", string btnName = "购买")
    {
        _itemId = itemId;
        _itemName = name;
        _noticeTip = tip;
        _btnName = btnName;
        _buyCallback = buyCallback;
        IsVisible = true;
    }

    protected override void OnShow()
    {
        base.OnShow();
        _panelList.Foreach(panel =>
        {
            panel.OnViewShow();
        });
        UpdateItemInfo();
    }

    protected override void OnHide()
    {
        base.OnHide();
        _panelList.Foreach(panel =>
        {
            panel.OnViewHide();
        });
    }

    public override void Dispose()
    {
        base.Dispose();
        // Disposes the panels, then the icon and button helpers created in InitUI.
        _panelList.ForeachDispose();
        _panelList.Clear();
        _imgIcon.Dispose();
        _btnBuy.Dispose();
    }
}
