/*
 * Drives a two-sided panel: on the left, a recycled vertical grid of record header icons; on the
 * right, the combined attribute values and total fight value from the ShanHaiZhi model. InitView
 * runs before InitEvent, so the scroller, texts and pools exist before any model event can reach
 * UpdateView. A checkbox switches the grid between every record and only obtained records, and
 * that mode is mirrored into the model. Clicking an icon stores it as the current selection, hides
 * this panel and passes the record to the window's detail panel. Record and bag events keep the
 * attribute list and the auto-upgrade red dot current.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public class GraphicIdentifyPanel
{
    private GameObject _gameObject;
    private GameObject _gridGo;
    private GameObject _scrollRectGo;
    private GameObject _itemTemplateGo;
    private GameObject _notGetRecordLeftGo;
    private GameObject _notGetRecordRightGo;
    private ScrollRect _scrollRect;
    private Text _txtFightValue;
    private GridLayoutGroup _attriGridLayout;
    private RectTransform _attriGridRT;
    private GameObject _attriGridGo;
    private GameObject _attriItemTemplateGo;

    /// <summary>
    /// Holds one item view per grid Transform that GridScroller recycles, so reused cells are
    /// rebound to new data instead of building new views; ClearOnChangeRole empties it.
    /// </summary>
    Dictionary<Transform, GraphicHeaderIconItemView> _showItemDic = new Dictionary<Transform, GraphicHeaderIconItemView>();
    private GridScroller _gridScroller;
    /// <summary>
    /// The record last clicked; OnScrollChange compares it by reference to put the highlight back
    /// on whichever recycled cell now shows that record.
    /// </summary>
    private RecordItemInfo _currentInfo;
    private GraphicHeaderIconItemView _currentItem;
    /// <summary>
    /// True lists every record and false lists only obtained ones; the checkbox stores the inverse
    /// of its checked state here.
    /// </summary>
    private bool _showAllRecord = true;
    private CheckBox _checkBox;
    private StringBuilder _attriSB = new StringBuilder();
    /// <summary>
    /// Pool of attribute rows reused across UpdateView calls; rows beyond the current attribute
    /// count are hidden, not destroyed.
    /// </summary>
    private List<AttriItemView> _attriItemViewList = new List<AttriItemView>();
    private GameObject _imgAutoUpgradeBtnGo;

    private ShanHaiZhiModel _model;
    private WndShanHaiZhi _wnd;

    public GraphicIdentifyPanel(GameObject gameObject, WndShanHaiZhi wnd)
    {
        _gameObject = gameObject;
        _wnd = wnd;
        _model = ModelManager.Get<ShanHaiZhiModel>();
        InitView();
        InitEvent();
    }

    private void InitView()
    {
        _scrollRect = UGUITools.GetComponent<ScrollRect>(_gameObject, "left/scrollView");
        _gridGo = UGUITools.Find(_gameObject, "left/scrollView/grid");
        _scrollRectGo = UGUITools.Find(_gameObject, "left/scrollView");
        _itemTemplateGo = UGUITools.Find(_gameObject, "left/scrollView/grid/headerItem");
        // The template only serves as the prefab that GridScroller clones, so it is hidden to keep
        // it out of the visible list.
        _itemTemplateGo.SetActive(false);
        _gridScroller = UGUITools.AddMissingComponent<GridScroller>(_scrollRectGo);
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._itemPrefab = _itemTemplateGo;
        _gridScroller._grid = _gridGo.GetComponent<RectTransform>();
        _gridScroller.Init(OnScrollChange, 0, new Vector2(0, 0));
        // Starts in all-records mode, matching the _showAllRecord default and the unchecked
        // checkbox.
        _gridScroller.UpdateItemCount(_model.recordItemInfoDic.Count, false, false);
        // A normalized vertical position of 1 puts the list at its top.
        _scrollRect.verticalNormalizedPosition = 1;

        GameObject checkBoxGo = UGUITools.Find(_gameObject, "left/checkBox1");
        _checkBox = new CheckBox(checkBoxGo, false);
        _checkBox.valueChangeCallback = OnCheckBoxValueChange;

        _txtFightValue = UGUITools.GetComponent<Text>(_gameObject, "right/fightValue/txtFightValue");
        _notGetRecordLeftGo = UGUITools.Find(_gameObject, "left/notGet");
        _notGetRecordLeftGo.SetActive(false);
        _notGetRecordRightGo = UGUITools.Find(_gameObject, "right/notGetWarn");
        _notGetRecordRightGo.SetActive(false);

        _attriGridGo = UGUITools.Find(_gameObject, "right/attriScrollView/grid");
        _attriGridRT = _attriGridGo.GetComponent<RectTransform>();
        _attriGridLayout = _attriGridGo.GetComponent<GridLayoutGroup>();
        _attriItemTemplateGo = UGUITools.Find(_gameObject, "right/attriScrollView/grid/itemTemplate");
        _attriItemTemplateGo.SetActive(false);


        GameObject taoHongGo = UGUITools.Find(_gameObject, "left/imgTaohao");
        UIButton taoHongButton = UIButton.Get(taoHongGo);
        taoHongButton._onClick = delegate
        {
            ViewManager.Get<WndTip>().Show(LanguageManager.GetWord(5511), HorizontalWrapMode.Wrap, VerticalWrapMode.Overflow, TextAnchor.MiddleLeft);
            return;
        };

        GameObject autoUpgradeBtnGo = UGUITools.Find(_gameObject, "left/autoUpgradeBtn");
        UIButton autoUpgradeButton = UIButton.Get(autoUpgradeBtnGo);
        autoUpgradeButton._onClick = AutoBtnUpgradeClickHandler;

        // Red dot on the auto-upgrade button; SetAutoBtnActive switches it.
        _imgAutoUpgradeBtnGo = UGUITools.Find(_gameObject, "left/autoUpgradeBtn/imgRedPoint");
        _imgAutoUpgradeBtnGo.SetActive(false);
    }

    private void InitEvent()
    {
        EventManager.Regist(EventEnum.OnRecordDataUpdate, OnRecordDataUpdate);
        EventManager.Regist(EventEnum.bagUpdate, OnBagUpdate);
    }

    /// <summary>
    /// GridScroller calls this for each cell it shows, with a zero-based index into whichever list
    /// the current mode uses.
    /// </summary>
    private void OnScrollChange(Transform trans, int index)
    {
        if (!_showItemDic.ContainsKey(trans))
        {
            GraphicHeaderIconItemView itemView = new GraphicHeaderIconItemView(trans.gameObject, OnHeaderIconClickCallback);
            _showItemDic.Add(trans, itemView);
        }
        GraphicHeaderIconItemView item = _showItemDic[trans];
        RecordItemInfo recordInfo = null;
        if (_showAllRecord)
        {
            // All-records mode reads the dictionary by key index + 1, so it expects keys numbered
            // 1 to Count; for example, index 0 shows key 1.
            recordInfo = _model.recordItemInfoDic[index + 1];
        }
        else
        {
            // Obtained-only mode fetches the model's obtained list again on every binding and
            // indexes it by position.
            recordInfo = _model.HasGetRecordItemInfoList()[index];
        }
        item.SetInfo(recordInfo);
        
        // A recycled cell may still show the highlight of the record it held before, so the
        // highlight is cleared first and set again only when the cell now holds the selected
        // record.
        if (_currentInfo != null)
        {
            item.Select(false);
            if (_currentInfo == item.info)
            {
                item.Select(true);
                _currentItem = item;
            }
        }
    }

    private void OnHeaderIconClickCallback(GraphicHeaderIconItemView itemView)
    {
        _currentInfo = itemView.info;
        _currentItem = itemView;
        // Rebinding the visible cells moves the highlight to the clicked item before this panel is
        // hidden.
        _gridScroller.RefreshCurrent();
        Hide();
        _wnd.graphicIdentifyDetailPanel.Show(itemView.info);
    }

    private void OnCheckBoxValueChange(bool value)
    {
        // A checked box means obtained-only mode; the model receives the same flag.
        _showAllRecord = !value;
        _model.showAllRecord = _showAllRecord;

        if (_showAllRecord)
        {
            _notGetRecordLeftGo.SetActive(false);
            _gridScroller.UpdateItemCount(_model.recordItemInfoDic.Count, false, false);
        }
        else
        {
            // With no obtained records, the grid is emptied and the left placeholder is shown in
            // its place.
            int count = _model.HasGetRecordItemInfoList().Count;
            _gridScroller.UpdateItemCount(count, false, false);
            if (count == 0)
            {
                _notGetRecordLeftGo.SetActive(true);
                
            }
            else
            {
                _notGetRecordLeftGo.SetActive(false);
            }
        }
    }

    /// <summary>
    /// 自动请求
    /// </summary>
    /// <param name="go"></param>
    void AutoBtnUpgradeClickHandler(GameObject go)
    {
        // Auto-upgrade needs at least one obtained record, otherwise a fixed tip is shown and
        // nothing is sent. If records exist but the model reports no food, error tip 2001 is shown
        // instead of sending the request.
        List<RecordItemInfo> hasGetRecord = _model.HasGetRecordItemInfoList();
        if (hasGetRecord.Count == 0)
        {
            QuickTips.ShowMsg("当前未获得异兽");
            return;
        }
        if (_model.HasFood())
        {
            _model.MsgRequestAutoStrengthManual();
        }
        else
        {
            QuickTips.ShowErrorMsg(2001);
        }
    }

    public void Show()
    {
        if (_gameObject != null)
        {
            _gameObject.SetActive(true);
        }
        // UpdateView runs even when the root object is null; only the activation is guarded.
        UpdateView();
    }

    private void OnRecordDataUpdate(object obj)
    {
        if (_gameObject != null)
        {
            UpdateView();
            // In obtained-only mode, new record data can change how many records are obtained, so
            // the grid count is refreshed from the model's list.
            if (!_showAllRecord)
            {
                int count = _model.HasGetRecordItemInfoList().Count;
                _gridScroller.UpdateItemCount(count, false, false);
            }
        }
    }

    void OnBagUpdate(object obj)
    {
        if (_gameObject != null)
        {
            // Bag changes refresh only the red dot; the attribute list is left as it is.
            SetAutoBtnActive();
        }
    }

    private void UpdateView()
    {
        _txtFightValue.text = _model.AllFightValue.ToString();
        _attriSB.Remove(0, _attriSB.Length);
        List<AttriItem> attriItems = _model.AllAttriItemInfoList();
        int count = attriItems.Count;
        // An empty attribute list shows the right-hand placeholder; the rows below are all hidden
        // in that case.
        if (count == 0)
        {
            _notGetRecordRightGo.SetActive(true);
        }
        else
        {
            _notGetRecordRightGo.SetActive(false);
        }

        for (int i = 0; i < count; i++)
        {
            AttriItem item = attriItems[i];
            int id = item.id;
            int value = item.value;
            string attriName = AttriUtil.GetAttriNameById(id);

            AttriItemView itemView;
            // A row is created from the template only when the pool is shorter than the attribute
            // list; existing rows are reactivated and rebound.
            if (i >= _attriItemViewList.Count)
            {
                GameObject itemGo = UGUITools.AddChild(_attriGridGo, _attriItemTemplateGo);
                itemView = new AttriItemView(itemGo);
                _attriItemViewList.Add(itemView);
            }
            else
            {
                itemView = _attriItemViewList[i];
                itemView.SetActive(true);
            }

            itemView.SetInfo(attriName, value.ToString());
        }
        // Hides the leftover pooled rows from an earlier, longer list, so only count rows stay
        // visible.
        if (count < _attriItemViewList.Count)
        {
            for (int i = count; i < _attriItemViewList.Count; i++)
            {
                _attriItemViewList[i].SetActive(false);
            }
        }

        // The grid is sized for two items per row: 5 attributes give row = ceil(5 / 2) = 3 and
        // height = 3 × cell height + 2 × vertical spacing, so the scroll content matches the rows.
        int row = Mathf.CeilToInt(count * 1.0f / 2);
        float height = _attriGridLayout.cellSize.y * row + _attriGridLayout.spacing.y * (row - 1);
        _attriGridRT.sizeDelta = new Vector2(_attriGridRT.rect.width, height);
        SetAutoBtnActive();
    }

    /// <summary>
    /// 是否有可以升级
    /// </summary>
    void SetAutoBtnActive()
    {
        bool canUpgrade = _model.RecordCanAutoUpgrade();
        _imgAutoUpgradeBtnGo.SetActive(canUpgrade);
    }

    public void Hide()
    {
        if (_gameObject != null)
        {
            _gameObject.SetActive(false);
        }
    }

    public void ClearOnChangeRole()
    {
        // Disposes every cached header view and empties the cache, so the next scroll binding
        // builds fresh views. Attribute rows are hidden and dropped from the pool, so the next
        // UpdateView instantiates new ones from the template.
        Dictionary<Transform, GraphicHeaderIconItemView>.Enumerator enumerator = _showItemDic.GetEnumerator();
        while (enumerator.MoveNext())
        {
            GraphicHeaderIconItemView item = enumerator.Current.Value;
            if (item != null)
            {
                item.Dispose();
                item = null;
            }
        }
        _showItemDic.Clear();
        for (int i = 0; i < _attriItemViewList.Count; i++)
        {
            _attriItemViewList[i].SetActive(false);
        }
        _attriItemViewList.Clear();
    }
}
