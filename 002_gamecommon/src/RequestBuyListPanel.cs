/*
 * Drives the request-buy view: a left column of category buttons, a right side that shows either a
 * subcategory grid or a paged, filterable wanted list, and a buy button. A category with subtype 0
 * asks RequestBuyControl for page 1 of the wanted list straight away. Any other subtype first
 * requests its subcategory list, and picking a subcategory then requests that subcategory's wanted
 * list. Server replies arrive as EventManager events, which refill the scroll views from
 * RequestBuyModel. Rank, quality and star filters live in static RequestBuyModel fields, are reset
 * on every category click and are sent with every list request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;
using BRIBETEC.UI;
using BRIBETEC.Base;
using BRIBETEC.Base.Utils;

public class RequestBuyListPanel : BaseSubView
{
    private GameObject _leftPanel;
    private GameObject _btnScrollRoot;
    private GameObject _btnTemplateGo;
    private UIScrollView _btnScrollView;
    /// <summary>
    /// Left-column button that is currently selected. Null means none is selected, and
    /// UpdateLeftPanel then selects the first button.
    /// </summary>
    private RequestBuyBtnItem _curBtnItem;

    private GameObject _rightPanel;

    private GameObject _subTypePanel;
    private UISimpleScrollView _subTypeScrollView;
    private GameObject _subTypeItemTemplateGo;

    private GameObject _contentPanel;
    private GameObject _equipSplitGo;
    private GameObject _detailScrollRoot;
    private UIScrollView _detailScrollView;
    private GameObject _detailItemTemplateGo;
    /// <summary>
    /// Wanted-list row that was clicked last. The buy button refuses to go on while this is null,
    /// and a list refresh clears it once its key is no longer in the model.
    /// </summary>
    private RequestBuyDetailItem _curDetailItem;

    private Button _buyBtn;
    
    private GameObject _selectRankPanel;
    private GameObject _selectQualityPanel;
    private GameObject _selectStarPanel;
    private ButtonHelper _btnRank;
    private ButtonHelper _btnQuality;
    private ButtonHelper _btnStar;
    private GameObject _filterPanel;
    private GameObject _filterMask;

    /// <summary>
    /// Subtype sent with every wanted-list request. A category click sets it to the left button's
    /// subtype, and a later subcategory click replaces it with that subcategory's SubType2.
    /// </summary>
    private int _requestBuySubType = 0;
    private RequestBuyModel _requestBuyModel;
    private RequestBuyControl _requestBuyControl;

    public RequestBuyListPanel(GameObject go) : base(go)
    {
    }

    protected override void InitView()
    {
        _leftPanel = UGUITools.Find(_gameObject, "leftPanel");
        _btnScrollRoot = UGUITools.Find(_leftPanel, "scroll");
        _btnTemplateGo = UGUITools.Find(_leftPanel, "scroll/item");
        _btnTemplateGo.SetActive(false);
        _btnScrollView = new UIScrollView(_btnScrollRoot, _btnTemplateGo, "RequestBuyBtnItem", 230, 450);
        _btnScrollView.SetSpacing(0, 2);
        _btnScrollView.SetDir(UIScrollViewScrollType.Vertical);
        _btnScrollView.SetItemClickCallBack(OnClickBtnItem);
        _btnScrollView.SetScrollChangeCallBack(OnBtnItemScrollChange);

        _rightPanel = UGUITools.Find(_gameObject, "rightPanel");
        _subTypePanel = UGUITools.Find(_rightPanel, "subTypePanel");
        _subTypeItemTemplateGo = UGUITools.Find(_subTypePanel, "item");
        Util.SetActiveExt(_subTypeItemTemplateGo, false);
        _subTypeScrollView = new UISimpleScrollView(_subTypePanel, _subTypeItemTemplateGo, "RequestBuySelectItem", 723, 440);
        _subTypeScrollView.SetDir(UIScrollViewScrollType.Vertical);
        _subTypeScrollView.SetSpacing(10, 5);
        _subTypeScrollView.SetItemClickCallBack(OnClickSelectItem);

        _contentPanel = UGUITools.Find(_rightPanel, "contentPanel");
        _equipSplitGo = UGUITools.Find(_contentPanel, "bg/textEquip");
        _detailScrollRoot = UGUITools.Find(_contentPanel, "scroll");
        _detailItemTemplateGo = UGUITools.Find(_detailScrollRoot, "item");
        Util.SetActiveExt(_detailItemTemplateGo, false);
        _detailScrollView = new UIScrollView(_detailScrollRoot, _detailItemTemplateGo, "RequestBuyDetailItem", 712, 382);
        _detailScrollView.SetSpacing(0, 5);
        _detailScrollView.SetDir(UIScrollViewScrollType.Vertical);
        _detailScrollView.SetItemClickCallBack(OnClickDetailItem);
        _detailScrollView.SetScrollChangeCallBack(OnDetailItemScrollChange);
        
        _filterPanel = UGUITools.Find(_contentPanel, "filterPanel");
        _filterMask = UGUITools.Find(_filterPanel, "mask");
        Util.SetActiveExt(_filterMask, false);
        // The mask is shown behind whichever dropdown is open, so a click outside the dropdown
        // closes all three and hides the mask. The lambda reads the panel fields only when
        // clicked, so it is enough that they are assigned on the following lines.
        UIUtil.SetClickFunc(_filterMask, g =>
        {
            Util.SetActiveExt(_selectRankPanel, false);
            Util.SetActiveExt(_selectQualityPanel, false);
            Util.SetActiveExt(_selectStarPanel, false);
            Util.SetActiveExt(_filterMask, false);
        });
        _selectRankPanel = UGUITools.Find(_contentPanel, "filterPanel/levelSelectPanel");
        _selectQualityPanel = UGUITools.Find(_contentPanel, "filterPanel/qualitySelectPanel");
        _selectStarPanel = UGUITools.Find(_contentPanel, "filterPanel/starSelectPanel");
        _btnRank = new ButtonHelper(UGUITools.Find(_contentPanel, "filterPanel/btnLevel"));
        // Each filter button toggles its own dropdown, makes the mask follow that dropdown's new
        // state and closes the other two, so opening one dropdown shuts the others.
        _btnRank.SetClickEvent(() =>
        {
            Util.SetActiveExt(_selectRankPanel, !_selectRankPanel.activeSelf);
            Util.SetActiveExt(_filterMask, _selectRankPanel.activeSelf);
            Util.SetActiveExt(_selectQualityPanel, false);
            Util.SetActiveExt(_selectStarPanel, false);
        });

        _btnQuality = new ButtonHelper(UGUITools.Find(_contentPanel, "filterPanel/btnQuality"));
        _btnQuality.SetClickEvent(() =>
        {
            Util.SetActiveExt(_selectRankPanel, false);
            Util.SetActiveExt(_selectQualityPanel, !_selectQualityPanel.activeSelf);
            Util.SetActiveExt(_filterMask, _selectQualityPanel.activeSelf);
            Util.SetActiveExt(_selectStarPanel, false);
        });

        _btnStar = new ButtonHelper(UGUITools.Find(_contentPanel, "filterPanel/btnStar"));
        _btnStar.SetClickEvent(() =>
        {
            Util.SetActiveExt(_selectRankPanel, false);
            Util.SetActiveExt(_selectQualityPanel, false);
            Util.SetActiveExt(_selectStarPanel, !_selectStarPanel.activeSelf);
            Util.SetActiveExt(_filterMask, _selectStarPanel.activeSelf);
        });
        InitRankPanel();
        InitQualityPanel();
        InitStarPanel();

        _buyBtn = UGUITools.GetComponent<Button>(_contentPanel, "buyBtn");
        _buyBtn.onClick.AddListener(() =>
        {
            // Two checks guard the purchase. A row must have been clicked, and its key in
            // RequestBuyModel.SelectDetailKey must still be found in the model's current sync
            // list, which may have been refreshed since the click.
            if (_curDetailItem == null)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1002203));
                return;
            }
            var data = _requestBuyModel.GetRequestBuySyncList().Find(d => Equals(d.key, RequestBuyModel.SelectDetailKey));
            if (data == null)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1002203));
                return;
            }
            // A nonzero CheckSellState result for this item and quantity blocks the sale with tip
            // 16043. Only a zero result opens the confirmation window, which gets item id,
            // quantity, price and key in that order.
            if (_requestBuyModel.CheckSellState(data.itemid, data.num) != 0)
            {
                QuickTips.ShowMsg(16043);
                return;
            }

            UIManager.Instance.ShowWnd<WndRequestBuyTip>(new object[]{data.itemid, data.num, data.price, data.key });
        });

        // Model and control are fetched last in InitView. The handlers set up above only read them
        // when invoked, which happens after initialisation.
        _requestBuyModel = ModelManager.Get<RequestBuyModel>();
        _requestBuyControl = ControlManager.Get<RequestBuyControl>();
    }

    /// <summary>
    /// Puts all three filters back to -1 and restores the default button captions from words
    /// 1002204, 1002205 and 1002206.
    /// </summary>
    private void ResteFilters()
    {
        RequestBuyModel.FilterRank = -1;
        RequestBuyModel.FilterQuality = -1;
        RequestBuyModel.FilterStar = -1;
        _btnRank.SetName(LanguageManager.GetWord(1002204));
        _btnQuality.SetName(LanguageManager.GetWord(1002205));
        _btnStar.SetName(LanguageManager.GetWord(1002206));
    }

    /// <summary>
    /// Requests page 1 of the wanted list for the current _requestBuySubType with the current
    /// filters. Every dropdown choice calls this, so the list restarts from its first page after
    /// each choice.
    /// </summary>
    private void FilterChange()
    {
        int quality = RequestBuyModel.FilterQuality;
        int rank = RequestBuyModel.FilterRank;
        int star = RequestBuyModel.FilterStar;
        _requestBuyControl.RequestStallWantedList(_requestBuySubType, 1, quality, rank, star);
    }

    private void InitRankPanel()
    {
        // StringUtil turns const config 8007 into rows of comma-separated strings. In each row
        // vo[0] is the numeric filter value and vo[1] the label; a row ["3", "Label"] sets
        // FilterRank to 3 and captions the button "Label". Convert.ToInt32 throws if the first
        // field is not an integer.
        var rankList = StringUtil.FormatStr22DList(ConfigManager.GetConfig<ConfigConstconfig>(8007).ConstList, null, ',');
        Dictionary<Transform, FilterItem> showItemDic = new Dictionary<Transform, FilterItem>();
        GameObject scrollRoot = UnityUtils.Search(_selectRankPanel, "ScrollView");
        GridScroller scroller = scrollRoot.AddComponent<GridScroller>();
        scroller.MoveType = UIPageViewScrollType.Vertical;
        scroller._itemPrefab = UnityUtils.SearchIncludeChildren(scrollRoot, "item");
        scroller._grid = UnityUtils.Search<RectTransform>(scrollRoot, "grid");
        // GridScroller reuses item transforms, so the dictionary wraps each transform in a
        // FilterItem only once. The label and OnClick are reassigned on every bind, so the closure
        // always captures the row now shown at that transform.
        scroller.Init((trans, index) =>
        {
            if (!showItemDic.ContainsKey(trans))
            {
                var item = new FilterItem(trans.gameObject);
                showItemDic.Add(trans, item);
            }
            List<string> vo = rankList[index];
            FilterItem filter = showItemDic[trans];
            filter.SetData(vo[1]);
            filter.OnClick = filterItem =>
            {
                RequestBuyModel.FilterRank = Convert.ToInt32(vo[0]);
                _btnRank.SetName(vo[1]);
                _selectRankPanel.SetActive(false);
                Util.SetActiveExt(_filterMask, false);
                FilterChange();
            };

        }, rankList.Count);
    }
    
    private void InitQualityPanel()
    {
        // Built the same way as the rank dropdown, but reads const config 8008 and writes
        // FilterQuality.
        var qualityList = StringUtil.FormatStr22DList(ConfigManager.GetConfig<ConfigConstconfig>(8008).ConstList, null, ',');
        Dictionary<Transform, FilterItem> showItemDic = new Dictionary<Transform, FilterItem>();
        GameObject scrollRoot = UnityUtils.Search(_selectQualityPanel, "ScrollView");
        GridScroller scroller = scrollRoot.AddComponent<GridScroller>();
        scroller.MoveType = UIPageViewScrollType.Vertical;
        scroller._itemPrefab = UnityUtils.SearchIncludeChildren(scrollRoot, "item");
        scroller._grid = UnityUtils.Search<RectTransform>(scrollRoot, "grid");
        scroller.Init((trans, index) =>
        {
            if (!showItemDic.ContainsKey(trans))
            {
                var item = new FilterItem(trans.gameObject);
                showItemDic.Add(trans, item);
            }
            List<string> vo = qualityList[index];
            FilterItem filter = showItemDic[trans];
            filter.SetData(vo[1]);
            filter.OnClick = filterItem =>
            {
                RequestBuyModel.FilterQuality = Convert.ToInt32(vo[0]);
                _btnQuality.SetName(vo[1]);
                _selectQualityPanel.SetActive(false);
                Util.SetActiveExt(_filterMask, false);
                FilterChange();
            };

        }, qualityList.Count);
    }
    
    private void InitStarPanel()
    {
        // Built the same way again, reading const config 8009 and writing FilterStar.
        var starList = StringUtil.FormatStr22DList(ConfigManager.GetConfig<ConfigConstconfig>(8009).ConstList, null, ',');
        Dictionary<Transform, FilterItem> showItemDic = new Dictionary<Transform, FilterItem>();
        GameObject scrollRoot = UnityUtils.Search(_selectStarPanel, "ScrollView");
        GridScroller scroller = scrollRoot.AddComponent<GridScroller>();
        scroller.MoveType = UIPageViewScrollType.Vertical;
        scroller._itemPrefab = UnityUtils.SearchIncludeChildren(scrollRoot, "item");
        scroller._grid = UnityUtils.Search<RectTransform>(scrollRoot, "grid");
        scroller.Init((trans, index) =>
        {
            if (!showItemDic.ContainsKey(trans))
            {
                var item = new FilterItem(trans.gameObject);
                showItemDic.Add(trans, item);
            }
            List<string> vo = starList[index];
            FilterItem filter = showItemDic[trans];
            filter.SetData(vo[1]);
            filter.OnClick = filterItem =>
            {
                RequestBuyModel.FilterStar = Convert.ToInt32(vo[0]);
                _btnStar.SetName(vo[1]);
                _selectStarPanel.SetActive(false);
                Util.SetActiveExt(_filterMask, false);
                FilterChange();
            };

        }, starList.Count);
    }

    /// <summary>
    /// Handler for OnRequestBuyListUpdate. It switches the right side from the subcategory grid to
    /// the wanted list and rebinds that list from the model's sync list.
    /// </summary>
    private void OnUpdateRequestDetailList(object obj = null)
    {
        Util.SetActiveExt(_subTypePanel, false);
        Util.SetActiveExt(_contentPanel, true);
        List<StallWantedItem> dataList = _requestBuyModel.GetRequestBuySyncList();
        _detailScrollView.SetDatas(dataList.Cast<object>().ToList(), true, false);
        
        // A kept selection whose key no longer exists in the model is dropped, so the buy button
        // will ask for a new choice.
        if (_curDetailItem != null && !_requestBuyModel.hasKey(_curDetailItem.GetDynamicData().key))
        {
            _curDetailItem = null;
        }

        // The first row is auto-selected only while the current page is 1 or lower. Loading later
        // pages leaves the user's selection in place.
        if (_requestBuyModel.CurRequestBuySyncPage <= 1)
        {
            _detailScrollView.SetSelectFirst();
        }
    }
    
    /// <summary>
    /// Tells every row the detail scroll view currently shows to redraw its selection state after
    /// SelectDetailKey has changed.
    /// </summary>
    private void UpdateDetailSelect()
    {
        Dictionary<Transform, UIScrollItem> showItems = _detailScrollView.GetShowItemDic();
        var enumerator = showItems.GetEnumerator();
        while (enumerator.MoveNext())
        {
            RequestBuyDetailItem item = enumerator.Current.Value as RequestBuyDetailItem;
            item.UpdateSelect();
        }
    }

    /// <summary>
    /// Handler for OnReqeustBuySelectTypeListUpdate. It takes the subcategory data for the selected
    /// left button and shows it in ascending subtype order.
    /// </summary>
    private void UpdateSelectTypeList(object obj = null)
    {
        List<StallWantedTypeData> dataList = _requestBuyModel.GetRequestBuyTypeDynamicData(_curBtnItem.GetSubType());

        // 排个序
        dataList.Sort((data1, data2) =>
        {
            return data1.subtype.CompareTo(data2.subtype);
        });
        _subTypeScrollView.SetDatas(dataList.Cast<object>().ToList());
    }

    /// <summary>
    /// Called from OnVisible and undone in OnInvisible, so both lists must name the same handlers.
    /// OnClickBtnItem is reached both from the left scroll view's click callback and from the
    /// OnRequestBuySelectItemClicked event.
    /// </summary>
    private void AddListener()
    {
        EventManager.Regist(EventEnum.OnReqeustBuySelectTypeListUpdate, UpdateSelectTypeList);
        EventManager.Regist(EventEnum.OnRequestBuySelectItemClicked, OnClickBtnItem);
        EventManager.Regist(EventEnum.OnRequestBuyListUpdate, OnUpdateRequestDetailList);
        EventManager.Regist(EventEnum.OnRequestBuyHolyItemEntranceUpdate, UpdateLeftPanel);
        EventManager.Regist(EventEnum.OnChangeMyLevel, UpdateLeftPanel);
    }

    private void RemoveListener()
    {
        EventManager.UnRegist(EventEnum.OnReqeustBuySelectTypeListUpdate, UpdateSelectTypeList);
        EventManager.UnRegist(EventEnum.OnRequestBuySelectItemClicked, OnClickBtnItem);
        EventManager.UnRegist(EventEnum.OnRequestBuyListUpdate, OnUpdateRequestDetailList);
        EventManager.UnRegist(EventEnum.OnRequestBuyHolyItemEntranceUpdate, UpdateLeftPanel);
        EventManager.UnRegist(EventEnum.OnChangeMyLevel, UpdateLeftPanel);
    }
    
    // 圣装开放view显示
    private bool IsCanShowHolyEquipEntrance()
    {
        return ModelManager.Get<HolyEquipModel>().IsHolyEquipOpen();
    }

    /// <summary>
    /// Rebuilds the left column from the model's type list and drops key 110 while HolyEquipModel
    /// reports it closed. Runs when the view becomes visible, when the player's level changes and
    /// when the holy-equip entrance is updated.
    /// </summary>
    private void UpdateLeftPanel(object obj = null)
    {
        Dictionary<int, string> data = _requestBuyModel.GetRequestBuyTypeList();
        Dictionary<int, string> newData = new Dictionary<int, string>();
        var enumerator = data.GetEnumerator();
        while (enumerator.MoveNext())
        {
            var value = enumerator.Current;
            if (value.Key == 110)
            {
                // 圣装暂时未开放
                if (!IsCanShowHolyEquipEntrance())
                {
                    continue;
                }
                newData.Add(enumerator.Current.Key, enumerator.Current.Value);
            }
            else
            {
                newData.Add(enumerator.Current.Key, enumerator.Current.Value);
            }
        }
        _btnScrollView.SetDatas(newData.Cast<object>().ToList(), false, false);
        
        // Auto-selects only when nothing is selected yet, so the refresh that OnClickBtnItem
        // triggers for type 110 keeps the current button.
        if (_curBtnItem == null)
        {
            _btnScrollView.SetSelectFirst();
        }
    }

    protected override void OnVisible()
    {
        AddListener();
        UpdateLeftPanel();
    }

    /// <summary>
    /// Clearing _curBtnItem here makes the next OnVisible select the first button again.
    /// </summary>
    protected override void OnInvisible()
    {
        RemoveListener();
        if (_curBtnItem != null)
        {
            _curBtnItem.IsSelect = false;
            _curBtnItem = null;
        }
    }

    /// <summary>
    /// Ignores any argument that is not a RequestBuyBtnItem. Otherwise it moves the highlight to
    /// the clicked button and stores its subtype here and in
    /// RequestBuyModel.CurrentSelectRequestType. Filters are reset before the request, so this
    /// first request sends -1 for quality, rank and star.
    /// </summary>
    private void OnClickBtnItem(object obj)
    {
        var tmpBtnItem = obj as RequestBuyBtnItem;
        if (tmpBtnItem == null)
        {
            return;
        }

        if (_curBtnItem != null)
        {
            _curBtnItem.IsSelect = false;
        }

        _curBtnItem = tmpBtnItem;
        _curBtnItem.IsSelect = true;
        _requestBuySubType = _curBtnItem.GetSubType();
        RequestBuyModel.CurrentSelectRequestType = _requestBuySubType;
        ResteFilters();
        // Subtype 0 goes straight to the wanted list; any other subtype shows the subcategory grid
        // until a subcategory is picked. The model's IsCanShowFilterPanel decides, per subtype,
        // whether the filter bar and its equipment separator are shown.
        Util.SetActiveExt(_subTypePanel, tmpBtnItem.GetSubType() != 0);
        Util.SetActiveExt(_contentPanel, tmpBtnItem.GetSubType() == 0);
        Util.SetActiveExt(_equipSplitGo, _requestBuyModel.IsCanShowFilterPanel(tmpBtnItem.GetSubType()));
        Util.SetActiveExt(_filterPanel, _requestBuyModel.IsCanShowFilterPanel(tmpBtnItem.GetSubType()));
        if (_requestBuySubType == 0)
        {
            int quality = RequestBuyModel.FilterQuality;
            int rank = RequestBuyModel.FilterRank;
            int star = RequestBuyModel.FilterStar;
            _requestBuyControl.RequestStallWantedList(_requestBuySubType, 1, quality, rank, star);
        }
        else
        {
            _requestBuyControl.RequestStallWantedTypeList(tmpBtnItem.GetSubType());
        }

        // For type 110 the left column is redrawn after the model call. _curBtnItem is already set
        // at this point, so the redraw does not reselect the first button.
        if (_requestBuySubType == 110)
        {
            // 清除圣装红点更新
            _requestBuyModel.SetClickHolyEquipItem();
            // 刷新左侧view
            UpdateLeftPanel();
        }
    }

    /// <summary>
    /// A subcategory whose num is zero or less shows tip 16049 and requests nothing. Otherwise its
    /// SubType2 becomes the subtype for this request and for later page requests.
    /// </summary>
    private void OnClickSelectItem(object obj)
    {
        RequestBuySelectItem selectItem = obj as RequestBuySelectItem;
        if (selectItem == null)
        {
            return;
        }

        if (selectItem.GetDynamicData().num <= 0)
        {
            QuickTips.ShowMsg(16049);
            return;
        }

        _requestBuySubType = selectItem.GetSubType2();
        int quality = RequestBuyModel.FilterQuality;
        int rank = RequestBuyModel.FilterRank;
        int star = RequestBuyModel.FilterStar;
        _requestBuyControl.RequestStallWantedList(_requestBuySubType, 1, quality, rank, star);
    }

    /// <summary>
    /// Remembers the clicked row for the buy button and publishes its key through
    /// RequestBuyModel.SelectDetailKey before the visible highlights are refreshed.
    /// </summary>
    private void OnClickDetailItem(object obj)
    {
        var tmpDetailItem = obj as RequestBuyDetailItem;
        if (tmpDetailItem == null)
        {
            return;
        }

        _curDetailItem = tmpDetailItem;
        RequestBuyModel.SelectDetailKey = tmpDetailItem.GetDynamicData().key;
        UpdateDetailSelect();
    }

    /// <summary>
    /// Loads the next page once the scroll view binds one of the last three rows and more pages
    /// remain. With 20 rows loaded, index 17, 18 or 19 passes index &gt; 16; if the current page is
    /// 2 of 5, page 3 is requested.
    /// </summary>
    private void OnDetailItemScrollChange(Transform trans, int index)
    {
        List<StallWantedItem> dataList = _requestBuyModel.GetRequestBuySyncList();
        if (index > dataList.Count - 4 && _requestBuyModel.CurRequestBuySyncPage < _requestBuyModel.CurRquestBuySyncMaxPage)
        {
            int curPage = _requestBuyModel.CurRequestBuySyncPage + 1;
            if (_requestBuySubType == 0)
            {
                int filterQuality = RequestBuyModel.FilterQuality;
                int filterRank = RequestBuyModel.FilterRank;
                int filterStar = RequestBuyModel.FilterStar;
                _requestBuyControl.RequestStallWantedList(_requestBuySubType, curPage, filterQuality, filterRank, filterStar);
            }
            else
            {
                // Subcategory lists are paged with the same filter values as their first page.
                _requestBuyControl.RequestStallWantedList(_requestBuySubType, curPage, RequestBuyModel.FilterQuality, RequestBuyModel.FilterRank, RequestBuyModel.FilterStar);
            }
        }
    }

    private void OnBtnItemScrollChange(Transform trans, int index)
    {

    }

    public override void OnDispose()
    {
        _btnScrollView.Dispose();
        base.OnDispose();
    }
}
