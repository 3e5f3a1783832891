/*
 * Runs a buy-request screen: a left list of categories and, on the right, one of three panels: the
 * player's own requests, a second-level type picker, or an operate panel where an item, quantity
 * and total price are chosen and submitted. InitView finds the UI nodes, builds the lists and
 * wires every button. OnVisible registers events and fills the left list. A left click either asks
 * the control for the player's own list (key 9999) or fills the type picker. A type click fills
 * the filter list, and a filter click loads the default quantity and price that the request button
 * later sends. UpdateLeftPanel and the click handlers use _requestBuyModel and _requestBuyControl,
 * which InitView assigns last, so InitView must have run before any of them.
 */
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;
using BRIBETEC.Linq;
using System.Collections.Generic;
using System;


/// <summary>
/// 新求购主内容
/// </summary>
public class RequestBuyOperatePanel : BaseSubView
{
    /* 求购参数 */
    private int _requestNum;
    /// <summary>
    /// Unit price from the model; it is only used to seed the total as quantity times unit price
    /// when a filter item is clicked.
    /// </summary>
    private int _requestDefaultPrice;
    /// <summary>
    /// Total sent with the request and checked against owned currency. It is set on a filter click
    /// or from the price keyboard, and the add and reduce buttons leave it unchanged.
    /// </summary>
    private int _requestTotalPrice;
    /// <summary>
    /// Id of the chosen filter item. For equipment it is turned into an assign id using the quality
    /// and star filters before sending.
    /// </summary>
    private int _requestId;
    /// <summary>
    /// Currency type taken from the filter item's base data, passed to BagModel.NumOwn before a
    /// request is sent.
    /// </summary>
    private int _requestMoneyType;

    /* ViewModel */
    private RequestBuyModel _requestBuyModel;
    /// <summary>
    /// Control that sends the add, cancel and self-list requests to the server side.
    /// </summary>
    private RequestBuyControl _requestBuyControl;
    /// <summary>
    /// Null means nothing is chosen, and the request button then shows a tip instead of sending.
    /// </summary>
    private RequestBuyFilterItem _curFilterItem;

    /*左侧*/
    private GameObject _leftPanel;
    private GameObject _btnScrollRoot;
    private GameObject _btnTemplateGo;
    private UIScrollView _btnScrollView;
    /// <summary>
    /// Highlighted left button; each new selection clears the IsSelect flag on the previous one
    /// first.
    /// </summary>
    private RequestOperateBtnItem _curBtnItem;

    /*右侧*/
    private GameObject _rightPanel;

    /**我的求购*/
    private GameObject _myRequestBuyPanel;
    private ButtonHelper _reRequestBuyBtn;
    private ButtonHelper _cancelRequestBuyBtn;
    private GameObject _detailScrollRoot;
    private UIScrollView _detailScrollView;
    private GameObject _detailItemTemplateGo;
    /// <summary>
    /// Chosen entry in the player's own list. It is reset to null on every list refresh, so the
    /// re-request and cancel buttons need a fresh pick.
    /// </summary>
    private RequestBuyDetailItem _curDetailItem;


    /*操作面板*/
    private GameObject _operatePanel;
    private GameObject _filterScrollRoot;
    private UIScrollView _filterScrollView;
    private GameObject _filterItemTemplateGo;
    private InputFieldII _searchInput;
    private UnityEngine.UI.Button _searchBtn;

    /*操作下专属子面板*/
    private GameObject _subTypePanel;
    private UISimpleScrollView _subTypeScrollView;
    private GameObject _subTypeItemTemplateGo;
    
    /*求购面板*/
    private GameObject _requestPanel;
    
    /// <summary>
    /// Quality and star dropdowns, shown only when the chosen item is equipment.
    /// </summary>
    private GameObject _filterPanel;
    /// <summary>
    /// Full-area mask under an open dropdown; a click on it closes both dropdowns.
    /// </summary>
    private GameObject _filterMask;
    private GameObject _selectQualityPanel;
    private GameObject _selectStarPanel;
    private ButtonHelper _btnQuality;
    private ButtonHelper _btnStar;
    
