/*
 * Builds the rows of the server list and handles choosing a server or a role. Each
 * ServerItemTemplateView row owns a normal part showing up to two ServerItemView buttons, and a
 * special part that expands below them with an AccountItemView per role. The row's height is the
 * sum of both parts, so the scrolling list can lay rows out. Clicking a server either toggles that
 * server's role panel through the login model or disconnects and starts a connect to it. Clicking
 * a role sets the selected player, connects and saves a short summary locally, while
 * ServerItemView repaints on global server status events.
 */
using UnityEngine;
using System.Collections.Generic;
using game_common;
using game_common.net_msg;
using UnityEngine.UI;
using System.Text;
using System;

public class ServerItemTemplateView : BaseMomentItem
{
    private GameObject _go;
    private GameObject _normalServerItemGo;
    private GameObject _specialServerItemGo;
    private NormalServerItemTemplateView _normalServerView;
    private SpecialServerItemTemplateView _specialServerView;
    private ServerGroupInfo _info;
    private int _infoIndex;
    private int _itemIndex;
    private float _height;
    public ServerItemTemplateView()
    {
    }
    public ServerItemTemplateView(GameObject go)
    {
        _go = go;
        InitView();
    }

    protected override void InitView()
    {
        // The root is taken from the base item's gameObject, so any object passed to the
        // constructor is replaced here.
        _go = gameObject;
        _normalServerItemGo = UGUITools.Find(_go, "normalTemplate");
        _specialServerItemGo = UGUITools.Find(_go, "specialTemplate");
        _normalServerView = new NormalServerItemTemplateView(_normalServerItemGo);
        _specialServerView = new SpecialServerItemTemplateView(_specialServerItemGo);
        // The role panel starts hidden, so a fresh row contributes only the normal part's height.
        _specialServerView.SetActive(false);
    }

    public void SetInfo(ServerGroupInfo info, int infoIndex, int itemIndex)
    {

        _info = info;
        _infoIndex = infoIndex;
        _itemIndex = itemIndex;
        if (_info != null)
        {
            UpdateView();
        }
    }

    private void UpdateView()
    {
        // The role panel is shown before its Info is set, so the height computed by its UpdateView
        // survives; SetActive(false) zeroes that height.
        if (_info.accountInfoList != null && _info.accountInfoList.Count>0)
        {
            _specialServerView.SetActive(true);
            _specialServerView.Info = _info.accountInfoList;   
        }
        else
        {
            _specialServerView.SetActive(false);
        }
        _normalServerView.Info = _info.loginServerInfoList;
    }

    public override float GetHeight()
    {
        // A hidden role panel reports 0, so a row without roles is exactly the normal part's fixed
        // height.
        return _normalServerView.height + _specialServerView.height;
    }
    public float GetSpecialGHeight()
    {
        return _specialServerView.height;
    }

    public override void Reset(bool moveOut)
    {
        base.Reset(moveOut);
    }
}

public class NormalServerItemTemplateView
{
    private GameObject _go;
    private GameObject _itemGo;
    private GameObject _itemGo1;
    private ServerItemView _serverItemView1;
    private ServerItemView _serverItemView2;
    private int _index;
    private int _itemIndex;
    private float _height;
    private List<LoginServerInfo> _info = new List<LoginServerInfo>();

    public NormalServerItemTemplateView(GameObject go)
    {
        _go = go;
        InitView();
    }

    private void InitView()
    {
        _itemGo = UGUITools.Find(_go, "template");
        _itemGo1 = UGUITools.Find(_go, "template1");
        _serverItemView1 = new ServerItemView(_itemGo);
        _serverItemView2 = new ServerItemView(_itemGo1);
        _serverItemView1.onClick = ItemViewClickHandler;
        _serverItemView2.onClick = ItemViewClickHandler;
        // The height is read once from the prefab's RectTransform and never recalculated.
        _height = _go.GetComponent<RectTransform>().rect.height;
    }

    public float height
    {
        get
        {
            return _height;
        }
    }

    public int index
    {
        get
        {
            return _index;
        }
        set
        {
            _index = value;
        }
    }

    public int itemIndex
    {
        get
        {
            return _itemIndex;
        }
        set
        {
            _itemIndex = value;
        }
    }

