/*
 * Plays the "new function opened" sequence on a top popup layer, one queued ConfigMainui at a
 * time. OpenFunctionIcon appends entries, and ShowOpenUI takes the oldest and branches on
 * OpenType. Type 0 repositions the real main-menu icon's grid. Type 1 scales up a cloned icon over
 * a background with an effect. Type 2 shows SpecialOpenFunctionView first. Types 1 and 2 then fly
 * the clone to the real icon through DelayPlayAni. Every path ends in Finish, which cleans up and
 * either starts the next entry or, when the queue is empty, resumes auto tasks and hides the
 * window. _playingAnimation keeps a second entry from starting mid-sequence, and a separate flag
 * defers the level-up effect until the window's GameObject exists.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class WndOpenUI : WndBase
{
    /// <summary>
    /// FIFO queue: OpenFunctionIcon appends, and ShowOpenUI removes index 0.
    /// </summary>
    private List<ConfigMainui> _opendFunctionDataList = new List<ConfigMainui>();
    private Image _mainBg;
    private Image _bg;
    private GameObject _iconParent;
    private GameObject _specialTypeIconParent;
    private GameObject _itemTemplate;
    /// <summary>
    /// Copy of the main-menu icon made by SetFunctionIconGo. It is tweened and then destroyed in
    /// Finish.
    /// </summary>
    private GameObject _cloneObject;
    private GameObject _effectGo;
    private GameObject _upgradeEffectGo;
    /// <summary>
    /// 当前开启的配置
    /// </summary>
    private ConfigMainui _curOpenCfg;
    /// <summary>
    /// Reset to null by ShowOpenUI for each entry, so Finish can tell whether the entry bound an
    /// icon.
    /// </summary>
    private FunctionIcon _curFunctionIcon;
    private GameObject functionIconGo;
    /// <summary>
    /// True from the start of an entry's animation until Finish. While it is true, new entries wait
    /// in the queue.
    /// </summary>
    private bool _playingAnimation = false;
    private GameObject _firstTypeGo;
    private SpecialOpenFunctionView _speacialOpenFunctionView;
    private WndFunctionIcon _mainuiWnd;
    private TaskModel _taskModel;
    /// <summary>
    /// False means a level-up effect is pending. StartUpgradeEffect clears it when the window is
    /// not loaded yet, so OnShow plays the effect.
    /// </summary>
    private bool hasPlayUpgradeEffect = true;
    /// 提升后的界面特效关闭延时
    private int timerId = 0;
    /// <summary>
    /// True while this window holds auto tasks stopped. It keeps StopAutoTask from acting twice and
    /// tells Finish to restart them.
    /// </summary>
    private bool _isSetStopRun;

    public override void Init()
    {
        base.Init();
        _uiLayerConfig = UIConfig.UILayer.toppopup;
        _mainuiWnd = ViewManager.Get<WndFunctionIcon>();
        _taskModel = ModelManager.Get<TaskModel>();
    }

    protected override void InitUI()
    {
        base.InitUI();
        _firstTypeGo = GetGameObject("firstType");
        _firstTypeGo.SetActive(false);
        _mainBg = GetComponent<Image>("firstType/mainBg");
        UIEventListener.Get(_mainBg.gameObject);
        _bg = GetComponent<Image>("firstType/bg");
        _bg.gameObject.SetActive(false);
        _iconParent = GetGameObject("firstType/item");
        _itemTemplate = GetGameObject("firstType/item/itemTemplate");
        _specialTypeIconParent = GetGameObject("item");
        GameObject specialType = GetGameObject("specialType");
        // The special panel lives under the specialType child and stays hidden until a type 2
        // entry shows it.
        _speacialOpenFunctionView = new SpecialOpenFunctionView(specialType);
        _speacialOpenFunctionView.SetActive(false);
    }

    protected override void OnShow()
    {
        base.OnShow();
        // The pending upgrade effect plays before the queue starts, so both can run together.
        if (!hasPlayUpgradeEffect)
        {
            ShowUpradeEffect();
        }
        ShowOpenUI();
    }

    private void SetFunctionIconGo(ConfigMainui opendata)
    {
        var name = opendata.moduleName;
        // Sub-functions share their parent's icon. The lookup key is the part of moduleName before
        // the first '_', so "mall_vip" maps to "mall".
        if (opendata.subFunciton == 1)
        {
            name = name.Split('_')[0];
        }
        // The indexer throws on an unknown name. ShowOpenUI checks ContainsKey before any path
        // reaches here.
        _curFunctionIcon = _mainuiWnd.FunctionIconDic[name];
        functionIconGo = _curFunctionIcon.Go;
        // Type 2 clones go under the top-level "item" node, outside firstType. All other types go
        // under firstType/item.
        if (opendata.OpenType == 2)
        {
            _cloneObject = UGUITools.AddChild(_specialTypeIconParent, functionIconGo);
        }
        else
        {
            _cloneObject = UGUITools.AddChild(_iconParent, functionIconGo);
        }

        RectTransform rt = _cloneObject.GetComponent<RectTransform>();
        rt.localPosition = Vector3.zero;
        rt.pivot = new Vector2(0.5f, 0.5f);
        Image imgKuangBg = UGUITools.GetComponent<Image>(_cloneObject, "kuangBg");
        Image imgIcon = UGUITools.GetComponent<Image>(_cloneObject, "icon");
        Image imgNameText = UGUITools.GetComponent<Image>(_cloneObject, "text");
        Image tipsIcon = UGUITools.GetComponent<Image>(_cloneObject, "tipsIcon");
        // A sub-function clone replaces the parent's name and icon sprites with its own config
        // art, loaded asynchronously.
        if (opendata.subFunciton == 1)
        {
            ResourceManager.LoadAsset("ui/mainui", (o, p) =>
            {
                UGUITools.SetSprite(imgNameText, o as Sprite);
                imgNameText.SetNativeSize();
            }, opendata.uiName);

            ResourceManager.LoadAsset("ui/mainui", (o, p) =>
            {
                UGUITools.SetSprite(imgIcon, o as Sprite);
                imgIcon.SetNativeSize();
            }, opendata.icon);
        }
        //没有动画表现了
        if (imgKuangBg != null)
        {
            imgKuangBg.gameObject.SetActive(false);
        }
        if (tipsIcon != null)
        {
            tipsIcon.gameObject.SetActive(false);
        }
        // The real icon's red point stays off until Finish calls DelayShowRedPoint.
        _curFunctionIcon.JustSetIconRedPoint(false);
    }

    /// <summary>
    /// Takes the next queued config. If no main-menu icon matches its name, the entry is dropped
    /// and Finish moves on.
    /// </summary>
    private void ShowOpenUI()
    {
        if (_opendFunctionDataList.Count == 0)
        {
            return;
        }
        var opendata = _opendFunctionDataList[0];
        _curOpenCfg = opendata;
        _opendFunctionDataList.RemoveAt(0);
        _curFunctionIcon = null;
        functionIconGo = null;
        var name = opendata.moduleName;
        // Uses the same name rule as SetFunctionIconGo.
        if (opendata.subFunciton == 1)
        {
            name = name.Split('_')[0];
        }
        if (_mainuiWnd.FunctionIconDic.ContainsKey(name))
        {
            int openType = _curOpenCfg.OpenType;
            // Stops auto tasks before any animation. Finish restarts them only after the whole
            // queue drains.
            if (_curOpenCfg.StopAutoTask == 1)
            {
                StopAutoTask();
            }
            if (openType == 1)
            {
                PlayNormalAnimation(_curOpenCfg);
            }
            else if (openType == 0)
            {
                _curFunctionIcon = _mainuiWnd.FunctionIconDic[name];
                functionIconGo = _curFunctionIcon.Go;
                PlayIconAnimation(_curOpenCfg, () =>
                {
                    Finish();
                });
            }
            else if (openType == 2)
            {
                PlaySpecialAnimation(_curOpenCfg);
            }
            else
            {
                // An unknown OpenType, like a name with no icon, finishes at once. Finish calls
                // back into ShowOpenUI, so a run of such entries drains recursively within one
                // call.
                Finish();
            }
        }
        else
        {
            Finish();
        }
    }

    private void PlayIconAnimation(ConfigMainui config, System.Action finishCallback)
    {
        _firstTypeGo.SetActive(false);
        _speacialOpenFunctionView.SetActive(false);
        _playingAnimation = true;
        var name = config.moduleName;
        if (config.subFunciton == 1)
        {
            name = name.Split('_')[0];
        }
        // No clone is made here. The real icon is hidden while its grid repositions and shown
        // again in the grid's callback, which then calls Finish.
        var curFunctionIcon = _mainuiWnd.FunctionIconDic[name];
        GameObject go = curFunctionIcon.Go;
        go.SetActive(true);
        curFunctionIcon.IconActive(false);
        _mainuiWnd.Grid(go.name).Reposition(false, () =>
        {
            curFunctionIcon.IconActive(true);
            finishCallback();
        });
    }

    private void PlaySpecialAnimation(ConfigMainui config)
    {
        _firstTypeGo.SetActive(false);
        _speacialOpenFunctionView.SetActive(false);
        _playingAnimation = true;
        // The main UI layer stays hidden while the panel is up. DelayPlayAni shows it again.
        HideMainUI();
        // Runs when the panel closes by button, mask or countdown. Only then are the clone and its
        // flight created.
        _speacialOpenFunctionView.Show(config, () =>
        {
            SetFunctionIconGo(config);
            DelayPlayAni();
        });
    }

    private void PlayNormalAnimation(ConfigMainui config)
    {
        _firstTypeGo.SetActive(true);
        _speacialOpenFunctionView.SetActive(false);
        _bg.gameObject.SetActive(true);
        SetFunctionIconGo(config);
        AddEffect("sfx/prefabs/ui_kaiqixingongneng", "firstType/effect", new Vector2(0, 0), (go) =>
        {
            // The effect loads asynchronously. The icon parent gets its own canvas at sortingOrder
            // + 10, above the effect renderers, which get sortingOrder + 1 to + n. With
            // sortingOrder 100 and three renderers, the renderers get 101 to 103 and the icon gets
            // 110.
            Canvas canvas = UGUITools.AddMissingComponent<Canvas>(_iconParent);
            canvas.overrideSorting = true;
            canvas.sortingOrder = sortingOrder + 10;
            _effectGo = go;
            Renderer[] renders = _effectGo.GetComponentsInChildren<Renderer>();
            int count = 0;
            for (int i = 0; i < renders.Length; i++)
            {
                count++;
                Renderer renderer = renders[i];
                renderer.sortingOrder = sortingOrder + count;
            }
        });
        _playingAnimation = true;
        HideMainUI();
        TweenScale ts = UGUITools.AddMissingComponent<TweenScale>(_cloneObject);
        // The first key's tangent of 2 and the last key's tangent of 0 make the scale rise fast
        // and settle at the end. The 0 to 1 scale-up takes 2 seconds before DelayPlayAni.
        ts.animationCurve = new AnimationCurve(new Keyframe(0, 0, 2, 2), new Keyframe(1, 1, 0, 0));
        ts.from = Vector3.zero;
        ts.to = Vector3.one;
        ts.duration = 2f;
        ts.SetFinishedCallback(DelayPlayAni);
        // Reset before enabling so the tween starts from zero scale.
        ts.ResetToBeginning();
        ts.enabled = true;
    }

    /// <summary>
    /// 打开特殊功能界面
    /// yes轮转 
    /// yes档次 
    /// yes点赞 
    /// yes副本除妖（进入地图按钮) 
    /// yes自动索敌 
    /// yes波斯商人
    /// yes灭神 
    /// yes 悬赏 
    /// yes寻侠
    /// </summary>
    public void OpenFunctionIcon(ConfigMainui config)
    {
        _opendFunctionDataList.Add(config);
        // A hidden window starts the queue through OnShow. A shown, idle window starts the new
        // entry at once. During an animation, the entry waits for Finish.
        if (!IsVisible)
        {
            IsVisible = true;
        }
        else if (!_playingAnimation && CachedGo != null)
        {
            ShowOpenUI();
        }
    }

    public void StartUpgradeEffect()
    {
        hasPlayUpgradeEffect = false;
        // Without a loaded GameObject, the effect cannot attach yet. The flag stays false, and
        // showing the window lets OnShow play it.
        if (CachedGo != null)
        {
            ShowUpradeEffect();
        }
        else
        {
            if (!IsVisible)
            {
                IsVisible = true;
            }
        }
    }

    private void ShowUpradeEffect()
    {
        // Cleared first so OnShow cannot play the same effect again.
        hasPlayUpgradeEffect = true;
        AddEffect("sfx/prefabs/ui_shengji_01", "effect", new Vector2(0, 0), (go) =>
        {
            // The effect is moved under the window's parent as its first sibling, so it draws
            // before that parent's other children.
            go.transform.SetParent(CachedGo.transform.parent);
            go.transform.SetAsFirstSibling();
            _upgradeEffectGo = go;
            // Drops an older close timer so repeated level-ups keep one pending close. After the
            // delay, the effect is removed and the window hides unless OpenFunctionUIManager
            // reports an icon still to open.
            if (timerId != 0) TimerManager.UnRegist(timerId);
            var onTimer = new System.Action<int>((id) =>
            {
                ClearUpgradeEffect();
                bool shouldOpen = OpenFunctionUIManager.Instance.CheckShouldOpenFunctionIcon();
                if (!shouldOpen)
                {
                    IsVisible = false;
                }
            });
            timerId = TimerManager.Regist(2, onTimer, 1);
        });
    }

    public void ClearUpgradeEffect()
    {
        if (_upgradeEffectGo != null)
        {
            // Only the latest effect object is referenced here.
            GameObject.Destroy(_upgradeEffectGo);
        }
    }
    /// <summary>
    /// 播放开启界面资源图标从mainui移动到播放界面的动画
    /// </summary>
    private void DelayPlayAni()
    {
        _bg.gameObject.SetActive(false);
        functionIconGo.SetActive(true);

        // Offsets default to 40 and become half the icon size when an icon image exists. A 120 by
        // 100 icon lands the clone 60 right of and 50 below the target's pivot point.
        float offsetX = 40;
        float offsetY = 40;
        Image imgIcon = UGUITools.GetComponent<Image>(functionIconGo, "icon");

        Transform ts = functionIconGo.transform;
        if (imgIcon != null)
        {
            Rect rect = imgIcon.rectTransform.rect;
            offsetX = rect.width / 2;
            offsetY = imgIcon.rectTransform.rect.height / 2;
            if (_curOpenCfg.subFunciton != 1)
            {
                // The real icon image is hidden so only the flying clone shows; Finish turns it
                // back on. Sub-functions keep the parent's image visible.
                imgIcon.gameObject.SetActive(false);
            }
            _mainuiWnd.Grid(functionIconGo.name).Reposition(true, null);
        }
        // Zone 2 entries with MainUIState 0 fly to the strength button instead of their own icon.
        if (_curOpenCfg.zoneId == 2 && GlobalDefine.MainUIState == 0)
        {
            ts = ViewManager.Get<WndFunctionIcon>().strengthBtnTr;
        }

        //使用UI自己的摄像机
        Camera cam = Main.Instance.UICamera;
        // The target's world position goes through the UI camera to screen space, then into
        // _iconParent's local space, which is where the tween target is expressed.
        Vector2 screenPoint = cam.WorldToScreenPoint(ts.position);
        Vector2 localPos;
        RectTransformUtility.ScreenPointToLocalPointInRectangle(_iconParent.transform as RectTransform, screenPoint, cam, out localPos);
        localPos = new Vector2(localPos.x + offsetX, localPos.y - offsetY);

        //移动过程中显示主界面
        ShowMainUI();

        TweenPosition tp = TweenPosition.Begin(_cloneObject, 0.8f, localPos);
        tp.method = Tweener.Method.Linear;
        // The 0.8 second linear move ends in Finish.
        tp.SetFinishedCallback(Finish);
    }

    private void Finish()
    {
        _playingAnimation = false;

        if (functionIconGo != null)
        {
            Image imgIcon = UGUITools.GetComponent<Image>(functionIconGo, "icon");
            if (imgIcon != null)
            {
                imgIcon.gameObject.SetActive(true);
            }
        }
        if (_curFunctionIcon != null)
        {
            _curFunctionIcon.DelayShowRedPoint();
        }
        // Posted for every entry, including skipped ones, where functionIconGo is null.
        EventManager.Post(EventEnum.OnOpenNewFunction, functionIconGo);
        if (_cloneObject != null)
        {
            GameObject.Destroy(_cloneObject);
        }
        if (_effectGo != null)
        {
            GameObject.Destroy(_effectGo);
        }

        //处理连续弹出的开启界面
        if (_opendFunctionDataList.Count == 0)
        {
            //变为显示战力奖励图片
            ViewManager.Get<WndFunctionIcon>().UpdateCtrBtn();
            //开启关于魂骨的界面功能
            OpenFunctionUIManager.Instance.PlayOpenUIAnimationEnd();
            // Auto tasks resume only if this window stopped them during the queue.
            if (_isSetStopRun)
            {
                StartAutoTask();
            }
            _isSetStopRun = false;
            IsVisible = false;
            return;
        }
        // Moves on to the next queued entry.
        ShowOpenUI();
    }

    private void ShowMainUI()
    {
        UIManager.Instance.GetUILayer(UIConfig.UILayer.mainui).SetActive(true);
    }

    private void HideMainUI()
    {
        UIManager.Instance.GetUILayer(UIConfig.UILayer.mainui).SetActive(false);
    }

    private void StopAutoTask()
    {
        if(RoleControl.MainRole == null)
        {
            return;
        }
        if (!_isSetStopRun)
        {
            // Movement stops only when rest_state is 0. The task flags are set either way.
            if (RoleControl.MainRole.RoleBaseData.SyncData.rest_state == 0)
            {
                RoleControl.MainRole.StopMove();
            }
            _taskModel.taskItemInfoList.forceStopAutoTask = true;
            _taskModel.taskItemInfoList.StopAutoNextTask();
            _isSetStopRun = true;
        }
    }

    private void StartAutoTask()
    {
        if(RoleControl.MainRole == null)
        {
            return;
        }
        _isSetStopRun = false;
        //沿用老版本逻辑 开启界面的时候屏蔽自动任务，后续的挂机红点情况显示
        _taskModel.taskItemInfoList.forceStopAutoTask = false;
        // Clears both stop flags, then schedules the next auto task with an argument of 1f.
        _taskModel.taskItemInfoList.stopAutoTask = false;
        _taskModel.taskItemInfoList.AutoNextTask(1f);
    }

    protected override void OnHide()
    {
        base.OnHide();
        if (_speacialOpenFunctionView != null)
        {
            // Hiding disposes the special panel and drops the reference to it.
            _speacialOpenFunctionView.Dispose();
            _speacialOpenFunctionView = null;
        }
        Dispose();
    }

    public override void Dispose()
    {
        base.Dispose();
    }
}
