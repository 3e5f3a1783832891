/*
 * Server selection window for the login flow. ServerGroupTitleItem wraps one row of the left title
 * list, showing its name and reporting clicks. WndServerList drives that list through a
 * GridScroller and the right list of server groups through a MonmentScrollView, and fills both
 * from LoginModel. InitUI has the model build its lists, selects the first title and shows its
 * page; clicking a title switches pages through SetIndex. Open-status events either reload the
 * shown page at once or defer the rebuild to the next title click, and Dispose clears the model's
 * group data.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>
/// Row view for one server group title; the window creates one per row transform and reassigns info
/// as rows are rebound.
/// </summary>
public class ServerGroupTitleItem
{
    private GameObject _gameObject;
    private Image _imgSelect;
    private Text _txtName;
    private ServerGroupTitleInfo _info;

    /// <summary>
    /// Invoked with the row itself on click; the window uses it to move the selection highlight.
    /// </summary>
    public Action<ServerGroupTitleItem> clickCallback;

    public ServerGroupTitleItem(GameObject gameObject)
    {
        _gameObject = gameObject;
        InitView();
    }

    private void InitView()
    {
         _imgSelect = UGUITools.GetComponent<Image>(_gameObject, "imgSelect");
         _txtName = UGUITools.GetComponent<Text>(_gameObject, "txtName");
        // Rows start unselected, and the window turns the highlight on for the row that matches
        // the current title.
        _imgSelect.gameObject.SetActive(false);
        UIButton uiBtn = UIButton.Get(_gameObject);
        uiBtn._onClick = OnClick;
    }

    private void OnClick(GameObject go)
    {
        if (clickCallback != null)
            clickCallback(this);
    }

    public void Select(bool value)
    {
        if (_imgSelect != null)
        {
            _imgSelect.gameObject.SetActive(value);
        }
    }

    /// <summary>
    /// Setting a non-null info refreshes the name text, while null is stored without touching the
    /// view.
    /// </summary>
    public ServerGroupTitleInfo info
    {
        get
        {
            return _info;
        }
        set
        {
            _info = value;
            if (_info != null)
            {
                UpdateView();
            }
        }
    }

    private void UpdateView()
    {
        _txtName.text = _info.name;
    }
}


/// <summary>
/// Window listing servers page by page; its data is built in InitUI and released in Dispose, which
/// OnHide calls.
/// </summary>
class WndServerList : WndBase
{
    /// <summary>
    /// Server groups of the current page, replaced through the out parameter of
    /// GetServerGroupInfoByIndex.
    /// </summary>
    private List<ServerGroupInfo> _infoList = new List<ServerGroupInfo>();
    private Button _closeBtn;

    private GameObject _serverGoTemplate;
    private GameObject _gridGo;
    private GameObject _scrollRectGo;

    private ServerItemView _currentItem;
    private LoginServerInfo _currentInfo;

    private ServerItemTemplateView _curServerItemTemplateView;

    private MonmentScrollView<ServerItemTemplateView> _scroll;

    // serverGroupTitle列表滚动条
    private GameObject _serverGroupTitleTemplate;
    private GameObject _serverGroupTitleGridGo;
    private GameObject _serverGroupTitleScrollRectGo;

    private GridScroller _serverGroupTitleGridScroller;

    /// <summary>
    /// Maps each pooled row transform of the title scroller to its item, so every row is wrapped
    /// only once and then reused.
    /// </summary>
    private Dictionary<Transform, ServerGroupTitleItem> _serverGroupTitleShowItemDic = new Dictionary<Transform, ServerGroupTitleItem>();

    private ServerGroupTitleItem _currentServerGroupTitleItem;
    /// <summary>
    /// Selected title info; rows are highlighted by comparing references against it, so the
    /// selection survives row recycling.
    /// </summary>
    private ServerGroupTitleInfo _cureentServerGroupTitleItemInfo;

    LoginModel _loginModel;
    int _curPageIndex;

    /// <summary>
    /// Set when a status change affects a page that is not reloaded at once; the next title click
    /// rebuilds the group data first.
    /// </summary>
    bool _needRefreshData = false;

    /// <summary>
    /// Amount the last call without isUnfold moved the grid, subtracted again by the next call with
    /// isUnfold.
    /// </summary>
    float _lastUnfoldHeight = 0f;

    public override void Init()
    {
        base.Init();
        _loginModel = ModelManager.Get<LoginModel>();

        // A platform setting can replace the prefab path; an empty value keeps the default.
        string overrideWndPath = _loginModel.platSettingCfg.selectServerWnd;
        if (!string.IsNullOrEmpty(overrideWndPath))
        {
            SetPath(overrideWndPath);
        }

        DependentList.Add("ui/login");

        EventManager.Regist(EventEnum.onSceneLoaded, OnChangeScene);
        EventManager.Regist(EventEnum.onServerOpenStatusChanged, OnServerOpenStatusChanged);

        _disposeOnSceneDispose = true;
    }

    void OnChangeScene(object data)
    {
        if (CachedGo != null && IsVisible)
        {
            IsVisible = false;
        }
    }

    void OnServerOpenStatusChanged(object obj)
    {
        if (IsVisible && CachedGo != null)
        {
            LoginServerInfo serverInfo = (LoginServerInfo)obj;

            // The name says version, but the value is compared against page indexes.
            int changedServerVersion = _loginModel.GetServerPageIndex(serverInfo);

            // Reloads at once only when the changed server is on the visible page and that index
            // is above 1. Example: a change on page 3 while page 3 is shown reloads now, whereas a
            // change on page 1 or on another page only sets the flag.
            if (changedServerVersion == _curPageIndex && _curPageIndex > 1)
            {
                _loginModel.InitServerGroupInfoList();

                SetIndex(_curPageIndex);
            }
            else
            {
                _needRefreshData = true;
            }            
        }
    }

    protected override void InitUI()
    {
        base.InitUI();

        // The model lists must exist before the scrollers are set up, since the title count and
        // the default selection read from them.
        _loginModel.InitRecommendServerGroupInfoList();
        _loginModel.InitHistoryServerGroupInfoList();
        // Inner test servers are merged only when the platform setting exists and
        // combineInnerTestServer is 1.
        if (_loginModel.platSettingCfg != null && _loginModel.platSettingCfg.combineInnerTestServer == 1)
        {
            _loginModel.InitInnserTestServerGroupInfoList();
        }
        _loginModel.InitServerGroupInfoList();
        _loginModel.InitServerGroupTitleInfoList();

        _closeBtn = GetComponent<Button>("closeButton");
        _closeBtn.onClick.AddListener(CloseBtnClickHandler);

        _serverGoTemplate = GetGameObject("content/scrowView/grid/itemTemplate");
        _serverGoTemplate.SetActive(false);
        _gridGo = GetGameObject("content/scrowView/grid");
        _scrollRectGo = GetGameObject("content/scrowView");
        _scroll = new MonmentScrollView<ServerItemTemplateView>();
        _scroll.gameObject = _scrollRectGo;
        _scroll.itemGo = _serverGoTemplate;
        // The scroller clones the hidden template for its rows, and OnValueChange fills each one
        // from _infoList.
        _scroll.callBack = OnValueChange;

        _serverGroupTitleTemplate = GetGameObject("left/scrowView/grid/itemTemplate");
        _serverGroupTitleTemplate.SetActive(false);
        _serverGroupTitleGridGo = GetGameObject("left/scrowView/grid");
        _serverGroupTitleScrollRectGo = GetGameObject("left/scrowView");
        _serverGroupTitleGridScroller = _serverGroupTitleScrollRectGo.AddComponent<GridScroller>();
        _serverGroupTitleGridScroller.MoveType = UIPageViewScrollType.Vertical;
        _serverGroupTitleGridScroller._itemPrefab = _serverGroupTitleTemplate;
        _serverGroupTitleGridScroller._grid = _serverGroupTitleGridGo.GetComponent<RectTransform>();
        // Starts with zero items; the real count is set after the default title is chosen.
        _serverGroupTitleGridScroller.Init(OnServerGroupTitleScrollChange, 0, Vector2.zero);

        //初始化选择数据用
        SetDefaultSelectServerGroupTitle();

        // The selection is chosen before this count update, so rows bound during it can compare
        // against it and highlight.
        _serverGroupTitleGridScroller.UpdateItemCount(_loginModel.serverGroupTitleInfoList.Count, false, false);
        SetDefaultSelectServerGroupPage();
    }

    //设定初始默认选择服务器
    private void SetDefaultSelectServerGroupTitle()
    {
        // With no titles nothing is selected, and SetDefaultSelectServerGroupPage then loads no
        // page.
        if (_loginModel.serverGroupTitleInfoList.Count > 0)
        {
            _cureentServerGroupTitleItemInfo = _loginModel.serverGroupTitleInfoList[0];
        }       
    }

    //设定初始默认选择服务器分页
    private void SetDefaultSelectServerGroupPage()
    {
        if (_cureentServerGroupTitleItemInfo != null)
        {
            SetIndex(_cureentServerGroupTitleItemInfo.index);
        }        
    }

    private void OnValueChange(int index, ServerItemTemplateView item)
    {
        // Remembers the last bound row, whose special height UpdateItemCount reads.
        _curServerItemTemplateView = item;

        item.SetInfo(_infoList[index], 1, 1);
    }

    private void OnServerGroupTitleScrollChange(Transform trans, int index)
    {
        // A transform is wrapped the first time it is seen; later calls reuse the item and only
        // replace its info.
        if (!_serverGroupTitleShowItemDic.ContainsKey(trans))
        {
            ServerGroupTitleItem serverGroupTitleItem = new ServerGroupTitleItem(trans.gameObject);
            serverGroupTitleItem.clickCallback = ClickServerGroupTitleHandler;
            _serverGroupTitleShowItemDic.Add(trans, serverGroupTitleItem);
        }

        ServerGroupTitleInfo info = _loginModel.serverGroupTitleInfoList[index];

        ServerGroupTitleItem item = _serverGroupTitleShowItemDic[trans];

        item.info = info;

        // A reused row's highlight is cleared before the comparison, so it cannot keep an old
        // highlight; with no current title, rows are left untouched.
        if (_cureentServerGroupTitleItemInfo != null)
        {
            item.Select(false);

            if (_cureentServerGroupTitleItemInfo == item.info)
            {
                item.Select(true);

                _currentServerGroupTitleItem = item;
            }
        }
    }

    /// <summary>
    /// Reloads the page data and scrolls to the group that holds the last login server (FindIndex
    /// gives -1 when none does), then shifts the grid. A call without isUnfold adds the last bound
    /// row's special height and stores it; a call with isUnfold subtracts the stored amount and
    /// resets it. Example: a height of 120 moves y by +120, and the next unfold call moves it by
    /// -120.
    /// </summary>
    public void UpdateItemCount(bool isUnfold = false)
    {
        _loginModel.GetServerGroupInfoByIndex(_curPageIndex, out _infoList);
        int initPos = 0;

        if (_loginModel.lastLoginServerInfo != null)
        {
            initPos = _infoList.FindIndex(serverGroupInfo => serverGroupInfo.loginServerInfoList.Find(info =>
                LoginServerInfo.Equal(_loginModel.lastLoginServerInfo, info)) != null);
        }

        _scroll.RefreshAndAdjustPos(true, initPos);

        if (_curServerItemTemplateView != null)
        {
            float moveHeight = 0f;

            if (isUnfold)
            {
                moveHeight = -_lastUnfoldHeight;           
                _lastUnfoldHeight = 0f;
            }
            else
            {
                moveHeight = _curServerItemTemplateView.GetSpecialGHeight();
                _lastUnfoldHeight = moveHeight;
            }
            _scroll.SetGridPosY(_scroll._gridRt.anchoredPosition.y + moveHeight);
        }
    }

    /// <summary>
    /// Moves the highlight to the clicked row, applies any deferred rebuild, then loads that
    /// title's page.
    /// </summary>
    private void ClickServerGroupTitleHandler(ServerGroupTitleItem item)
    {
        if (_currentServerGroupTitleItem != null)
        {
            _currentServerGroupTitleItem.Select(false);
        }

        _currentServerGroupTitleItem = item;
        _currentServerGroupTitleItem.Select(true);
        _cureentServerGroupTitleItemInfo = item.info;

        //时间到了刷新数据
        if (_needRefreshData)
        {
            _loginModel.InitServerGroupInfoList();
            _needRefreshData = false;
        }

        SetIndex(item.info.index);
    }

    /// <summary>
    /// Clears the server scroller and resets it to the new page's row count; OnValueChange then
    /// fills the visible rows.
    /// </summary>
    private void SetIndex(int index)
    {
        _curPageIndex = index;
        _loginModel.GetServerGroupInfoByIndex(_curPageIndex, out _infoList);
        _scroll.Clear();
        _scroll.SetData(_infoList.Count);
        _scroll.Refresh(true);
    }

    /// <summary>
    /// After closing, a login window that is already open only refreshes its server text; otherwise
    /// the login window is shown.
    /// </summary>
    private void CloseBtnClickHandler()
    {
        IsVisible = false;

        if (UIManager.Instance.GetWndIntance<WndLogin>().IsVisible)
        {
            UIManager.Instance.GetWndIntance<WndLogin>().UpdateServerText();
        }
        else
        {
            UIManager.Instance.ShowWnd<WndLogin>(new object[0]);
        }           
    }

    protected override void OnHide()
    {
        base.OnHide();
        Dispose();
    }

    public override void Dispose()
    {
        base.Dispose();
        // Also clears the deferred flag and the model's group data; InitUI rebuilds the data the
        // next time the window is set up.
        _needRefreshData = false;
        _loginModel.ClearServerGroupData();
    }
}
