/*
 * Shows the auction house list. Three tabs each pick a list index, and the left type list picks
 * sub-types. Each request goes through AuctionModel.MsgRequestAuctionListFormIndex with an index,
 * a sub-type and a page. Results arrive later through the OnReceiveAuctionInfoList event, which
 * fills a pool of AuctionViewItem rows cloned from a template and hides the rows it doesn't need.
 * Event handlers and button clicks are registered in OnVisible and removed in OnInvisible, so they
 * only act while the view is shown. The current tab, _selectSubType1 and _pageIndex are shared
 * state that every re-request reads, including paging, refresh and purchase follow-ups.
 */
using System;
using System.Collections.Generic;
using game_common;
using UnityEngine;
using UnityEngine.UI;

public class AuctionView : BaseStallNewView
{
    private AuctionModel _auctionModel;
    /// <summary>
    /// Holds the latest list response; OnAuctionItemBuySuccess reads its item count to decide
    /// whether the page has emptied.
    /// </summary>
    private AuctionReceiveInfo _curInfo;
    private AuctionTypeBtnListNew _typeListView;
    private NormalToggleView _currentItem;
    /// <summary>
    /// Holds the three tab toggles in the order InitView creates them; a toggle's position in this
    /// list is the list index sent to the model.
    /// </summary>
    private List<NormalToggleView> _toggleList = new List<NormalToggleView>(3);
    private GameObject _gridGo;
    private GameObject _itemGo;
    /// <summary>
    /// Pool of row views that grows on demand and never shrinks; rows beyond the current result
    /// count are only hidden.
    /// </summary>
    private List<AuctionViewItem> _cacheList = new List<AuctionViewItem>();
    private GameObject _redPoint;
    private Image _ownMoneyIcon;
    private Text _ownMoneyTxt;
    private Image _ownMoney2Icon;
    private Text _ownMoney2Txt;
    private Button _btnTip;
    private Text _pageInfo;
    /// <summary>
    /// Current page, kept at 1 or more whenever a response arrives.
    /// </summary>
    private int _pageIndex;
    /// <summary>
    /// Total pages, also kept at 1 or more when a response arrives.
    /// </summary>
    private int _maxPage;
    private int _selectSubType = 0;
    // 二级标签
    private int _selectSubType1 = 0;

    public AuctionView() : base(null)
    {
    }

    public override void OnDispose()
    {
        // Releases each pooled row's button handlers, event subscription and timers before
        // disposing the type list and the base view.
        for (int i = 0; i < _cacheList.Count; i++)
        {
            _cacheList[i].OnDispose();
        }
        _typeListView.OnDispose();
        _cacheList.Clear();
        base.OnDispose();
    }

    public override void SetRootType(int type)
    {
        base.SetRootType(type);
        SetInfoToDefault();
        // Requests page 1 of the current tab with sub-type 0, which the receive filter treats as
        // all sub-types, then records the root type and clears the second-level selection.
        int index = _toggleList.IndexOf(_currentItem);
        _auctionModel.MsgRequestAuctionListFormIndex(index,0, 1);
        _selectSubType = type;
        _selectSubType1 = 0;

    }

    public override void SetType(int subType, object obj)
    {
        base.SetType(subType, obj);
        SetInfoToDefault();
        int index = _toggleList.IndexOf(_currentItem);
        _auctionModel.MsgRequestAuctionListFormIndex(index, subType, 1);
        // obj must hold a boxed int, or the cast throws. Storing subType in _selectSubType1 makes
        // later paging and the receive filter use the same sub-type the request above just used.
        _selectSubType = (int)obj;
        _selectSubType1 = subType;
    }

    /// <summary>
    /// Hides the visible rows and stops their timers, then requests the given tab and page with the
    /// current second-level sub-type.
    /// </summary>
    public void SetIndex(int index, int page = 1)
    {
        SetInfoToDefault();
        _auctionModel.MsgRequestAuctionListFormIndex(index,_selectSubType1,page);
    }

    protected override void OnVisible()
    {
        base.OnVisible();
        OnMoneyUpdate();
        _auctionModel = ModelManager.Get<AuctionModel>();

        EventManager.Regist(EventEnum.MoneyUpdate, OnMoneyUpdate);
        EventManager.Regist(EventEnum.OnReceiveAuctionInfoList, OnReceiveAuctionInfoList);
        EventManager.Regist(EventEnum.OnAuctionRefreshCurrentList, OnAuctionRefreshCurrentList);
        EventManager.Regist(EventEnum.OnAuctionItemBuySuccess, OnAuctionItemBuySuccess);
        EventManager.Regist(EventEnum.OnUpdateMainUIRedPoint, OnUpdateMainUIRedPoint);
        EventManager.Regist(EventEnum.OnRemoveMainUIRedPoint, OnRemoveMainUIRedPoint);

        UIButton.Get(GetGameObject("money/btnGold"))._onClick = OpenAddGoldMoneyView;
        UIButton.Get(GetGameObject("money2/btnGold"))._onClick = OpenAddYuanBaoView;
		UIButton.Get(GetGameObject("upBtn"))._onClick = PreviousPage;
		UIButton.Get(GetGameObject("dowmBtn"))._onClick = NextPage;

        // On the first show no tab is selected, so tab 0 is chosen, which also sends the first
        // list request; later shows keep the previous tab.
        if (_currentItem == null)
        {
            OnToggleChangeHandler(_toggleList[0]);
        }
        _typeListView.ShowType(0);
        _auctionModel.UpdateAuctionRedPointStatus(false);
        _auctionModel.UpdateAuctionRedPointStatus();

    }