    private GameObject _addBtnGo;
    private GameObject _reduceBtnGo;
    private ButtonHelper _requestBtn;
    private Text _numText,_totalPriceText;

    /// <summary>
    /// Cached left-list source, built on the first UpdateLeftPanel call from the model plus the
    /// 9999 "my requests" entry.
    /// </summary>
    private Dictionary<int, string> _requestBuyTypeDic = new Dictionary<int, string>();
    /// <summary>
    /// Rebuilt on every UpdateLeftPanel call from the cache, leaving out key 110 while the holy
    /// equipment check fails.
    /// </summary>
    private Dictionary<int, string> _tempTypeList = new Dictionary<int, string>();
    public RequestBuyOperatePanel(GameObject go)
        : base(go)
    { }

    /// <summary>
    /// 视图初始化
    /// </summary>
    protected override void InitView()
    {
        _leftPanel = UGUITools.Find(_gameObject, "leftPanel");

        _btnScrollRoot = UGUITools.Find(_leftPanel, "scroll");
        _btnTemplateGo = UGUITools.Find(_leftPanel, "scroll/item");
        // Template hidden so that only the clones made by the scroll view appear.
        _btnTemplateGo.SetActive(false);
        _btnScrollView = new UIScrollView(_btnScrollRoot, _btnTemplateGo, "RequestOperateBtnItem", 230, 450);
        _btnScrollView.SetSpacing(0, 2);
        _btnScrollView.SetDir(UIScrollViewScrollType.Vertical);
        // The same handler is also registered for OnRequestBuySelectItemClicked in AddListener.
        _btnScrollView.SetItemClickCallBack(OnClickBtnItem);
        _btnScrollView.SetScrollChangeCallBack(OnBtnItemScrollChange);

        _rightPanel = UGUITools.Find(_gameObject, "rightPanel");

        //我的求购
        _myRequestBuyPanel = UGUITools.Find(_rightPanel, "myRequestBuyPanel");

        _detailScrollRoot = UGUITools.Find(_myRequestBuyPanel, "scroll");
        _detailItemTemplateGo = UGUITools.Find(_detailScrollRoot, "item");
        Util.SetActiveExt(_detailItemTemplateGo, false);
        _detailScrollView = new UIScrollView(_detailScrollRoot, _detailItemTemplateGo, "RequestBuyDetailItem", 712, 382);
        _detailScrollView.SetSpacing(0, 5);
        _detailScrollView.SetDir(UIScrollViewScrollType.Vertical);
        _detailScrollView.SetItemClickCallBack(OnClickDetailItem);
        _detailScrollView.SetScrollChangeCallBack(OnDetailItemScrollChange);

        _reRequestBuyBtn = new ButtonHelper(UGUITools.Find(_myRequestBuyPanel, "reBtn"));
        // Re-request: cancels the chosen entry, then jumps the operate panel to the same item id
        // so it can be requested again.
        _reRequestBuyBtn.SetClickEvent(()=>
        {
            // Guards both buttons, since _curDetailItem becomes null after every list update.
            if (_curDetailItem == null)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1002207));
                return;
            }
            _requestBuyControl.RequestCancelStallWanted(_curDetailItem.GetDynamicData().key);
            SelectByRequestId(_curDetailItem.GetDynamicData().itemid);
        });

        _cancelRequestBuyBtn = new ButtonHelper(UGUITools.Find(_myRequestBuyPanel, "cancelBtn"));
        _cancelRequestBuyBtn.SetClickEvent(() =>
        {
            if (_curDetailItem == null)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1002207));
                return;
            }
            _requestBuyControl.RequestCancelStallWanted(_curDetailItem.GetDynamicData().key);
        });

        //求购面板
        _operatePanel = UGUITools.Find(_rightPanel, "operatePanel");

        _filterScrollRoot = UGUITools.Find(_operatePanel, "scroll");
        _filterItemTemplateGo = UGUITools.Find(_filterScrollRoot, "item");
        Util.SetActiveExt(_filterItemTemplateGo, false);
        _filterScrollView = new UIScrollView(_filterScrollRoot, _filterItemTemplateGo, "RequestBuyFilterItem", 334, 438);
        _filterScrollView.SetSpacing(0, 5);
        _filterScrollView.SetDir(UIScrollViewScrollType.Vertical);
        _filterScrollView.SetItemClickCallBack(OnClickFilterItem);

        // Adds the InputFieldII component if it is missing and wires its text and placeholder; the
        // query is capped at 5 characters.
        _searchInput = UGUITools.AddMissingComponent<InputFieldII>(UGUITools.Find(_operatePanel, "InputField"));
        _searchInput.textComponent = UGUITools.GetComponent<Text>(_operatePanel, "InputField/Text");
        _searchInput.placeholder = UGUITools.GetComponent<Text>(_operatePanel, "InputField/Placeholder");
        _searchInput.textComponent.raycastTarget = true;
        _searchInput.placeholder.raycastTarget = true;
        _searchInput.characterLimit = 5;

        _searchBtn = UGUITools.GetComponent<UnityEngine.UI.Button>(_operatePanel, "searchBtn");
        _searchBtn.onClick.AddListener(() =>
        {
            // Trimmed, so input of only spaces counts as empty and shows tip 16044.
            var str = _searchInput.text.Trim();
            if (string.IsNullOrEmpty(str))
            {
                QuickTips.ShowMsg(16044);
                return;
            }
            var datas = _requestBuyModel.GetCanShowListByStr(str);
            // Search results replace the filter list. An empty result also drops the current
            // choice and grays the request button.
            _filterScrollView.SetDatas(datas.Cast<object>().ToList());
            if (datas.Count <= 0)
            {
                QuickTips.ShowMsg(16045);
                _curFilterItem = null;
                _requestBtn.SetGray(true);
            }
            else
            {
                // Only ungrays the button; it does not choose an item, and the button's own null
                // check still applies.
                _requestBtn.SetGray(false);
            }
        });
        //次级列表
        _subTypePanel = UGUITools.Find(_rightPanel, "subTypePanel");
        _subTypeItemTemplateGo = UGUITools.Find(_subTypePanel, "subTypeScroll/item");
        Util.SetActiveExt(_subTypeItemTemplateGo, false);
        // The second-level types use the simpler scroll view, whose clicks open the operate panel
        // through OnClickSelectItem.
        _subTypeScrollView = new UISimpleScrollView(UGUITools.Find(_subTypePanel, "subTypeScroll"), _subTypeItemTemplateGo, "RequestBuySelectItemEx", 723, 440);
        _subTypeScrollView.SetDir(UIScrollViewScrollType.Vertical);
        _subTypeScrollView.SetSpacing(5, 5);
        _subTypeScrollView.SetItemClickCallBack(OnClickSelectItem);

        //求购部分
        _requestPanel = UGUITools.Find(_operatePanel, "requestPanel");

        //筛选部分
        _filterPanel = UGUITools.Find(_requestPanel, "filterPanel");
        _filterMask = UGUITools.Find(_filterPanel, "mask");
        Util.SetActiveExt(_filterMask, false);
        // A click on the mask closes both dropdowns and hides the mask itself.
        UIUtil.SetClickFunc(_filterMask, g=>
        {
            Util.SetActiveExt(_selectQualityPanel, false);
            Util.SetActiveExt(_selectStarPanel, false);
            Util.SetActiveExt(_filterMask, false);
        });

        _selectQualityPanel = UGUITools.Find(_filterPanel, "qualitySelectPanel");
        _selectStarPanel = UGUITools.Find(_filterPanel, "starSelectPanel");

        //指定装备部分
        _btnQuality = new ButtonHelper(UGUITools.Find(_filterPanel, "qualityBtn"));
        _btnQuality.SetClickEvent(()=>
        {
            // Toggles the quality dropdown, makes the mask follow its new state and closes the
            // star dropdown, so at most one is open.
            Util.SetActiveExt(_selectQualityPanel, !_selectQualityPanel.activeSelf);
            Util.SetActiveExt(_filterMask, _selectQualityPanel.activeSelf);
            Util.SetActiveExt(_selectStarPanel, false);
        });
        _btnStar = new ButtonHelper(UGUITools.Find(_filterPanel, "starBtn"));
        // Mirror of the quality button with the roles of the two dropdowns swapped.
        _btnStar.SetClickEvent(() =>
        {
            Util.SetActiveExt(_selectStarPanel, !_selectStarPanel.activeSelf);
            Util.SetActiveExt(_filterMask, _selectStarPanel.activeSelf);
            Util.SetActiveExt(_selectQualityPanel, false);
        });
        
        //数量部分
        _addBtnGo = UGUITools.Find(_requestPanel, "numPanel/addBtn");
        UIButton.Get(_addBtnGo)._onClick = g =>
        {
            // Capped at 99: 99 goes to 100 and is set back to 99.
            _requestNum++;
            if (_requestNum > 99)
            {
                _requestNum = 99;
            }
            _numText.text = _requestNum.ToString();
        };
        _reduceBtnGo = UGUITools.Find(_requestPanel, "numPanel/reduceBtn");
        UIButton.Get(_reduceBtnGo)._onClick = g =>
        {
            // Never below 1: 1 goes to 0 and is set back to 1.
            _requestNum--;
            if (_requestNum <= 0)
            {
                _requestNum = 1;
            }
            _numText.text = _requestNum.ToString();
        };
        _requestBtn = new ButtonHelper(UGUITools.Find(_requestPanel, "requestBtn"));
        // Sending needs a chosen item and at least _requestTotalPrice of the item's currency;
        // otherwise a tip is shown and nothing is sent.
        _requestBtn.SetClickEvent(()=>
        {
            if (_curFilterItem == null)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1002208));
                return;
            }
            var ownNum = BagModel.NumOwn(_requestMoneyType);
            if (ownNum < _requestTotalPrice)
            {
                QuickTips.ShowMsg(16048);
                return;
            }
            if (ItemUtil.CheckIsEquip(_requestId, ItemEnum.Equip))
            {
                // Equipment is requested by an assign id that the model resolves from the item id
                // and the static quality and star filters set by the dropdowns.
                var assignId = _requestBuyModel.GetAssignIdBy(_requestId, RequestBuyModel.RequestBuyFilterQaulity, RequestBuyModel.RequestBuyFilterStar);
                _requestBuyControl.RequestAddStallWantedItem(assignId, _requestNum, _requestTotalPrice);
            }
            else
            {
                _requestBuyControl.RequestAddStallWantedItem(_requestId, _requestNum, _requestTotalPrice);
            }
        });
        // Assigned after the handlers above, which only read it when they fire.
        _numText = UGUITools.GetComponent<Text>(_requestPanel, "numPanel/numText");
        UIUtil.SetClickFunc(_numText.gameObject, t =>
        {
            var rectTrans = _numText.rectTransform;
            Vector3 pos = rectTrans.anchoredPosition;
            // The keyboard is placed 175 left of and 280 above the quantity text's anchored
            // position.
            pos.x -= 175;
            pos.y += 280;
            // Two digits allow at most 99, the same cap as the add button. A 0 entry becomes 1.
            UIManager.Instance.GetWndIntance<WndNumKeyboard>().Show(pos, characterLimit:2, okCallback:(num)=>
            {
                if (num == 0)
                {
                    num = 1;
                }
                _requestNum = num;
                _numText.text = _requestNum.ToString();
                UIManager.Instance.HideWnd<WndNumKeyboard>();
            });
        });

        _totalPriceText = UGUITools.GetComponent<Text>(_requestPanel, "moneyPanel/numText");
        UIUtil.SetClickFunc(_totalPriceText.gameObject, t =>
        {
            // Also placed from _numText's position, so both keyboards open in the same spot.
            var rectTrans = _numText.rectTransform;
            Vector3 pos = rectTrans.anchoredPosition;
            pos.x -= 175;
            pos.y += 280;
            // Up to six digits. A 0 entry becomes 1; the quantity is not changed by this.
            UIManager.Instance.GetWndIntance<WndNumKeyboard>().Show(pos, characterLimit:6, okCallback:(num) =>
            {
                if (num == 0)
                {
                    num = 1;
                }
                _requestTotalPrice = num;
                _totalPriceText.text = _requestTotalPrice.ToString();
                UIManager.Instance.HideWnd<WndNumKeyboard>();
            });
        });

        // These need _selectQualityPanel, _selectStarPanel, _btnQuality, _btnStar and _filterMask,
        // all found above.
        InitQualityPanel();
        InitStarPanel();

        var descText = UGUITools.GetComponent<Text>(_requestPanel, "desc");
        descText.text = LanguageManager.GetWord(16047);
        var totalTipText = UGUITools.GetComponent<Text>(_requestPanel, "moneyPanel/tip");
        totalTipText.text = LanguageManager.GetWord(16046);

        // Fetched last; the handlers wired above read them only when they fire.
        _requestBuyModel = ModelManager.Get<RequestBuyModel>();
        _requestBuyControl = ControlManager.Get<RequestBuyControl>();
    }

    /// <summary>
    /// Builds the quality dropdown from const config 8016, split by commas into rows. Each row
    /// gives an int id in element 0 and a label in element 1.
    /// </summary>
    private void InitQualityPanel()
    {
        var qualityList = StringUtil.FormatStr22DList(
            ConfigManager.GetConfig<ConfigConstconfig>(8016).ConstList, null, ',');

        var showItemDic = new Dictionary<Transform, FilterItem>();
        // The GridScroller added here recycles item transforms and calls the bind delegate with a
        // transform and a row index.
        GameObject scroll = _selectQualityPanel.Search("ScrollView");
        GridScroller gridScroller = scroll.AddComponent<GridScroller>();
        gridScroller.MoveType = UIPageViewScrollType.Vertical;
        gridScroller._itemPrefab = scroll.SearchIncludeChildren("item");
        gridScroller._grid = scroll.Search<RectTransform>("grid");
        gridScroller.Init(delegate (Transform trans, int index)
        {
            // One FilterItem wrapper is cached per transform, so recycled rows reuse their wrapper
            // instead of creating a new one.
            if (!showItemDic.ContainsKey(trans))
            {
                FilterItem tempScrollItem = new FilterItem(trans.gameObject);
                showItemDic.Add(trans, tempScrollItem);
            }
            var curItem = qualityList[index];
            var item = showItemDic[trans];
            item.SetData(curItem[1]);
            // Reassigned on every bind so the click uses the row now shown on this transform.
            item.OnClick = filterItem =>
            {
                // Stored on the model's static field, which the request button reads when
                // resolving an equipment assign id. A non-numeric element 0 makes Convert.ToInt32
                // throw.
                RequestBuyModel.RequestBuyFilterQaulity = Convert.ToInt32(curItem[0]);
                _btnQuality.SetName(curItem[1]);

                _selectQualityPanel.SetActive(false);
                Util.SetActiveExt(_filterMask, false);
            };
        }, qualityList.Count, Vector2.zero);

    }
    /// <summary>
    /// Same as InitQualityPanel, using const config 8017 and the static star filter.
    /// </summary>
    private void InitStarPanel()
    {
        var starList = StringUtil.FormatStr22DList(ConfigManager.GetConfig<ConfigConstconfig>(8017).ConstList, null, ',');
        var showItemDic = new Dictionary<Transform, FilterItem>();
        GameObject scroll = _selectStarPanel.Search("ScrollView");
        GridScroller gridScroller = scroll.AddComponent<GridScroller>();
        gridScroller.MoveType = UIPageViewScrollType.Vertical;
        gridScroller._itemPrefab = scroll.SearchIncludeChildren("item");
        gridScroller._grid = scroll.Search<RectTransform>("grid");
        gridScroller.Init(delegate (Transform trans, int index)
        {
            if (!showItemDic.ContainsKey(trans))
            {
                FilterItem tempScrollItem = new FilterItem(trans.gameObject);
                showItemDic.Add(trans, tempScrollItem);
            }
            var curItem = starList[index];
            var item = showItemDic[trans];
            item.SetData(curItem[1]);
            item.OnClick = filterItem =>
            {
                RequestBuyModel.RequestBuyFilterStar = Convert.ToInt32(curItem[0]);
                _btnStar.SetName(curItem[1]);

                _selectStarPanel.SetActive(false);
                Util.SetActiveExt(_filterMask, false);
            };
        }, starList.Count, Vector2.zero);
    }
    /// <summary>
    /// Stores the clicked entry and its key in the static SelectDetailKey, then redraws the
    /// highlight on the visible entries.
    /// </summary>
    private void OnClickDetailItem(object obj)
    {
        var item = obj as RequestBuyDetailItem;
        if (item == null)
        {
            return;
        }
        _curDetailItem = item;
        RequestBuyModel.SelectDetailKey = item.GetDynamicData().key;
        UpdateDetailSelect();
    }
    private void UpdateDetailSelect()
    {
        // Only the items now shown by the scroll view are updated.
        var dic = _detailScrollView.GetShowItemDic();
        foreach (var item in dic)
        {
            var showItem = item.Value as RequestBuyDetailItem;
            showItem.UpdateSelect();
        }
    }
    /// <summary>
    /// Scroll callbacks are registered with the lists but do nothing.
    /// </summary>
    private void OnDetailItemScrollChange(Transform trans, int index)
    {
        
    }

    private void OnBtnItemScrollChange(Transform trans, int index)
    {

    }

    /// <summary>
    /// 左侧按钮点击
    /// </summary>
    /// <param name="obj"></param>
    private void OnClickBtnItem(object obj)
    {
        // Events can call this with other objects; the as-cast then yields null and the click is
        // ignored.
        var item = obj as RequestOperateBtnItem;
        if (item == null)
        {
            return;
        }
        if (_curBtnItem != null)
        {
            _curBtnItem.IsSelect = false;
        }
        _curBtnItem = item;
        _curBtnItem.IsSelect = true;
        RequestBuyModel.CurrentSelectOperateType = item.GetSubType();

        // 9999 is the "my requests" key added in UpdateLeftPanel. The list is drawn later by
        // OnMyRequestBuyUpdate when OnMyRequestBuyListUpdate fires.
        if (item.GetSubType() == 9999)
        {
            //我的求购
            Util.SetActiveExt(_operatePanel, false);
            Util.SetActiveExt(_subTypePanel, false);
            Util.SetActiveExt(_myRequestBuyPanel, true);
            _requestBuyControl.RequestStallWantedSelfList();
        }
        else
        {
            //求购
            Util.SetActiveExt(_operatePanel, false);
            Util.SetActiveExt(_subTypePanel, true);
            Util.SetActiveExt(_myRequestBuyPanel, false);
            
            var typeList = _requestBuyModel.GetRequestBuyType2SelectList(item.GetSubType());
            // Second-level types are shown in ascending CompareTo order.
            typeList.Sort((data1, data2)=>data1.CompareTo(data2));
            _subTypeScrollView.SetDatas(typeList.Cast<object>().ToList());
        }
        // Key 110 is the holy equipment entry. After the model records the click, the left list is
        // rebuilt, since the check that shows this entry reads the holy equipment model.
        if (item.GetSubType() == 110)
        {
            _requestBuyModel.SetClickHolyEquipItemEx();
            UpdateLeftPanel();
        }
    }

    private void OnClickSelectItem(object obj)
    {
        var item = obj as RequestBuySelectItemEx;
        if (item == null)
        {
            return;
        }
        // Opens the operate panel and fills the filter list with the items of the clicked type's
        // SubType2, then selects the first one.
        Util.SetActiveExt(_operatePanel, true);
        Util.SetActiveExt(_subTypePanel, false);
        Util.SetActiveExt(_myRequestBuyPanel, false);

        var filterData = _requestBuyModel.GetRequestBuyTypeFilterList(item.GetBaseData().SubType2);
        _filterScrollView.SetDatas(filterData.Cast<object>().ToList(), false);
        _filterScrollView.SetSelectFirst();
    }

    private void OnClickFilterItem(object obj)
    {
        var item = obj as RequestBuyFilterItem;
        if (item == null)
        {
            return;
        }

        // Written before UpdateFilterSelect so the visible items redraw against the new id.
        RequestBuyModel.SelectFilterId = item.GetId();
        UpdateFilterSelect();
        _curFilterItem = item;
        _requestBtn.SetGray(false);
        _requestId = item.GetId();
        // For equipment the quality and star filters are reset and shown. The add, reduce and
        // keyboard inputs for quantity are disabled, so the default quantity stands.
        if (ItemUtil.CheckIsEquip(_requestId, ItemEnum.Equip))
        {
            ResteFilters();
            Util.SetActiveExt(_filterPanel, true);
            Util.SetActiveExt(_reduceBtnGo, false);
            Util.SetActiveExt(_addBtnGo, false);
            _numText.raycastTarget = false;
        }
        else
        {
            Util.SetActiveExt(_filterPanel, false);
            Util.SetActiveExt(_reduceBtnGo, true);
            Util.SetActiveExt(_addBtnGo, true);
            _numText.raycastTarget = true;
        }
        _requestNum = _requestBuyModel.GetDefaultNum(_requestId);
        _requestDefaultPrice = _requestBuyModel.GetDefaultPrice(_requestId);
        // Example: default quantity 3 and unit price 50 give a total of 150.
        _requestTotalPrice = _requestNum*_requestDefaultPrice;
        _requestMoneyType = item.GetBaseData().MoneyType;

        _numText.text = _requestNum.ToString();
        _totalPriceText.text = _requestTotalPrice.ToString();
    }

    private void UpdateFilterSelect()
    {
        var dic = _filterScrollView.GetShowItemDic();
        foreach (var item in dic)
        {
            var showItem = item.Value as RequestBuyFilterItem;
            showItem.UpdateSelect();
        }
    }

    /// <summary>
    /// Refresh of the player's own list: the choice is cleared, the list reloaded, and the first
    /// entry chosen when there is one.
    /// </summary>
    private void OnMyRequestBuyUpdate(object obj)
    {
        _curDetailItem = null;
        var datas = _requestBuyModel.MyRequestBuyList;
        _detailScrollView.SetDatas(datas.Cast<object>().ToList(), false, true);
        if (datas.Count > 0)
        {
            _detailScrollView.SetSelectFirst();
        }
    }

    /// <summary>
    /// Defaults used for every newly chosen equipment item: red quality and star 2, with matching
    /// button labels.
    /// </summary>
    private void ResteFilters()
    {
        RequestBuyModel.RequestBuyFilterQaulity = EquipUtil.Quality_Red;
        RequestBuyModel.RequestBuyFilterStar = 2;
        _btnQuality.SetName(LanguageManager.GetWord(1001906));
        _btnStar.SetName(LanguageManager.GetWord(1002209));
    }

    /// <summary>
    /// 进入求购界面时候、如果传入指定id需要快捷选中
    /// </summary>
    /// <param name="requestId"></param>
    private void SelectByRequestId(int requestId)
    {
        // Shows the operate panel with only the given id in the filter list. It does not set
        // _curFilterItem or _requestId.
        Util.SetActiveExt(_operatePanel, true);
        Util.SetActiveExt(_subTypePanel, false);
        Util.SetActiveExt(_myRequestBuyPanel, false);

        var configData = ConfigManager.GetConfig<ConfigStallnewconfig>(requestId);
        var dic = _btnScrollView.GetShowItemDic();
        foreach (var item in dic)
        {
            var leftItem = item.Value as RequestOperateBtnItem;
            // Moves the left highlight to the button whose sub type matches the item's SubType1.
            // When no button is highlighted yet, the loop stops without highlighting one.
            if (leftItem.GetSubType() == configData.SubType1)
            {
                if (_curBtnItem == null)
                {
                    break;
                }
                _curBtnItem.IsSelect = false;
                leftItem.IsSelect = true;
                _curBtnItem = leftItem;
                break;
            }
        }
        var dataList = new List<int>{ requestId};
        _filterScrollView.SetDatas(dataList.Cast<object>().ToList(), false);
        // The list always holds one id, so the button is always ungrayed here.
        if (dataList.Count <= 0)
        {
            QuickTips.ShowMsg(16045);
            _curFilterItem = null;
            _requestBtn.SetGray(true);
        }
        else
        {
            _requestBtn.SetGray(false);
        }
    }

    /// <summary>
    /// 注册事件
    /// </summary>
    private void AddListener()
    {
        // Registered in OnVisible and removed in OnInvisible, so they fire only while the view is
        // shown.
        EventManager.Regist(EventEnum.OnRequestBuySelectItemClicked, OnClickBtnItem);
        EventManager.Regist(EventEnum.OnMyRequestBuyListUpdate, OnMyRequestBuyUpdate);
        EventManager.Regist(EventEnum.OnRequestBuyHolyItemEntranceUpdate, UpdateLeftPanel);
    }

    /// <summary>
    /// 移除事件
    /// </summary>
    private void RemoveListener()
    {
        // Unregisters exactly the three handlers added in AddListener.
        EventManager.UnRegist(EventEnum.OnRequestBuySelectItemClicked, OnClickBtnItem);
        EventManager.UnRegist(EventEnum.OnMyRequestBuyListUpdate, OnMyRequestBuyUpdate);
        EventManager.UnRegist(EventEnum.OnRequestBuyHolyItemEntranceUpdate, UpdateLeftPanel);
    }

    /// <summary>
    /// 是否可以展示神装求购入口
    /// </summary>
    /// <returns></returns>
    private bool IsCanShowHolyEquipEntrance()
    {
        // The holy equipment entry is shown only when this model reports the feature open.
        var model = ModelManager.Get<HolyEquipModel>();
        return model.IsHolyEquipOpen();
    }
    private void UpdateLeftPanel(object obj = null)
    {
        // The cache is filled once. Later calls only filter it, so model changes to the type list
        // after the first call are not picked up.
        if (_requestBuyTypeDic.Count == 0)
        {
            var typeList = _requestBuyModel.GetRequestBuyTypeIWantList();
            _requestBuyTypeDic.Add(9999, LanguageManager.GetWord(1002210));
            var typeIe = typeList.GetEnumerator();
            while (typeIe.MoveNext())
            {
                _requestBuyTypeDic.Add(typeIe.Current.Key, typeIe.Current.Value);
            }
        }
        _tempTypeList.Clear();
        var ie = _requestBuyTypeDic.GetEnumerator();
        while (ie.MoveNext())
        {
            var data = ie.Current;
            // Key 110 is checked again on every call, so the entry appears or disappears as the
            // holy equipment state changes.
            if (data.Key == 110)
            {
                if (IsCanShowHolyEquipEntrance())
                {
                    _tempTypeList.Add(ie.Current.Key, ie.Current.Value);
                }
            }
            else
            {
                _tempTypeList.Add(ie.Current.Key, ie.Current.Value);
            }
        }
        _btnScrollView.SetDatas(_tempTypeList.Cast<object>().ToList());
        // The first entry is selected only when nothing is highlighted, so a refresh keeps the
        // current choice.
        if (_curBtnItem == null)
        {
            _btnScrollView.SetSelectFirst();
        }
    }
    /// <summary>
    /// Events are registered before the list is filled, so updates arriving during the refresh are
    /// handled.
    /// </summary>
    protected override void OnVisible()
    {
        AddListener();
        UpdateLeftPanel();
    }

    protected override void OnInvisible()
    {
        RemoveListener();
    }

    /// <summary>
    /// Disposes the three UIScrollView lists before the base cleanup.
    /// </summary>
    public override void OnDispose()
    {
        _btnScrollView.Dispose();
        _filterScrollView.Dispose();
        _detailScrollView.Dispose();
        base.OnDispose();
    }
}