    public List<LoginServerInfo> Info
    {
        get
        {
            return _info;
        }
        set
        {
            _info = value;
            UpdateView();
        }
    }

    private void UpdateView()
    {

        // Only the first two servers of the group are shown; with a single server the second
        // button is hidden.
        if (_info.Count >= 2)
        {
            _serverItemView2.SetActive(true);
            _serverItemView1.SetInfo(_info[0]);
            _serverItemView2.SetInfo(_info[1]);
        }
        else
        {
            _serverItemView1.SetInfo(_info[0]);
            _serverItemView2.SetActive(false);
        }
    }

    private void ItemViewClickHandler(ServerItemView itemView)
    {
        if (itemView == null || itemView.ServerInfo == null)
        {
            return;
        }
        // Servers not yet open only show their opening time as a tip.
        if (itemView.ServerInfo.serverOpenStatus == ServerOpenStatus.notOpen)
        {
            QuickTips.ShowMsg(itemView.ServerInfo.OpenServerTimeDes());
            return;
        }

        // Picking a server of the other trial mode shows the restart prompt instead of connecting.
        if (!ServerInfo.instance.CheckChangeVersion(itemView.ServerInfo.id,false))
        {
            return;
        }
        //1、如果是标记的登录服务器
        if (loginModel.serverMarkDic.ContainsKey(itemView.ServerInfo.key()) && loginModel.serverMarkDic[itemView.ServerInfo.key()])
        {
            // A server marked true in serverMarkDic already has its role panel open, so the click
            // removes that panel and asks WndServerList to recount its items instead of
            // reconnecting.
            loginModel.RemoveServerGroupAccountInfoList(itemView.ServerInfo);
            UIManager.Instance.GetWndIntance<WndServerList>().UpdateItemCount(true);
            return;
        }
        if (loginModel.lastLoginServerInfo != null)
        {
            // Any role panel opened for the previously chosen server is removed before switching.
            loginModel.RemoveServerGroupAccountInfoList(loginModel.lastLoginServerInfo);
        }
        //2、如果已连上，那么断开连接
        if (NetManager.TcpClient.State == SocketState.CONNECTED)
        {
            NetManager.CloseConnect();
        }

        // The connecting mask outlives the connect timeout by one second; if it expires, a failure
        // tip is shown and isJustauth is cleared.
        UIManager.Instance.GetWndIntance<WndCircleMask>().Show(LanguageManager.GetWord(1001279), true, Define.CONNECTING_TIMEOUT + 1f, () =>
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001280));
            loginModel.isJustauth = false;
        });

        loginModel.serverInfo.loginServerInfo = itemView.ServerInfo;
        // These fields are set before SDKRequestConnect is called, so the connect starts with
        // isJustauth on, a connect count of 1 and reconnect-on-disconnect off.
        loginModel.isJustauth = true;
        loginModel.connentServerCount = 1;
        loginModel.disconnectServerNeedAutoConnectServer = false;
        loginModel.SDKRequestConnect();
        //3、设置连接上的服务器
        loginModel.lastLoginServerInfo = itemView.ServerInfo;
    }

    private LoginModel loginModel
    {
        get
        {
            return ModelManager.Get<LoginModel>();
        }
    }
}

public class SpecialServerItemTemplateView
{
    private GameObject _go;
    private GameObject _gridGo;
    private GameObject _itemTemplateGo;
    private Image _triangleImg;
    private GridLayoutGroup _gridLayout;
    private RectTransform _gridRT;
    private int _index;
    private float _height;
    private List<AccountItemView> _itemViewList = new List<AccountItemView>();
    private List<RoleInfo> _info = new List<RoleInfo>();

    public SpecialServerItemTemplateView(GameObject go)
    {
        _go = go;
        InitView();
    }

    private void InitView()
    {
        _gridGo = UGUITools.Find(_go, "grid");
        _gridLayout = _gridGo.GetComponent<GridLayoutGroup>();
        _gridRT = _gridGo.GetComponent<RectTransform>();
        _triangleImg = UGUITools.GetComponent<Image>(_go, "triangle");
        _itemTemplateGo = UGUITools.Find(_go, "grid/template");
        _itemTemplateGo.SetActive(false);
    }

