/*
 * Boots the game and drives it each frame. Awake copies build and plugin settings into Define,
 * starts Lua and the SDK, and sets logging and runtime options. It adds the network components and
 * keeps this object, the "UI" hierarchy and the main camera alive across scene loads. It then
 * begins an asynchronous chain: ResourceManager initialization leads to config loading and
 * pathfinding data loading, and Init runs once both have reported back. Init starts the model,
 * view and control layers, events and Lua. Update drives timers, views, controls and Lua in a
 * fixed order. The relogin, cross-server-clear and user-switch paths reset per-role state, and
 * OnDestroy tears down events, resources and Lua.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Pathfinding;

/// <summary>
/// Awake stores whichever instance woke last in _instance without checking for an earlier one, so
/// Instance refers to that object.
/// </summary>
public class Main : MonoBehaviour
{
    private const float SCREEN_RESOLUTION_CHECK_TIME = 1f;

    protected static Main _instance;
    public static Main Instance { get { return _instance; } }
    protected Camera _mainCamera;
    public Camera MainCamera { get { return _mainCamera; } }
    public Camera StoryCamera { get; set; }
    private CameraControl _mainCamCtrl;
    public CameraControl MainCamCtrl { get { return _mainCamCtrl; } }
    protected Camera _uiCamera;
    public Camera UICamera { get { return _uiCamera; } }
    protected Canvas _mainCanvas;
    public Canvas MainCanvas { get { return _mainCanvas; } }

    public bool _isReviewVersion;

    /// <summary>
    /// Unity serializes this public field, so the scene can override 1000; Awake copies it into
    /// Define.DECODE_LEN.
    /// </summary>
    public int abDecodeLen = 1000;

    protected virtual void Awake()
    {
        // Cleared here and set back to true at the end of OnDestroy, so other code can tell
        // whether Main is still alive.
        _instance = this;
        Define._isGameDestroy = false;
        // SystemInfo.systemMemorySize is in megabytes, so a device reporting 1024 counts as low
        // memory and one reporting 2048 does not.
        Define._isLowMemory = SystemInfo.systemMemorySize < 1200;   //小于等于1G就是低配机

        Define._urlRootBase = PluginsDefineExt._urlRootBase;
        Define._urlRoot = PluginsDefineExt._urlRoot;

        Define._packageFlag = PluginsDefineExt._packageFlag;
        Define._isFullPackage = PluginsDefineExt._isFullPackage;
        Define._isReviewVersion = PluginsDefineExt._isReviewVer;
        Define._language = PluginsDefineExt._language;
        Define._isTest = PluginsDefineExt._isTest;
        Define._gameId = AndroidJavaUtil.GameId;
        Define._platformId = AndroidJavaUtil.PlatformId;
        Define._isVest = PluginsDefineExt._isVest;
        Define._osVersion = APM.Inst.os_version;


        // The backup root is derived from the primary base just assigned, so the primary base must
        // be set before this runs.
        Define._bakUrlRootBase = PluginsDefineExt.GetBakUrlRootBase(Define._urlRootBase);
        Define._bakUrlRoot = Define._bakUrlRootBase + Define.PLATFORM_NAME;

        Log.LogNormal(string.Format("是否vest: {0},后缀: {1},是否审核: {2},是否低内存: {3}",
            Define._isVest, 
            Define._vestFix,
            Define._isReviewVersion,
            Define._isLowMemory)
            );

        // Trial builds move PERSISTENT_DATA_PATH into its own "android_trial" subfolder, which
        // keeps their saved files apart from the normal build's.
        if (PluginsDefine._isTrial)
        {
            Define._isTrial = true;
            Define.PERSISTENT_DATA_PATH = Application.persistentDataPath + "/android_trial/";
            // 设置进入体验模式
            Log.LogNormal("Main体验版本");
        }

        _luaManager.Init();
        LightmapSettings.lightmapsMode = LightmapsMode.NonDirectional;
        SDK.Setup();
        SDK.HW_LogLoadStartBeforeLogin();

        // Sizes the native editor box from the screen: on a 1920x1080 screen h is 1080/9 = 120 and
        // w is 1920, both passed as strings.
        InputFieldII._callback = () =>
        {
            int h = Screen.height / 9; int w = Screen.width;
            SDK.ShowEditorBox("", "100", "0", "0", "30", w.ToString(), h.ToString());
        };

        GlobalDefine._patchVer = PluginsDefine._ver;

        Log.IS_LOG_NET_INFO = false;
        Log.LOG_LEVEL = Log.LogLevel.ERROR;

        // The bytes are the UTF-8 text "GameId_PlatformId", for example "5_3" for game 5 on
        // platform 3.
        Define.VEST_BS = System.Text.Encoding.UTF8.GetBytes(string.Format("{0}_{1}", AndroidJavaUtil.GameId, AndroidJavaUtil.PlatformId));
        Define.USE_CODE_AB = false;
        Define.USE_CODE_AB = SDK.IsUseCodeAB();
        Define.DECODE_LEN = abDecodeLen;

        // Keeps the game ticking while in the background and stops the screen from dimming during
        // play.
        Application.runInBackground = true;
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        Application.targetFrameRate = GlobalDefine.DEFAULT_TARGET_FRAME;

        // The managers live on this GameObject, so the DontDestroyOnLoad below keeps them across
        // scene changes too.
        gameObject.AddComponent<NetManager>();
        gameObject.AddComponent<NetSyncManager>();
        DontDestroyOnLoad(gameObject);

        GameObject uiGo = GameObject.Find("UI");
        // Without a "UI" object, MainCanvas, UICamera and _canvasScaler stay null and UIManager is
        // not initialized.
        if (null != uiGo)
        {
            DontDestroyOnLoad(uiGo);
            Transform uiGoTr = uiGo.transform;

            var tr = uiGoTr.FindChild("MainCanvas");
            _mainCanvas = tr.GetComponent<Canvas>();

            var evtSystemTr = uiGoTr.FindChild("EventSystem");
            var evtSystem = evtSystemTr.GetComponent<UnityEngine.EventSystems.EventSystem>();
            // The pointer has to move 20 pixels before a drag begins, and keyboard or gamepad
            // navigation events are turned off.
            evtSystem.sendNavigationEvents = false; evtSystem.pixelDragThreshold = 20;

            _canvasScaler = tr.GetComponent<CanvasScaler>();
            _uiCamera = uiGoTr.FindChild("UICamera").GetComponent<Camera>();
            CustomGraphicRaycaster._camera = _uiCamera;

            UIManager.Init();
            UIManager.Instance.InitUIRoot();
        }

        _mainCamera = Camera.main;
        // Clearing every layer first means the main camera renders only the layers added below.
        Util.RemoveCameraAllCullingMask(_mainCamera);
        // defult
        Util.AddCameraCullingMask(_mainCamera, 0);
        // model
        Util.AddCameraCullingMask(_mainCamera, 8);
        // hero
        Util.AddCameraCullingMask(_mainCamera, 9);
        // monster
        Util.AddCameraCullingMask(_mainCamera, 10);
        // effect 
        Util.AddCameraCullingMask(_mainCamera, 12);
        // fightfigure
        Util.AddCameraCullingMask(_mainCamera, 13);
        // ground
        Util.AddCameraCullingMask(_mainCamera, 2);
        // story3d
        Util.AddCameraCullingMask(_mainCamera, 30);

        DontDestroyOnLoad(_mainCamera.gameObject);
        // Runs after _mainCamera is assigned and made persistent.
        _mainCamCtrl = CameraControl.Init();

        // Starts the async init chain. Nothing below this depends on resources being ready.
        ResourceManager.Init(OnResourceManagerInited);

        
    }

    void Start()
    {
      
    }

    void OnResourceManagerInited()
    {
        // Both loaders report to the same callback, and _needInitGameConfig counts down from 2.
        // Init therefore runs once both have finished, in whichever order they complete.
        ConfigManager.Init(OnGameConfigInited);
        SceneBase.InitPathfindingData(OnGameConfigInited);
        SDK.HW_LogLoadFinishBeforeLogin();
    }

    private int _needInitGameConfig = 2;
    void OnGameConfigInited()
    {
        _needInitGameConfig--;
        if(_needInitGameConfig <= 0)
        {
            Init();
        }
    }

    /// <summary>
    /// Runs only after resources, config and pathfinding data are ready. The MVC layers come up
    /// first so that handlers, startup hooks and the Lua OnCSInited callback can use them.
    /// </summary>
    void Init()
    {
        InitMVC();
        DeployEventManager.InitDeploy();
        RegEvent();
        HttpManager.Instance.OnGameStartup();
        SingControl.OnGameStartup();
        BeautyControl.OnGameStartup();
        EventManager.Send(EventEnum.OnGameStartuped);
        _luaManager.GlobalLuaTable.Get<System.Action>("OnCSInited")();
        LogReporter();
    }

    /// <summary>
    /// Every facade starts before any manager's Init. For example, ViewManager.Init calls Init on
    /// the views already in its registry, so the windows that ViewFacade.Startup creates exist by
    /// then.
    /// </summary>
    protected virtual void InitMVC()
    {
        ModelFacade.Startup();
        ViewFacade.Startup();
        ControlFacade.Startup();

        ModelManager.Init();
        ViewManager.Init();
        ControlManager.Init();
    }

    void LogReporter()
    {
        LogReporter mLogReporter = new LogReporter();
        mLogReporter.logReporter();
    }

    /// <summary>
    /// Static, so Main.IsFocus can be read without the instance. It starts false until Unity
    /// reports focus.
    /// </summary>
    private static bool _isFocus = false;

    public static bool IsFocus
    {
        get { return _isFocus; }
    }

    void OnApplicationFocus(bool isFocus)
    {
        _isFocus = isFocus;
    }

 
    private CanvasScaler _canvasScaler;
    private float _screenResolutionCheckTime = 0f;
    private float _screenRation = 0f;
    protected virtual void Update()
    {
        TimerManager.UpdateTime();
        ViewManager.Update();
        ControlManager.Update();
        // The static TimerManager.UpdateTime runs before the singleton's Update on every frame.
        Singleton<TimerManager>.instance.Update();

        _luaManager.Update();
    }
    protected virtual void LateUpdate()
    {
        // Runs after all Update calls for the frame.
        EventManager.LateUpdate();
    }
   
    /// <summary>
    /// onMainDestroy is sent before EventManager.Dispose so listeners still receive it. The Lua
    /// OnDestroy hook is called before _luaManager.Dispose because it needs the global table.
    /// </summary>
    void OnDestroy()
    {
        EventManager.Send(EventEnum.onMainDestroy);
        EventManager.Dispose();
        ResourceManager.Dispose();
        _luaManager.GlobalLuaTable.Get<System.Action>("OnDestroy")();
        _luaManager.Dispose();
        Define._isGameDestroy = true;
    }
    /// <summary>
    /// A field initializer runs before Awake, so _luaManager is already set when Awake calls
    /// _luaManager.Init.
    /// </summary>
    LuaManager _luaManager = LuaManager.Instance;
    void RegEvent()
    {
        // A relogin and a cross-server data clear both use the same reset handler.
        EventManager.Regist(EventEnum.OnRelogin, onReloginHander);
        EventManager.Regist(EventEnum.OnCrossServerClearData, onReloginHander);
    }

    /// <summary>
    /// Clears per-role state in models, then views, then controls, and finally runs the Lua
    /// OnRemoveMainRole hook. The obj argument is not used.
    /// </summary>
    public void onReloginHander(object obj)
    {
        ModelManager.ClearOnChangeRole();
        ViewManager.ClearOnChangeRole();
        ControlManager.ClearOnChangeRole();
        _luaManager.GlobalLuaTable.Get<System.Action>("OnRemoveMainRole")();
    }

    /// <summary>
    /// Broadcasts OnSwitchUser with the given value first, then performs the same per-role reset as
    /// a relogin.
    /// </summary>
    public void onSwitchUser(string obj)
    {
        EventManager.Send(EventEnum.OnSwitchUser, obj);
        onReloginHander(null);
    }

    void OnApplicationPause(bool paused)
    {
    }

}