    protected override void OnInvisible()
    {
        // Each Regist in OnVisible has its UnRegist here, and the button handlers are nulled, so a
        // hidden view ignores list, money and red-point events.
        EventManager.UnRegist(EventEnum.MoneyUpdate, OnMoneyUpdate);
        EventManager.UnRegist(EventEnum.OnReceiveAuctionInfoList, OnReceiveAuctionInfoList);
        EventManager.UnRegist(EventEnum.OnAuctionRefreshCurrentList, OnAuctionRefreshCurrentList);
        EventManager.UnRegist(EventEnum.OnAuctionItemBuySuccess, OnAuctionItemBuySuccess);
        EventManager.UnRegist(EventEnum.OnUpdateMainUIRedPoint, OnUpdateMainUIRedPoint);
        EventManager.UnRegist(EventEnum.OnRemoveMainUIRedPoint, OnRemoveMainUIRedPoint);

        UIButton.Get(GetGameObject("money/btnGold"))._onClick = null;
        UIButton.Get(GetGameObject("money2/btnGold"))._onClick = null;
        UIButton.Get(GetGameObject("upBtn"))._onClick = null;
        UIButton.Get(GetGameObject("dowmBtn"))._onClick = null;
        base.OnInvisible();
    }

    protected override void InitView()
    {
        base.InitView();
        _typeListView = new AuctionTypeBtnListNew(1021, ModelManager.Get<AuctionModel>().auctionTypeMap);
        _typeListView.gameObject = GetGameObject("leftPanel/typeScroll");
        _typeListView.isActive = true;
        _typeListView.parentView = this;

		// Builds the toggles from toggles/btn0 to toggles/btn2; their order fixes the tab index
		// used in every request.
		for (int i = 0; i < 3; i++)
		{
		    var toggle = new NormalToggleView(OnToggleChangeHandler, GetGameObject("toggles/btn" + i));
            toggle.SetColor(new Color32(157, 98, 66, 255), new Color32(255, 255, 255, 255), new Color32(250, 233, 203, 255), new Color32(200, 95, 71, 255));
		    _toggleList.Add(toggle);
		}
        _ownMoneyIcon = GetComponent<Image>("money/moneyIcon");
        MoneyUtil.GetMoneyIconSprite(_ownMoneyIcon,1,false);
        _ownMoneyTxt = GetComponent<Text>("money/txt/money");
        _ownMoney2Icon = GetComponent<Image>("money2/moneyIcon");
        MoneyUtil.GetMoneyIconSprite(_ownMoney2Icon, 1, false);
        _ownMoney2Txt = GetComponent<Text>("money2/txt/money");
        _pageInfo = GetComponent<Text>("page");

        _gridGo = GetGameObject("itemScroll/grid");
        _itemGo = GetGameObject("itemScroll/grid/item0");
        // Only the second tab carries a red point, driven by the main UI red-point events.
        _redPoint = GetGameObject("toggles/btn1/redPoint");

        _btnTip = GetComponent<Button>("BtnTip");
        _btnTip.onClick.AddListener(() =>
        {
            string content = LanguageManager.GetWord(16051);
            UIManager.Instance.GetWndIntance<WndPopup>().Show(LanguageManager.GetWord(1001003), content, false, null);
        });
    }

    /// <summary>
    /// Clicking the active tab does nothing. Otherwise the old tab is switched off before the new
    /// one is switched on, and page 1 of the new tab is requested.
    /// </summary>
    private void OnToggleChangeHandler(NormalToggleView item)
    {
        if (_currentItem == item)
            return;

        if (null != _currentItem)
            _currentItem.IsOn = false;
        _currentItem = item;
        _currentItem.IsOn = true;

        SetIndex(_toggleList.IndexOf(_currentItem),1);

    }

    private void OnMoneyUpdate(object obj = null)
    {
        _ownMoneyTxt.text = BagModel.NumOwn(1).ToString();
        _ownMoney2Txt.text = BagModel.NumOwn(1).ToString();
    }