    /// <summary>
    /// Anchored positions of the pointer triangle, chosen by whether the current server sits at an
    /// even or odd position.
    /// </summary>
    Vector3 _leftPos = new Vector3(-150, 40, 0);
    Vector3 _rightPos = new Vector3(162, 40, 0);
    public void SetActive(bool value)
    {
        if (_go != null)
        {
            _go.SetActive(value);
        }
        // Hiding also zeroes the height so the row shrinks; showing does not restore it until Info
        // is set again.
        if (!value)
        {
            _height = 0;
        }
    }
    public float height
    {
        get
        {
            return _height;
        }
    }

    public int index
    {
        get
        {
            return _index;
        }
        set
        {
            _index = value;
        }
    }

    public List<RoleInfo> Info
    {
        get
        {
            return _info;
        }
        set
        {
            _info = value;
            UpdateView();
        }
    }

    private void UpdateView()
    {
        int maxCount = _info.Count;
        //创建显示项
        for (int i = 0; i < maxCount; i++)
        {
            AccountItemView itemView;
            // Views are pooled: existing ones are reused in order, and new ones are cloned from
            // the hidden template only when the list grows; surplus views are hidden, never
            // destroyed.
            if (i >= _itemViewList.Count)
            {
                itemView = CreateItemView(_info[i]);
            }
            else
            {
                itemView = _itemViewList[i];
                itemView.Info = _info[i];
            }
            itemView.SetActive(true);
        }
        //关闭多余的显示
        if (_itemViewList.Count > maxCount)
        {
            for (int i = _info.Count; i < _itemViewList.Count; i++)
            {
                _itemViewList[i].SetActive(false);
            }
        }
        var serverIndex = CurServerIndex();
        // Even positions point the triangle at the left button and odd ones at the right, matching
        // the two-per-row layout of the normal part.
        if (serverIndex % 2 == 0)
        {
            _triangleImg.rectTransform.anchoredPosition3D = _leftPos;
        }
        else
        {
            _triangleImg.rectTransform.anchoredPosition3D = _rightPos;
        }
        // Roles fill two per grid row. E.g. 3 roles: itemCount = CeilToInt(1.5) = 2, so height =
        // cellSize.y*2 + spacing.y*1 + 30.
        int itemCount = Mathf.CeilToInt(maxCount / 2f);
        _height = _gridLayout.cellSize.y * itemCount + _gridLayout.spacing.y * (itemCount - 1) + 30;
    }
    private AccountItemView CreateItemView(RoleInfo info)
    {
        GameObject itemGo = UGUITools.AddChild(_gridGo, _itemTemplateGo);
        AccountItemView itemView = new AccountItemView(itemGo);
        itemView.onClick = ItemViewClickHandler;
        itemView.Info = info;
        _itemViewList.Add(itemView);
        return itemView;
    }

    /// <summary>
    /// Finds where the selected server sits within its group on the login model's current page.
    /// realIndex is set only when the server is found at a position above 0, so a server first in
    /// its list, or not found, yields 0. E.g. at position 1 it returns 1 and the triangle goes
    /// right.
    /// </summary>
    int CurServerIndex()
    {
        int realIndex = 0;
        var id = loginModel.serverInfo.loginServerInfo.id;
        var page = loginModel.curPage;
        List<ServerGroupInfo> groupInfos;
        loginModel.GetServerGroupInfoByIndex(page, out groupInfos);

        groupInfos.FindIndex(info =>
        {
            var index = info.loginServerInfoList.FindIndex(serverInfo =>
            {
                return LoginServerInfo.Equal(serverInfo, loginModel.serverInfo.loginServerInfo);
            });
            if (index > 0)
            {
                realIndex = index;
            }
            return index>0;
        });
        if (realIndex < 0) realIndex = 0;
        return realIndex;
    }

