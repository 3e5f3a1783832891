/*
 * Booking window for wedding time slots. Every ConfigWeddingdate entry is listed in a recycling
 * vertical GridScroller whose cells are bound by OnScrollChange to cached MarrigeBookTimeItem
 * views. selectKey holds the chosen slot ID, with 0 meaning none. RefleshView preselects the first
 * bookable slot and scrolls near it, and fills the book count, the couple's names and up to six
 * reward cells. The book button confirms the slot through WndCommonConfirm and sends the order via
 * MarryModel. A MarrigeBookReceive event opens the window and redraws it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;

public class WndMarrigeBookView : WndBase
{
    private MarryModel model;
    private GameObject tempGo;
    private GameObject _scrowRectGo;
    /// <summary>
    /// Keyed by the cell transform's hash code, so each reused scroller cell gets exactly one item
    /// view.
    /// </summary>
    private Dictionary<int, MarrigeBookTimeItem> _dicItem = new Dictionary<int, MarrigeBookTimeItem>();
    private GridScroller _gridScroller;
    /// <summary>
    /// Slot ID, not a list index. 0 blocks booking in OnBookBtnClickHandler.
    /// </summary>
    public int selectKey = 0;
    private List<TemplateItemCell> itemList = new List<TemplateItemCell>();

    private Button _closeBtn;
    private Button _btnDesc;
    private Button _btnBook;
    private Text _textBookCount;
    private Text _textPlayerNameA;
    private Text _textPlayerNameB;

    public override void Init()
    {
        base.Init();
        _disposeOnSceneDispose = true;
        wndType = WndType.NeedBg;
        model = ModelManager.Get<MarryModel>();
        // Registered in Init rather than OnShow, so a booking update can open the window even
        // while it is hidden.
        EventManager.Regist(EventEnum.MarrigeBookReceive, OnMarrigeBookReceive);
    }

    private void OnMarrigeBookReceive(object obj)
    {
        if (IsVisible == false)
        {
            IsVisible = true;
        }

        // Showing may not have built the UI yet, and RefleshView needs the controls from InitUI.
        if (CachedGo == null)
        {
            return;
        }

        RefleshView();
    }

    protected override void InitUI()
    {
        base.InitUI();

        _closeBtn = GetComponent<Button>("Main/close");
        _closeBtn.onClick.AddListener(OnCloseBtnClickHandler);
        _btnDesc = GetComponent<Button>("Main/descBtn");
        _btnDesc.onClick.AddListener(OnDescBtnClickHandler);
        _btnBook = GetComponent<Button>("Main/bookBtn");
        _btnBook.onClick.AddListener(OnBookBtnClickHandler);
        _textBookCount = GetComponent<Text>("Main/inviteNumText");
        _textPlayerNameA = GetComponent<Text>("Main/textPlayerNameA");
        _textPlayerNameB = GetComponent<Text>("Main/textPlayerNameB");

        tempGo = GetGameObject("bookTimes/scrowView/template");
        _scrowRectGo = GetGameObject("bookTimes/scrowView");
        _gridScroller = UGUITools.AddMissingComponent<GridScroller>(_scrowRectGo);
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._itemPrefab = tempGo;
        _gridScroller._grid = GetGameObject("bookTimes/scrowView/grid").GetComponent<RectTransform>();
        _gridScroller.Init(OnScrollChange);

        // Six reward cells are fixed by the prefab. RefleshView hides any that the constant config
        // does not fill.
        for (int i = 0; i < 6; i++)
        {
            var templateItemCell = new TemplateItemCell();
            templateItemCell.go = GetGameObject("Main/goItems/Item" + i);
            itemList.Add(templateItemCell);
        }
    }

    protected override void OnShow()
    {
        base.OnShow();
        RefleshView();
    }

    protected override void OnHide()
    {
        base.OnHide();
    }

    public override void Dispose()
    {
        base.Dispose();
        itemList.Clear();
    }

    private void OnCloseBtnClickHandler()
    {
        IsVisible = false;
    }

    private void OnDescBtnClickHandler()
    {
        ViewManager.Get<WndTip>().ShowNormal(LanguageManager.GetWord(70109), 360, TextAnchor.MiddleLeft);
    }

    private void OnBookBtnClickHandler()
    {
        // For example, if no slot was bookable and none was clicked, selectKey stays 0 and only a
        // tip appears.
        if (selectKey == 0)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001364));
            return;
        }
        var configWeddingdate = ConfigManager.GetConfig<ConfigWeddingdate>(selectKey);
        if (configWeddingdate == null)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001365));
            return;
        }

        var strTime = Util.FormatTime(configWeddingdate.starttime, TimeFormatType.Hour_Min_EX) + "-" +
            Util.FormatTime(configWeddingdate.endtime, TimeFormatType.Hour_Min_EX);

        WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000042)
                                 , string.Format(LanguageManager.GetWord(70106), strTime)
                                 , () =>
                                 {
                                     // selectKey is read when the user confirms, not when the
                                     // button was pressed.
                                     model.MsgRequestOrderWedding(selectKey);
                                 }
                                 , null, 0, 0, ConfirmTickType.Cancel
                                 );
    }

    private void RefleshView()
    {
        var configList = ConfigManager.GetConfigs<ConfigWeddingdate>();
        var canBookIndex = GetCanBookIndex();
        // If nothing is bookable, selectKey keeps its previous value.
        if (canBookIndex != -1) //有可选婚期
        {
            selectKey = configList[canBookIndex].ID;
        }

        // The item count equals the full config list, so cell index i maps directly to
        // configList[i] in OnScrollChange.
        _gridScroller.UpdateItemCount(configList.Count);

        _textBookCount.text = string.Format(LanguageManager.GetWord(1001366), model.bookCount);
        _textPlayerNameA.text = ModelManager.Get<RoleModel>().SelfScenePlayer.player.player_name;
        // LoveStatus.None leaves the partner name blank.
        if (ModelManager.Get<LoveModel>().Status == LoveStatus.None)
        {
            _textPlayerNameB.text = "";
        }
        else
        {
            _textPlayerNameB.text = ModelManager.Get<LoveModel>().LoverName;
        }

        var constdata = ConfigManager.GetConfig<ConfigConstconfig>(96201);
        // ConstList of config 96201 is parsed to template IDs, one for each reward cell in order.
        var items = StringUtil.FormatStr2IntList(constdata.ConstList);
        for (int i = 0; i < itemList.Count; i++)
        {
            if (i < items.Count)
            {
                itemList[i].go.SetActive(true);
                itemList[i].templateId = items[i];
            }
            else
            {
                itemList[i].go.SetActive(false);
            }
        }

        // Only jumps when the slot is beyond index 4, and then starts two rows earlier so some
        // context shows above it. For example, index 7 scrolls to start at row 5.
        if (canBookIndex != -1 && canBookIndex > 4) //有可选婚期
        {
            _gridScroller.DisplayItemFromStartIdx(canBookIndex - 2);
        }
    }

    private int GetCanBookIndex()
    {
        var configList = ConfigManager.GetConfigs<ConfigWeddingdate>();
        var nowDateTime = Util.GetServerDataTime();
        var todayZeroDateTime = Util.CovertDateTimeInt(new DateTime(nowDateTime.Year, nowDateTime.Month, nowDateTime.Day));
        var nowSecond = Util.GetServerTime();
        var index = -1;
        // The first slot that is both unbooked and starting later today wins. This is the same
        // test MarrigeBookTimeItem uses for BookState.Can.
        for (int i = 0; i < configList.Count; i++)
        {
            var configWeddingdate = configList[i] as ConfigWeddingdate;

            var bookData = ModelManager.Get<MarryModel>().GetMarrigeBookData(configWeddingdate.ID);
            if (configWeddingdate.starttime > (nowSecond - todayZeroDateTime) && bookData == null)
            {
                index = i;
                break;
            }
        }

        return index;
    }

    private void OnScrollChange(Transform trans, int index)
    {
        var key = trans.GetHashCode();
        if (!_dicItem.ContainsKey(key))
        {
            var temp = new MarrigeBookTimeItem(trans.gameObject);
            _dicItem.Add(key, temp);
        }

        var configList = ConfigManager.GetConfigs<ConfigWeddingdate>();
        var data = configList[index] as ConfigWeddingdate;
        var item = _dicItem[key];
        item.SetData(data);
        // The handler and highlight are set again on every bind because a cell can now show a
        // different slot.
        item.OnClick = OnItemClickHandler;
        item.Selected(selectKey == data.ID);
    }

    private void OnItemClickHandler(BaseItemView item)
    {
        UpdateSelect(item);
    }

    private void UpdateSelect(BaseItemView item)
    {
        // Every cached view is cleared first, because only one slot can be highlighted.
        foreach (var temp in _dicItem)
        {
            temp.Value.Selected(false);
        }

        item.Selected(true);
        var data = item as MarrigeBookTimeItem;
        // The cast holds because OnScrollChange only ever creates MarrigeBookTimeItem views.
        selectKey = data.curKey;
    }
}
