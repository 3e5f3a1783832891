/*
 * Base for UI windows: setting IsVisible drives the whole window lifecycle. Opening first checks
 * that the prefab and its dependencies are available and that CheckCanOpen allows it. The first
 * open loads the dependencies and then the prefab; OnWndLoaded instantiates it and runs InitLayer,
 * InitUI and the show or hide hooks. Static state is shared by all windows: the opened-window
 * list, the back-navigation maps used by SwitchWnd, and one WndBg whose visibility follows a count
 * of open NeedBg windows. Events registered through RegistEvent are undone on hide and in Dispose,
 * which also releases asset references and destroys the instance.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.UI;
using BRIBETEC.Base.Utils;
using Object = UnityEngine.Object;
using System.Linq;

/// <summary>
/// 类型以及Window根节点定义
/// 一个窗体、特效都是一个View
/// 把窗口做为一个资源管理基本单元 Wnd，附带关联资源
/// 一个GameObject继承ViewBase里一个变量，并不是每个GameObject都是一个ViewBase
/// GameObject就是节点信息gameobject带坐标，旋转，层级等信息。
/// asset是包含mesh+
/// </summary>
public class WndBase : ViewBase
{
    private static Dictionary<Type, Transform> WND_TYPE_MAP = new Dictionary<Type, Transform>();
    /// <summary>
    /// Recycled event records shared by every window. RegistEvent and RegistPlayerEvent pop from
    /// it, and UnRegistAllEvent pushes back.
    /// </summary>
    private static readonly SimplePool<EventInfoVo> EventPool = new SimplePool<EventInfoVo>();


    /// <summary>
    /// Stays null until the first open starts loading. Because it is non-null from then on, a
    /// second open before the load ends does not request the assets again. Dispose resets it to
    /// null so the next open reloads.
    /// </summary>
    private string _path;

    /// <summary>
    /// The instantiated prefab. It is null before OnWndLoaded and again after Dispose, and most
    /// helpers need it.
    /// </summary>
    protected GameObject _go = null;
    protected GameObject _parent = null;

    protected RectTransform _rectTransform = null;

    /// <summary>
    /// Captured the first time RebuildSortingOrderRenderer runs on the window root; until then
    /// sortingOrder reads 0 and ignores writes.
    /// </summary>
    private Canvas _canvas;
    private GraphicRaycaster _graphicRaycaster;
    private SortingOrderRenderer _sortingOrderRenderer;

    public UIConfig.UILayer uiLayer
    {
        get { return _uiLayerConfig; }
    }

    protected UIHelper m_uiHelper = new UIHelper();
    /// <summary>
    /// Defaults to popup; subclasses change it in Init. ChaoticTips, for example, uses mainui. It
    /// selects the Layer, the open sound and the filters in the static lookups.
    /// </summary>
    protected UIConfig.UILayer _uiLayerConfig = UIConfig.UILayer.popup;
    protected bool _needOpenCloseUISound = true;
    public WndType wndType = WndType.NoBg;

    public GameObject CachedGo
    {
        get { return _go; }
    }

    public RectTransform CachedTramsform
    {
        get { return _rectTransform; }
    }

    private Canvas Canvas
    {
        get { return _canvas; }
    }

    protected GraphicRaycaster GraphicRaycaster
    {
        get { return _graphicRaycaster; }
    }

    public bool openByGuide = false;


    //关闭窗口值回调
    private System.Action _callback = null;

    /// <summary>
    /// Callbacks accumulate and fire once in AfterOpen, which clears them. AfterOpen runs at the
    /// end of OnPreShow, or immediately when IsVisible is set to true on an already loaded visible
    /// window.
    /// </summary>
    public void AddCallback(System.Action callback)
    {
        this._callback += callback;
    }

    public void RemoveCallback(System.Action callback)
    {
        this._callback -= callback;
    }

    public void ClearCallback()
    {
        this._callback = null;
    }

    /// <summary>
    /// Replaces any pending callbacks instead of adding to them.
    /// </summary>
    public void SetCallback(System.Action callback)
    {
        this._callback = callback;
    }

    private bool _isVisible = false;


    protected List<string> DependentList
    {
        get { return _dependentList; }
    }

    /// <summary>
    /// Asset paths that must be available before opening and loaded before the main prefab.
    /// Subclasses fill it through DependentList.
    /// </summary>
    private List<string> _dependentList = new List<string>();

    private string _defaultPath = null;

    public int sortingOrder
    {
        get { return null != _canvas ? _canvas.sortingOrder : 0; }
        set
        {
            // Writes are ignored until the root Canvas exists. Once set, overrideSorting makes the
            // canvas use its own order rather than its parent's.
            if (null == _canvas)
                return;
            _canvas.sortingOrder = value;
            _canvas.overrideSorting = true;
        }
    }

    protected void SetPath(string path)
    {
        // Replaces the lazily built default. Example: SetPath("bag") gives "prefab/ui/bag".
        _defaultPath = "prefab/ui/" + path;
    }

    /// <summary>
    /// 配置窗口的打开参数
    /// </summary>
    public void ConfigParams(params object[] paramList)
    {
        this.SetParam(paramList);
    }

    public string DefaultPath
    {
        get
        {
            // Built once from the lowercased type name. Example: ChaoticTips gives
            // "prefab/ui/chaotictips".
            if (_defaultPath == null)
            {
                _defaultPath = "prefab/ui/" + this.GetType().ToString().ToLower();
            }

            return _defaultPath;
        }
    }

    protected int _tab = 0;

    public virtual int Tab
    {
        get { return _tab; }
        set { _tab = value; }
    }

    public static WndBase LAST_BG_POPUP_WND
    {
        get { return _lastBgPupupWnd; }
    }

    /// <summary>
    /// Set when a NeedBg window becomes visible; it is not cleared on hide.
    /// </summary>
    private static WndBase _lastBgPupupWnd = null;

    public static List<WndBase> openedWnds
    {
        get { return _openedWnds; }
    }

    /// <summary>
    /// Windows set visible, in the order of their latest open. WndUILoading is never added.
    /// </summary>
    private static List<WndBase> _openedWnds = new List<WndBase>();

    private static HashSet<WndBase> _loadingMap = new HashSet<WndBase>();

    public static WndBase GetOpenWnd(UIConfig.UILayer uilayer = UIConfig.UILayer.popup,
        WndType type = WndType.NeedBg)
    {
        WndBase w = null;
        for (int i = 0; i < _openedWnds.Count; i++)
        {
            w = _openedWnds[i];
            // With layer none, the first test passes even for hidden windows. A type of NoBg
            // matches any window type. Example: the defaults (popup, NeedBg) return the first
            // visible popup window of type NeedBg, which is the earliest opened in list order.
            if (uilayer == UIConfig.UILayer.none ||
                (w._uiLayerConfig == uilayer) && w.IsVisible)
            {
                if (type == WndType.NoBg || w.wndType == type && w.IsVisible)
                {
                    return w;
                }
            }
        }

        return null;
    }

    public static WndBase GetOpenTopWnd(UIConfig.UILayer uiLayer = UIConfig.UILayer.popup)
    {
        WndBase w = null;

        List<WndBase> wndList = new List<WndBase>();
        for (int i = 0; i < _openedWnds.Count; i++)
        {
            WndBase item = _openedWnds[i];
            if ((item._uiLayerConfig == uiLayer) && !(item is WndWalkOrHandup) && !(item is WndEffect) &&
                !(item is WndGiftPackAlert) && !(item is WndCommonWithItem))
            {
                wndList.Add(item);
            }
        }

        // Ascending sort by sortingOrder, so the last entry is the highest. Windows without a
        // Canvas count as 0.
        wndList.Sort(delegate(WndBase a, WndBase b) { return a.sortingOrder.CompareTo(b.sortingOrder); });

        int count = wndList.Count;
        if (count > 0)
        {
            w = wndList[count - 1];
        }

        return w;
    }

    public static void HideOpenedWndByLayer(UIConfig.UILayer uiLayer = UIConfig.UILayer.popup)
    {
        List<WndBase> hideWnddList = new List<WndBase>();
        for (int i = 0; i < _openedWnds.Count; i++)
        {
            WndBase item = _openedWnds[i];
            if ((!(item is WndWalkOrHandup) && !(item is WndEffect) && !(item is WndGiftPackAlert) &&
                 !(item is WndCommonWithItem) && !(item is WndQuickUseItem) &&
                 !(item is WndHotUpdateExtProgress) && !(item is WndChat) && !(item is WndFriendNew)) &&
                item._uiLayerConfig == uiLayer)
            {
                hideWnddList.Add(item);
            }
        }

        // Windows are hidden from a copy because hiding removes them from _openedWnds and may
        // reopen a back window, which changes the list.
        for (int i = 0; i < hideWnddList.Count; i++)
        {
            hideWnddList[i].IsVisible = false;
        }
    }

    protected virtual void AfterOpen()
    {
        //打开后回调
        if (this._callback != null)
        {
            this._callback();
            this._callback = null;
        }
    }

    /// <summary>
    /// 窗口创建过程：
    /// 初始化UI展示层资源、初始化层级关系，初始化数据、UI状态
    /// 
    /// 窗口注销过程：不含界面参数配置的情况下：
    /// 不主动释放资源，如果有没UnRegister事件的话，需要释放掉
    /// 
    /// </summary>
    public bool IsVisible
    {
        get
        {
            return _isVisible;
        }

        set
        {
            // Re-setting the current value only fires AfterOpen, and only when the window is
            // loaded and the value is true.
            if (value == _isVisible)
            {
                if (null != _go)
                {
                    if (value)
                    {
                        AfterOpen();
                    }
                }
                return;
            }
            
            if (value)
            {
                // A missing prefab or dependency sends loadLackAsset for the first missing path
                // and returns before any state changes. A failed CheckCanOpen also leaves the
                // window closed.
                if (!ResourceManager.HasAssets(DefaultPath))
                {
                    EventManager.Send(EventEnum.loadLackAsset, DefaultPath);
                    return;
                }

                if (_dependentList.Count != 0)
                {
                    for (int i = 0; i < _dependentList.Count; i++)
                    {
                        if (!ResourceManager.HasAssets(_dependentList[i]))
                        {
                            EventManager.Send(EventEnum.loadLackAsset, _dependentList[i]);
                            return;
                        }
                    }
                }
	              
                if (!this.CheckCanOpen())
                {
                    return;
                }
            }
            // This holds the previous visibility, used below to detect a real transition.
            bool visibility = _isVisible;
            _isVisible = value;
            if (visibility && !_isVisible)
            {
                EventManager.Send(EventEnum.onWndClose, this);
            }

            // The shared background and windows with _needOpenCloseUISound off make no sound. Only
            // popup-layer windows send the open or close sound ids.
            if (this != _wndBg && _needOpenCloseUISound)
            {
                if (_uiLayerConfig == UIConfig.UILayer.popup)
                {
                    if (_isVisible)
                    {
                        EventManager.Send(EventEnum.PlaySound, 200);
                    }
                    else
                    {
                        EventManager.Send(EventEnum.PlaySound, 201);
                    }
                }
            }

            if (this.wndType == WndType.NeedBg)
            {
                if (this != _wndBg && visibility != _isVisible)
                {
                    // The counter tracks how many NeedBg windows are open and never drops below 0;
                    // the background is shown while it is above 0. Example: two NeedBg popups open
                    // give 2; closing one leaves 1 and the background stays; closing the other
                    // gives 0 and it hides.
                    LuaHelper._showBgTimes += _isVisible ? 1 : -1;
                    LuaHelper._showBgTimes = Mathf.Max(LuaHelper._showBgTimes, 0);
                    //有任何弹出界面及时关闭 Wnd_Bg
                    _wndBg.IsVisible = LuaHelper._showBgTimes > 0 ? true : false;
                }

                if (_isVisible)
                {
                    _lastBgPupupWnd = this;
                }
            }

            if (null == _go)
            {
                // First open: asset references are kept and the dependencies are requested. Each
                // OnDependentLoaded call decrements the count, and the prefab is requested when it
                // reaches 0. Example: 2 dependencies set the count to 2, and the prefab loads
                // after the second arrives. Closing before the load ends still lets OnWndLoaded
                // apply the hidden state.
                if (_path == null && _isVisible)
                {
                    KeepAssets();
                    _path = DefaultPath;

                    _loadingDependentCount += _dependentList.Count;
                    if (_loadingDependentCount == 0)
                    {
                        ResourceManager.LoadAsset(_path, this.OnWndLoaded);
                    }
                    else
                    {
                        for (int i = 0; i < _dependentList.Count; i++)
                            ResourceManager.LoadAsset(_dependentList[i], this.OnDependentLoaded);
                    }
                    
				}
			}
			else
			{
			    if (_isVisible)
			    {
			        OnPreShow();
			    }
			    else
			    {
			        // When a hook such as _luaOnHide is set, it replaces the virtual OnHide. The
			        // matching "-ed" hook runs afterward either way; the same pattern holds for
			        // the show and init steps.
			        if (this._luaOnHide != null)
			        {
			            this._luaOnHide();
			        }
			        else
			        {
			            OnHide();
			        }

			        if (this._luaOnHided != null)
			        {
			            this._luaOnHided();
			        }
                }

                if (null != _go)
				{
				    _go.SetActive(_isVisible);
				}

				// Hiding a NeedBg window also re-sorts, but passes false so OnEndShow is skipped.
				if (_isVisible || this.wndType == WndType.NeedBg)
				{
				    RebuildSortingOrderRenderer(CachedGo, value);
				}
			}


            // Removing and then re-adding moves a reopened window to the end, so list order
            // follows the latest open.
            _openedWnds.Remove(this);

            if (value)
            {
                if (!(this is WndUILoading))
                {
                    _openedWnds.Add(this);
                }
            }
            else
            {
                WndBase backWnd = null;
                // Closing a window that SwitchWnd opened reopens the window it came from. The
                // entry is removed first so that reopening does not find it again.
                if (_backOpenWnd.TryGetValue(this, out backWnd))
                {
                    int backtab = 0;
                    _backOpenWndTab.TryGetValue(this, out backtab);

                    _backOpenWnd.Remove(this);
                    _backOpenWndTab.Remove(this);

                    backWnd.IsVisible = true;
                }
            }
        }
	}

    protected virtual bool CheckCanOpen()
    {
        // By default, SysOpenChecker decides using the full type name. Subclasses can add
        // conditions.
        return SysOpenChecker.WndOpenable(this.GetType().ToString(), true);
    }

    private void OnDependentLoaded(UnityEngine.Object obj, string p)
    {
        // Runs once per dependency; the main prefab is requested when the outstanding count
        // reaches 0.
        _loadingDependentCount--;

        if(_loadingDependentCount <= 0)
            ResourceManager.LoadAsset(_path, OnWndLoaded);
    }

	private void OnWndLoaded(UnityEngine.Object obj, string p)
	{
		// A null result leaves the window unloaded. If an instance already exists, a repeated
		// callback does nothing.
		if (null == obj)
		{
			return;
		}

		if (null != _go)
		{
			return;
		}

		_go = UnityEngine.Object.Instantiate(obj) as GameObject;
		// Using the asset's name keeps Unity's "(Clone)" suffix off the instance.
		_go.name = obj.name;
		_rectTransform = _go.GetComponent<RectTransform>();

	    if (this._luaInitLayer != null)
	    {
	        this._luaInitLayer();
	    }
	    else
	    {
	        InitLayer();
	    }
	    if (this._luaInitLayered != null)
	    {
	        this._luaInitLayered();
	    }

	    if (this._luaInitUI != null)
	    {
	        this._luaInitUI();
	    }
	    else
	    {
	        InitUI();
	    }
	    if (this._luaInitUIed != null)
	    {
	        this._luaInitUIed();
	    }

	    // Visibility may have changed while loading, so the current value picks the show or hide
	    // path.
	    if (_isVisible)
	    {
	        OnPreShow();
	    }
	    else
	    {
	        if (this._luaOnHide != null)
	        {
	            this._luaOnHide();
	        }
	        else
	        {
	            OnHide();
	        }

	        if (this._luaOnHided != null)
	        {
	            this._luaOnHided();
	        }
        }

        if (null != _go)
	    {
	        _go.SetActive(_isVisible);
	        if (_isVisible)
	        {
	            this.RebuildSortingOrderRenderer(this.CachedGo);
	        }
        }
	}

    void AdjustWndBgOrder()
    {
    }

    public void RebuildSortingOrderRenderer(GameObject go, bool isVisible = true)
    {
        if (go == null)
        {
            return;
        }

        SortingOrderRenderer sortingOrderRenderer = UGUITools.AddMissingComponent<SortingOrderRenderer>(go);

        // Only the window root gets a Canvas and a raycaster, and the first ones found are cached.
        // Effects passed in only get a SortingOrderRenderer. RebuildAll then re-sorts every
        // renderer.
        if (CachedGo == go)
        {
            Canvas canvas = UGUITools.AddMissingComponent<Canvas>(go);
            CustomGraphicRaycaster graphicRaycaster = UGUITools.AddMissingComponent<CustomGraphicRaycaster>(go);

            if (null == _sortingOrderRenderer)
            {
                _sortingOrderRenderer = sortingOrderRenderer;
                _sortingOrderRenderer._isUI = true;
            }
            if (null == _canvas)
            {
                _canvas = canvas;
            }
            if (null == _graphicRaycaster)
            {
                _graphicRaycaster = graphicRaycaster;
            }
        }
        SortingOrderRenderer.RebuildAll(false);

        // AddEffect also calls this method with the default true, so OnEndShow runs again after
        // each effect finishes loading.
        if (isVisible)
        {
            if (this._luaOnEndShow != null)
            {
                this._luaOnEndShow();
            }
            else
            {
                OnEndShow();
            }

            if (this._luaOnEndShowed != null)
            {
                this._luaOnEndShowed();
            }
        }
    }

    /// <summary>
    /// 界面打开侦完成时执行,这个函数只会执行一次
    /// </summary>
    protected virtual void InitLayer()
    {
        WndBaseInitLayer();
    }

    public void WndBaseInitLayer()
    {
        // Removing before adding keeps the window from being listed twice in its layer.
        // Reparenting with false keeps the prefab's local layout; Parent must already be set.
        Layer.RemoveChild(this);
        Layer.AddChild(this);
        _go.transform.SetParent(this.Parent.transform, false);
    }

    protected virtual void OnEndShow()
	{
		WndBaseOnEndShow();
	}

	public void WndBaseOnEndShow()
	{
	    // 每次从隐藏到打开，只会执行一次
    }

	private void OnPreShow()
    {
        // Moves the window last among its siblings, so it draws above them.
        CachedTramsform.SetAsLastSibling();

	    if (this._luaOnShow != null)
	    {
	        this._luaOnShow();
	    }
	    else
	    {
	        OnShow();
	    }

	    if (this._luaOnShowed != null)
	    {
	        this._luaOnShowed();
	    }

	    AfterOpen();

	    EventManager.Post(EventEnum.onWndOpen, this);
	}

    /// <summary>
    /// 注册事件
    /// </summary>
    protected virtual void RegistEvents()
    {
    }

    protected virtual void OnShow()
    {
        WndBaseOnShow();
    }

    public void WndBaseOnShow()
    {
        AdjustWndBgOrder();


        // Events are registered on every show, matching UnRegistAllEvent on every hide. Overrides
        // of OnShow that skip this method register nothing.
        this.RegistEvents();
    }

    public static void SwitchWnd<Src, Dst>(bool isLast = false)
        where Src : WndBase
        where Dst : WndBase
    {
        Src src = ViewManager.Get<Src>();
        Dst dst = ViewManager.Get<Dst>();

        SwitchWnd(src, dst, isLast);
    }

    public static void SwitchWnd(WndBase src, WndBase dst, bool isLast = false)
    {
        // Passing the same window twice, or a null, drops the whole back history.
        if ((src == dst) || src == null || dst == null)
        {
            _backOpenWnd.Clear();
            _backOpenWndTab.Clear();
            return;
        }

        if (!dst.CheckCanOpen())
        {
            return;
        }

        if (!isLast)
        {
            // Closing dst later reopens src. With isLast, the history is wiped instead, so closing
            // dst reopens nothing.
            _backOpenWnd[dst] = src;
            _backOpenWndTab[dst] = 0;
        }
        else
        {
            _backOpenWnd.Clear();
            _backOpenWndTab.Clear();
        }
        

        WndBase srcBack = null;
        int srcBackTab = 0;
        // src's own back entry is held aside while it hides, so hiding does not reopen its
        // previous window. It is put back afterward to keep the chain. Example: after A→B and then
        // B→C, closing C reopens B, and closing B reopens A.
        bool hasSrcBack = _backOpenWnd.TryGetValue(src, out srcBack);
        _backOpenWndTab.TryGetValue(src, out srcBackTab);
        _backOpenWnd.Remove(src);

        src.IsVisible = false;

        if (hasSrcBack)
        {
            _backOpenWnd[src] = srcBack;
            _backOpenWndTab[src] = srcBackTab;
        }

        if (!dst.IsVisible)
        {
            dst.IsVisible = true;
        }
    }

    /// <summary>
    /// 切换到下一个窗口，并设置当前窗口是否为最后一个需要返回到的窗口
    /// </summary>
    protected void SwitchWnd<T>(bool isLast)
        where T : WndBase
    {
        // Uses this window as the source.
        T dst = ViewManager.Get<T>();
        SwitchWnd(this, dst, isLast);
    }

    protected virtual void OnHide()
    {
        WndBaseOnHide();
    }

    public void WndBaseOnHide()
    {
        AdjustWndBgOrder();
        this.UnRegistAllEvent();
    }

    public override void Init()
    {
        base.Init();

        if (_wndBg == null)
        {
            // One WndBg instance is shared by all windows and fetched by whichever window
            // initializes first.
            _wndBg = ViewManager.Get<WndBg>();
        }

        EventManager.Regist(EventEnum.OnRelogin, (obj) => OnRelogin(obj));
        EventManager.Regist(EventEnum.onSceneDispose, (obj) => OnSceneDispose(obj));
    }

    protected bool _disposeOnSceneDispose = false;

    public bool disposeOnSceneDispose
    {
        get { return this._disposeOnSceneDispose; }
    }

    private void OnSceneDispose(object obj)
    {
        // Only windows that started loading, opted in through _disposeOnSceneDispose, and are
        // hidden get disposed.
        if (this._path != null)
        {
            if (this._disposeOnSceneDispose)
            {
                if (!this.IsVisible)
                {
                    this.Dispose();
                }
            }
        }
    }

    protected bool IsOnReloginIng = false;

    private void OnRelogin(object obj)
    {
        if (this.GetType() == typeof (WndLogin))
        {
            this.IsVisible = true;
        }
        else
        {
            // The flag is true only while the hide runs, so overridden hide logic can tell a
            // relogin apart from a normal close.
            IsOnReloginIng = true;
            this.IsVisible = false;
            IsOnReloginIng = false;
        }
    }

    protected virtual void InitUI()
    {
        WndBaseInitUI();
    }

    public void WndBaseInitUI()
    {
    }

    protected virtual void SetParam(params object[] paramlist)
    {
        
    }

    public GameObject Parent
    {
        get { return _parent; }
        set { _parent = value; }
    }

    protected T GetComponent<T>(string path) where T : MonoBehaviour
    {
        // Paths are relative to the window root and usable only after OnWndLoaded sets
        // _rectTransform.
        Transform comTransform = _rectTransform.FindChild(path);
        T com = comTransform.GetComponent<T>();
        return com;
    }

    protected RectTransform GetChildTransform(string path)
    {
        Transform comTransform = _rectTransform.FindChild(path);
        return comTransform as RectTransform;
    }

    protected GameObject GetGameObject(string path)
    {
        Transform childTransform = _rectTransform.FindChild(path);
        if (null != childTransform)
        {
            return childTransform.gameObject;
        }
        else
        {
            return null;
        }
    }


    protected UILayer Layer
    {
        // Looked up from UIManager on every access, using the current _uiLayerConfig.
        get { return UIManager.Instance.GetUILayer(_uiLayerConfig); }
    }

    public virtual void Dispose()
    {
        this.UnRegistAllEvent();

        // Effect references are released here, except paths listed in ResUrlDontUnoadDic, which
        // were never referenced.
        for (int i = 0, imax = this._loadedEffectMap.Count; i < imax; i++)
        {
            string resPath = this._loadedEffectMap[i];
            if (!ResUrlDefine.ResUrlDontUnoadDic.ContainsKey(resPath))
                ResourceManager.RemoveRef(resPath, false);
        }
        this._loadedEffectMap.Clear();

        // Asset references kept by KeepAssets are released once, and the flag is reset so a later
        // open adds them again.
        if (this._keepedAssets)
        {
            this._keepedAssets = false;
            ResourceManager.RemoveRef(DefaultPath, true);
            for (int i = 0; i < this._dependentList.Count; i++)
            {
                ResourceManager.RemoveRef(this._dependentList[i], true);
            }
        }

        this._path = null;

		if (null != _go)
		{
			// Deactivating first hides the window at once, since Destroy only takes effect at the
			// end of the frame.
			_go.SetActive(false);
			GameObject.Destroy(_go);
			_go = null;
		}

	    _uiTab.Dispose();
	    _subUiTab.Dispose();
        

        if (this._luaOnDispose != null)
        {
            this._luaOnDispose();
        }

        Layer.RemoveChild(this);

        WndBase.WND_TYPE_MAP.Remove(this.GetType());
    }

    public void AddEffect(string resPath, string path, Vector2 pos, System.Action<GameObject> callback = null)
    {
        if (!ResourceManager.HasAssets(resPath))
        {
            return;
        }
        
        // Each effect path is referenced at most once per window and recorded so Dispose can
        // release it.
        if (!this._loadedEffectMap.Contains(resPath) && !ResUrlDefine.ResUrlDontUnoadDic.ContainsKey(resPath))
        {
            ResourceManager.AddRef(resPath, true);
            this._loadedEffectMap.Add(resPath);
        }

        ResourceManager.LoadAsset(resPath, (o, p) =>
        {
            if (null == o)
            {
                Log.LogError("null == o");
                return;
            }

            // If the window was disposed or never loaded before the effect arrives, the loaded
            // asset is not instantiated.
            if (null == CachedTramsform)
            {
                return;
            }

            GameObject effectGo = UnityEngine.Object.Instantiate(o) as GameObject;
            if (null != CachedTramsform)
            {
                Transform parent = CachedTramsform.FindChild(path);
                if (null == parent)
                {
                    // A missing mount point falls back to the window root instead of failing.
                    Log.LogError("ui特效的挂载点不存在: " + path);
                    parent = CachedTramsform.transform;
                }

                effectGo.transform.SetParent(parent, false);
                effectGo.SetActive(true);

                RectTransform rt = UGUITools.AddMissingComponent<RectTransform>(effectGo);
                rt.anchoredPosition = pos;
            }

            this.RebuildSortingOrderRenderer(effectGo);

            if (callback != null)
            {
                callback(effectGo);
            }
        });
    }

    public void AddEffect(string resPath, Transform parent, Vector2 pos, System.Action<GameObject> callback = null)
    {
        // Unlike the path overload, there is no HasAssets check here, and a null parent falls back
        // to the window root.
        if (!this._loadedEffectMap.Contains(resPath) && !ResUrlDefine.ResUrlDontUnoadDic.ContainsKey(resPath))
        {
            ResourceManager.AddRef(resPath, true);
            this._loadedEffectMap.Add(resPath);
        }

        ResourceManager.LoadAsset(resPath, (o, p) =>
        {
            if (null == o)
            {
                Log.LogError("null == o");
                return;
            }

            if (null == CachedTramsform)
            {
                return;
            }

            GameObject effectGo = UnityEngine.Object.Instantiate(o) as GameObject;
            if (null != CachedTramsform)
            {
                if (null == parent)
                {
                    Log.LogError("ui特效的挂载点不存在: " + resPath);
                    parent = CachedTramsform.transform;
                }

                effectGo.transform.SetParent(parent, false);
                effectGo.SetActive(true);

                RectTransform rt = UGUITools.AddMissingComponent<RectTransform>(effectGo);
                rt.anchoredPosition = pos;
            }

            this.RebuildSortingOrderRenderer(effectGo);

            if (callback != null)
            {
                callback(effectGo);
            }
        });
    }

    public UITab _uiTab = new UITab();

    public UITab _subUiTab = new UITab();
    /// <summary>
    /// Maps a window to the window that should reopen when it closes. SwitchWnd writes entries, and
    /// the IsVisible setter consumes them.
    /// </summary>
    private static Dictionary<WndBase, WndBase> _backOpenWnd = new Dictionary<WndBase, WndBase>();
    private static Dictionary<WndBase, int> _backOpenWndTab = new Dictionary<WndBase, int>();

    private static WndBg _wndBg = null;

    private List<string> _loadedEffectMap = new List<string>();
    /// <summary>
    /// Counts dependencies still loading. Each open increases it by the dependency count, and
    /// OnDependentLoaded decreases it.
    /// </summary>
    private int _loadingDependentCount = 0;  //真正的资源加载完成才算，包括依赖资源

    /// <summary>
    /// Each optional hook replaces the virtual method it is named after, and the "-ed" variants run
    /// after it.
    /// </summary>
    public System.Action _luaInitLayer = null;
    public System.Action _luaInitLayered = null;
    public System.Action _luaOnEndShow = null;
    public System.Action _luaOnEndShowed = null;
    public System.Action _luaOnShow = null;
    public System.Action _luaOnShowed = null;
    public System.Action _luaOnHide = null;
    public System.Action _luaOnHided = null;
    public System.Action _luaInitUI = null;
    public System.Action _luaInitUIed = null;
    public System.Action _luaOnDispose = null;

    public GameObject Search(GameObject parent, params string[] names)
    {
        return m_uiHelper.Search(parent, names);
    }

    public Transform Search(Transform parent, params string[] names)
    {
        return m_uiHelper.Search(parent, names);
    }

    public T Search<T>(GameObject parent, params string[] names) where T : Component
    {
        return m_uiHelper.Search<T>(parent, names);
    }

    public T Search<T>(Transform parent, params string[] names) where T : Component
    {
        return m_uiHelper.Search<T>(parent, names);
    }

    public void AddChild(GameObject parent, GameObject child)
    {
        m_uiHelper.AddChild(parent, child);
    }

    public T AddComponent<T>(GameObject parent) where T : Component
    {
        return m_uiHelper.AddComponent<T>(parent);
    }

    private readonly List<EventInfoVo> _eventInfoList = new List<EventInfoVo>();
    /// <summary>
    /// The callback is recorded in a pooled record so UnRegistAllEvent can remove the exact
    /// delegate later.
    /// </summary>
    public void RegistEvent(EventEnum evt, Action<object> callback)
    {
        EventManager.Regist(evt, callback);
        var eventInfo = EventPool.Pop();
        eventInfo.EventType = BRIBETEC.UI.EventDispatchType.EventManger;
        eventInfo.Evt = evt;
        eventInfo.Callback = callback;
        _eventInfoList.Add(eventInfo);
    }

    public void RegistPlayerEvent(string field, ProtoBuf.Net.FIELD_UPDATE_CALL_BACK callback)
    {
        // Without a SelfPlayerData, nothing is registered or recorded.
        if (null == RoleControl.SelfPlayerData)
        {
            return;
        }
        RoleControl.SelfPlayerData.RegisterFieldUpdateCallBack(field, callback);
        var eventInfo = EventPool.Pop();
        eventInfo.EventType = BRIBETEC.UI.EventDispatchType.Player;
        eventInfo.Field = field;
        eventInfo.PlayerCallback = callback;
        _eventInfoList.Add(eventInfo);
    }

    protected virtual void UnRegistAllEvent()
    {
        foreach (var eventInfo in _eventInfoList)
        {
            if (eventInfo != null)
            {
                switch (eventInfo.EventType)
                {
                    case BRIBETEC.UI.EventDispatchType.EventManger:
                        EventManager.UnRegist(eventInfo.Evt, eventInfo.Callback);
                        break;
                    case BRIBETEC.UI.EventDispatchType.Player:
                        RoleControl.SelfPlayerData.RemoveFieldUpdateCallBack(eventInfo.Field, eventInfo.PlayerCallback);
                        break;
                    default:
                        break;
                }
                // Records go back to the pool after their listener is removed, then the list is
                // cleared. Hiding and Dispose both call this method.
                EventPool.Push(eventInfo);
            }
        }
        _eventInfoList.Clear();
    }

    public void SetActive(GameObject go, bool visible)
    {
        m_uiHelper.SetActive(go, visible);
    }

    public bool IsActive(GameObject go)
    {
        return m_uiHelper.IsActive(go);
    }

    public void SetClickFunc(GameObject go, Action<GameObject> func, object param = null)
    {
        m_uiHelper.SetClickFunc(go, func, param);
    }
    public void SetClickFunc(RectTransform rt, Action<GameObject> func, object param = null)
    {
        m_uiHelper.SetClickFunc(rt, func, param);
    }

    private int _preloadingDependentCount = 0;  //真正的资源加载完成才算，包括依赖资源
    private bool _keepedAssets = false;


    protected void PreloadAssets()
    {
        this.KeepAssets();
        // With no dependencies, the prefab is loaded. Otherwise only the dependencies are
        // requested here, and the pending preload count rises by their number.
        if (_dependentList.Count == 0)
            ResourceManager.LoadAsset(this.DefaultPath, null);
        else
        {
            _preloadingDependentCount += _dependentList.Count;
            for (int i = 0; i < _dependentList.Count; i++)
                ResourceManager.LoadAsset(_dependentList[i], null);
        }
    }

    private void OnPreloadDependentLoaded()
    {
        _preloadingDependentCount--;
        if (_preloadingDependentCount == 0)
            ResourceManager.LoadAsset(this.DefaultPath, null);
	}

	private void KeepAssets()
	{
	    // Idempotent: one reference is added for the prefab and one for each dependency, at most
	    // once until Dispose resets the flag.
	    if (this._keepedAssets)
	        return;

	    this._keepedAssets = true;
        ResourceManager.AddRef(this.DefaultPath, false);
        for (int i = 0; i < this._dependentList.Count; i++)
        {
            ResourceManager.AddRef(this._dependentList[i], false);
        }
	}
}
