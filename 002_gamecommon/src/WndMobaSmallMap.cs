/*
 * Drives a minimap window for the MOBA scenes: it places a marker image for each player, tower and
 * monster, and plays warning effects at world positions converted into map coordinates. OnShow
 * loads the map sprite and calibration for the current mode, rotates the map for the main role's
 * side, rebuilds markers for existing players and towers, then registers the event handlers that
 * add, recolour or remove markers afterwards. OnHide destroys every marker and unregisters
 * handlers. Markers live in _rolePointDic keyed by role id. Warning effects wait on isInit, which
 * is set only after the map sprite's size has been cached for WorldPos2UIPos.
 */
using UnityEngine.UI;
using UnityEngine;
using System.Collections.Generic;


public class WndMobaSmallMap : WndBase
{
    /// <summary>
    /// Maps role id to its marker. Create handlers skip ids already present and delete handlers
    /// dispose before removing, so each entry owns exactly one cloned image object.
    /// </summary>
    private Dictionary<uint, RolePoint> _rolePointDic = new Dictionary<uint, RolePoint>();
    private Image _imgMap;
    private Image _imgSelf;

    private float _mapWidth;
    private float _mapHeight;

    List<int> specialMonsterList = new List<int>(); 
    /// <summary>
    /// Effect prefab paths: WarningB for a friendly base below half hp, WarningS_R for one above
    /// half, WarningS_G while the main role waits to revive, and WarningS_Y for bosses and monster
    /// waves.
    /// </summary>
    private static string WarningB = "sfx/prefabs/ui_mapwarningb";
    private static string WarningS_G = "sfx/prefabs/ui_mapwarnings_green";
    private static string WarningS_R = "sfx/prefabs/ui_mapwarnings_red";
    private static string WarningS_Y = "sfx/prefabs/ui_mapwarnings_yellow";
    //世界坐标点和UI坐标点
    private Vector2 _worldLbPos = new Vector2(104, 42);
    private RoleControl _roleControl;

    /// <summary>
    /// World-to-UI scale factor; UpdateMap overwrites it and _worldLbPos per mode, so these
    /// defaults only apply when neither MOBA mode matches.
    /// </summary>
    private float _ratio = 5.6f;

    public override void Init()
    {
        base.Init();
        _uiLayerConfig = UIConfig.UILayer.mainui;
    }

    /// <summary>
    /// Only player roles get a marker here; other RoleBase payloads fall through without effect,
    /// and a non-RoleBase payload is ignored through the null check.
    /// </summary>
    void OnCreateChar(object obj)
    {
        RoleBase role = obj as RoleBase;
        if (role == null)
        {
            return;
        }

        if (role is RolePlayerBase)
        {
            if (!_rolePointDic.ContainsKey(role._id))
            {
                RolePoint rolePoint = new RolePoint();
                rolePoint.rolebase = role;

                // Clones the imgSelf template and parents it to this window, so the marker
                // inherits the window's rotation from SetMapRot; scale 2 draws it at double the
                // template size.
                GameObject go = GameObject.Instantiate(GetGameObject("imgSelf"));
                go.name = "moba_map_point: " + role.RoleBaseData._name;
                go.transform.SetParent(CachedTramsform);
                go.transform.localScale = Vector3.one * 2;
                rolePoint.point = go.GetComponent<Image>();
                rolePoint.rt_point = go.GetComponent<RectTransform>();
                // Starts at the window's own anchored position and hidden, so the marker is not
                // shown until something activates it.
                rolePoint.rt_point.anchoredPosition3D = CachedTramsform.anchoredPosition3D;
                rolePoint.SetActive(false);

                
                // Friend or foe sprite is chosen relative to RoleControl.MainRole at creation
                // time; ResetPointBySide re-chooses it later.
                if (role.IsSameCamp(RoleControl.MainRole))
                {
                    UGUITools.SetImageSprite(rolePoint.point, "ui/map", "lianyu_youfang", true);
                }
                else
                {
                    UGUITools.SetImageSprite(rolePoint.point, "ui/map", "lianyu_difang", true);
                }

                _rolePointDic.Add(role._id, rolePoint);
            }
        }
    }

    void OnDelChar(object obj)
    {
        // The payload must be a boxed uint id; any other type makes this cast throw.
        uint id = (uint)obj;
        if (_rolePointDic.ContainsKey(id))
        {
            RolePoint rolePoint = _rolePointDic[id];
            rolePoint.Dispose();
            _rolePointDic.Remove(id);
        }
    }

