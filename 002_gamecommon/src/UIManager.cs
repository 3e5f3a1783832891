/*
 * Creates the persistent UI manager object, builds one layer under the main canvas per layer
 * value, and shows or hides windows by type. Windows come from ViewManager and are cached by type
 * hash once shown; hiding drops the cache entry and clears visibility, and hiding by name falls
 * back to Lua windows. Scene init and dispose events decide which windows appear: the city set or
 * the fight set, picked from the current scene type, with the small map icon gated by platform
 * flags.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class UIManager : MonoBehaviour
{
    /// <summary>
    /// Set by Init; Instance returns null before then.
    /// </summary>
    static UIManager _instance;
    GameObject _uirootGameObject;
    void Awake()
    {
        // Registered in Awake, which runs when Init adds the component.
        EventManager.Regist(EventEnum.onSceneInited, OnSceneInit);
        EventManager.Regist(EventEnum.onSceneDispose, OnSceneDispose);
    }

    void Update()
    {
        UIEffect.Update();
    }

    void OnSceneInit(System.Object obj)
    {
        // Outside battle scenes the city UI is shown only when GlobalDefine.isNewer is false;
        // battle scenes get the fight UI.
        if (!SceneControl.IsInBattleScene)
        {
            if (!GlobalDefine.isNewer)
            {
                this.ShowCityUI();
            }
        }
        else
        {
            this.ShowFightUI();
        }
    }

    void OnSceneDispose(System.Object obj)
    {
        // Both sets are hidden regardless of which kind of scene is ending.
        this.HideCityUI();
        this.HideFightUI();
    }

    public static void Init()
    {
        var go = new GameObject("UIManager");
        // The object survives scene loads, so the scene events registered in Awake keep reaching
        // it.
        GameObject.DontDestroyOnLoad(go);
        _instance = UGUITools.AddMissingComponent<UIManager>(go);
    }

    public static UIManager Instance { get { return _instance; } }
    public GameObject UIRootObject
    {
        get
        {
            if (this._uirootGameObject == null)
            {
               // Fetched from the main canvas on first use and cached; Unity's == treats a
               // destroyed object as null, so it is fetched again after destruction.
               this._uirootGameObject = Main.Instance.MainCanvas.gameObject;
            }
            return this._uirootGameObject;
        }
    }
    public void InitUIRoot()
    {
        // Must run before GetUILayer or SetLayerActive, which index the layer map directly.
        this.InitLayers();
    }

    /// <summary>
    /// One stretched full-screen child is made per layer value except root and none; only mainui is fitted
    /// to the safe area.
    /// </summary>
    void InitLayers()
    {
        int i = 0;
        foreach (UIConfig.UILayer layerConfig in Enum.GetValues(typeof(UIConfig.UILayer)))
        {
            if (layerConfig != UIConfig.UILayer.root && layerConfig != UIConfig.UILayer.none)
            {
                var layer = UGUITools.AddChild<UILayer>(UIRootObject);
                // Anchors 0 to 1 with zero offsets stretch each layer over the whole canvas.
                var rt = layer.gameObject.AddComponent<RectTransform>();
                rt.anchorMin = new Vector2(0, 0);
                rt.anchorMax = new Vector2(1, 1);
                rt.offsetMin = new Vector2(0, 0);
                rt.offsetMax = new Vector2(0, 0);
                layer.Config = layerConfig;

                // Indexer assignment rather than Add, so a repeated call overwrites the map entry
                // instead of throwing.
                _layerMap[layerConfig] = layer;

                if (layerConfig == UIConfig.UILayer.mainui)
                    SetCanvasBounds.ApplySafeArea(rt);

                i++;
            }
        }
    }

    public UILayer GetUILayer(UIConfig.UILayer enumLayer)
    {
        // Throws KeyNotFoundException for root, none, or any layer requested before InitUIRoot.
        var layer = _layerMap[enumLayer];
        return layer;
    }

    public void SetLayerActive(UIConfig.UILayer enumLayer, bool value)
    {
        var layer = this.GetUILayer(enumLayer);
        layer.SetActive(value);
    }

    #region wnd 事件

    private Dictionary<UIConfig.UILayer, UILayer> _layerMap = new Dictionary<UIConfig.UILayer, UILayer>();

    /// <summary>
    /// Shown windows keyed by Type.GetHashCode; ShowWnd fills it and HideWnd removes entries.
    /// </summary>
    private Dictionary<int, WndBase> _wndMap = new Dictionary<int, WndBase>();

    public T GetWndIntance<T>() where T : WndBase
    {
        return GetWndInstance(typeof(T)) as T;
    }

    public WndBase GetWndInstance(Type t)
    {
        WndBase tempModule = null;
        // Falls back to ViewManager when the window isn't cached; the result is not cached here.
        if (!this._wndMap.TryGetValue(t.GetHashCode(), out tempModule))
        {
            tempModule = ViewManager.Get(t) as WndBase;
        }
        return tempModule;
    }


    /// <summary>
    /// 显示指定类型的Wnd
    /// </summary>
    /// <param name="paramlist"></param>
    public T ShowWnd<T>(params object[] paramlist) where T : WndBase
    {
        var temp = this.GetWndIntance<T>();

        // Caching happens only here, so the map holds only windows that were shown.
        if (!this._wndMap.ContainsKey(typeof(T).GetHashCode()))
        {
            _wndMap.Add(typeof(T).GetHashCode(), temp);
        }
        temp.ConfigParams(paramlist);
        temp.IsVisible = true;
        return temp;
    }

    /// <summary>
    /// 关闭指定的wnd
    /// </summary>
    public void HideWnd<T>() where T : WndBase
    {
        HideWnd(typeof(T));
    }

    public void HideWnd(string typeName)
    {
        // Type.GetType resolves the name; when it yields null or no C# window is found, the name
        // is handled as a Lua window.
        if (!HideWnd(Type.GetType(typeName)))
        {
            LuaManager.Instance.SetLuaWndVisible(typeName, false);
        }
    }

    public bool HideWnd(Type t)
    {
        if (null == t)
        {
            return false;
        }
        
        // The instance is looked up before the cache entry is removed, so a cached window is
        // hidden through the same object ShowWnd used.
        var temp = GetWndInstance(t);
        if (this._wndMap.ContainsKey(t.GetHashCode()))
        {
            this._wndMap.Remove(t.GetHashCode());
        }

        if (temp != null)
        {
            temp.IsVisible = false;
            return true;
        }

        // False lets HideWnd(string) try the Lua side.
        return false;
    }
    #endregion
    #region 功能页面
    public void ShowCityUI()
    {
        this.ShowWnd<WndHUDText>();
        if (SceneControl.IsInLanternFestivalScene)
        {
            this.ShowWnd<WndLanternFestival>();
            this.ShowWnd<WndFightFunctionIcon>();
            this.ShowWnd<WndTaskTeam>();
            this.ShowWnd<WndJoystick>();
            this.ShowWnd<WndEffect>();
            // The bool reaches WndRoleAndPetInfo through ConfigParams; lantern festival and
            // ordinary fight scenes pass true, marry and other city scenes false.
            this.ShowWnd<WndRoleAndPetInfo>(true);
            this.ShowWnd<WndSmallChat>();
            this.ShowWnd<WndFightFigure>();
        }
        else if(SceneControl.IsInMarryScene)
        {
            this.ShowWnd<WndFunctionIcon>();
            this.ShowWnd<WndActivityNotice>();
            this.ShowWnd<WndCommonActivityEntrance>();
            this.ShowWnd<WndJoystick>();
            this.ShowWnd<WndRoleAndPetInfo>(false);
            this.ShowWnd<WndSmallChat>();
            // The small map icon is shown unless this is a non-Android build with both the review
            // and vest flags set.
            if (Define._isAndroid || !Define._isReviewVersion || !Define._isVest)
            {
                this.ShowWnd<WndSmallMapIcon>();
            }
            this.ShowWnd<WndTaskTeam>();
            this.ShowWnd<WndExpProgressBar>();
            this.ShowWnd<WndQuickIcon>();
            this.ShowWnd<WndWalkOrHandup>();
            this.ShowWnd<WndScreenTalk>();
            this.ShowWnd<WndMarrigeFunctionIcon>();
            this.ShowWnd<WndSceneSkill>();
            this.ShowWnd<WndFightFigure>();
        }
        else
        {
            this.ShowWnd<WndFunctionIcon>();
            this.ShowWnd<WndActivityNotice>();
            this.ShowWnd<WndCommonActivityEntrance>();
            this.ShowWnd<WndJoystick>();
            this.ShowWnd<WndRoleAndPetInfo>(false);
            this.ShowWnd<WndSmallChat>();
            if (Define._isAndroid || !Define._isReviewVersion || !Define._isVest)
            {
                this.ShowWnd<WndSmallMapIcon>();
            }
            this.ShowWnd<WndSceneSkill>();
            this.ShowWnd<WndTaskTeam>();
            this.ShowWnd<WndQuickIcon>();
            this.ShowWnd<WndWalkOrHandup>();
            this.ShowWnd<WndFightFigure>();
            // Scene-specific windows are added after the common city set.
            if (SceneControl.IsInGuildEliteReadyScene)
            {
                this.ShowWnd<WndGuildEliteBattle>();
            }

            if(SceneControl.IsInGuildManorBattleScene)
            {
                // Guild manor battle scenes hide the small map icon that was just shown.
                if (Define._isAndroid || !Define._isReviewVersion || !Define._isVest)
                {
                    this.HideWnd<WndSmallMapIcon>();
                }
            }

            // Hunting scenes show a morale bar in place of the experience bar.
            if(SceneControl.IsInHunteScene)
            {
                this.ShowWnd<WndHunteMoraleProgressBar>();
            }
            else
            {
                this.ShowWnd<WndExpProgressBar>();
            }
        }
    }

    public void HideCityUI()
    {
        // Of the windows ShowCityUI can show, WndHUDText, WndFightFunctionIcon, WndEffect and
        // WndFightFigure are not hidden here; OnSceneDispose also calls HideFightUI, which covers
        // WndFightFunctionIcon and WndEffect.
        this.HideWnd<WndFunctionIcon>();
        this.HideWnd<WndActivityNotice>();
        this.HideWnd<WndCommonActivityEntrance>();
        this.HideWnd<WndJoystick>();
        this.HideWnd<WndRoleAndPetInfo>();
        this.HideWnd<WndSmallChat>();
        if (Define._isAndroid || !Define._isReviewVersion || !Define._isVest)
        {
            this.HideWnd<WndSmallMapIcon>();
        }
        this.HideWnd<WndTaskTeam>();
        this.HideWnd<WndExpProgressBar>();
        this.HideWnd<WndQuickIcon>();
        this.HideWnd<WndSeasonRank>();
        this.HideWnd<WndSkillLearn>();
        this.HideWnd<WndLanternFestival>();
        this.HideWnd<WndScreenTalk>();
        this.HideWnd<WndMarrigeFunctionIcon>();
        this.HideWnd<WndGuildEliteBattle>();
        this.HideWnd<WndHunteMoraleProgressBar>();
        this.HideWnd<WndAntiaddictionTimer>();
        this.HideWnd<WndRareAnimalsNum>();
        this.HideWnd<WndSceneSkill>();
        this.HideWnd<WndWalkOrHandup>();
    }

    public void ShowFightUI()
    {
        this.ShowWnd<WndHUDText>();
        this.ShowWnd<WndCommonActivityEntrance>();
        // Sync PVP is matched by scene id, the other branches by SceneControl flags, checked in
        // order so the first match wins.
        if (SceneControl.CurScene.SceneId == SceneConst.Scene_SyncPvp)
        {
            this.ShowWnd<WndFunctionIcon>();
            this.ShowWnd<WndActivityNotice>();
            this.ShowWnd<WndCommonActivityEntrance>();
            this.ShowWnd<WndSmallChat>();
            this.ShowWnd<WndSyncPvpFight>();
            this.ShowWnd<WndSceneSkill>();
            this.ShowWnd<WndJoystick>();
            this.ShowWnd<WndSyncPvpSmallMap>();
            if (Define._isAndroid || !Define._isReviewVersion || !Define._isVest)
            {
                this.ShowWnd<WndSmallMapIcon>();
            }
        }
        else if (SceneControl.IsAsyncScene)
        {
            this.ShowWnd<WndFightFunctionIcon>();
            this.ShowWnd<WndTaskTeam>();
            this.ShowWnd<WndSmallChat>();
            this.ShowWnd<WndWalkOrHandup>();

            this.ShowWnd<WndAsyncPVPSkip>();
        }
        else if(SceneControl.IsInMobaScene)
        {
            this.ShowWnd<WndMobaFight>();
            this.ShowWnd<WndSceneSkill>();
            this.ShowWnd<WndJoystick>();
            this.ShowWnd<WndMobaSmallMap>();
        }
        else
        {

            this.ShowWnd<WndFightFunctionIcon>();
            this.ShowWnd<WndTaskTeam>();
            this.ShowWnd<WndFunctionIcon>();
            this.ShowWnd<WndActivityNotice>();
            this.ShowWnd<WndRoleAndPetInfo>(true);
            this.ShowWnd<WndSceneSkill>();
            this.ShowWnd<WndSmallChat>();
            this.ShowWnd<WndJoystick>();
            this.ShowWnd<WndExpProgressBar>();
            if (Define._isAndroid || !Define._isReviewVersion || !Define._isVest)
            {
                this.ShowWnd<WndSmallMapIcon>();
            }
            this.ShowWnd<WndWalkOrHandup>();
        }
        
        // WndEffect is shown in every fight scene, after whichever branch ran.
        this.ShowWnd<WndEffect>();
        if(SceneControl.IsInGuildManorBattleScene)
        {
            if (Define._isAndroid || !Define._isReviewVersion || !Define._isVest)
            {
                this.HideWnd<WndSmallMapIcon>();
            }
        }
    }

    public void HideFightUI()
    {
        this.HideWnd<WndBossInfo>();
        this.HideWnd<WndFightFunctionIcon>();
        this.HideWnd<WndRoleAndPetInfo>();
        this.HideWnd<WndSceneSkill>();
        this.HideWnd<WndSmallChat>();
        this.HideWnd<WndJoystick>();
        this.HideWnd<WndMobaFight>();
        this.HideWnd<WndSyncPvpFight>();
        this.HideWnd<WndEffect>();
        this.HideWnd<WndSyncPvpSmallMap>();
        this.HideWnd<WndMobaSmallMap>();
        this.HideWnd<WndTeamPveResultV2>();
        this.HideWnd<WndWarnHp>();
        this.HideWnd<WndAsyncPVPSkip>();
        this.HideWnd<WndExpProgressBar>();
        // Hidden only on Android or when neither the review nor the vest flag is set.
        if (Define._isAndroid || (!Define._isReviewVersion && !Define._isVest))
        {
            this.HideWnd<WndSmallMapIcon>();
        }
    }
#endregion

    public void OpenWndByID(string moduleName)
    {
        // Tries a C# window by module name first, then asks Lua, and shows a localized tip when
        // neither knows the name.
        var wnd = ViewManager.Get(moduleName) as WndBase;
        if (wnd != null)
        {
            wnd.IsVisible = true;
            return;
        }
        if (LuaManager.Instance.SetLuaWndVisible(moduleName, true))
        {
            return;
        }
        QuickTips.ShowMsg(LanguageManager.GetWord(1002320));
    }

    public void HideWndByID(string moduleName)
    {
        // Only C# windows are hidden: there is no Lua fallback as in HideWnd(string), and the
        // window cache is left unchanged.
        var wnd = ViewManager.Get(moduleName) as WndBase;
        if (wnd != null)
        {
            wnd.IsVisible = false;
        }
    }
}
