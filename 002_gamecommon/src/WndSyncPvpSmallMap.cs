/*
 * Shows a PvP mini-map window. The main role's marker and one cloned marker per other player are
 * repositioned every frame by projecting their world X/Z through a fixed offset, a 30-degree
 * rotation and a scale. OnShow rebuilds the markers from the current player list and then follows
 * creation, deletion, fight-start and main-UI events until OnHide tears them down. Each marker
 * sprite shows whether that player shares the main role's camp.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;

public class WndSyncPvpSmallMap : WndBase
{
    private Image _imgMap;

    private Image _imgSelf;


    /// <summary>
    /// The world X/Z point that maps to the UI offset (-mapWidth/2, -mapHeight/2), followed by the
    /// UI units per world unit.
    /// </summary>
    private Vector2 _worldLbPos = new Vector2(-6.6f, 26.86f);
    private float _ratio = 10.55f;

    /// <summary>
    /// Filled from the map image's rect only once its sprite finishes loading; until then both stay
    /// 0.
    /// </summary>
    private float _mapWidth;
    private float _mapHeight;

    private RoleControl _roleControl = null;
    /// <summary>
    /// Markers for other players, keyed by role id; the main role is drawn by _imgSelf instead.
    /// </summary>
    private Dictionary<uint, RolePoint> _playerPointMap = new Dictionary<uint, RolePoint>(); 
    #region 初始化
    public override void Init()
    {
        base.Init();
        _uiLayerConfig = UIConfig.UILayer.mainui;
    }

    //创建角色 屏蔽npc
    private void OnCreateChar(object obj)
    {
        // Only player roles get a marker, and an id already present is ignored, so repeated create
        // events do not duplicate markers.
        RoleBase role = obj as RoleBase;
        if (role is RolePlayerBase == false)
        {
            return;
        }
        if (_playerPointMap.ContainsKey(role._id) == false)
        {
            RolePoint pt = new RolePoint();
            pt.rolebase = role;
            // The marker clones the imgSelf object, is parented to the window and is drawn at
            // twice the template's scale.
            GameObject go = GameObject.Instantiate(GetGameObject("imgSelf"));
            go.name = "pvp_map_point: " + role.RoleBaseData._name;
            go.transform.SetParent(CachedTramsform);
            go.transform.localScale = Vector3.one * 2;
            pt.point = go.GetComponent<Image>();
            pt.rt_point = go.GetComponent<RectTransform>();
            pt.rt_point.anchoredPosition3D = CachedTramsform.anchoredPosition3D;
            if (role.IsSameCamp(RoleControl.MainRole))
            {
                UGUITools.SetImageSprite(pt.point, "ui/map", "lianyu_youfang", true);
            }
            else
            {
                UGUITools.SetImageSprite(pt.point, "ui/map", "lianyu_difang", true);
            }
            _playerPointMap.Add(role._id, pt);
        }
    }
    //删除角色
    private void OnDelChar(object obj)
    {
        // The event payload is the role id as a boxed uint; unknown ids are ignored.
        uint id = (uint)obj;
        if (_playerPointMap.ContainsKey(id) == true)
        {
            RolePoint pt = _playerPointMap[id];
            _playerPointMap.Remove(id);
            pt.Dispose();
        }
    }

    private void DelAllChar()
    {
        // Disposes every marker before clearing, so no marker outlives its dictionary entry.
        Dictionary<uint, RolePoint>.Enumerator this_kv = _playerPointMap.GetEnumerator();
        while (this_kv.MoveNext() == true)
        {
            this_kv.Current.Value.Dispose();
        }
        _playerPointMap.Clear();
    }

    private void ResetAllPointBySide(object obj)
    {
        // On fight start, each marker's sprite is chosen again from its camp relation to the main
        // role.
        Dictionary<uint, RolePoint>.Enumerator this_kv = _playerPointMap.GetEnumerator();
        while (this_kv.MoveNext() == true)
        {
            RolePoint pt = this_kv.Current.Value;
            RoleBase role = pt.rolebase;
            if (role.IsSameCamp(RoleControl.MainRole))
            {
                UGUITools.SetImageSprite(pt.point, "ui/map", "lianyu_youfang", true);
            }
            else
            {
                UGUITools.SetImageSprite(pt.point, "ui/map", "lianyu_difang", true);
            }
        }
    }

    private void OnSceneDispose(object obj)
    {
        this.IsVisible = false;
    }
    #endregion
    #region WndBase 接口

    protected override void InitUI()
    {
        base.InitUI();
        _roleControl = ControlManager.Get<RoleControl>();
        _imgSelf = GetComponent<Image>("imgSelf");
        _imgMap = GetComponent<Image>("imgMap");
    }

    protected override void OnHide()
    {
        base.OnHide();
        DelAllChar();
        EventManager.UnRegist(EventEnum.onSceneDispose, OnSceneDispose);
        EventManager.UnRegist(EventEnum.onCreatedChar, OnCreateChar);
        EventManager.UnRegist(EventEnum.onDelChar, OnDelChar);
        EventManager.UnRegist(EventEnum.OnPVPStartFight, ResetAllPointBySide);
        EventManager.UnRegist(EventEnum.OnMainUIStateChange, OnMainUIStateChange);
    }

    protected override void OnShow()
    {
        base.OnShow();
        // Stale markers are cleared before the current players, minus the main role, are added,
        // and the events are registered afterwards; OnHide undoes both.
        UpdateMap();
        DelAllChar();
        List<RolePlayerBase>.Enumerator this_kv = _roleControl.PlayerList.GetEnumerator();
        while (this_kv.MoveNext() == true)
        {
            if (this_kv.Current._id != RoleControl.MainRole._id)
            {
                OnCreateChar(this_kv.Current);
            }
        }
        EventManager.Regist(EventEnum.onSceneDispose, OnSceneDispose);
        EventManager.Regist(EventEnum.onCreatedChar, OnCreateChar);
        EventManager.Regist(EventEnum.onDelChar, OnDelChar);
        EventManager.Regist(EventEnum.OnPVPStartFight, ResetAllPointBySide);
        EventManager.Regist(EventEnum.OnMainUIStateChange, OnMainUIStateChange);
    }

    void OnMainUIStateChange(object obj) {
        Function2IconState state = (Function2IconState)obj;
        // Slides the window over 0.3 s to y 75 when icons show and the fight UI hides, otherwise
        // to y -75, with x at -201 either way.
        float duration = 0.3f;
        if (state == Function2IconState.ShowIconAndHideFight)
        {
            TweenUIPosition.Begin(_go, duration, new Vector2(-201f, 75f));
        }
        else { 
            TweenUIPosition.Begin(_go, duration, new Vector2(-201f, -75f));
        }
    }

    private void UpdateMap()
    {
        _imgMap.rectTransform.anchoredPosition = new Vector2(0, -35);
        // The size is read in the callback passed to the sprite setter, so it reflects the rect
        // after the sprite is applied.
        Action helper = () => {
            _mapWidth = _imgMap.rectTransform.rect.width;
            _mapHeight = _imgMap.rectTransform.rect.height;
        };
        UGUITools.SetImageSprite(_imgMap, "ui/singlesprite_lianyu", "lianyu", true, helper);
    }

    public override void Update()
    {
        base.Update();
        // Skips the work while the window is hidden or before the cached object exists.
        if (this.IsVisible == false || CachedGo == null)
        {
            return;
        }
        UpdateSelfPosition();
        UpdateOtherPlayerPosition();
    }

    private void UpdateSelfPosition()
    {
        if (RoleControl.MainRole == null)
        {
            return;
        }
        Vector2 pos = WorldPos2UIPos(RoleControl.MainRole.GetPos());
        _imgSelf.rectTransform.anchoredPosition = pos;
    }

    private void UpdateOtherPlayerPosition()
    {
        Dictionary<uint, RolePoint>.Enumerator this_kv = _playerPointMap.GetEnumerator();
        RolePoint pt = null;
        while (this_kv.MoveNext() == true)
        {
            pt = this_kv.Current.Value;
            pt.rt_point.anchoredPosition = WorldPos2UIPos(pt.rolebase.GetPos());
        }
    }

    private void OnBtnChangeClick(GameObject go)
    {
        this.IsVisible = false;
        ViewManager.Get<WndBigMap>().IsVisible = true;
    }

    private Vector2 WorldPos2UIPos(Vector3 worldPos)
    {
        // Subtracts _worldLbPos from world X/Z, rotates 30 degrees about the view axis, scales by
        // _ratio and shifts by half the map size. For example, world (3.4, y, 26.86) gives (10,
        // 0), which rotates to (8.66, 5) and scales to (91.36, 52.75), so the point lands that far
        // right of and above (-mapWidth/2, -mapHeight/2).
        Vector2 srcPos = new Vector2(worldPos.x, worldPos.z);
        Vector2 lbpos = _worldLbPos;
        Vector2 tmp = srcPos - lbpos;
        tmp = Quaternion.Euler(0, 0, 30) * tmp;
        tmp *= _ratio;
        Vector2 pos = new Vector2(-_mapWidth / 2, -_mapHeight / 2) + tmp;
        return pos;
    }
    #endregion
}