    /// <summary>
    /// Disposes every marker before clearing so no cloned object is left behind; OnShow calls this
    /// before rebuilding and OnHide on teardown.
    /// </summary>
    void DelAllChar()
    {
        foreach (KeyValuePair<uint, RolePoint> item in _rolePointDic)
        {
            item.Value.Dispose();
        }
        _rolePointDic.Clear();
    }

    /// <summary>
    /// Re-picks the sprite of an existing marker from the side stored on its role: the neutral
    /// Mid_Camp side gets h-dian, other sides get the friend or foe sprite. Unknown ids are
    /// ignored.
    /// </summary>
    void ResetPointBySide(object obj)
    {
        RoleBase role = obj as RoleBase;
        if (role == null)
        {
            return;
        }

        if (_rolePointDic.ContainsKey(role._id))
        {
            RolePoint rolePoint = _rolePointDic[role._id];
            RoleBase rb = rolePoint.rolebase;
            int s = rb.RoleBaseData._side;
            if (s!=SceneMoba.Mid_Camp )
            {
                if (rb.IsSameCamp(RoleControl.MainRole))
                {
                    UGUITools.SetImageSprite(rolePoint.point, "ui/map", "lianyu_youfang", true);
                }
                else
                {
                    UGUITools.SetImageSprite(rolePoint.point, "ui/map", "lianyu_difang", true);
                }
            }
            else
            {
                UGUITools.SetImageSprite(rolePoint.point, "ui/map", "h-dian", true);
            }
        }
    }

    /// <summary>
    /// Expects a RoleMonster payload; anything else leaves role null and the dictionary lookup
    /// throws. Unlike player markers, tower markers are not hidden on creation.
    /// </summary>
    void OnCreateMobaTower(object obj)
    {
        RoleMonster role = obj as RoleMonster;
        if (!_rolePointDic.ContainsKey(role._id))
        {
            RolePoint rolePoint = new RolePoint();
            rolePoint.rolebase = role;

            GameObject go = GameObject.Instantiate(GetGameObject("imgSelf"));
            go.name = "moba_map_point: " + role.RoleBaseData._name;
            go.transform.SetParent(CachedTramsform);
            go.transform.localScale = Vector3.one * 2;
            rolePoint.point = go.GetComponent<Image>();
            rolePoint.rt_point = go.GetComponent<RectTransform>();
            rolePoint.rt_point.anchoredPosition3D = CachedTramsform.anchoredPosition3D;
            // Moves the marker to the second slot among the window's children; UGUI draws children
            // in sibling order, so it renders after the first child and beneath later siblings.
            rolePoint.rt_point.SetSiblingIndex(1);

            // Red_Base or Blue_Base templates count as main bases and get the base sprite instead
            // of the tower sprite.
            bool isMainBase = role.RoleBaseData._templateId == SceneMoba.Red_Base || role.RoleBaseData._templateId == SceneMoba.Blue_Base;

            if (role.IsSameCamp(RoleControl.MainRole))
            {
                UGUITools.SetImageSprite(rolePoint.point, "ui/map", isMainBase ? "moba_hongjidi" : "moba_hongTa", true);
            }
            else
            {
                UGUITools.SetImageSprite(rolePoint.point, "ui/map", isMainBase ? "moba_lanjidi" : "moba_lanTa", true);
            }

            _rolePointDic.Add(role._id, rolePoint);
        }
    }

    void OnMobaTowerDestroy(object obj)
    {
        uint id = (uint)obj;
        if (_rolePointDic.ContainsKey(id))
        {
            RolePoint rolePoint = _rolePointDic[id];
            rolePoint.Dispose();
            _rolePointDic.Remove(id);
        }
    }

    /// <summary>
    /// The main role switched sides, so the map orientation is reapplied.
    /// </summary>
    void OnSelfCampChange(object obj)
    {
        SetMapRot();
    }