    private void OnReceiveAuctionInfoList(object obj)
    {
        int index = 0;
        AuctionReceiveInfo temp = obj as AuctionReceiveInfo;
        _curInfo = temp;
        // Page values of 0 or below from the server become 1, so a response with page 0 and
        // allPage 0 shows "1/1".
        _pageIndex = temp.page > 0 ? temp.page : 1;
        _maxPage = temp.allPage > 0 ? temp.allPage : 1;
        _pageInfo.text = _pageIndex + "/" +_maxPage;
        List<game_common.net_msg.AuctionItem> list = temp.list;
        for (int i = 0; i < list.Count; i++)
        {
            game_common.net_msg.AuctionItem auctionItem = list[i];
            var config = ConfigManager.GetConfig<ConfigStallauctionconfig>(auctionItem.itemid);
            // Rows whose config SubType1 differs from the selected sub-type are skipped, and a
            // selection of 0 keeps all of them. Only kept rows advance index, so the pool fills
            // from the top with no gaps.
            if (config.SubType1 == _selectSubType1||_selectSubType1==0)
            {
                AuctionViewItem item;
                // When the pool runs out, a new row is cloned from the item0 template under the
                // grid and kept for reuse.
                if (index >= _cacheList.Count)
                {
                    GameObject go = UGUITools.AddChild(_gridGo, _itemGo);
                    item = new AuctionViewItem(go);
                    _cacheList.Add(item);
                }
                else
                {
                    item = _cacheList[index];
                }
                item.go.SetActive(true);
                item.UpdateView(auctionItem);
                index++;
            }
        }

        // Hides the pooled rows after the ones just filled; for example, 8 pooled rows and 5 kept
        // items leave rows 5 to 7 hidden.
        for (int i = index; i < _cacheList.Count; i++)
        {
            AuctionViewItem item = _cacheList[i];
            item.go.SetActive(false);
        }

        //更新红点状态
        _auctionModel.UpdateAuctionRedPointStatus(false,temp.selectIndex);
    }

    /// <summary>
    /// Stops at _maxPage. Otherwise it advances the page and updates the label at once, and the
    /// response overwrites the label when it arrives.
    /// </summary>
    private void NextPage(GameObject go)
    {
        if(_pageIndex>= _maxPage)
        { return; }

        _pageIndex++;
        _pageInfo.text = _pageIndex + "/" + _maxPage;
        int index = _toggleList.IndexOf(_currentItem);
        _auctionModel.MsgRequestAuctionListFormIndex(index,_selectSubType1, _pageIndex);
    }


    /// <summary>
    /// Works like NextPage but stops at page 1.
    /// </summary>
    private void PreviousPage(GameObject go)
    {
        if (_pageIndex <= 1)
        {
            return;
        }

        _pageIndex--;
        _pageInfo.text = _pageIndex + "/" + _maxPage;
        int index = _toggleList.IndexOf(_currentItem);
        _auctionModel.MsgRequestAuctionListFormIndex(index,_selectSubType1, _pageIndex);
    }

    /// <summary>
    /// Hides every pooled row and stops its timers, and shows "1/1" until the next response sets
    /// the real page count.
    /// </summary>
    private void SetInfoToDefault()
    {
        for (int j = 0; j < _cacheList.Count; j++)
        {
            _cacheList[j].go.SetActive(false);
            _cacheList[j].UnRegistTimer();
        }
        _pageInfo.text = "1/1";
    }

    private void OpenAddGoldMoneyView(GameObject go)
    {
        BuyUtil.GuildToGetCoin((int)eCurrencyID.YuanBao);

    }

    private void OpenAddYuanBaoView(GameObject go)
    {
        BuyUtil.GuildToGetCoin((int)eCurrencyID.YuanBao);
    }

    /// <summary>
    /// Hides the rows without stopping their timers, then re-requests the same tab, sub-type and
    /// page.
    /// </summary>
    private void OnAuctionRefreshCurrentList(object obj)
    {
        for (int j = 0; j < _cacheList.Count; j++)
        {
            AuctionViewItem item = _cacheList[j];
            item.go.SetActive(false);
        }
        int index = _toggleList.IndexOf(_currentItem);
        _auctionModel.MsgRequestAuctionListFormIndex(index,_selectSubType1,_pageIndex);
    }
        private void OnAuctionItemBuySuccess(object obj)
    {
        // If the last response held one item or none, the purchase emptied the page, so the
        // previous page is requested; for example, one item on page 3 leads to a request for page
        // 2. This needs an earlier list response to have set _curInfo.
        int index = _curInfo.list.Count-1;
        if (index <= 0)
            _pageIndex--;
        // A page that drops below 1 is sent as 1.
        _auctionModel.MsgRequestAuctionListFormIndex(_toggleList.IndexOf(_currentItem), _selectSubType1, _pageIndex > 0 ? _pageIndex : 1);
    }

    private void OnUpdateMainUIRedPoint(object obj)
    {
        // Only red-point events tagged with the auction window name affect the tab's red point.
        if (obj as string != "WndTransactionAuction")
            return;

        _redPoint.SetActive(_auctionModel.IsNewWorldAuction());
    }

    private void OnRemoveMainUIRedPoint(object obj)
    {
        if (obj as string != "WndTransactionAuction")
            return;

        _redPoint.SetActive(false);
    }
}