    private void ItemViewClickHandler(AccountItemView itemView)
    {
        var loginModel = ModelManager.Get<LoginModel>();
        loginModel.LogClickEnterAndSelectServerLog();
        UIManager.Instance.HideWnd<WndServerList>();
        // A role with player id 0 is the empty slot shown with the add border; clicking it sends
        // onResponseLogin instead of selecting a player.
        if (itemView.Info.playerid == 0)
        {
            EventManager.Send(EventEnum.onResponseLogin);
            return;
        }
        // The chosen player id is stored on the login model before the connect request is made.
        loginModel.selPlayerid = itemView.Info.playerid;
        loginModel.SDKRequestConnect();

        //以当前帐号和服务器id存储 
        StringBuilder str = new StringBuilder();
        int count;
        // The saved count leaves out a trailing empty slot. E.g. three entries whose last has
        // player id 0 give count 2 and a value such as 2|name|12|30 (count|rolename|headid|level).
        if (_info[_info.Count - 1].playerid != 0)
        {
            count = _info.Count;
        }
        else
        {
            count = _info.Count - 1;
        }
        str.Append(count.ToString());
        str.Append("|");
        str.Append(itemView.Info.rolename);
        str.Append("|");
        str.Append(itemView.Info.headid.ToString());
        str.Append("|");
        str.Append(itemView.Info.level.ToString());
        string uid = "";
        uid = SDK.uid;
        // The value is keyed by the SDK uid and the current server id, so each account keeps one
        // entry per server.
        LocalSaveUtil.SetLocalDateToString("lastLoginAccount"+uid+loginModel.serverInfo.loginServerInfo.id, str.ToString());
    }

    private LoginModel loginModel
    {
        get
        {
            return ModelManager.Get<LoginModel>();
        }
    }
}

public class AccountItemView
{
    private GameObject _itemViewGo = null;
    private Text _lvText = null;
    private Text _nametText = null;
    private Image _headerImg;
    private GameObject _headerGo;
    private GameObject _addGo;
    private RoleInfo _info;

    public Action<AccountItemView> onClick;

    public AccountItemView(GameObject go)
    {
        _itemViewGo = go;
        InitView();
    }

    private void InitView()
    {
        _lvText = UGUITools.GetComponent<Text>(_itemViewGo, "commonHeader/lvText");
        _nametText = UGUITools.GetComponent<Text>(_itemViewGo, "nameText");
        _headerImg = UGUITools.GetComponent<Image>(_itemViewGo, "commonHeader/headerIcon");
        _headerGo = UGUITools.Find(_itemViewGo, "commonHeader");
        _addGo = UGUITools.Find(_itemViewGo, "border");

        // Every click forwards this view to onClick when a handler is set.
        UIButton.Get(_itemViewGo)._onClick = (UnityEngine.GameObject gb) =>
        {
            if (onClick != null)
            {
                onClick(this);
            }
        };
    }

    public RoleInfo Info
    {
        get
        {
            return _info;
        }
        set
        {
            _info = value;
            // Assigning null stores it but leaves the labels showing the previous role.
            if (_info != null)
            {
                UpdateView();
            }
        }
    }

    private void UpdateView()
    {
        _lvText.text = _info.level.ToString();
        _nametText.text = _info.rolename;
        // Real roles show the level, name and a square head icon; player id 0 hides the head and
        // shows the border object instead.
        if (_info.playerid != 0)
        {
            _headerGo.SetActive(true);
            _addGo.SetActive(false);
            HeaderUtil.SetHeadIcon(_headerImg, (int)_info.headid, ImageShape.Square);
        }
        else
        {
            _headerGo.SetActive(false);
            _addGo.SetActive(true);
        }
    }

    public void SetActive(bool value)
    {
        if (_itemViewGo != null)
        {
            _itemViewGo.SetActive(value);
        }
    }
}

public class ServerItemView
{
    private GameObject _itemViewGo;
    private Text _nameText;
    private Text _txtOpenTime;
    private Image _selectedImg;
    private Image _serverStatusImg;
    private Image _yuanQuanImg;//一圆一点背景
    private LoginServerInfo _info;
    private bool _select;
    public Action<ServerItemView> onClick;

    private bool _isInitUI = false;

    public ServerItemView(GameObject go)
    {
        _itemViewGo = go;
        // Dispose runs first, clearing _isInitUI and unregistering the handlers, before the view
        // is built and the handlers are registered. _isInitUI turns true last, so the handlers
        // skip repaints until setup is done.
        Dispose();
        InitView();
        InitEvent();
        _isInitUI = true;
    }