    /// <summary>
    /// Same marker setup as towers, but hidden at first and coloured by side, with Mid_Camp
    /// monsters drawn as h-dian.
    /// </summary>
    void OnCreateMobaBigMonster(object obj)
    {
        RoleMonster role = obj as RoleMonster;
        if (!_rolePointDic.ContainsKey(role._id))
        {
            RolePoint rolePoint = new RolePoint();
            rolePoint.rolebase = role;

            GameObject go = GameObject.Instantiate(GetGameObject("imgSelf"));
            go.name = "moba_map_point: " + role.RoleBaseData._name;
            go.transform.SetParent(CachedTramsform);
            go.transform.localScale = Vector3.one * 2;
            rolePoint.point = go.GetComponent<Image>();
            rolePoint.rt_point = go.GetComponent<RectTransform>();
            rolePoint.rt_point.anchoredPosition3D = CachedTramsform.anchoredPosition3D;
            rolePoint.rt_point.SetSiblingIndex(1);
            rolePoint.SetActive(false);
            int s = role.RoleBaseData._side;
            if (s!=SceneMoba.Mid_Camp)
            {
                if (role.IsSameCamp(RoleControl.MainRole))
            {
                UGUITools.SetImageSprite(rolePoint.point, "ui/map", "lianyu_youfang", true);
            }
            else
            {
                    UGUITools.SetImageSprite(rolePoint.point, "ui/map", "lianyu_difang", true);
                }
            }
            else
            {
                UGUITools.SetImageSprite(rolePoint.point, "ui/map", "h-dian", true);
            }

            _rolePointDic.Add(role._id, rolePoint);
        }

        // The boss warning runs even when the marker already existed, so a repeated event plays
        // the effect again. It fires for bosses of the main role's camp or neutral ones.
        if (role.isBoss)
        {
            if (RoleControl.MainRole != null)
            {
                if (RoleControl.MainRole.IsSameCamp(role) || role.RoleBaseData._side == SceneMoba.Mid_Camp)//如果是自己阵营的boss 或者是 中立boss
                {
                    if (isInit)
                    {
                        UIEffect.CreateUIEffect(this, WarningS_Y, "", 2, WorldPos2UIPos(role.GetPos()));
                    }
                }
            }
        }
    }

    /// <summary>
    /// Normal monsters use scale 1, half the size of the other markers, and small-monster sprites
    /// for non-neutral sides.
    /// </summary>
    void OnCreateMobaNormalMonster(object obj)
    {
        RoleMonster role = obj as RoleMonster;
        if (!_rolePointDic.ContainsKey(role._id))
        {
            RolePoint rolePoint = new RolePoint();
            rolePoint.rolebase = role;

            GameObject go = GameObject.Instantiate(GetGameObject("imgSelf"));
            go.name = "moba_map_point: " + role.RoleBaseData._name;
            go.transform.SetParent(CachedTramsform);
            go.transform.localScale = Vector3.one;
            rolePoint.point = go.GetComponent<Image>();
            rolePoint.rt_point = go.GetComponent<RectTransform>();
            rolePoint.rt_point.anchoredPosition3D = CachedTramsform.anchoredPosition3D;
            rolePoint.rt_point.SetSiblingIndex(1);
            rolePoint.SetActive(false);
            int s = role.RoleBaseData._side;
            if (s!=SceneMoba.Mid_Camp)
            {
                if (role.IsSameCamp(RoleControl.MainRole))
            {
                UGUITools.SetImageSprite(rolePoint.point, "ui/map", "moba_youfangxiaoguai", true);
            }
            else
            {
                UGUITools.SetImageSprite(rolePoint.point, "ui/map", "moba_difangxiaoguai", true);
                }
            }
            else
            {
                UGUITools.SetImageSprite(rolePoint.point, "ui/map", "h-dian", true);
            }
          
            _rolePointDic.Add(role._id, rolePoint);
        }
    }

    /// <summary>
    /// Plays the red warning at the base position, only when the base belongs to the main role's
    /// camp and the map is calibrated.
    /// </summary>
    void MobaBaseBeAttackOver50PercentHp(object obj)
    {
        RoleMonster roleMonster = (RoleMonster)obj;
        uint templeteId = roleMonster._id;
        if (RoleControl.MainRole != null)
        {
            if (RoleControl.MainRole.IsSameCamp(roleMonster))
            {
                if (isInit)
                {
                    UIEffect.CreateUIEffect(this, WarningS_R, "", 2, WorldPos2UIPos(roleMonster.GetPos()));
                }
            }
        }

    }

    /// <summary>
    /// Same gating as above, with the WarningB effect.
    /// </summary>
    void MobaBaseBeAttackLower50PercentHp(object obj)
    {
        RoleMonster roleMonster = (RoleMonster)obj;
        uint templeteId = roleMonster._id;
        if (RoleControl.MainRole != null)
        {
            if (RoleControl.MainRole.IsSameCamp(roleMonster))
            {
                if (isInit)
                {
                    UIEffect.CreateUIEffect(this, WarningB, "", 2, WorldPos2UIPos(roleMonster.GetPos()));
                }
            }
        }
    }

