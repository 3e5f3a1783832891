/*
 * Drives the login and role-creation scene. Init builds the career-info configs listed in the
 * platform settings, rolls a default selection, registers events and shows the login window. A
 * login response counts every career show-effect name plus one for the scene into
 * TOTAL_NEED_LOAD_COUNT and starts the loads; each callback bumps _loadedCount, and when the two
 * are equal the entry animation plays and later opens WndCreateRoleII. The public animation,
 * click, drag and coloring methods act on RoleLogin objects looked up by career id. Dispose tears
 * all of this down and runs when creation is backed out of or unused assets are unloaded.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

public class LoginSceneControlII : ControlBase
{
    /// <summary>
    /// PlayerPrefs key holding the last client version string seen, compared in
    /// CheckShowAnnouncement.
    /// </summary>
    private const string LAST_VER_KEY = "last_ver_key";
    public static string EffectPrePath = "scenes/chuangjue/prefab/";   //进入界面的特效
    //注意需要加载的资源数量  TOTAL_NEED_LOAD_COUNT
    private const string SCENE_PATH = "scenes/chuangjue/prefab/chuangjue01"; //场景
    private const string LIGHT_MAP_PATH = "scenes/chuangjue/chuangjue01/lightmap_chuangjue01.tex"; //场景光照贴图
    /// <summary>
    /// OnResponseLogin overwrites this value before any load starts. It is the number of load
    /// callbacks expected: one per effect name plus the scene. The lightmap load is not counted.
    /// </summary>
    private int TOTAL_NEED_LOAD_COUNT = 9; //注意加上一个场景！！！
    private int _showTimes;
    private int _loadedCount;
    private string _scenePath = "";
    private string _lightmapPath;
    /// <summary>
    /// Keyed by career-info config ID. Each list holds scene children, named in
    /// careerEnterSceneEffects, that are restarted when that career's entry animation plays.
    /// </summary>
    private Dictionary<int, List<GameObject>> _careerEnterSceneEffectDic = new Dictionary<int, List<GameObject>>();
    /// <summary>
    /// Flattened effect names from every career. Duplicates are kept, and each entry is loaded and
    /// counted separately.
    /// </summary>
    private List<string> _allCareerEffectName = new List<string>();
    private GameObject _sceneGo;
    /// <summary>
    /// Extra instances for a path that already has an entry in _effectGoDic, kept only so Dispose
    /// can destroy them.
    /// </summary>
    private List<GameObject> _sameEffectGoList = new List<GameObject>();
    private Dictionary<string, GameObject> _effectGoDic = new Dictionary<string, GameObject>();
    public Dictionary<string, GameObject> effectGoDic
    {
        get { return _effectGoDic; }
    }
    /// <summary>
    /// Maps "Base Layer." plus the clip name to the clip length in seconds. Config camera animation
    /// names are looked up here, so they must carry that prefix.
    /// </summary>
    private Dictionary<string, float> _loginCameraClipLengthDic = new Dictionary<string, float>();
    private Animator _loginCameraAnimator;
    /// <summary>
    /// Keyed by career id, not career-info ID, with one RoleLogin per model slot of every career
    /// info.
    /// </summary>
    private Dictionary<int, RoleLogin> _roleLoginMap = new Dictionary<int, RoleLogin>();
    private string _createRoleCfgName = "ConfigCreaterolecareerinfo";
    public string createRoleCfgName
    {
        get { return _createRoleCfgName; }
    }
    private ConfigCreaterolecareerinfo _firstSelectCreateRoleCareerCfg;
    public ConfigCreaterolecareerinfo firstSelectCreateRoleCareerCfg
    {
        get { return _firstSelectCreateRoleCareerCfg; }
    }
    private List<ConfigCreaterolecareerinfo> _allCreateCareerInfoCfgs = new List<ConfigCreaterolecareerinfo>();
    public List<ConfigCreaterolecareerinfo> allCreateCareerInfoCfgs
    {
        get { return _allCreateCareerInfoCfgs; }
    }
    private ConfigCreaterolecareerinfo _curSlectCreateRoleCareerInfoCfg;
    public ConfigCreaterolecareerinfo curSlectCreateRoleCareerInfoCfg
    {
        get { return _curSlectCreateRoleCareerInfoCfg; }
        set { _curSlectCreateRoleCareerInfoCfg = value; }
    }
    private List<int> _allModelIdList = new List<int>();
    /// <summary>
    /// Filled from the comma-separated ConstList. OnLoginSceneLoaded removes the names that
    /// configured careers use and hides the scene objects for the names left over.
    /// </summary>
    private List<string> _allSceneModelNames = new List<string>();
    private ConfigCareerconfig _curSelectCareerCfg;
    public ConfigCareerconfig curSelectCareerCfg
    {
        get { return _curSelectCareerCfg; }
        set { _curSelectCareerCfg = value; }
    }
    private int _enterSceneTimerId;
    private int _nanSwitchTimerId;
    private int _nvSwitchTimerId;
    private int _modelClickTimerId;
    private LoginModel _loginModel;
    private int _announcementTimerId;
    public override void Init()
    {
        base.Init();
        _loginModel = ModelManager.Get<LoginModel>();
        ConfigConstconfig constCfg = ConfigManager.GetConfig<ConfigConstconfig>(21);
        _allSceneModelNames = StringUtil.FormatStr2List(constCfg.ConstList, ',');
        List<int> createRoleCareerInfoCfgIdList = _loginModel.platSettingCfg.createRoleCfgIdList;
        // The configs must be filled before SetFirstSelectCreateRoleCareerCfg runs, because it
        // falls back to index 0 and therefore needs at least one configured id.
        _allCreateCareerInfoCfgs.Clear();
        for (int i = 0; i < createRoleCareerInfoCfgIdList.Count; i++)
        {
            int cfgId = createRoleCareerInfoCfgIdList[i];
            ConfigCreaterolecareerinfo cfg = ConfigManager.GetConfig<ConfigCreaterolecareerinfo>(cfgId);
            _allCreateCareerInfoCfgs.Add(cfg);
        }
        SetFirstSelectCreateRoleCareerCfg();

        RegEvent();
        ShowLogin();
    }

    private void RegEvent()
    {
        EventManager.Regist(EventEnum.showLogin, OnShowLogin);
        EventManager.Regist(EventEnum.onResponseLogin, OnResponseLogin);
        EventManager.Regist(EventEnum.onCreateRoleBack, OnCreateRoleBack);
    }
    private void OnShowLogin(object obj)
    {
        ShowLogin();
    }
    /// <summary>
    /// After Dispose, _sceneGo is null, so the next login response reloads the scene and effects
    /// from scratch.
    /// </summary>
    private void OnCreateRoleBack(object obj)
    {
        ViewManager.Get<WndLogin>().IsVisible = true;
        ViewManager.Get<WndCreateRoleII>().IsVisible = false;
        Dispose();
    }
    private void OnResponseLogin(object obj)
    {
        // On the iOS review vest build, a login response does not load the creation scene at all.
        if (Define._isIos && Define._isReviewVersion && Define._isVest) return;
        UIManager.Instance.GetWndIntance<WndCircleMask>().Show(LanguageManager.GetWord(1001313));
        GlobalDefine.isNewer = true;
        // For example, one career with effects [["a","b"],["c"]] and another with [["d"]] give
        // four names, so the total becomes 5 with the scene included.
        TOTAL_NEED_LOAD_COUNT = 0;
        _allCareerEffectName.Clear();
        for (int i = 0; i < _allCreateCareerInfoCfgs.Count; i++)
        {
            ConfigCreaterolecareerinfo info = _allCreateCareerInfoCfgs[i];
            List<List<string>> careerShowEffects = info.careerShowEffects;
            for (int j = 0; j < careerShowEffects.Count; j++)
            {
                List<string> careerCfgs = careerShowEffects[j];
                _allCareerEffectName.AddRange(careerCfgs);
            }
        }
        TOTAL_NEED_LOAD_COUNT = _allCareerEffectName.Count;
        TOTAL_NEED_LOAD_COUNT++;//+1是场景加载！！！

        BeginLoadScene();
    }
    private void BeginLoadScene()
    {
        // The scene is still instantiated from an earlier load, so loading is skipped and the
        // entry animation is replayed through Begin.
        if (_sceneGo != null)
        {
            Begin();
            return;
        }
        if (null != PluginsMain.Instance)
        {
            PluginsMain.Instance.SetTxt(LanguageManager.GetWord(1001312));
        }
        EventManager.Regist(EventEnum.OnUnloadUnusedAssets, OnUnloadUnusedAssets); //再资源卸载的时候调用  清理效果  因为已经卸载了
        _scenePath = SCENE_PATH;
        // Each AddRef here is paired with a RemoveRef in Dispose. The scene path and each distinct
        // effect path are released there once.
        ResourceManager.AddRef(_scenePath, false);
        ResourceManager.LoadAsset(_scenePath, OnLoginSceneLoaded);
        for (int i = 0; i < _allCareerEffectName.Count; i++)
        {
            string careerEffectName = EffectPrePath + _allCareerEffectName[i];
            ResourceManager.AddRef(careerEffectName, false);
            ResourceManager.LoadAsset(careerEffectName, OnEffectLoaded);
        }
    }
    /// <summary>
    /// The scene's own camera rig takes over, so the main camera is deactivated here, and Dispose
    /// reactivates it.
    /// </summary>
    private void OnLoginSceneLoaded(Object obj, string path)
    {
        _loadedCount++;
        _roleLoginMap.Clear();
        _loginCameraClipLengthDic.Clear();

        Main.Instance.MainCamera.gameObject.SetActive(false);
        GameObject sceneGo = Object.Instantiate(obj) as GameObject;
        _sceneGo = sceneGo;
        _careerEnterSceneEffectDic.Clear();
        for (int i = 0; i < _allCreateCareerInfoCfgs.Count; i++)
        {
            ConfigCreaterolecareerinfo cfg = _allCreateCareerInfoCfgs[i];
            _allModelIdList.AddRange(cfg.models);
            // Dictionary.Add throws on a duplicate key, so career-info IDs must be distinct.
            _careerEnterSceneEffectDic.Add(cfg.ID, new List<GameObject>());
            for (int j = 0; j < cfg.careerEnterSceneEffects.Count; j++)
            {
                string effectName = cfg.careerEnterSceneEffects[j];
                GameObject effectGo = FindGameObject(sceneGo, effectName);
                _careerEnterSceneEffectDic[cfg.ID].Add(effectGo);
            }
        }
        _allModelIdList.Clear();

        _roleLoginMap.Clear();
        for (int i = 0; i < _allCreateCareerInfoCfgs.Count; i++)
        {
            ConfigCreaterolecareerinfo cfg = _allCreateCareerInfoCfgs[i];
            List<int> models = cfg.models;
            // models, careers and modelNames are parallel lists indexed by j, so careers and
            // modelNames need at least as many entries as models. Career ids must be unique across
            // all career infos because of the Add below.
            for (int j = 0; j < models.Count; j++)
            {
                int modelId = models[j];
                int careerId = cfg.careers[j];
                string modelName = cfg.modelNames[j];
                GameObject roleGo = FindGameObject(sceneGo, modelName);
                RoleLogin roleLogin = new RoleLogin(roleGo, careerId, modelId);
                roleLogin.SetActive(false);
                _roleLoginMap.Add(careerId, roleLogin);
                _allSceneModelNames.Remove(modelName);
            }
        }
        // For example, if ConstList names m1,m2,m3 and the careers use m1 and m3, only m2 is
        // hidden here.
        for (int i = 0; i < _allSceneModelNames.Count; i++)
        {
            string modelName = _allSceneModelNames[i];
            GameObject roleGo = FindGameObject(sceneGo, modelName);
            roleGo.SetActive(false);
        }

        // Clip lengths from the animator on child "syj" time the entry and switch sequences.
        GameObject cameraGo = FindGameObject(sceneGo, "syj");
        _loginCameraAnimator = cameraGo.GetComponent<Animator>();
        _loginCameraClipLengthDic = GenerateAllClipTime(_loginCameraAnimator);


        // Lightmaps are loaded separately and are not part of TOTAL_NEED_LOAD_COUNT, so the view
        // may start before they are applied.
        LoadLightmaps();

        // The scene callback may be the last one to arrive, so it checks completion as well.
        if (CheckAllResourcesLoaded())
        {
            UpdateCreateRoleView();
        }
    }

    private void OnEffectLoaded(Object obj, string path)
    {
        _loadedCount++;
        GameObject effectGo = Object.Instantiate(obj) as GameObject;
        effectGo.SetActive(false);
        // The first instance for a path is exposed through effectGoDic. Later loads of the same
        // path go to the overflow list.
        if (_effectGoDic.ContainsKey(path))
        {
            _sameEffectGoList.Add(effectGo);
        }
        else
        {
            _effectGoDic[path] = effectGo;
        }
        // Only the callback that brings the count up to the total goes on to open the view.
        if (_loadedCount < TOTAL_NEED_LOAD_COUNT) return;
        if (CheckAllResourcesLoaded())
        {
            UpdateCreateRoleView();
        }
    }

    private void Begin()
    {
        GameObject uiMainGo = GameObject.Find("UI/MainCanvas");
        Transform loadingTrans = uiMainGo.transform.FindChild("WndLoading");
        // When the scene is reused no loads run, so the loading window is hidden here directly.
        if (null != loadingTrans)
        {
            loadingTrans.gameObject.SetActive(false);
        }

        EventManager.Send(EventEnum.willShowWndLogin);

        UpdateCreateRoleView();
    }

    private void LoadLightmaps()
    {

        _lightmapPath = LIGHT_MAP_PATH;
        ResourceManager.AddRef(_lightmapPath, false);
        ResourceManager.LoadAllAssets(_lightmapPath, map => {
            if (map == null) return;
            // Entries with an empty key and assets that are not Texture2D are skipped.
            Dictionary<string, Object>.Enumerator itr = map.GetEnumerator();

            List<LightmapData> lpdatas = new List<LightmapData>(map.Count);

            while (itr.MoveNext())
            {
                if ("" == itr.Current.Key) continue;

                Texture2D loadTex = (itr.Current.Value as Texture2D);

                if (null != loadTex)
                {
                    LightmapData lpdata = new LightmapData();
                    lpdata.lightmapLight = loadTex;
                    lpdatas.Add(lpdata);
                }

            }

            // Renderers index LightmapSettings.lightmaps by position, so the textures are sorted
            // by name. Names compare as strings, so "x_10" sorts before "x_2".
            lpdatas.Sort((a, b) => {
                return a.lightmapLight.name.CompareTo(b.lightmapLight.name);
            });

            LightmapSettings.lightmaps = lpdatas.ToArray();
        });
    }

    private Dictionary<string, float> allClipTimeRet = new Dictionary<string, float>();
    /// <summary>
    /// Adds into the allClipTimeRet field and returns that same dictionary instance. When the
    /// animator has no controller, the result stays empty.
    /// </summary>
    private Dictionary<string, float> GenerateAllClipTime(Animator animator)
    {
        RuntimeAnimatorController animatorController = animator.runtimeAnimatorController;
        if (animatorController != null)
        {
            for (int i = 0; i < animatorController.animationClips.Length; i++)
            {
                AnimationClip clip = animatorController.animationClips[i];
                allClipTimeRet.Add("Base Layer." + clip.name, clip.length);
            }
        }
        return allClipTimeRet;
    }

    /// <summary>
    /// The create-role window event goes out before the animation starts, and the login and mask
    /// windows are hidden last.
    /// </summary>
    private void UpdateCreateRoleView()
    {
        EventManager.Send(EventEnum.willShowWndCreateRole);
        PlayEnterSceneAnimation();
        UIManager.Instance.HideWnd<WndLogin>();
        UIManager.Instance.HideWnd<WndCircleMask>();
    }


    public float PlayEnterSceneAnimation()
    {
        // careers[0] drives roleLoginNan and careers[1] drives roleLoginNv, so the selected career
        // info needs at least two career ids, both present in _roleLoginMap.
        List<int> careers = _curSlectCreateRoleCareerInfoCfg.careers;
        int nanCareerId = careers[0];
        int nvCareerId = careers[1];
        RoleLogin roleLoginNan = _roleLoginMap[nanCareerId];
        RoleLogin roleLoginNv = _roleLoginMap[nvCareerId];
        roleLoginNan.SetActive(true);
        roleLoginNv.SetActive(true);
        roleLoginNan.ResetTransformToOriginPoint();
        roleLoginNv.ResetTransformToOriginPoint();

        string animationName = _curSlectCreateRoleCareerInfoCfg.cameraEnterSceneAnimationName;
        float retClipLength = _loginCameraClipLengthDic[animationName];
        roleLoginNan.PlayAnimation("Base Layer.entry");
        roleLoginNv.PlayAnimation("Base Layer.entry");
        _loginCameraAnimator.CrossFade(animationName, 0);
        // Fires once after the camera clip length. It moves both roles to their bip position,
        // settles them into stand and opens WndCreateRoleII. The callback unregisters its own id.
        _enterSceneTimerId = TimerManager.Regist(retClipLength, (id) =>
        {
            TimerManager.UnRegist(id);
            roleLoginNan.SetPositionToBipPosition();
            roleLoginNv.SetPositionToBipPosition();
            roleLoginNan.PlayAnimation("Base Layer.stand");
            roleLoginNv.PlayAnimation("Base Layer.stand");
            ShowWndCreateRole();
        }, 1);


        List<GameObject> enterSceneEffectList = _careerEnterSceneEffectDic[_curSlectCreateRoleCareerInfoCfg.ID];
        for (int i = 0; i < enterSceneEffectList.Count; i++)
        {
            GameObject effectGo = enterSceneEffectList[i];
            // Turning each effect off and then on restarts it even if it was already active.
            effectGo.SetActive(false);
            effectGo.SetActive(true);
        }
        return retClipLength;
    }

    public float PlaySexSwitchAnimation(int toSex)
    {
        List<int> careers = _curSlectCreateRoleCareerInfoCfg.careers;
        int nanCareerId = careers[0];
        int nvCareerId = careers[1];
        RoleLogin roleLoginNan = _roleLoginMap[nanCareerId];
        RoleLogin roleLoginNv = _roleLoginMap[nvCareerId];
        roleLoginNan.SetActive(true);
        roleLoginNv.SetActive(true);
        roleLoginNan.ResetTransformToOriginPoint();
        roleLoginNv.ResetTransformToOriginPoint();

        string animationName = "";
        string roleAnimationName = "";
        // Sex_Man selects cameraFemaleToMan with switch2. Any other value selects
        // cameraManToFemale with switch1.
        if (toSex == GlobalDefine.Sex_Man)
        {
            animationName = _curSlectCreateRoleCareerInfoCfg.cameraFemaleToMan;
            roleAnimationName = "Base Layer.switch2";
        }
        else
        {
            animationName = _curSlectCreateRoleCareerInfoCfg.cameraManToFemale;
            roleAnimationName = "Base Layer.switch1";
        }
        _loginCameraAnimator.CrossFade(animationName, 0);
        float timeNan = roleLoginNan.PlayAnimation(roleAnimationName);
        float timeNv = roleLoginNv.PlayAnimation(roleAnimationName);

        // Each role returns to stand after its own clip length. The return value is the longer of
        // the two, for example 1.2 and 1.5 give 1.5, so a caller can wait for both.
        _nanSwitchTimerId = TimerManager.Regist(timeNan, (id) =>
        {
            TimerManager.UnRegist(id);
            roleLoginNan.SetPositionToBipPosition();
            roleLoginNan.PlayAnimation("Base Layer.stand");
        }, 1);
        _nvSwitchTimerId = TimerManager.Regist(timeNv, (id) =>
        {
            TimerManager.UnRegist(id);
            roleLoginNv.SetPositionToBipPosition();
            roleLoginNv.PlayAnimation("Base Layer.stand");
        }, 1);

        return Mathf.Max(timeNan, timeNv);
    }

    public void ModelClick()
    {
        int careerId = _curSelectCareerCfg.ID;
        RoleLogin roleLogin = _roleLoginMap[careerId];
        roleLogin.SetPositionToBipPosition();
        float retClipLength = roleLogin.PlayAnimation("Base Layer.show");
        roleLogin.PlayEffect();
        // Cancelling the previous timer means repeated clicks restart the show animation, and only
        // the latest timer resets the role to stand and hides the effect.
        TimerManager.UnRegist(_modelClickTimerId);
        _modelClickTimerId = TimerManager.Regist(retClipLength, (id) =>
        {
            TimerManager.UnRegist(id);
            roleLogin.SetPositionToBipPosition();
            roleLogin.PlayAnimation("Base Layer.stand");
            roleLogin.HideEffect();
        }, 1);
    }

    public void ModelDrag(Vector2 delt)
    {
        RoleLogin roleLogin = _roleLoginMap[_curSelectCareerCfg.ID];
        // Rotates about world up by minus half the horizontal delta. For example, a drag of 40 to
        // the right passes -20.
        roleLogin.Rotation(Vector3.up, -delt.x / 2);
    }

    public void ColoringHair(List<string> coloringData)
    {
        int careerId = _curSelectCareerCfg.ID;
        RoleLogin roleLogin = _roleLoginMap[careerId];
        roleLogin.ColoringRole("Red", coloringData);
        roleLogin.SetColorTexture();
    }


    /// <summary>
    /// A null argument leaves that part of the selection unchanged, so either config can be updated
    /// on its own.
    /// </summary>
    public void UpdateCurSelectCreateRoleCareerInfoCfg(ConfigCreaterolecareerinfo cfg, ConfigCareerconfig careerCfg)
    {
        if (null != cfg)
        {
            _curSlectCreateRoleCareerInfoCfg = cfg;
        }
        if (null != careerCfg)
        {
            _curSelectCareerCfg = careerCfg;
        }
    }

    #region UI操作
    private void ShowWndCreateRole()
    {
        WndCreateRoleII wnd = ViewManager.Get<WndCreateRoleII>();
        wnd.IsVisible = true;
    }
    #endregion 

    /// <summary>
    /// 初始化默认选择的职业
    /// </summary>
    public void SetFirstSelectCreateRoleCareerCfg()
    {
        // Random.Range with ints excludes the maximum, so rand is 0 to 99. The first config whose
        // inclusive [ratio[0], ratio[1]] contains rand wins. For example, with [0,49] and [50,99],
        // a roll of 63 picks the second config. If no range matches, the first config is used.
        int rand = UnityEngine.Random.Range(0, 100);
        int index = _allCreateCareerInfoCfgs.FindIndex((cfg) =>
        {
            return (rand >= cfg.ratio[0] && rand <= cfg.ratio[1]);
        });
        if (index > -1)
        {
            _firstSelectCreateRoleCareerCfg = _allCreateCareerInfoCfgs[index];
        }
        else
        {
            _firstSelectCreateRoleCareerCfg = _allCreateCareerInfoCfgs[0];
        }
        _curSlectCreateRoleCareerInfoCfg = _firstSelectCreateRoleCareerCfg;

        int firstCareerId = _firstSelectCreateRoleCareerCfg.careers[0];
        _curSelectCareerCfg = ConfigManager.GetConfig<ConfigCareerconfig>(firstCareerId);
    }

    private void ShowLogin()
    {
        _showTimes++;

        ConfigSoundconfig cfg = ConfigManager.GetConfig<ConfigSoundconfig>(100);
        ControlManager.Get<TwoDSoundManager>().PlayBGM("sound/scene/" + cfg.Url);

        RenderSettings.fog = false;
        WndLogin wndLogin = ViewManager.Get<WndLogin>();
        // Any call after the first counts as a relogin. The relogin events are sent, and when the
        // login window was hidden, the UI camera clears to skybox and the main camera is disabled.
        if (_showTimes > 1)
        {
            if (!wndLogin.IsVisible)
            {
                Main.Instance.UICamera.clearFlags = CameraClearFlags.Skybox;
                Main.Instance.MainCamera.enabled = false;
            }
            EventManager.Send(EventEnum.OnRelogin);
            EventManager.Send(EventEnum.OnGoToLoginWnd);
            Log.LogError("重登");
        }
        wndLogin.IsVisible = true;
        CheckShowAnnouncement();
    }

    private void CheckShowAnnouncement()
    {
        if (null == PluginsMain.Instance) return;
        string tmpVer = string.Empty;
        if (PlayerPrefs.HasKey(LAST_VER_KEY))
        {
            tmpVer = PlayerPrefs.GetString(LAST_VER_KEY);
        }
        // The new version is stored before the checks below, so each version change is considered
        // only once. This includes the first run, when no version has been stored yet.
        if (!PluginsDefine._ver.Equals(tmpVer))
        {
            PlayerPrefs.SetString(LAST_VER_KEY, PluginsDefine._ver);
            string noSpaceVer = PluginsDefine._ver.Replace(" ", "");
            string[] splitVer = noSpaceVer.Split('.');
            if (splitVer.Length < 4)
            {
                Log.LogError("版本号长度不足4位");
                return;
            }

            int ver;
            if (int.TryParse(splitVer[3], out ver) && ver == 0)
            {
                _announcementTimerId = TimerManager.Regist(1.3f, (id) =>
                {
                    TimerManager.UnRegist(id);
                    ViewManager.Get<WndAnnouncement>().Show(1);
                }, 1);
            }
        }
    }

    private void OnUnloadUnusedAssets(object obj)
    {
        Dispose();
        // The handler unregisters itself after the teardown, and BeginLoadScene registers it again
        // on the next load.
        EventManager.UnRegist(EventEnum.OnUnloadUnusedAssets, OnUnloadUnusedAssets);
    }

    private GameObject FindGameObject(GameObject parent, string path)
    {
        // Looks the path up relative to parent and returns null when no child matches.
        Transform childTrans = parent.transform.FindChild(path);
        if (null != childTrans)
        {
            return childTrans.gameObject;
        }
        return null;
    }

    private bool CheckAllResourcesLoaded()
    {
        // Exact equality, so one callback more or fewer than the expected total never triggers the
        // view.
        return _loadedCount == TOTAL_NEED_LOAD_COUNT;
    }

    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
        // Rolls a new default career whenever the role changes.
        SetFirstSelectCreateRoleCareerCfg();
    }

    private void Dispose()
    {
        // Reverses OnLoginSceneLoaded: the scene lightmaps are dropped and the main camera is
        // turned back on.
        LightmapSettings.lightmaps = null;
        Main.Instance.MainCamera.gameObject.SetActive(true);
        Main.Instance.MainCamera.enabled = true;

        if (_sceneGo != null)
        {
            Object.Destroy(_sceneGo);
            _sceneGo = null;
            ResourceManager.RemoveRef(_scenePath, true);
        }
        if (!string.IsNullOrEmpty(_lightmapPath))
        {
            ResourceManager.RemoveRef(_lightmapPath, true);
            _lightmapPath = null;
        }

        //角色进入场景的时候的效果
        _careerEnterSceneEffectDic.Clear();
        Dictionary<string, GameObject>.Enumerator itr = _effectGoDic.GetEnumerator();
        while (itr.MoveNext())
        {
            string effectGoPath = itr.Current.Key;
            GameObject effectGo = itr.Current.Value;
            if (effectGo != null)
            {
                Object.Destroy(effectGo);
                ResourceManager.RemoveRef(effectGoPath, true);
            }
        }
        _effectGoDic.Clear();
        for (int i = 0; i < _sameEffectGoList.Count; i++)
        {
            GameObject sameGo = _sameEffectGoList[i];
            if (sameGo != null)
            {
                Object.Destroy(sameGo);
            }
        }
        _sameEffectGoList.Clear();

        _allModelIdList.Clear();
        TimerManager.UnRegist(_enterSceneTimerId);
        TimerManager.UnRegist(_nanSwitchTimerId);
        TimerManager.UnRegist(_nvSwitchTimerId);
        TimerManager.UnRegist(_modelClickTimerId);
        TimerManager.UnRegist(_announcementTimerId);
        if (ViewManager.Get<WndAnnouncement>().IsVisible)
        {
            ViewManager.Get<WndAnnouncement>().IsVisible = false;
        }
        // The counter starts again from zero for the next load. TOTAL_NEED_LOAD_COUNT is
        // recomputed on the next login response, and _roleLoginMap is rebuilt when the scene next
        // loads.
        _loadedCount = 0;
    }
}
