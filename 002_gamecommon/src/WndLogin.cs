/*
 * Drives the login screen: it fetches the server list, shows the chosen server, applies
 * per-platform branding and starts the connect flow when the player presses enter. Init starts the
 * server-list download before any widget exists, and InitUI builds the widgets later. Because
 * either can finish first, both paths check _isLoadCompleteServerList, and LoadServerListBack runs
 * the setup only when both the list and the widgets are present. OnShow resets LoginModel's login
 * flags, registers SDK and error-message listeners, and may trigger SDK login. The enter button
 * greys itself out while connecting, and connection events turn it back on. OnHide removes
 * listeners and releases the sprite references taken for branding.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using MiniJSON;
using System.IO;

class WndLogin : WndBase
{
    private const string _serverPathFix = "http://cdnres.example";
    /// <summary>
    /// Test builds pick one of two test lists. Review builds use the Android review list. All other
    /// builds use the URL from the platform settings config, or SERVER_LIST when that config is
    /// null.
    /// </summary>
    private string ServerListURL
    {
        get
        {
            string url = "";
            if (Define._isTest)
            {
                // The key must exist and hold exactly 1. A missing key or any other value selects
                // the regular test list.
                if (PlayerPrefs.HasKey("showAllTestServers") == true
                    && 1 == PlayerPrefs.GetInt("showAllTestServers"))
                {
                    url = SERVER_LIST_OUT_TEST;
                }
                else
                {
                    url = SERVER_LIST_TEST;
                }
            }
            else if (Define._isReviewVersion)
            {
                url = SERVER_LIST_REVIEW_ANDROID;

            }
            else
            {
                int platformId = AndroidJavaUtil.PlatformId;
                string gameId = AndroidJavaUtil.GameId;
                ConfigCompanyandasciitoplatformid cfg = _loginModel.platSettingCfg;
                if(cfg != null)
                {
                    url = cfg.serverListUrl;
                }
                else
                {
                    url = SERVER_LIST;
                }
            }

            Debug.Log("serverListURL url = " + url);
            return url;
        }
    }

    /// <summary>
    /// These are instance fields built from the _serverPathFix prefix, so every URL shares the same
    /// host.
    /// </summary>
    public string SERVER_LIST = _serverPathFix + "/serverlists/xzzsj_android_cn.json";
    public string SERVER_LIST_TEST = _serverPathFix + "/testserverlists/serverlisttest.json";
    public string SERVER_LIST_OUT_TEST = _serverPathFix + "/testserverlists/serverlistouttest.json";
    public string SERVER_LIST_IOS = _serverPathFix + "/serverlists/xzzsj_ios_cn.json";
    public string SERVER_LIST_TEST_IOS = _serverPathFix + "/testserverlists/serverlisttestios.json";
    public string SERVER_LIST_REVIEW = _serverPathFix + "/testserverlists/xzzsj_ios_review.json";
    public string SERVER_LIST_TRIAL_REVIEW = _serverPathFix + "/testserverlists/xzzsj_ios_trial_review.json";
    public string SERVER_LIST_REVIEW_ANDROID = _serverPathFix + "/testserverlists/serverlistreview_android.json";
    public const string REVIEW_URL_ANDROID = "http://review-cdn.example/review_versions/review_android.txt";

    private Image _imgBg;

    private GameObject _logoEffectGo;

    private GameObject _loginEffectGo;

    private Canvas _firstViewCanvas;

    private Image _logoImg;

    private Image _imgPiaoDai;

    private Text _serverText;

    private Text _choseServerText;

    private GameObject _leftShanGo;

    private GameObject _rightShanGo;

    private Image _imgServerState;

    private Image _diBg;

    private Text _companyAndAsciiText;

    private Text _warmText;

    private GameObject _gameServerLoginPanel;
    private GameObject _gameServerLogoutPanel;
    private Button _chengJiuBtn;
    private Button _paiHangBanBtn;
    private Button _dengChuBtn;
    private Button _dengRuBtn;


    private InputField _inputName;
    private Button _enterBtn;

    //公告图片
    private Image _gongGaoImg;

    private InputField _playerIdInputField;

    /// <summary>
    /// Parses the player id input field through StringUtil.Str2UInt. It returns 0 while the field
    /// is still null, before InitUI has run.
    /// </summary>
    public uint SuperPlayerId
    {
        get
        {
            uint id = 0;
            if (_playerIdInputField != null)
            {
                id = StringUtil.Str2UInt(_playerIdInputField.text);
            }
            return id;
        }
    }

    private UIEventListener _serverTextListener;
    private UIEventListener _choseServerListener;

    private string _name;
    private bool _isOpenAnnouce = false;
    private string _reviewTxt;

    /// <summary>
    /// Sets the window flags, queues the mask prefab and branding sprites as dependents, and
    /// registers events. It then starts the server-list download at once. The timestamp passed as
    /// the version string makes each request URL different.
    /// </summary>
    public override void Init()
    {
        base.Init();
        _loginModel = ModelManager.Get<LoginModel>();
        DependentList.Add("prefab/ui/wndmask");
        this.wndType = WndType.NoBg;
        this._needOpenCloseUISound = false;
        _disposeOnSceneDispose = true;
        PreloadLoginAssets();
        RegistEvent();

        Action callBack = delegate ()
        {
            Main.Instance.StartCoroutine(DownloadTxt(ServerListURL, delegate (string str)
            {
                // The flag is set before LoadServerListBack so the call can apply the list now if
                // the widgets exist. Otherwise InitUI sees the flag and enables the listeners
                // itself.
                _isLoadCompleteServerList = true;
                var txt = str;
                // The whole list is replaced. If the text is not a JSON array, the `as` cast
                // yields null.
                ServerListConfig.ServerList = Json.Deserialize(txt) as List<System.Object>;
                LoadServerListBack();
            }, Util.GetTimeStamp().ToString()));
           
        };
        callBack();

    }
    /// <summary>
    /// When strVer is given, it is appended as a query, e.g. url "a/list.json" with strVer "1700"
    /// requests "a/list.json?id=1700". On an error it reports to APM, logs, disposes the request
    /// and starts a new coroutine with the same arguments. It keeps doing this until a request
    /// succeeds, so the callback only ever receives text from a successful download.
    /// </summary>
    private IEnumerator DownloadTxt(string url, System.Action<string> callback, string strVer = null)
    {
        string fullUrl = url;
        if (strVer != null)
        {
            fullUrl = string.Format("{0}?id={1}", url, strVer);
        }
        WWW w = new WWW(fullUrl);
        yield return w;
        if (w.error != null)
        {
            APM.Send((APMCode)APM.Code.NetworkError_Http, string.Format("url:{0},err:{1}", fullUrl, w.error));
            Log.LogError(w.error);
            w.Dispose();
            // The original url is passed, not fullUrl, so the query is not appended a second time
            // on retry.
            Main.Instance.StartCoroutine(DownloadTxt(url, callback, strVer));
            yield break;
        }
        callback(w.text);
        w.Dispose();
    }

    private bool _isLoadCompleteServerList = false;

    /// <summary>
    /// Called from the download callback, from OnShow and from the TW SDK login path, so whichever
    /// of these comes last after the list and widgets are both ready does the work. It lets
    /// LoginModel initialise its server info, then shows the selected server's name and status icon
    /// and enables both server-selection clicks.
    /// </summary>
    private void LoadServerListBack()
    {
        if (_isLoadCompleteServerList && _serverText != null && _serverTextListener != null && _choseServerListener != null)
        {
            ModelManager.Get<LoginModel>().InitServerInfo();
            LoginServerInfo info = _loginModel.serverInfo.loginServerInfo;

            UpdateServerStateImg();
            _serverText.text = info.name;
            _serverTextListener.enable = true;
            _choseServerListener.enable = true;
        }
    }

    private LoginModel _loginModel;

    /// <summary>
    /// Picks the sprite "liuchang" for a server with newServer status and "huobao" for any other
    /// status. It loads the sprite asynchronously from "ui/login" and applies it only if the load
    /// returns an object.
    /// </summary>
    private void UpdateServerStateImg()
    {
        LoginServerInfo info = _loginModel.serverInfo.loginServerInfo;

        string path = "liuchang";
        if (info.status == ServerStatus.newServer)
        {
            path = "liuchang";
        }
        else
        {
            path = "huobao";
        }
        ResourceManager.LoadAsset("ui/login", delegate (UnityEngine.Object obj, string path_tmp)
        {
            if (obj != null)
            {
                UGUITools.SetSprite(_imgServerState, obj as Sprite);
            }

        }, path);
    }


    /// <summary>
    /// Shows the current server's name and icon and persists its id through SaveServerId. It also
    /// re-shows the logo effect that ChoseServerClickHandler hid while the server list window was
    /// open.
    /// </summary>
    public void UpdateServerText()
    {
        if (ModelManager.Get<LoginModel>().serverInfo != null &&
            ModelManager.Get<LoginModel>().serverInfo.loginServerInfo != null &&
            _serverText != null)
        {
            UpdateServerStateImg();
            _serverText.text = ModelManager.Get<LoginModel>().serverInfo.loginServerInfo.name;
            LoginModel.SaveServerId(ModelManager.Get<LoginModel>().serverInfo.loginServerInfo.id);
        }

        if (_logoEffectGo != null)
        {
            _logoEffectGo.SetActive(true);
        }
    }

    private string _logoImgPath = null;
    private string _loginImgPath = null;

    /// <summary>
    /// Both server texts start with a placeholder word and disabled listeners, and both open the
    /// server list. The listeners are enabled right away only if the list has already arrived. The
    /// game-server panel is hidden on iOS. The name input is made read-only because UpdateNameBySDK
    /// writes its text. Branding is applied last, since UpdateSoftwareCopyright needs the widgets
    /// found here.
    /// </summary>
    protected override void InitUI()
    {
        base.InitUI();
        _imgBg = GetComponent<Image>("bg");
        _logoImg = GetComponent<Image>("firstView/imgLogo");
        _imgPiaoDai = GetComponent<Image>("firstView/imgLogo/piaodai");
        _imgPiaoDai.gameObject.SetActive(false);

        _companyAndAsciiText = GetComponent<Text>("firstView/companyAsciiText");
        GameObject firstView = GetGameObject("firstView");
        firstView.AddComponent<CustomGraphicRaycaster>();
        _firstViewCanvas = firstView.GetComponent<Canvas>();

        // overrideSorting lets firstView sort apart from the window; OnEndShow places it 10 orders
        // above the window.
        _firstViewCanvas.overrideSorting = true;

        //////服务器信息
        _imgServerState = GetComponent<Image>("firstView/stateImg");
        _serverText = GetComponent<Text>("firstView/textGroup/serverText");
        _serverText.text = LanguageManager.GetWord(1001289);
        _serverTextListener = UGUITools.AddMissingComponent<UIEventListener>(_serverText.gameObject);
        _serverTextListener.enable = false;
        if (_isLoadCompleteServerList)
        {
            _serverTextListener.enable = true;
        }
        _serverTextListener._onClick = ChoseServerClickHandler;

        _choseServerText = GetComponent<Text>("firstView/textGroup/choseServerText");
        _choseServerListener = UGUITools.AddMissingComponent<UIEventListener>(_choseServerText.gameObject);
        _choseServerListener.enable = false;
        if (_isLoadCompleteServerList)
        {
            _choseServerListener.enable = true;
        }
        _choseServerListener._onClick = ChoseServerClickHandler;

        _inputName = GetComponent<InputField>("firstView/textGroup/inputName");
        _playerIdInputField = GetComponent<InputField>("firstView/playerIdInput");

        _leftShanGo = GetGameObject("imgShan1");
        _rightShanGo = GetGameObject("imgShan2");

        _warmText = GetComponent<Text>("firstView/warmText");
        _diBg = GetComponent<Image>("firstView/diBg");
        _enterBtn = GetComponent<Button>("firstView/enterButton");
        _enterBtn.onClick.AddListener(EnterBtnClickHandler);

        _gongGaoImg = GetComponent<Image>("firstView/imgGonggaoBg");
        UIButton.Get(_gongGaoImg.gameObject)._onClick =
            (GameObject go) =>
            {
                UIManager.Instance.GetWndIntance<WndAnnouncement>().Show(AnnouceType.card);
            };

        GameObject gameServer = GetGameObject("firstView/gameServer");
        gameServer.SetActive(!Define._isIos);
        _gameServerLoginPanel = GetGameObject("firstView/gameServer/login");
        _gameServerLogoutPanel = GetGameObject("firstView/gameServer/logout");
        _chengJiuBtn = GetComponent<Button>("firstView/gameServer/login/chengJiuBtn");
        _chengJiuBtn.onClick.AddListener(() =>
        {
            SDK.HW_ShowGameServerAchievements();
        });
        _paiHangBanBtn = GetComponent<Button>("firstView/gameServer/login/paiHangBanBtn");
        _paiHangBanBtn.onClick.AddListener(() =>
        {
            SDK.HW_ShowGameServerRank();
        });
        _dengChuBtn = GetComponent<Button>("firstView/gameServer/login/dengChuBtn");
        _dengChuBtn.onClick.AddListener(() =>
        {
            SDK.HW_DisconnectFromGoogleServer();
            SDK.HW_GetGetGameServerConnectState();
        });
        _dengRuBtn = GetComponent<Button>("firstView/gameServer/logout/dengRuBtn");
        _dengRuBtn.onClick.AddListener(() =>
        {
            SDK.HW_ConnectToGoogleGameServer();
        });

        _inputName.interactable = false;
        UpdateSoftwareCopyright();
    }


    private bool _findCompanyAndAscii = false;

    private ConfigCompanyandasciitoplatformid _platSettingCfg;

    /// <summary>
    /// For example, a window at sorting order 100 puts firstView at 110, above the window's own
    /// background.
    /// </summary>
    protected override void OnEndShow()
    {
        base.OnEndShow();
        _firstViewCanvas.sortingOrder = this.sortingOrder + 10;
    }

    /// <summary>
    /// Prefers a copy of the movie in persistent data and falls back to the one in streaming
    /// assets. Touch input cancels playback.
    /// </summary>
    private void PlayOpenMovie()
    {
        string path = Define.PERSISTENT_DATA_PATH + "openMovie.mp4";
        if (!File.Exists(path))
        {
            path = Define.STREAM_ASSETS_PATH + "openMovie.mp4";
        }
        Handheld.PlayFullScreenMovie(path, Color.black, FullScreenMovieControlMode.CancelOnInput);
    }

    protected override void OnShow()
    {
        SDK.ShowFloatBar();
        MsgRouter.instance.AddMsgListener<game_common.net_msg.MsgErrorInfo>(OnMsgErrorInfo);
        // The count is raised before the auto-login check below, so the first showing sees
        // _loginCount equal to 1.
        _loginCount++;
        base.OnShow();

        _loginModel.disconnectServerNeedAutoConnectServer = true;
        _loginModel.loginSuccess = false;
        _loginModel.reloginCode = 0;
        SetEnterGameBtnEnable(true);

        LoadServerListBack();

        SDK.Regist(SDKEnum.OnLogin, OnSdkLogin);
        SDK.Regist(SDKEnum.OnSwitchUser, OnSdkLogin);
        if (SDK.isSDKLogin)
        {
            LogUtil.Log("sdk.loginMsg:" + SDK.loginMsg);
            LogUtil.Log("sdk.uid:" + SDK.uid);
            LogUtil.Log("sdk.name:" + SDK.name);
            LogUtil.Log("sdk.ext:" + SDK.accountExtInJson);
        }
        else
        {
            // The SDK is ready but not logged in. Platforms not in this list log in automatically
            // every time. Listed platforms log in automatically only on the first showing, because
            // && binds tighter than ||. For example, platformID 202 with _loginCount 2 skips
            // Login, while 202 with _loginCount 1 calls it.
            if (SDK.isSDKDone)
            {
                //自动登录
                if ((SDK.platformID != 202) &&
                    (SDK.platformID != 318) &&
                    (SDK.platformID != 154) &&
                    (SDK.platformID != 166) &&
                    (SDK.platformID != 374) &&
                    (SDK.platformID != 382) &&
                    (SDK.platformID != 616) &&
                    (SDK.platformID != 614) &&
                    (SDK.platformID != 658) &&
                    (SDK.platformID != 710)
                    || _loginCount == 1
                    )
                {
                    SDK.Login();
                }
            }
        }

        UpdateNameBySDK();
        UIManager.Instance.HideWnd<WndServerList>();

        // A depth-only clear lets the UI camera draw over what earlier cameras rendered instead of
        // wiping it.
        if (Main.Instance.UICamera.clearFlags != CameraClearFlags.Depth)
        {
            Main.Instance.UICamera.clearFlags = CameraClearFlags.Depth;
        }
        if (null != PluginsMain.Instance)
        {
            PluginsMain.Instance.Dispose();
        }
        ///每次进登录界面时请求一次状态
        SDK.HW_GetGetGameServerConnectState();
    }

    /// <summary>
    /// Maps three SDK states to three words: SDK not finished, finished but not logged in, and
    /// logged in.
    /// </summary>
    private void UpdateNameBySDK()
    {
        if (SDK.isSDKDone == false)
        {
            _inputName.text = LanguageManager.GetWord(1001290);
        }
        else
        {
            if (SDK.isSDKLogin == false)
            {
                _inputName.text = LanguageManager.GetWord(1001291);
            }
            else
            {
                _inputName.text = LanguageManager.GetWord(1001292);
            }
        }
    }

    //添加版权
    private void UpdateSoftwareCopyright()
    {
        if (_logoImg == null)
        {
            return;
        }

        if(_imgBg == null)
        {
            return;
        }

        if(_companyAndAsciiText == null)
        {
            return;
        }

        int patformId = AndroidJavaUtil.PlatformId;
        string gameId = AndroidJavaUtil.GameId;

        _platSettingCfg = _loginModel.platSettingCfg;

        if (_platSettingCfg != null)
        {
            //根据配置隐藏温馨提示和中间蒙版

            bool visibleWarmViewAndDi = _platSettingCfg.needShowWarmText != 0 ? false : true;

            _warmText.gameObject.SetActive(visibleWarmViewAndDi);
            _diBg.gameObject.SetActive(visibleWarmViewAndDi);

            //根据平台ID 显示logo
            if (_platSettingCfg.needShowLogo == 0)
            {
                _logoImg.gameObject.SetActive(true);

                if (_platSettingCfg.logoName != "")
                {
                    _logoImgPath = string.Format("ui/singlesprite_{0}", _platSettingCfg.logoName);
                    // The reference is taken before loading so the sprite stays held until Dispose
                    // removes it.
                    ResourceManager.AddRef(_logoImgPath);
                    ResourceManager.LoadAsset(_logoImgPath, delegate (UnityEngine.Object o, string p) {
                        Sprite spr = o as Sprite;
                       
                        UGUITools.SetSprite(_logoImg, spr);
                        _logoImg.SetNativeSize();
                    });
                }
            }
            else if (_platSettingCfg.needShowLogo == 1)
            {
                _logoImg.gameObject.SetActive(false);
            }

            //根据平台ID 设置背景图片
            if (!string.IsNullOrEmpty(_platSettingCfg.loginBg))
            {
                _loginImgPath = string.Format("ui/singlesprite_{0}", _platSettingCfg.loginBg);
                ResourceManager.AddRef(_loginImgPath);
                ResourceManager.LoadAsset(_loginImgPath, delegate (UnityEngine.Object o, string p) {
                    Sprite spr = o as Sprite;
                    UGUITools.SetSprite(_imgBg, spr);

                });

                _leftShanGo.SetActive(false);
                _rightShanGo.SetActive(false);
            }


            if (_platSettingCfg.logoName == "logo")
            {
                _needAddLogoEffect = true;
                _imgPiaoDai.gameObject.SetActive(true);
                ImageSwaper swaper = ImageSwaper.Get(_imgPiaoDai.gameObject);
                // The swapper steps through the ten frames in piaoDaiPic every 0.1 seconds, so one
                // loop takes one second.
                swaper.SetSpriteInfo("login", piaoDaiPic);
                swaper._swapeTime = 0.1f;
                swaper.Reset();
                swaper.enabled = true;
            }
            else
            {
                _needAddLogoEffect = false;
                _imgPiaoDai.gameObject.SetActive(false);
            }
            
            _companyAndAsciiText.text = _platSettingCfg.companyAndAscii;
            _findCompanyAndAscii = true;
        }

        // The null check on _logoEffectGo keeps the effects from being added again once the
        // firstView effect has been assigned.
        if(_needAddLogoEffect && _logoEffectGo == null)
        {

            AddEffect("sfx/prefabs/ui_logoeffect1", "loginEffect", new Vector2(0, 0), delegate (GameObject go) {
                _loginEffectGo = go;
                Util.ChangeLayer(_loginEffectGo, LayerMask.NameToLayer("UI"));
            });

            AddEffect("sfx/prefabs/ui_logoeffect", "firstView", new Vector2(0, 0), delegate (GameObject go) {
                _logoEffectGo = go;
                Util.ChangeLayer(_logoEffectGo, LayerMask.NameToLayer("UI"));
                // Each renderer is placed one order above the previous one starting above the
                // canvas. For example, with the canvas at 110 and three renderers, they get 111,
                // 112 and 113, so the effect draws over the firstView UI.
                _firstViewCanvas.sortingOrder = this.sortingOrder + 10;
                Renderer[] renderers = _logoEffectGo.GetComponentsInChildren<Renderer>();
                int count = 0;
                for(var i = 0; i < renderers.Length; i++)
                {
                    count++;
                    var r = renderers[i];
                    r.sortingOrder = _firstViewCanvas.sortingOrder + count;
                }
            });
        }

        // The flag is only ever set to true, so after one configured run the fallback text is not
        // applied again.
        if (_findCompanyAndAscii == false)
        {
            _companyAndAsciiText.text = LanguageManager.GetWord(170001);
        }
    }

    private int YYB3_PLATFORM_ID = 202;
    private string YYB3_PLATFORM_NAME = "yyb3";
    private string YYB3_PLATFORM_CN_NAME = LanguageManager.GetWord(1001288);

    private bool _needAddLogoEffect = true;

    private string[] piaoDaiPic = new string[] { "1_00000", "1_00001", "1_00002", "1_00003", "1_00004", "1_00005", "1_00006", "1_00007", "1_00008", "1_00009" };

    /// <summary>
    /// Registered for both login and user switch. It refreshes the name text only when the window
    /// is visible. For TW it saves the server id the SDK gives, reapplies the server list, and
    /// enters the game directly when the account extension JSON has isNewGameUser equal to "1". For
    /// XM it sets the SDK language to "cn".
    /// </summary>
    private void OnSdkLogin(string msg)
    {
        LogUtil.Log("sdk.loginMsg:" + SDK.loginMsg);
        LogUtil.Log("sdk.uid:" + SDK.uid);
        LogUtil.Log("sdk.name:" + SDK.name);
        LogUtil.Log("sdk.ext:" + SDK.accountExtInJson);

        if (IsVisible)
        {
            UpdateNameBySDK();
        }

        //TW处理
        if (GlobalDefine.LanguageType == GlobalDefine.Language_TW)
        {
            LoginModel.SaveServerIdBySDK();
            LoadServerListBack();
            Dictionary<string, object> ext = Json.Deserialize(SDK.accountExtInJson) as Dictionary<string, object>;
            string isNewGameUser = ext["isNewGameUser"].ToString();
            if (isNewGameUser.Equals("1"))
            {
                EnterBtnClickHandler();
            }
        }
        else if (GlobalDefine.LanguageType == GlobalDefine.Language_XM)
        {
            SDK.HW_SetSDKLanguage("cn");
        }
    }

    /// <summary>
    /// Runs only when a platform config exists. It adds the configured background and logo sprite
    /// bundles to DependentList so they load with the window, then logs each dependent, including
    /// the mask prefab, that ResourceManager does not have.
    /// </summary>
    private void PreloadLoginAssets()
    {
        if (_loginModel.platSettingCfg != null)
        {
            string loginBg = _loginModel.platSettingCfg.loginBg;
            if (!string.IsNullOrEmpty(loginBg))
            {
                DependentList.Add("ui/singlesprite_" + loginBg);
            }

            string logoName = _loginModel.platSettingCfg.logoName;
            if (!string.IsNullOrEmpty(logoName))
            {
                DependentList.Add("ui/singlesprite_" + logoName);
            }

            for (int i = 0; i < DependentList.Count; i++)
            {
                string res = DependentList[i];

                if (!ResourceManager.HasAssets(res))
                {
                    Debug.LogError(res);
                }
            }
        }
    }

    private int _loginCount = 0;

    /// <summary>
    /// Registered once from Init. UnRegistEvent removes only the response-login and loading-scene
    /// listeners, and OnChangeScene removes itself.
    /// </summary>
    private void RegistEvent()
    {
        EventManager.Regist(EventEnum.onResponseLogin, OnMsgResponseLogin);
        EventManager.Regist(EventEnum.onLoadingSceneAsset, OnLoadingLevelAsset);
        EventManager.Regist(EventEnum.willShowWndLogin, WillShowSelf);
        EventManager.Regist(EventEnum.onSceneInited, OnChangeScene);
        EventManager.Regist(EventEnum.OnChangeServer, OnChangeServer);
        EventManager.Regist(EventEnum.onLoginAutoConnectCountOver, OnLoginAutoConnectCountOver);
        EventManager.Regist(EventEnum.onConnectServerSuc, OnConnectServerSuc);
        EventManager.Regist(EventEnum.OnConnectToGoogleGameServer, OnGoogleServerLoginCallBack);
        EventManager.Regist(EventEnum.OnGoogleGameServerState, OnGoogleServerStateChangeState);
        
    }

    /// <summary>
    /// Hides the window when a scene finishes initialising while the window is shown, then
    /// unregisters so later scene changes do not hide it.
    /// </summary>
    private void OnChangeScene(object data)
    {
        if (CachedGo != null && this.IsVisible == true)
        {
            IsVisible = false;
            EventManager.UnRegist(EventEnum.onSceneInited, OnChangeScene);
        }
    }

    private void OnChangeServer(object data)
    {
        RefreshServerText();
    }

    private void WillShowSelf(object obj)
    {
        PreloadAssets();
    }

    private void UnRegistEvent()
    {
        EventManager.UnRegist(EventEnum.onResponseLogin, OnMsgResponseLogin);
        EventManager.UnRegist(EventEnum.onLoadingSceneAsset, OnLoadingLevelAsset);
    }

    /// <summary>
    /// Updates only the server name, not the status icon, and clears the login success flag and
    /// relogin code.
    /// </summary>
    public void Refresh()
    {
        RefreshServerText();

        ModelManager.Get<LoginModel>().loginSuccess = false;
        ModelManager.Get<LoginModel>().reloginCode = 0;

    }

    public void RefreshServerText()
    {
        if (_serverText != null && ModelManager.Get<LoginModel>().serverInfo != null && ModelManager.Get<LoginModel>().serverInfo.loginServerInfo != null)
        {
            _serverText.text = ModelManager.Get<LoginModel>().serverInfo.loginServerInfo.name;
        }
    }

    private void OnLoadingLevelAsset(object obj)
    {
        this.IsVisible = false;
    }

    /// <summary>
    /// Destroys the login effect, releases the branding sprites through Dispose, and removes the
    /// error-message listener and any pending relogin handler.
    /// </summary>
    protected override void OnHide()
    {
        base.OnHide();
        if(_loginEffectGo != null)
        {
            UnityEngine.Object.Destroy(_loginEffectGo);
        }

        Dispose();

        MsgRouter.instance.RemoveMsgListener<game_common.net_msg.MsgErrorInfo>(OnMsgErrorInfo);
        SDK.UnRegist(SDKEnum.OnLogin, OnRelogin);

    }

    /// <summary>
    /// Releases the references taken in UpdateSoftwareCopyright, but only for paths that were set,
    /// so branding that never loaded releases nothing.
    /// </summary>
    public override void Dispose()
    {
        base.Dispose();
        if (string.IsNullOrEmpty(_logoImgPath) == false)
        {
            ResourceManager.RemoveRef(_logoImgPath, true);
        }

        if(string.IsNullOrEmpty(_loginImgPath) == false)
        {
            ResourceManager.RemoveRef(_loginImgPath, true);
        }
    }

    #region 点击事件 响应
    private void OnServerClose(object data)
    {
        if (_enterBtn != null && _enterBtn.gameObject != null)
        {
            SetEnterGameBtnEnable(true);
        }
    }

    /// <summary>
    /// Copies the displayed name into ServerInfo.PlayerName before opening the server list. It
    /// hides the logo effect until UpdateServerText shows it again.
    /// </summary>
    private void ChoseServerClickHandler(GameObject go)
    {
        WndServerList wndServerList = ViewManager.Get<WndServerList>();
        ServerInfo.PlayerName = _inputName.text;
        wndServerList.IsVisible = true;

        if (_logoEffectGo != null)
        {
            _logoEffectGo.SetActive(false);
        }
    }

    /// <summary>
    /// Resets the auto-connect and selected-player state and logs the click before asking
    /// LoginModel to connect. If SDKRequestConnect returns false, it stops there and the button
    /// stays enabled. Otherwise the button is disabled until OnConnectServerSuc,
    /// OnLoginAutoConnectCountOver, OnServerClose or the next OnShow enables it.
    /// </summary>
    private void EnterBtnClickHandler()
    {
        _loginModel.disconnectServerNeedAutoConnectServer = true;
        _loginModel.selPlayerid = 0;
        _loginModel.ResetDisconnectToConnectCount();
        _loginModel.LogClickEnterAndSelectServerLog();

        bool ret = _loginModel.SDKRequestConnect();
        if (!ret)
        {
            return;
        }

        // While the TCP client is still connecting, a circle mask with a waiting word blocks
        // further input.
        if (NetManager.TcpClient.State == BaseConnector.CS_CONNECTING)
        {
            UIManager.Instance.GetWndIntance<WndCircleMask>().Show(LanguageManager.GetWord(1001279));
        }


        SetEnterGameBtnEnable(false);
        _loginModel.LogSelectServer();
    }

    /// <summary>
    /// 设置进入游戏按钮是否可用状态
    /// </summary>
    /// <param name="value"></param>
    public void SetEnterGameBtnEnable(bool value)
    {
        // Disabling greys the enter button and stops its clicks. It also toggles the server-text
        // listeners, so the server cannot be changed while a connection is in progress.
        if (_enterBtn != null)
        {
            UGUITools.SetGray(_enterBtn.gameObject, !value);
            _enterBtn.enabled = value;
        }

        if (_choseServerListener != null)
        {
            _serverTextListener.enable = value;
            _choseServerListener.enabled = value;
        }
    }

    private void OnLoginAutoConnectCountOver(object obj)
    {
        if (IsVisible)
        {
            //勾住登陆按键，让用户刷新
            SetEnterGameBtnEnable(true);
        }
    }

    private void OnConnectServerSuc(object obj)
    {
        if (IsVisible)
        {
            //勾住登陆按键，让用户刷新
            TimerManager.Regist(2, (id) =>
            {
                SetEnterGameBtnEnable(true);
            }, 1);
        }

    }

    #endregion

    /// <summary>
    /// Only in an iOS review build that is also a vest build does a login response swap this window
    /// for WndCreateRoleTemp.
    /// </summary>
    private void OnMsgResponseLogin(object kMsg)
    {
        if (Define._isIos && Define._isReviewVersion && Define._isVest)
        {
            UIManager.Instance.HideWnd<WndLogin>();
            UIManager.Instance.ShowWnd<WndCreateRoleTemp>();
        }
    }

    /// <summary>
    /// 登陆报错信息处理
    /// </summary>
    /// <param name="m"></param>
    /// <param name="connector"></param>
    private void OnMsgErrorInfo(ProtoBuf.Net.Msg m, BaseConnector connector)
    {
        var msg = m as game_common.net_msg.MsgErrorInfo;

        // Only a verify-login error is handled; other error codes are ignored. It registers
        // OnRelogin, clears the stored account and logs in again, so a successful relogin leads to
        // exactly one new enter attempt.
        if ((int)game_common.net_msg.ErrorCode.verifyLoginError == msg.error_code)
        {
            //验证失败需要重新登录
            SDK.Regist(SDKEnum.OnLogin, OnRelogin);

            SDK.ClearAccountData();
            SDK.Login();

            LogUtil.Log("loginError:3,登录验证失败");
        }
    }
    /// <summary>
    /// Removes itself before retrying, so a later login does not press enter again.
    /// </summary>
    private void OnRelogin(string msg)
    {
        SDK.UnRegist(SDKEnum.OnLogin, OnRelogin);
        EnterBtnClickHandler();
    }

    /// <summary>
    /// A state of "1" shows the logged-in panel with the achievements, rank and logout buttons; any
    /// other value shows the panel with only the login button.
    /// </summary>
    private void OnGoogleServerLoginCallBack(System.Object obj)
    {
        string state = obj.ToString();
        if(state == "1")
        {
            Util.SetActiveExt(_gameServerLoginPanel, true);
            Util.SetActiveExt(_gameServerLogoutPanel, false);
        }
        else
        {
            Util.SetActiveExt(_gameServerLoginPanel, false);
            Util.SetActiveExt(_gameServerLogoutPanel, true);
        }

    }

    /// <summary>
    /// Uses the same mapping as OnGoogleServerLoginCallBack, but it answers the state request that
    /// OnShow and the logout button send.
    /// </summary>
    private void OnGoogleServerStateChangeState(System.Object obj)
    {
        string state = obj.ToString();
        if (state == "1")
        {
            Util.SetActiveExt(_gameServerLoginPanel, true);
            Util.SetActiveExt(_gameServerLogoutPanel, false);
        }
        else
        {
            Util.SetActiveExt(_gameServerLoginPanel, false);
            Util.SetActiveExt(_gameServerLogoutPanel, true);
        }

    }
}