    /// <summary>
    /// Shows the green warning at the main role's current position; nothing happens without a main
    /// role.
    /// </summary>
    void OnPVPWaitReborn(object obj)
    {
        if (RoleControl.MainRole != null)
        {
            if (isInit)
            {
                UIEffect.CreateUIEffect(this, WarningS_G, "", 2, WorldPos2UIPos(RoleControl.MainRole.GetPos()));
            }
        }
        else
        {
            return;
        }
    }

    /// <summary>
    /// The payload must be a Vector3 array with at least two positions; shorter arrays log an error
    /// and return, and entries past the second are ignored.
    /// </summary>
    void MobaNextWaveMonster(object obj)
    {
        Vector3[] vec3List = (Vector3[])obj;
        if (vec3List.Length<2)
        {
            Log.LogError("列表长度有问题");
            return;
        }

        if (isInit)
        {
            UIEffect.CreateUIEffect(this, WarningS_Y, "", 2, WorldPos2UIPos(vec3List[0]));
            UIEffect.CreateUIEffect(this, WarningS_Y, "", 2, WorldPos2UIPos(vec3List[1]));
        }
    }

    /// <summary>
    /// Rotates the whole window, and with it all child markers: 0 degrees for Red_Camp, 305 about Z
    /// for Blue_Camp, and any other side leaves the current rotation. MainRole must be non-null.
    /// </summary>
    void SetMapRot()
    {
        int c = RoleControl.MainRole.RoleBaseData._side;
        if (c == SceneMoba.Red_Camp)
        {
            CachedTramsform.eulerAngles = Vector3.zero;
        }
        else if (c == SceneMoba.Blue_Camp)
        {
            CachedTramsform.eulerAngles = new Vector3(0, 0, 305);
        }
    }

    void OnSceneDispose(object obj)
    {
        IsVisible = false;

    }

    protected override void InitUI()
    {
        base.InitUI();

        // Caches the role registry and the two images; _imgSelf is the template that markers are
        // cloned from by name.
        _roleControl = ControlManager.Get<RoleControl>();
        _imgSelf = GetComponent<Image>("imgSelf");
        _imgMap = GetComponent<Image>("imgMap");
    }

    protected override void OnHide()
    {
        base.OnHide();

        // Markers are destroyed before handlers are removed; the next OnShow rebuilds them from
        // current scene state.
        DelAllChar();

        EventManager.UnRegist(EventEnum.onSceneDispose,           OnSceneDispose);
        EventManager.UnRegist(EventEnum.onCreatedChar,            OnCreateChar);
        EventManager.UnRegist(EventEnum.onDelChar,                OnDelChar);
        EventManager.UnRegist(EventEnum.OnCampChange,             ResetPointBySide);
        EventManager.UnRegist(EventEnum.OnCreateMobaTower,        OnCreateMobaTower);
        EventManager.UnRegist(EventEnum.OnMobaTowerDestroy,       OnMobaTowerDestroy);
        EventManager.UnRegist(EventEnum.OnSelfCampChange,         OnSelfCampChange);
        EventManager.UnRegist(EventEnum.OnCreateMobaBigMonster,   OnCreateMobaBigMonster);
        EventManager.UnRegist(EventEnum.OnCreateMobaNormalMonster,OnCreateMobaNormalMonster);
        EventManager.UnRegist(EventEnum.MobaBaseBeAttackOver50PercentHp,  MobaBaseBeAttackOver50PercentHp);
        EventManager.UnRegist(EventEnum.MobaBaseBeAttackLower50PercentHp, MobaBaseBeAttackLower50PercentHp);
        EventManager.UnRegist(EventEnum.OnPVPWaitReborn,   OnPVPWaitReborn);
        EventManager.UnRegist(EventEnum.MobaNextWaveMonster, MobaNextWaveMonster);
    }

