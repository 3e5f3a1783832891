/*
 * Full-screen loading window with two looks. One is a progress screen with a random background
 * sprite, a slider and rotating tips. The other is a "clouds" view that splits a snapshot of the
 * current frame into two masked halves, which slide apart when loading completes. Events drive it:
 * onLoadScene picks the look by whether the next scene uses the same prefab, addPreloadAsset
 * queues extra assets, and onSceneLoaded or full progress schedules hiding. Each show weighs
 * background, preload list and scene by file size in LoadAssets, and Update folds their load
 * progress into one 0–1 value for the slider.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WndLoading : WndBase
{
    public enum ShowType
    {
        none,
        loading,
        loadingBg,
        clouds,
    }

    /// <summary>
    /// Default background names; Init replaces this list from the platform setting or from a config
    /// list.
    /// </summary>
    List < string>      _loadingBgNameList = new List<string>() { "loading_bg0", "loading_bg1", "loading_bg2" };

    private const float TIPS_UPDATE_TIME = 5f;
    /// <summary>
    /// Starting X of the two split-view logos. The split tween moves them 200 units outward from
    /// these values, and OnShow puts them back.
    /// </summary>
    private const float _originSplitLogo0X = -119;
    private const float _originSplitLogo1X = 88;

    private ShowType    _showType;
    private Slider      _sldLoading;
    private Text        _txtTips;
    private Text        _txtLoadingPercent;

    private SceneModel  _sceneModel;
    private LoginModel  _loginModel;
    private SceneControl _sceneControl;

    private int         _bgTexNum;

    private GameObject  _goLoading;
    private GameObject  _goSplit;
    private Image       _imgLoadingBg;
    private RawImage    _riBg0;
    private RawImage    _riBg1;
    private Image       _imgLogo0;
    private Image       _imgLogo1;

    /// <summary>
    /// Background bundle paths replaced while the window was showing; OnHide removes their
    /// references.
    /// </summary>
    private List<string> _unusedLoadingBgPathList = new List<string>();

    /// <summary>
    /// Scratch set, used and emptied inside LoadAssets, that counts each preload name once when
    /// sizes are summed.
    /// </summary>
    private HashSet<string> _tmpPreLoadingAssetMap = new HashSet<string>();
    /// <summary>
    /// Asset names queued through addPreloadAsset. The next show loads and tracks them, and OnHide
    /// clears them.
    /// </summary>
    private List<string> _preLoadingAssetInfoList = new List<string>();
    private int         _preloadAssetCount;

    private int         _tipsUpdateTimerId;

    //正在切场景的粒子
    private GameObject _goSplitingEffect;

    //加载界面背景图片路径
    private string _loadingBgPath;
    /// <summary>
    /// Most recently loaded background sprite; OnShow puts it on the image.
    /// </summary>
    private Sprite _spLoading;
    //正在加载加载界面背景图片
    private bool _isLoadingBgSprite;

    //游戏提示列表
    private List<string> _strTipsList;
    private TweenSliderValue _tweenSliderValue;
    //记录当前加载进度
    private float _progress;

    /// <summary>
    /// Scene share of the total progress. LoadAssets forces it to 1 when the scene contributes no
    /// size.
    /// </summary>
    private float _loadScenePercent = 1f;

    /// <summary>
    /// Ids of pending hide-related timers; OnShow cancels all of them so a hide scheduled for the
    /// previous load cannot close the window during a new one.
    /// </summary>
    int _loadingTimer = 0;
    int _splitingTimer = 0;
    int _hideEventTimer=0;

    /// <summary>
    /// Background and preload shares of the total size, set in LoadAssets and used as weights in
    /// UpdateView.
    /// </summary>
    private float _loadingBgPercent;
    private float _preloadPercent;


    public override void Init()
    {
        base.Init();

        // Listed as dependencies: InitUI reads the mask texture from the first entry, and the
        // clouds look spawns the second entry as an effect.
        DependentList.Add("complete/texture/loadingsplitmask.tex");   
        DependentList.Add("sfx/prefabs/ui_qietu_01");

        // Kept across scene disposal, which the window spans during a scene change.
        _disposeOnSceneDispose = false;
        _uiLayerConfig = UIConfig.UILayer.loading;
        wndType = WndType.NoBg;
        _loginModel = ModelManager.Get<LoginModel>();
        _sceneModel = ModelManager.Get<SceneModel>();
        _sceneControl = ControlManager.Get<SceneControl>();
        EventManager.Regist(EventEnum.addPreloadAsset, OnPreloadingAssetAdd);
        EventManager.Regist(EventEnum.onLoadScene, OnLoadScene);
        EventManager.Regist(EventEnum.onSceneDispose, OnSceneDispose);
        EventManager.Regist(EventEnum.OpenWndLoadingForLoading, OpenForLoading);
        EventManager.Regist(EventEnum.onSceneLoaded, OnSceneLoaded);
        IsVisible = true;
        IsVisible = false;

        var nZonghe = AndroidJavaUtil.GameId;
        SDK.GetConstChannel();
        ConfigCompanyandasciitoplatformid config = _loginModel.platSettingCfg;
        _bgTexNum = StringUtil.Str2Int(ConfigManager.GetConfig<ConfigConstconfig>(110000).ConstName);
        // The platform setting's background list wins; without it, the list is parsed from a
        // comma-separated config value.
        if (config != null)
        {
            _loadingBgNameList = config.loadingBgs; 
        }
        else
        {
            _loadingBgNameList = StringUtil.FormatStr2List(ConfigManager.GetConfig<ConfigConstconfig>(110001).ConstList, ',');
        }
        // Random index in [0, Count). If the chosen bundle does not exist, the first name is used
        // instead.
        int rndAsciiIndex = UnityEngine.Random.Range(0, _loadingBgNameList.Count);
        string bgAssetName = _loadingBgNameList[rndAsciiIndex];
        _loadingBgPath = string.Format("ui/singlesprite_{0}", bgAssetName);
        if (!ResourceManager.HasAssets(_loadingBgPath))
        {
            _loadingBgPath = string.Format("ui/singlesprite_{0}", _loadingBgNameList[0]);
        }
        ResourceManager.AddRef(_loadingBgPath);
        // Marks a background load in flight; OnHide does not start another while this is set.
        _isLoadingBgSprite = true;
        ResourceManager.LoadAsset(_loadingBgPath, (o, path) =>
        {
            _isLoadingBgSprite = false;
            Sprite sp = o as Sprite;
            _spLoading = sp;
            // The sprite goes on the image at once only if the loading look is showing; otherwise
            // OnShow applies _spLoading later. The fade starts from the alpha 0 that OnShow set.
            if (IsVisible && _showType == ShowType.loading)
            {
                UGUITools.SetSprite(_imgLoadingBg, sp);
                TweenUIAlpha.Begin(_imgLoadingBg.gameObject, 0.5f, 1f);
            }
        });
    }

    private void OnSceneLoaded(object obj)
    {
        // Half a second of grace after the scene is ready before hiding. OnShow cancels this timer
        // if the window is shown again first. The split view hides itself once its tween ends.
        if (_showType == ShowType.clouds)
        {
            return;
        }
        _loadingTimer = TimerManager.Regist(0.5f, (i)=> 
        {
            ToHideWnd();
        }, 1);
    }

    private void OpenForLoading(object obj)
    {
        // Shows the plain progress look, which leaves the main camera, frame rate and background
        // sprite untouched.
        _showType = ShowType.loadingBg;
        IsVisible = true;
    }

    private void OnSceneDispose(object obj)
    {
        // Only same-prefab switches use the clouds look, so only then is the current frame
        // captured for the split halves.
        if (_sceneControl.IsSamePrefab)
        {
            RenderRiBg();
        }
    }

    private void OnLoadScene(object obj)
    {
        // A different prefab gets the full loading screen; the same prefab gets the clouds
        // transition.
        if(!_sceneControl.IsSamePrefab)
        {
            _showType = ShowType.loading;
        }
        else
        {
            _showType = ShowType.clouds;
        }

        // When the window is already visible, OnShow is called directly so the view resets for
        // this load.
        if (!IsVisible)
        {
            IsVisible = true;
        }
        else
        {
            OnShow();
        }
    }

    /// <summary>
    /// Public entry point with the same show-or-reset logic as OnLoadScene, for a caller-chosen
    /// look.
    /// </summary>
    public void Show(ShowType showType)
    {
        _showType = showType;

        if (!IsVisible)
            IsVisible = true;
        else
            OnShow();
    }

    protected override void InitUI()
    {
        base.InitUI();

        _goLoading = GetChildTransform("goLoading").gameObject;
        _goSplit = GetChildTransform("goSplit").gameObject;
        _imgLoadingBg = GetComponent<Image>("goLoading/imgBg");
        RectTransform rt = _imgLoadingBg.rectTransform;
        // Height is set to 9/16 of the width; a width of 1280 gives a height of 720.
        UIUtil.SetHeight(rt, rt.rect.width / 16f * 9f);

        _sldLoading = GetComponent<Slider>("goLoading/sldLoading");
        _txtTips = GetComponent<Text>("goLoading/txtTips");
        _txtLoadingPercent = GetComponent<Text>("goLoading/sldLoading/txtLoadingPercent");
        _riBg0 = GetComponent<RawImage>("goSplit/riBg0");
        _riBg1 = GetComponent<RawImage>("goSplit/riBg1");
        _imgLogo0 = GetComponent<Image>("goSplit/imgLogo0");
        _imgLogo1 = GetComponent<Image>("goSplit/imgLogo1");

        // Split logos are hidden on two platform ids and get other sprites, at native size, on a
        // third when the package check passes.
        if ((SDK.platformID == 248) || (SDK.platformID == 202))
        {
            _imgLogo0.gameObject.SetActive(false);
            _imgLogo1.gameObject.SetActive(false);
        }

        if ((SDK.platformID == 166)&&(PackageUtil.IsFrxmPkg))
        {
            UGUITools.SetSprite(_imgLogo0, ResourceManager.GetAsset("ui/loading", "logo1_frxm") as Sprite);
            UGUITools.SetSprite(_imgLogo1, ResourceManager.GetAsset("ui/loading", "logo2_frxm") as Sprite);

            _imgLogo0.SetNativeSize();
            _imgLogo1.SetNativeSize();
        }

        // Each half has its own material so the two can read different channels of the same mask
        // texture: red for the left half, green for the right.
        Material matLeft = new Material(ResourceManager.GetShader("CustomUI/ImageMask"));
        Material matRight = new Material(ResourceManager.GetShader("CustomUI/ImageMask"));

        _riBg0.material = matLeft;
        _riBg1.material = matRight;
        matLeft.SetColor("_ColorAlphaMask", new Color(1, 0, 0, 0));
        matLeft.SetTexture("_MaskTex", ResourceManager.GetAsset("complete/texture/loadingsplitmask.tex", "loadingsplitmask") as Texture2D);
        matRight.SetColor("_ColorAlphaMask", new Color(0, 1, 0, 0));
        matRight.SetTexture("_MaskTex", ResourceManager.GetAsset("complete/texture/loadingsplitmask.tex", "loadingsplitmask") as Texture2D);
    }

    //渲染切场景的背景
    void RenderRiBg()
    {
        // Main camera and then UI camera render into one screen-sized temporary texture, so the
        // snapshot shows the UI over the world.
        int width = Screen.width;
        int height = Screen.height;
        RenderTexture tempRT = RenderTexture.GetTemporary(width, height, 24, RenderTextureFormat.Default);
        

        Camera mainCamera = Main.Instance.MainCamera;
        mainCamera.targetTexture = tempRT;
        mainCamera.Render();

        Camera uiCamera = Main.Instance.UICamera;
        uiCamera.targetTexture = tempRT;
        uiCamera.Render();

        // Snapshot textures from the previous capture are destroyed before the new one is
        // assigned.
        if (null != _riBg0.texture)
        {
            UnityEngine.Object.Destroy(_riBg0.texture);
        }

        if (null != _riBg1.texture)
        {
            UnityEngine.Object.Destroy(_riBg1.texture);
        }

        // Both halves show the same texture; their materials mask out different parts of it.
        _riBg0.texture = tempRT;
        _riBg1.texture = tempRT;
  
        // Clearing the targets returns both cameras to rendering on screen.
        mainCamera.targetTexture = null;
        uiCamera.targetTexture = null;
    }

    public override void Update()
    {
        base.Update();
        // Progress is polled only while shown and after the window's GameObject exists.
        if (!IsVisible || null == CachedGo)
        {
            return;
        }
        UpdateView();
    }

    protected override void OnShow()
    {
        base.OnShow();

        GlobalDefine.isWndLoadingVisible = true;
        // Clears every timer left from the last load, including a pending hide, before the view is
        // reset.
        TimerManager.UnRegist(_loadingTimer);
        TimerManager.UnRegist(_splitingTimer);
        TimerManager.UnRegist(_hideEventTimer);
        TimerManager.UnRegist(_tipsUpdateTimerId);

        // Reset so the first UpdateView of this show sees a change and updates the slider.
        _progress = 0f;
        //设置背景-同步
        if (_showType == ShowType.loading)
        {
            // The main camera stays off while the loading screen covers it; OnHide turns it back
            // on.
            Main.Instance.MainCamera.enabled = false;
            _sldLoading.value = 0f;
            _txtLoadingPercent.text = "0%";
            _goLoading.SetActive(true);
            _goSplit.SetActive(false);
            _imgLoadingBg.color = new Color(1f, 1f, 1f, 0f);
            // If no sprite has arrived yet, the image stays transparent; only the load started in
            // Init puts a sprite on the image when it arrives.
            if (null != _spLoading)
            {
                _imgLoadingBg.sprite = _spLoading;
                TweenUIAlpha.Begin(_imgLoadingBg.gameObject, 0.5f, 1f);
            }
            UpdateTips();
            // Repeats int.MaxValue times, so the tips keep changing until OnHide or the next
            // OnShow cancels the timer.
            _tipsUpdateTimerId = TimerManager.Regist(TIPS_UPDATE_TIME, (i) =>
            {
                UpdateTips();
            }, int.MaxValue);
            // UpdateView restores GlobalDefine.DEFAULT_TARGET_FRAME once progress reaches 1.
            Application.targetFrameRate = 0;
        }
        else if (_showType == ShowType.clouds)
        {
            // The effect is created once and then reused; OnHide deactivates it and later shows
            // activate it again here.
            if (null == _goSplitingEffect)
            {
                AddEffect("sfx/prefabs/ui_qietu_01", "", new Vector2(-14, 0), (go) =>
                {
                    _goSplitingEffect = go;
                });
            }
            if (null != _goSplitingEffect)
            {
                _goSplitingEffect.SetActive(true);
            }
            _goLoading.SetActive(false);
            _goSplit.SetActive(true);
            // Puts the halves and logos back at their starting positions and full opacity, undoing
            // the previous split tween.
            _riBg0.rectTransform.anchoredPosition = Vector2.zero;
            _riBg1.rectTransform.anchoredPosition = Vector2.zero;
            _imgLogo0.rectTransform.anchoredPosition = new Vector2(_originSplitLogo0X, 30);
            _imgLogo1.rectTransform.anchoredPosition = new Vector2(_originSplitLogo1X, 0);
            UGUITools.AddMissingComponent<CanvasGroup>(_riBg0.gameObject).alpha = 1f;
            UGUITools.AddMissingComponent<CanvasGroup>(_riBg1.gameObject).alpha = 1f;
            _imgLogo0.color = Color.white;
            _imgLogo1.color = Color.white;
        }
        else
        {
            // Used for loadingBg and none. It is like the loading look but leaves the camera,
            // percent text, frame rate and background sprite as they are.
            _sldLoading.value = 0f;
            _goLoading.SetActive(true);
            _goSplit.SetActive(false);
            _imgLoadingBg.color = new Color(1f, 1f, 1f, 0f);
            UpdateTips();
            _tipsUpdateTimerId = TimerManager.Regist(TIPS_UPDATE_TIME, (i) =>
            {
            UpdateTips();
            }, int.MaxValue);
        }

        EventManager.Send(EventEnum.onWndLoadingShow);
        // Runs last, so the progress weights include every asset queued before this show.
        LoadAssets();
    }

    protected override void OnHide()
    {
        base.OnHide();

        //处理_unusedLoadingBgPathList
        if (_unusedLoadingBgPathList.Count > 0)
        {
            for (int i = 0; i < _unusedLoadingBgPathList.Count; i++)
            {
                ResourceManager.RemoveRef(_unusedLoadingBgPathList[i]);
            }
            _unusedLoadingBgPathList.Clear();
        }
        GlobalDefine.isWndLoadingVisible = false;
        Main.Instance.MainCamera.enabled = true;
        //切背景
        if (_showType == ShowType.loading && !_isLoadingBgSprite)
        {
            string lastLoadingBgPath = _loadingBgPath;
            int rndAsciiIndex = UnityEngine.Random.Range(0, _loadingBgNameList.Count);
            string bgAssetName = _loadingBgNameList[rndAsciiIndex];
            _loadingBgPath = string.Format("ui/singlesprite_{0}", bgAssetName);
            if (!ResourceManager.HasAssets(_loadingBgPath))
            {
                _loadingBgPath = string.Format("ui/singlesprite_{0}", _loadingBgNameList[0]);
            }
            // If the same path is drawn again, the current sprite and its reference stay.
            if (_loadingBgPath != lastLoadingBgPath)
            {
                _isLoadingBgSprite = true;
                ResourceManager.AddRef(_loadingBgPath);
                ResourceManager.LoadAsset(_loadingBgPath, (o, path) =>
                {
                    _isLoadingBgSprite = false;
                    // The old bundle is released now only if the window is hidden and not in the
                    // loading look; otherwise it is queued and released on the next hide.
                    if (lastLoadingBgPath != null && !IsVisible && _showType != ShowType.loading)
                    {
                        ResourceManager.RemoveRef(lastLoadingBgPath);
                    }
                    else
                    {
                        _unusedLoadingBgPathList.Add(lastLoadingBgPath);
                    }
                    Sprite sp = o as Sprite;
                    _spLoading = sp;
                });
            }            
        }

        // Destroys the split-view snapshot taken by RenderRiBg.
        if(null != _riBg0.texture)
        {
            UnityEngine.Object.Destroy(_riBg0.texture);
        }

        if (null != _riBg1.texture)
        {
            UnityEngine.Object.Destroy(_riBg1.texture);
        }

        TimerManager.UnRegist(_tipsUpdateTimerId);
        TimerManager.UnRegist(_splitingTimer);
        // Preload names of this load are dropped on hide; names added later are kept for the next show.
        _preLoadingAssetInfoList.Clear();
        if (null != _goSplitingEffect)
        {
            _goSplitingEffect.SetActive(false);
        }
        EventManager.Send(EventEnum.onWndLoadingHide);
    }

    private void UpdateTips()
    {
        // The tip list is built once from every ConfigLoadingtips entry and reused.
        if (null == _strTipsList)
        {
            _strTipsList = new List<string>();
            List<ConfigBase> ls = ConfigManager.GetConfigs<ConfigLoadingtips>();
            for (int i = 0; i < ls.Count; i++)
            {
                ConfigLoadingtips one = ls[i] as ConfigLoadingtips;
                _strTipsList.Add(one.tips);
            }
        }
        if (null != _txtTips)
        {
            // Picks a random tip, so the same tip can come up twice in a row.
            int r = UnityEngine.Random.Range(0, _strTipsList.Count);
            _txtTips.text = _strTipsList[r];
        }
    }

    private void LoadAssets()
    {
        float bgSize = ResourceManager.GetFileSizeIncludeDependencies(_loadingBgPath);

        int i;
        string s;
        // Copying into the set makes a name queued twice count once in the size sum.
        for (i = 0; i < _preLoadingAssetInfoList.Count; ++i)
        {
            s = _preLoadingAssetInfoList[i];
            if (!_tmpPreLoadingAssetMap.Contains(s))
            {
                _tmpPreLoadingAssetMap.Add(s);
            }
        }

        float preloadSize = 0;
        foreach (var item in _tmpPreLoadingAssetMap)
        {
            preloadSize += ResourceManager.GetFileSizeIncludeDependencies(item);
        }
        _tmpPreLoadingAssetMap.Clear();

        float sceneSize = SceneControl.CurScene != null ? ResourceManager.GetFileSizeIncludeDependencies(SceneControl.CurScene.ScenePath) : 0;

        float totalSize = preloadSize + sceneSize + bgSize;
        // Clamped to at least 1 so the divisions below cannot divide by zero. With bg 2, preload 3
        // and scene 5, the weights are 0.2, 0.3 and 0.5.
        totalSize = Mathf.Max(1f, totalSize);
        _loadingBgPercent = bgSize / totalSize;
        _preloadPercent = preloadSize / totalSize;
        _loadScenePercent = sceneSize / totalSize;
        // If all three sizes are 0, totalSize is 1 and the weights are 0, 0 and 1, so scene
        // progress alone drives the bar.
        if (0f == _loadScenePercent)
        {
            _loadScenePercent = 1f;
        }
        //开始加载预加载列表内资源
        if (_preLoadingAssetInfoList.Count > 0)
        {
            // Each queued entry is marked for delayed release and loaded with no callback;
            // UpdateView polls its progress.
            for (i = 0; i < _preLoadingAssetInfoList.Count; i++)
            {
                string name = _preLoadingAssetInfoList[i];
                ResourceManager.AddDelayRelease(name);
                ResourceManager.LoadAsset(name, null);
            }
        }
    }
    public float Percent
    {
        get
        {
            // Before InitUI has found the slider, this returns 0.
            if (null == _sldLoading)
            {
                return 0;
            }

            return _sldLoading.value;
        }
    }

    private void OnPreloadingAssetAdd(object obj)
    {
        // Accepts a single name or a list of names. Names without assets are dropped, and
        // duplicates are kept.
        if (null == obj)
        {
            Log.LogError("null == obj");
            return;
        }

        if (obj is string)
        {
            string s = obj.ToString();
            if (string.IsNullOrEmpty(s) || !ResourceManager.HasAssets(s))
            {
                return;
            }

            _preLoadingAssetInfoList.Add(s);
        }
        else if (obj is List<string>)
        {
            List<string> ls = obj as List<string>;
            for (int i = 0; i < ls.Count; i++)
            {
                string s = ls[i];
                if (ResourceManager.HasAssets(s))
                {
                    _preLoadingAssetInfoList.Add(s);
                }
            }
        }
        else
        {
            Log.LogError("不知道的预加载类型: " + obj);
        }
    }

    private void UpdateView()
    {
        // Weighted sum of the three parts. With weights 0.5/0.2/0.3 and progress 0.6/1/0.5, the
        // result is 0.3 + 0.2 + 0.15 = 0.65.
        float currentProgress = 0;

        //scene
        float sceneProgress = null == SceneControl.CurScene ? 1f : SceneControl.CurScene.LoadProgress;
        currentProgress += _loadScenePercent * sceneProgress;

        //bg
        currentProgress += _loadingBgPercent * ResourceManager.GetTotalProgress(_loadingBgPath);

        //preload
        float preloadProgress = 0;
        // Preload progress is a plain average over entries, not weighted by size.
        if (_preLoadingAssetInfoList.Count > 0)
        {
            for (int i = 0; i < _preLoadingAssetInfoList.Count; ++i)
            {
                preloadProgress += ResourceManager.GetTotalProgress(_preLoadingAssetInfoList[i]);
            }
            preloadProgress /= _preLoadingAssetInfoList.Count;
        }

        currentProgress += _preloadPercent * preloadProgress;

        // The slider, event and end check run only when progress changes.
        if (!Mathf.Approximately(currentProgress, _progress))
        {
            _progress = currentProgress;
            // Forward moves tween over 0.2 s, and the tween also updates the percent text; a drop
            // snaps the slider directly.
            if (_progress > _sldLoading.value)
            {
                _tweenSliderValue = TweenSliderValue.Begin(_sldLoading.gameObject, 0.2f, _progress);
                _tweenSliderValue._text = _txtLoadingPercent;
            }
            else
            {
                _sldLoading.value = _progress;
            }
            EventManager.Send(EventEnum.onLoadingProgressUpdate, _progress);
            // At 1, the loading look only restores the frame rate; every other look runs the split
            // animation below.
            if (Mathf.Approximately(_progress, 1f))
            {
                if(_showType == ShowType.loading)
                {
                    Application.targetFrameRate = GlobalDefine.DEFAULT_TARGET_FRAME;

                }
                else 
                {
                    // Logos move and fade after 0.2 s, the halves after 0.4 s, each over 0.5 s.
                    // The hide fires at 0.5 + 0.2 + 0.2 + 0.5 = 1.4 s.
                    Tweener tween = null;
                    float hideTime = 0.5f;
                    float waitTime = 0.2f;
                    float splitTime = 0.2f;
                    //左右分离
                    int split = 200;
                    tween = TweenUIPosition.Begin(_imgLogo0.gameObject, hideTime, new Vector2(_originSplitLogo0X - split, 30));
                    tween.delay = waitTime;
                    tween.method = Tweener.Method.CircOut;
                    tween = TweenUIPosition.Begin(_imgLogo1.gameObject, hideTime, new Vector2(_originSplitLogo1X + split, 0));
                    tween.delay = waitTime;
                    tween.method = Tweener.Method.CircOut;
                    tween = TweenUIAlpha.Begin(_imgLogo0.gameObject, hideTime, 0);
                    tween.delay = waitTime;
                    tween = TweenUIAlpha.Begin(_imgLogo1.gameObject, hideTime, 0);
                    tween.delay = waitTime;

                    tween = TweenUIPosition.Begin(_riBg0.gameObject, hideTime, new Vector2(-split, 0));
                    tween.delay = waitTime + splitTime;
                    tween.method = Tweener.Method.CircOut;
                    tween = TweenUIPosition.Begin(_riBg1.gameObject, hideTime, new Vector2(split, 0));
                    tween.delay = waitTime + splitTime;
                    tween.method = Tweener.Method.CircOut;

                    tween = TweenUIAlpha.Begin(_riBg0.gameObject, hideTime, 0, true);
                    tween.delay = waitTime + splitTime;
                    tween = TweenUIAlpha.Begin(_riBg1.gameObject, hideTime, 0, true);
                    tween.delay = waitTime + splitTime;
                    _splitingTimer = TimerManager.Regist(hideTime + waitTime + splitTime + 0.5f, (i)=>
                    {
                        ToHideWnd();
                    }, 1);
                }


            }

        }
    }
    private void ToHideWnd()
    {
        // Hides first, then sends onLoadedHideWndLoading 0.1 s later. The stored timer id lets
        // OnShow cancel the event if the window is shown again.
        IsVisible = false;
        _hideEventTimer = TimerManager.Regist(0.1f, (i) =>
        {
            EventManager.Send(EventEnum.onLoadedHideWndLoading);
        }, 1);
    }
}
