/*
 * Drives the cloth-colouring tab of the colouring window. It fills a fixed row of cloth views from
 * the selected fashion's colouring configs, lets the player pick one to preview on the role, lists
 * that cloth's item cost, and sends switch or unlock requests through FashionModel. Show and the
 * onClientChangeFashion event run the same three steps in order: UpdateView rebuilds the
 * config-ID-to-view map, DefaultSelectView looks the starting cloth up in that map and writes it
 * to the model, and UpdateItemView builds the cost cells from that selection. The map also decides
 * which views accept clicks, so Hide clears it.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;

public class ColoringClothPanel
{
    /// <summary>
    /// Number of cloth slots: five plain templates plus the locked template, which becomes the
    /// sixth entry of _coloringClothItemViewList.
    /// </summary>
    const int DISPLAY_CLOTH = 6;

    GameObject _gameObject;
    FashionModel _model;
    BagModel _bagModel;
    WndColoring _coloringWnd;

    Text _txtFashionName;
    Text _txtColorSpeedMoney;
    Text _txtOwn;
    Text _txtItemCount;
    Image _imgCostMoneyIcon;
    Image _imgOwnMoneyIcon;
    GameObject _itemCellGridGo;
    GameObject _itemCellGo;

    /// <summary>
    /// Ordered slot views: indexes 0 to 4 come from allCloths/itemTemplate1 to itemTemplate5, and
    /// index 5 is _lockColoringClothItemView.
    /// </summary>
    List<ColoringClothItemView> _coloringClothItemViewList = new List<ColoringClothItemView>();
    /// <summary>
    /// Maps a config ID to the view showing it and is rebuilt by UpdateView; a view that is not a
    /// value here ignores clicks.
    /// </summary>
    Dictionary<int, ColoringClothItemView> _coloringClothItemViewMap = new Dictionary<int, ColoringClothItemView>();
    /// <summary>
    /// Pool of cost cells cloned from _itemCellGo; it grows on demand and never shrinks, and
    /// unneeded cells are only hidden.
    /// </summary>
    List<CommonItemCell> _itemCellList = new List<CommonItemCell>();
    
    ColoringClothItemView _lockColoringClothItemView;
    ColoringClothItemView _curSelectColoringClothItemView;
    FashionAttriPanel _fashionAttriPanel;

    bool _isVisible;
    int _curSelectClothId;

    public ColoringClothPanel(GameObject gameObject)
    {
        _gameObject = gameObject;
        _model = ModelManager.Get<FashionModel>();
        _bagModel = ModelManager.Get<BagModel>();
        _coloringWnd = ViewManager.Get<WndColoring>();
        InitViews();
    }

    private void InitViews()
    {
        GameObject attriBtnGo = GetGameObject("attriBtn");
        UIButton attriBtn = UIButton.Get(attriBtnGo);
        attriBtn._onClick = LookAttriBtnClickHandler;

        GameObject attriTipsGo = GetGameObject("attriTips");
        _fashionAttriPanel = new FashionAttriPanel(attriTipsGo);
        _fashionAttriPanel.Hide();

        GameObject switchClothBtnGo = GetGameObject("switchClothBtn");
        UIButton switchClothBtn = UIButton.Get(switchClothBtnGo);
        switchClothBtn._onClick = SwitchClothBtnClickHandler;

        GameObject coloringBtnGo = GetGameObject("coloringBtn");
        UIButton coloringBtn = UIButton.Get(coloringBtnGo);
        coloringBtn._onClick = ColoringBtnClickHandler;

        _txtFashionName = GetComponent<Text>("txtName");
        _txtColorSpeedMoney = GetComponent<Text>("txtColorSpeedMoney");
        _txtOwn = GetComponent<Text>("txtOwn");

        _itemCellGridGo = GetGameObject("itemCostgrid");
        _itemCellGo = GetGameObject("itemCostgrid/CommonItemCell");
        _itemCellGo.SetActive(false);

        // Starts at 1 because the template names are numbered from 1; this yields five views, and
        // the locked view added below fills the sixth slot.
        for (int i = 1; i < DISPLAY_CLOTH; i++)
        {
            string path = "allCloths/itemTemplate"+i;
            GameObject gameObject = GetGameObject(path);
            ColoringClothItemView itemView = new ColoringClothItemView(gameObject);
            itemView.clickCallback = ClothItemViewClickHandler;
            _coloringClothItemViewList.Add(itemView);
        }
        // Highlights the first slot before any data is bound, so a selection exists for later
        // clicks to clear.
        _curSelectColoringClothItemView = _coloringClothItemViewList[0];
        _curSelectColoringClothItemView.Select(true);

        GameObject unlockItemTemplateGo = GetGameObject("unlockItemTemplate");
        _lockColoringClothItemView = new ColoringClothItemView(unlockItemTemplateGo);
        _lockColoringClothItemView.clickCallback = ClothItemViewClickHandler;
        // Appended last so that UpdateView reaches it at index DISPLAY_CLOTH - 1 like any other
        // slot.
        _coloringClothItemViewList.Add(_lockColoringClothItemView);
        _imgCostMoneyIcon = GetComponent<Image>("colorCloth/img6");
        _imgOwnMoneyIcon = GetComponent<Image>("colorCloth/img7");

        var btnAskGo = GetGameObject("btnAddSilver");
        var Add = UIButton.Get(btnAskGo);
        // Opens the guide for obtaining silver currency.
        Add._onClick = g =>
        {
            BuyUtil.GuildToGetCoin((int)eCurrencyID.Sliver);
        };
    }

    private void AddEvent()
    {
        EventManager.Regist(EventEnum.onClientChangeFashion, OnClientChangeFashion);
    }

    private void RemoveEvent()
    {
        EventManager.UnRegist(EventEnum.onClientChangeFashion, OnClientChangeFashion);
    }

    private void LookAttriBtnClickHandler(GameObject go)
    {
        // Builds the tooltip text from the selected fashion for the selected dress config; the
        // tooltip closes itself when the mouse is pressed outside its background.
        string desc = _model.curSelectFashionItemInfo.GetAttriStr(_model.curSelectFashionDressDataCfg.ID);
        _fashionAttriPanel.Show(desc);
    }

    private void OnClientChangeFashion(object data)
    {
        // Same order as Show, so the map is rebuilt before DefaultSelectView looks the starting
        // cloth up in it.
        UpdateView();
        DefaultSelectView();
        UpdateItemView();
    }

    private void UpdateView()
    {
        _txtFashionName.text = _model.curSelectFashionItemInfo.fashionCfg.Name;

        // With fewer than DISPLAY_CLOTH configs only the first views are refreshed and mapped.
        var list = _model.curSelectFashionItemInfo.coloringClothCfgs;
        int count = list.Count;
        // Cleared first so that IDs from a previously shown fashion cannot select views that now
        // show different configs.
        _coloringClothItemViewMap.Clear();
        {
            for (int i = 0; i < Math.Min(count, DISPLAY_CLOTH); i++)
            {
                var cfg = list[i];
                ColoringClothItemView itemView = _coloringClothItemViewList[i];
                itemView.SetInfo(cfg);

                // With duplicate config IDs only the last view stays mapped; the earlier view
                // still shows its config but no longer accepts clicks.
                if (_coloringClothItemViewMap.ContainsKey(cfg.ID))
                {
                    _coloringClothItemViewMap[cfg.ID] = itemView;
                }
                else
                {
                    _coloringClothItemViewMap.Add(cfg.ID, itemView);
                }
            }
            // With six or more configs the locked slot shows list[5], the same config it already
            // received in the loop at index 5; configs past the sixth get no slot.
            if (count >= DISPLAY_CLOTH)
            {
                _lockColoringClothItemView.SetInfo(list[DISPLAY_CLOTH - 1]);
            }
        }
    }

    private void UpdateItemView()
    {
        // With no cloth selected yet, the cost cells are left as they are.
        if (_model.curSelectFashionDressDataCfg == null)
        {
            return;
        }
        List<List<int>> clothCost = _model.curSelectFashionDressDataCfg.ClothCost;
        //判空处理主要是修复偶发出现物品列表未隐藏的情况
        if (clothCost == null)
        {
            for (int i = 0; i < _itemCellList.Count; i++)
            {
                _itemCellList[i].SetActive(false);
            }
            return;
        }
        // Each cost entry is [templateId, count]. Example: three entries with two pooled cells
        // reuse cells 0 and 1 and clone a third; a later one-entry cost reuses cell 0, and the
        // loop below hides cells 1 and 2.
        for (int i = 0; i < clothCost.Count; i++)
        {
            List<int> info = clothCost[i];
            CommonItemCell itemCell;
            if (i >= _itemCellList.Count)
            {
                GameObject gameObject = UGUITools.AddChild(_itemCellGridGo, _itemCellGo);
                itemCell = new CommonItemCell();
                itemCell.go = gameObject;
                _itemCellList.Add(itemCell);
            }
            else
            {
                itemCell = _itemCellList[i];
                itemCell.SetActive(true);
            }
            itemCell.templateId = info[0];
            itemCell.needItemCount = info[1];
            itemCell.SetTextContent(1);
        }

        //判断需不需要隐藏多余的cell
        for (int i = clothCost.Count; i < _itemCellList.Count; i++)
        {
            _itemCellList[i].SetActive(false);
        }
    }

    private void ClothItemViewClickHandler(ColoringClothItemView itemView)
    {
        // Ignores a slot with no bound config or one missing from the map: slots past the current
        // config count, losers of a duplicate ID, and every slot after Hide has cleared the map.
        if (itemView.info == null || !_coloringClothItemViewMap.ContainsValue(itemView))
        {
            return;
        }
        if (_curSelectColoringClothItemView != null)
        {
            _curSelectColoringClothItemView.Select(false);
        }
        _curSelectColoringClothItemView = itemView;
        _curSelectColoringClothItemView.Select(true);
        //更改雇员颜色
        _coloringWnd.ChangeRoleCloth(itemView.info.DyeData[0]);
        _coloringWnd.ChangeRoleWear(itemView.info.DyeData[1]);
        // The model's selected dress config is what the switch and colouring buttons act on and
        // what UpdateItemView builds the cost cells from.
        _model.curSelectFashionDressDataCfg = itemView.info;
        _curSelectClothId = _model.curSelectFashionDressDataCfg.ID;
        UpdateItemView();
    }

    private void SwitchClothBtnClickHandler(GameObject go)
    {
        // The guards run in order and stop at the first failure, each with its own tip.
        if (_model.curSelectFashionItemInfo == null)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000599));
            return;
        }

        if (_model.curSelectFashionDressDataCfg == null)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000600));
            return;
        }

        // Only an unlocked cloth can be worn; otherwise error 400005 is shown and no request is
        // sent.
        if (!_model.CheckClothHasUnlock(_model.curSelectFashionDressDataCfg.ID))
        {
            QuickTips.ShowErrorMsg(400005);
            return;
        }

        _model.MsgRequestUseFashion(_model.curSelectFashionItemInfo.fashionCfg.ID, _model.curSelectFashionDressDataCfg.ID);
    }

    private void ColoringBtnClickHandler(GameObject go)
    {
        if (_model.curSelectFashionItemInfo == null)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000599));
            return;
        }

        if (_model.curSelectFashionDressDataCfg == null)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000600));
            return;
        }

        //判断该造型已解锁
        if (_model.curSelectFashionItemInfo.CheckClothUnlock(_model.curSelectFashionDressDataCfg.ID))
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000601));
            return;
        }
        // Also refuses when every cloth is already unlocked or when the model reports a
        // still-locked cloth before the selected one.
        if (_model.curSelectFashionItemInfo.IsAllUnlockCloth())
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000602));
            return;
        }
        if (_model.CheckBeforeCurSelectClothHasNotUnlockCloth())
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000603));
            return;
        }
        // Checks the same [templateId, count] list that the cost cells display.
        bool result = ItemUtil.ItemsEnougth(_model.curSelectFashionDressDataCfg.ClothCost);
        if(!result)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000604));
            return;
        }
        // Sends only the fashion ID, not the selected cloth ID.
        _model.MsgRequestClothesColorUnlock(_model.curSelectFashionItemInfo.fashionCfg.ID);
    }

    private void DefaultSelectView()
    {
        // An equipped fashion starts on the cloth in use; any other fashion starts on its first
        // colouring config.
        int clothId = 0;
        if (_model.curSelectFashionItemInfo.isEquip)
        {
            clothId = _model.curSelectFashionItemInfo.curUsingClothId;
        }
        else
        {
            clothId = _model.curSelectFashionItemInfo.coloringClothCfgs[0].ID;
        }
        // If that ID has no slot, for example a cloth past the sixth config, the previous
        // highlight and the model's selected cloth stay unchanged.
        if (!_coloringClothItemViewMap.ContainsKey(clothId))
        {
            return;
        }
        var itemView = _coloringClothItemViewMap[clothId];
        if (_curSelectColoringClothItemView != null)
        {
            _curSelectColoringClothItemView.Select(false);
        }

        _curSelectColoringClothItemView = itemView;
        _curSelectColoringClothItemView.Select(true);
        // Unlike a click, this does not change the role preview.
        _model.curSelectFashionDressDataCfg = itemView.info;
    }

	public void Show()
	{
		if(_gameObject!=null)
		{
			_gameObject.SetActive(true);
		}
        _isVisible = true;

        UpdateView();
        DefaultSelectView();
        UpdateItemView();
        // The fashion-change listener is registered only while the panel is shown and is removed
        // in Hide.
        AddEvent();
    }

	public void Hide()
	{
		if(_gameObject!=null)
		{
			_gameObject.SetActive(false);
		}
        _isVisible = false;
        // Emptying the map turns every slot click into a no-op until the next Show.
        _coloringClothItemViewMap.Clear();
        RemoveEvent();
    }

	private T GetComponent<T>(string path) where T : Component
	{
	    return UGUITools.GetComponent<T>(_gameObject, path);
	}

	private GameObject GetGameObject(string path)
	{
	    return UGUITools.Find(_gameObject, path);
	}
    
}