    protected override void OnShow()
    {
        base.OnShow();

        // Starts the sprite load first; isInit stays false until its callback, so warnings raised
        // during show are skipped.
        UpdateMap();

        SetMapRot();

        DelAllChar();
        // The main role gets no marker of its own; this loop needs RoleControl.MainRole to be set.
        foreach (RolePlayerBase item in _roleControl.PlayerList)
        {
            if (item._id != RoleControl.MainRole._id)
            {
                OnCreateChar(item);
            }
        }

        // Only towers are rebuilt from scene state; monster markers come back only through their
        // creation events.
        if (SceneControl.IsInMobaScene)
        {
            SceneMoba mb = SceneControl.CurScene as SceneMoba;
            List<RoleMonster> towerList = mb.allTowerList;
            int len = towerList.Count;
            for (int i = 0; i < len; i++)
            {
                OnCreateMobaTower(towerList[i]);
            }
        }

        // Handlers are registered after the rebuild, and each create handler checks for an
        // existing id, so a role announced twice still gets one marker.
        EventManager.Regist(EventEnum.onSceneDispose, OnSceneDispose);
        EventManager.Regist (EventEnum.onCreatedChar,       OnCreateChar);
        EventManager.Regist(EventEnum.onDelChar,            OnDelChar);
        EventManager.Regist(EventEnum.OnPVPStartFight,      ResetPointBySide);
        EventManager.Regist(EventEnum.OnCreateMobaTower,    OnCreateMobaTower);
        EventManager.Regist(EventEnum.OnMobaTowerDestroy,   OnMobaTowerDestroy);
        EventManager.Regist(EventEnum.OnSelfCampChange,     OnSelfCampChange);
        EventManager.Regist(EventEnum.OnCreateMobaBigMonster,      OnCreateMobaBigMonster);
        EventManager.Regist(EventEnum.OnCreateMobaNormalMonster,   OnCreateMobaNormalMonster);
        EventManager.Regist(EventEnum.MobaBaseBeAttackOver50PercentHp,  MobaBaseBeAttackOver50PercentHp);
        EventManager.Regist(EventEnum.MobaBaseBeAttackLower50PercentHp, MobaBaseBeAttackLower50PercentHp);
        EventManager.Regist(EventEnum.OnPVPWaitReborn,      OnPVPWaitReborn);
        EventManager.Regist(EventEnum.MobaNextWaveMonster, MobaNextWaveMonster);
    }

    /// <summary>
    /// Gate for every warning effect: true only once the map's width and height have been read
    /// after the sprite load.
    /// </summary>
    bool isInit= false;
    void UpdateMap()
    {
        // Cleared first so effects from a previous calibration are not positioned with stale sizes
        // while the new sprite loads.
        isInit = false;

        _imgMap.rectTransform.anchoredPosition = new Vector2(0, -35);
        // Passed to SetImageSprite as its completion callback; it reads the rect size only after
        // the sprite is set, then opens the isInit gate.
        System.Action cb = () =>
        {
            _mapWidth = _imgMap.rectTransform.rect.width;
            _mapHeight = _imgMap.rectTransform.rect.height;
            isInit = true;
        };

        // Each mode has its own world origin and scale matching its map image; if neither mode is
        // active, no sprite is loaded and isInit stays false.
        if (SceneControl.IsInMoba5V5)
        {
            _worldLbPos = new Vector2(14.24f, 33.87f);
            _ratio = 5.54f;
            UGUITools.SetImageSprite(_imgMap, "ui/singlesprite_moba_5v5", "moba_5v5", true, cb);
        }
        else if (SceneControl.IsInMoba3V3)
        {
            _worldLbPos = new Vector2(63.21f, 33.26f);
            _ratio = 6.7f;
            UGUITools.SetImageSprite(_imgMap, "ui/singlesprite_moba_night", "moba_night", true, cb);
        }
    }


    /// <summary>
    /// Converts a world point to a map UI position: take x and z, subtract the world origin, rotate
    /// 30 degrees counterclockwise, scale by _ratio, then shift by half the map size. Example in
    /// 5v5 with an 800x600 map: world (24.24, y, 43.87) gives (10, 10), rotation gives (3.660,
    /// 13.660), scaling gives (20.28, 75.68), and the offset gives (-379.72, -224.32).
    /// </summary>
    Vector2 WorldPos2UIPos(Vector3 worldPos)
    {
        Vector2 sPos = new Vector2(worldPos.x, worldPos.z);
        Vector2 worldLbPos = _worldLbPos;
        Vector2 worldDis = sPos - worldLbPos;

        worldDis = Quaternion.Euler(0, 0, 30) * worldDis;
        worldDis *= _ratio;

        // With this offset a world point equal to _worldLbPos lands at (-width/2, -height/2), the
        // lower-left corner of a rect centred on the origin.
        Vector2 offset = new Vector2(-_mapWidth * 0.5f, -_mapHeight * 0.5f);
        Vector2 posUI = offset + worldDis;
        return posUI;
    }
}