    private void InitView()
    {
        _nameText = UGUITools.GetComponent<Text>(_itemViewGo, "txtContainer/serverName");
        _txtOpenTime = UGUITools.GetComponent<Text>(_itemViewGo, "txtContainer/serverOpenTime");
        _txtOpenTime.gameObject.SetActive(false);
        _selectedImg = UGUITools.GetComponent<Image>(_itemViewGo, "selected");
        _selectedImg.gameObject.SetActive(false);
        _serverStatusImg = UGUITools.GetComponent<Image>(_itemViewGo, "serverStateImg");
        _yuanQuanImg = UGUITools.GetComponent<Image>(_itemViewGo, "stateImg");

        UIButton.Get(_itemViewGo)._onClick = ItemViewClickHandler;
    }

    private void InitEvent()
    {
        EventManager.Regist(EventEnum.onServerOpenStatusChanged, OnServerOpenStatusChanged);
        EventManager.Regist(EventEnum.onServerUpdatingStatusChanged, onServerUpdatingStatusChanged);
    }

    private void RemoveEvent()
    {
        EventManager.UnRegist(EventEnum.onServerOpenStatusChanged, OnServerOpenStatusChanged);
        EventManager.UnRegist(EventEnum.onServerUpdatingStatusChanged, onServerUpdatingStatusChanged);
    }

    public void SetInfo(LoginServerInfo info)
    {
        _info = info;
        UpdateView(_info);
    }

    public LoginServerInfo ServerInfo
    {
        get { return _info; }
    }

    void OnServerOpenStatusChanged(object obj)
    {
        // The event payload is not used; the view repaints from its own stored server.
        var servierInfo = (LoginServerInfo)obj;
        if(_isInitUI)
        UpdateView(_info);
    }

    void onServerUpdatingStatusChanged(object obj)
    {
        var id = (string)obj;
        if(_isInitUI)
        UpdateView(_info);
    }
    public void UpdateView(LoginServerInfo info)
    {
        if (info == null)
        {
            return;
        }
        // Only opened and notOpen change the gray state and opening-time label; other statuses
        // leave them as they were.
        if (info.serverOpenStatus == ServerOpenStatus.opened)
        {
            UGUITools.SetGray(_itemViewGo, false);
            _txtOpenTime.gameObject.SetActive(false);
        }
        else if (info.serverOpenStatus == ServerOpenStatus.notOpen)
        {
            UGUITools.SetGray(_itemViewGo, true);
            _txtOpenTime.gameObject.SetActive(true);
            _txtOpenTime.text = _info.OpenServerTimeDes();
        }

        string imageStatusName = "";
        // Any server that is updating or not open uses the maintenance sprite, whatever its load
        // status.
        if (info.isUpdating || info.serverOpenStatus != ServerOpenStatus.opened)
        {
            //维护
            imageStatusName = "weihu";
        }
        else
        {
            if (info.status == ServerStatus.newServer)
            {
                //流畅
                imageStatusName = "liuchang";
            }
            else
            {
                //火爆
                imageStatusName = "huobao";
            }
        }
        Sprite imageStatusSprite = ResourceManager.GetAsset("ui/login", imageStatusName) as Sprite;
        UGUITools.SetSprite(_yuanQuanImg, imageStatusSprite);

        _nameText.text = info.name;
        // The badge image is shown only for servers whose status is newServer.
        if (_info.status == ServerStatus.newServer)
        {
            _serverStatusImg.gameObject.SetActive(true);
        }
        else
        {
            _serverStatusImg.gameObject.SetActive(false);
        }
        var uid = SDK.uid;
    }



    public bool Select
    {
        get
        {
            return _select;
        }
        set
        {
            _select = value;
            // The flag is stored even when there is no selection image to toggle.
            if (null == _selectedImg)
            {
                return;
            }
            _selectedImg.gameObject.SetActive(value);
        }
    }

    public void SetActive(bool value)
    {
        if (_itemViewGo != null)
        {
            _itemViewGo.SetActive(value);
        }
    }

    private void ItemViewClickHandler(
         GameObject go
        )
    {
        if (onClick != null)
        {
            onClick(this);
        }
    }

    /// <summary>
    /// Clears the ready flag and unregisters both status handlers; until this is called, the global
    /// events keep reaching this view.
    /// </summary>
    public void Dispose()
    {
        _isInitUI = false;
        RemoveEvent();
    }
}
