/*
 * Shows a per-scene small map window. On scene load it reads the map config for the world
 * left-bottom anchor and the scale ratio. When the window is shown, it loads the map sprite
 * asynchronously and places transport, NPC and configured boss markers with name labels.
 * WorldPos2UIPos and UIPos2WorldPos convert between world x/z and map-local UI positions, so a
 * click on the map becomes a world target the main role paths to. While the window is visible, the
 * self marker follows the main role every frame. On waypoint moves, UpdatePath lays dots every 15
 * UI units along the route, a timer removes them one by one at the role's estimated pace, and
 * joystick movement clears them.
 */
using Pathfinding;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WndSmallMap : WndBase
{
    /// <summary>
    /// Spacing in map UI units between the path dots laid by UpdatePath.
    /// </summary>
    private const float PATH_POS_DISTANCE = 15f;  // 路点间隔
    private SceneControl _sceneControl;
    private RoleControl _roleControl;
    private RestModel _restModel;

    private List<Text> _txtVoteList = new List<Text>();
    private List<Text> _txtNameList = new List<Text>();
    private List<Image> _imgTransportList = new List<Image>();
    private List<Image> _imgBossList = new List<Image>();

    /// <summary>
    /// World x/z position that maps to the map image's bottom-left corner; it is read from config
    /// in OnSceneLoaded.
    /// </summary>
    private Vector2 _worldLbPos;
    /// <summary>
    /// Scale from world units to map UI units; it also turns the role's move speed into UI units
    /// per second.
    /// </summary>
    private float _ratio;
    private bool _hasSmallMap;
    /// <summary>
    /// Set on every scene load and cleared by UpdateMap, so markers are rebuilt once per loaded
    /// scene rather than on every show.
    /// </summary>
    private bool _isDirty;

    private Image _imgMap;
    private Image _imgBg1;
    private Image _imgSelf;
    private Image _imgTransport;
    private Image _imgBoss;
    private Image _imgPoint;
    private Image _imgDest;
    private Text _txtName;
    private RectTransform _rtTxtNames;
    private RectTransform _rtImgTransports;
    private RectTransform _rtImgBoss;
    private RectTransform _rtImgPoints;

    /// <summary>
    /// Size of the loaded map sprite; both coordinate conversions use it, so their results depend
    /// on the sprite having loaded.
    /// </summary>
    private float _mapWidth;
    private float _mapHeight;

    private GameObject _goEffect;

    /// <summary>
    /// Reused buffer: GetPath fills it on a map click, and it is cleared right after the move is
    /// issued.
    /// </summary>
    private List<Vector3> _posList;  //寻路生成的路点

    private List<Vector2> _uiVectorList = new List<Vector2>();  // 所有的路点
    private List<Vector2> _uiPosList = new List<Vector2>();  // 需要放表现点的路点
    private List<GameObject> _goPosList = new List<GameObject>();  // 放好的表现点

    /// <summary>
    /// Counts the dots OnTimerTrigger has removed since the current path was laid.
    /// </summary>
    private int _triggerTimes;  // 触发表现点的次数
    private int _timerId;  // 触发表现点的timecounter

    public override void Init()
    {
        base.Init();
        _disposeOnSceneDispose = true;
        wndType = WndType.NeedBg;

        _sceneControl = ControlManager.Get<SceneControl>();
        _roleControl = ControlManager.Get<RoleControl>();
        _restModel = ModelManager.Get<RestModel>();

        // Scene loads refresh the map info, waypoint moves redraw the path dots, and joystick
        // moves clear them.
        EventManager.Regist(EventEnum.onSceneLoaded, OnSceneLoaded);
        EventManager.Regist(EventEnum.onMainRoleMoveByPoints, OnMainRoleMoveByPoints);
        EventManager.Regist(EventEnum.OnJoyStickMove, OnJoyStickMove);
    }

    private void OnMainRoleMoveByPoints(object obj)
    {
        UpdatePath();
    }

    private void OnSceneDispose(object obj)
    {
        IsVisible = false;
    }

    /// <summary>
    /// Goes from the current scene id to its map config through the map resource id. It is true
    /// only when that config exists and has a non-empty worldLbPos, which the coordinate
    /// conversions need. With no current scene it returns false.
    /// </summary>
    public bool HasSmallMap
    {
        get
        {
            if (SceneControl.CurScene == null)
            {
                return false;
            }
            int sceneId = SceneControl.CurScene.SceneId;
            ConfigMapconfig configMapconfig = ConfigManager.GetConfig<ConfigMapconfig>(sceneId);
            int mapResourceId = configMapconfig.mapResourceId;
            ConfigMap config = ConfigManager.GetConfig<ConfigMap>(mapResourceId);
            if (config == null)
            {
                return false;
            }
            bool hasInfo = config.worldLbPos == "" ? false : true;
            return hasInfo;
        }
    }

    private void OnSceneLoaded(object obj)
    {
        _isDirty = true;
        int sceneId = SceneControl.CurScene.SceneId;
        ConfigMapconfig configMapconfig = ConfigManager.GetConfig<ConfigMapconfig>(sceneId);
        ConfigMap config = ConfigManager.GetConfig<ConfigMap>(configMapconfig.mapResourceId);
        _hasSmallMap = (config == null || config.worldLbPos == "") ? false : true;
        // The anchor and ratio are refreshed only when the new scene has map info; an open window
        // is rebuilt at once, and a scene without map info hides it.
        if (HasSmallMap)
        {
            _worldLbPos = StringUtil.Str2V2(config.worldLbPos);
            _ratio = config.ratio;
        }

        if (HasSmallMap)
        {
            if (IsVisible)
            {
                UpdateMap();
                TryShowEffect();
            }
        }
        else
        {
            IsVisible = false;
        }
    }

    protected override void InitUI()
    {
        base.InitUI();

        _rtTxtNames = GetChildTransform("goTxtNames");
        _rtImgTransports = GetChildTransform("goImgTransports");
        _rtImgBoss = GetChildTransform("goImgBoss");
        _rtImgPoints = GetChildTransform("goImgPoints");

        RectTransform rt = null;

        rt = GetChildTransform("imgBg0");
        UIEventListener.Get(rt.gameObject)._onClick = OnBg0Click;

        rt = GetChildTransform("imgMap/btnClose");
        UIEventListener.Get(rt.gameObject)._onClick = OnBtnCloseClick;

        rt = GetChildTransform("imgMap/btnChange");
        UIEventListener.Get(rt.gameObject)._onClick = OnBtnChangeClick;
        UIButton.Get(rt.gameObject);

        _imgMap = GetComponent<Image>("imgMap");
        UIEventListener.Get(_imgMap.gameObject)._onClick = OnImgMapClick;
        _imgBg1 = GetComponent<Image>("imgBg1");
        _imgSelf = GetComponent<Image>("imgSelf");
        _imgTransport = GetComponent<Image>("goImgTransports/imgTransport");
        _imgBoss = GetComponent<Image>("goImgBoss/imgBoss");
        _imgPoint = GetComponent<Image>("goImgPoints/imgPoint");
        _imgDest = GetComponent<Image>("imgDest");
        _txtName = GetComponent<Text>("goTxtNames/txtName");

        // The map stays fully transparent until UpdateMap's load callback sets its sprite and
        // alpha 1.
        _imgMap.color = new Color(1, 1, 1, 0);
    }

    private void OnBg0Click(GameObject go)
    {
        IsVisible = false;
    }

    private void OnBtnCloseClick(GameObject go)
    {
        IsVisible = false;
    }

    protected override void OnShow()
    {
        base.OnShow();
        if (HasSmallMap)
        {
            UpdateMap();
            TryShowEffect();
        }
        else
        {
            IsVisible = false;
        }
    }

    private void TryShowEffect()
    {
        // The key joins the window's ToString with the main role id, so the guide effect is
        // tracked per role. It is added only at level 15 or above, only when none is already
        // present, and only while OnBtnChangeClick has not yet stored the key.
        string key = string.Format("{0}_{1}_guide_effect", this.ToString(), RoleControl.MainRole._id);
        if (!PlayerPrefs.HasKey(key) && null == _goEffect && RoleControl.SelfData.SyncData.player.level >= 15)
        {
            string resPath = "sfx/prefabs/ui_dituzhiyin_2";
            string parentPath = "imgMap/btnChange";
            Vector2 pos1 = Vector2.zero;
            AddEffect(resPath, parentPath, pos1, (go) => { _goEffect = go; });
        }
    }

    private void UpdateMap()
    {
        // With no scene change since the last rebuild, the existing markers are kept.
        if (!_isDirty)
        {
            return;
        }
        _isDirty = false;

        ConfigMapconfig configMapconfig = ConfigManager.GetConfig<ConfigMapconfig>(SceneControl.CurScene.SceneId);
        ConfigMap config = ConfigManager.GetConfig<ConfigMap>(configMapconfig.mapResourceId);
        // Each smallmapinfo row is split on commas and read as x, z and a display name, so every
        // row needs at least three fields.
        List<List<string>> smallMapInfo = StringUtil.FormatStr22DList(configMapconfig.smallmapinfo, null, ',');

        string resName = config.ResName;
        string mapPath = "ui/singlesprite_" + resName;

        ResourceManager.AddDelayRelease(mapPath);

        ResourceManager.LoadAsset(mapPath, (o, p) =>
        {
            if (null == o)
            {
                return;
            }

            _imgMap.color = new Color(1, 1, 1, 1);
            UGUITools.SetSprite(_imgMap, o as Sprite);
            // SetNativeSize makes the image rect match the sprite, so the size read next is the
            // sprite's size; the background is then made 50 units larger in each dimension.
            _imgMap.SetNativeSize();

            _mapWidth = _imgMap.rectTransform.rect.width;
            _mapHeight = _imgMap.rectTransform.rect.height;

            _imgBg1.rectTransform.sizeDelta = new Vector2(_mapWidth + 50, _mapHeight + 50);

            // Old markers are destroyed only here, after the new sprite arrives; a null asset
            // returns earlier and leaves them in place.
            ClearDynamicObjs();

            GameObject go = null;
            RoleControl roleControl = ControlManager.Get<RoleControl>();
            List<Transport> roleList = roleControl.TransportList;
            // Each transport gets an icon here and, in the next loop, a name label 26 units below
            // that icon.
            for (int i = 0; i < roleList.Count; i++)
            {
                Transport t = roleList[i];
                Vector3 pos = t.GetPos();
                Vector2 uiPos = WorldPos2UIPos(pos);
                go = GameObject.Instantiate(_imgTransport.gameObject);
                go.SetActive(true);
                Image img = go.GetComponent<Image>();
                RectTransform rt = img.rectTransform;
                rt.SetParent(_rtImgTransports, false);
                rt.anchoredPosition = uiPos;
                _imgTransportList.Add(img);
            }

            for (int i = 0; i < roleList.Count; i++)
            {
                Transport t = roleList[i];
                Vector3 pos = t.GetPos();
                Vector2 uiPos = WorldPos2UIPos(pos);
                go = GameObject.Instantiate(_txtName.gameObject);
                go.SetActive(true);
                Text txt = go.GetComponent<Text>();
                txt.rectTransform.SetParent(_rtTxtNames, false);
                txt.text = t.RoleBaseData._name;
                txt.rectTransform.anchoredPosition = uiPos - new Vector2(0, 26);
                _txtNameList.Add(txt);
            }

            List<RoleNpcBase> npclist = roleControl.NpcList;
            for (int i = 0; i < npclist.Count; i++)
            {
                RoleNpcBase npc = npclist[i];
                // Only NPCs flagged for the small map get a name label, with no icon, at their
                // exact position.
                if (npc.IsShowInSmallMap)
                {
                    Vector3 pos = npc.GetPos();
                    Vector2 uiPos = WorldPos2UIPos(pos);
                    go = GameObject.Instantiate(_txtName.gameObject);
                    go.SetActive(true);
                    Text txt = go.GetComponent<Text>();
                    txt.rectTransform.SetParent(_rtTxtNames, false);
                    txt.text = npc.RoleBaseData._name;
                    txt.rectTransform.anchoredPosition = uiPos;
                    _txtNameList.Add(txt);
                }
            }

            int infoCount = smallMapInfo.Count;
            if (infoCount > 0)
            {
                Vector3 pos = Vector3.zero;
                Vector2 nameOffset = new Vector2(0, 18);
                for (int i = 0; i < infoCount; i++)
                {
                    List<string> oneInfo = smallMapInfo[i];
                    // Config gives only x and z; y stays zero, and WorldPos2UIPos ignores y
                    // anyway.
                    pos.x = System.Convert.ToSingle(oneInfo[0]);
                    pos.z = System.Convert.ToSingle(oneInfo[1]);
                    Vector2 uiPos = WorldPos2UIPos(pos);

                    go = GameObject.Instantiate(_imgBoss.gameObject);
                    go.SetActive(true);
                    Image img = go.GetComponent<Image>();
                    RectTransform rt = img.rectTransform;
                    rt.SetParent(_rtImgBoss, false);
                    rt.anchoredPosition = uiPos;
                    _imgBossList.Add(img);

                    go = GameObject.Instantiate(_txtName.gameObject);
                    go.SetActive(true);
                    Text txt = go.GetComponent<Text>();
                    txt.rectTransform.SetParent(_rtTxtNames, false);
                    txt.text = oneInfo[2];
                    // Boss names sit 18 units above their icon.
                    txt.rectTransform.anchoredPosition = uiPos + nameOffset;
                    _txtNameList.Add(txt);
                }
            }

            // As the last sibling, the self marker is drawn above its earlier siblings.
            _imgSelf.rectTransform.SetAsLastSibling();

            EventManager.Send(EventEnum.OnRefreshBg, null);
        }
        , resName);
    }

    /// <summary>
    /// 清除动态生成的物件
    /// </summary>
    private void ClearDynamicObjs()
    {
        // Path dots are not touched here; ReleasePoints and RemoveAllMovePos handle them.
        for (int i = 0; i < _txtNameList.Count; i++)
        {
            Text txt = _txtNameList[i];
            GameObject.Destroy(txt.gameObject);
        }
        _txtNameList.Clear();

        for (int i = 0; i < _imgTransportList.Count; i++)
        {
            Image img = _imgTransportList[i];
            GameObject.Destroy(img.gameObject);
        }
        _imgTransportList.Clear();

        for (int i = 0; i < _imgBossList.Count; i++)
        {
            Image img = _imgBossList[i];
            GameObject.Destroy(img.gameObject);
        }
        _imgBossList.Clear();
    }

    private void OnImgMapClick(GameObject go)
    {
        if (_posList == null)
        {
            _posList = new List<Vector3>();
        }

        // The mouse position is shifted so the screen centre is the origin, matching the
        // centre-origin coordinates WorldPos2UIPos produces.
        Vector3 pos = Input.mousePosition;
        pos.x = pos.x - (Screen.width / 2f);
        pos.y = pos.y - (Screen.height / 2f);

        pos = PositionUtil.ScreenPos2UIPos(pos);
        Vector3 wPos = UIPos2WorldPos(pos);
        // GetPath fills _posList from the role's position to the clicked world point, whose y is
        // 0. The list is passed to MoveByWayPoints and then cleared for the next click.
        _sceneControl.GetPath(RoleControl.MainRole.GetPos(), wPos, _posList);
        RoleControl.MainRole.MoveByWayPoints(this._posList, null);
        _posList.Clear();

        // An auto-fight type of 1 is switched to 2, and any other type is set again unchanged;
        // auto rest is turned off in both cases.
        if (_roleControl.AutoFightType == 1)
        {
            _roleControl.SetAutoFight(2);
        }
        else
        {
            _roleControl.SetAutoFight(_roleControl.AutoFightType);
        }
        _restModel.SetAutoRest(false);
    }

    public override void Update()
    {
        base.Update();
        // The self marker is repositioned only while the window is shown, the scene has map info
        // and the UI exists.
        if (!IsVisible || !HasSmallMap || null == CachedGo)
        {
            return;
        }

        UpdateSelfPosition();
    }

    private void UpdateSelfPosition()
    {
        RoleSelf mainRole = RoleControl.MainRole;
        if (mainRole == null)
        {
            return;
        }
        Vector2 vPos = this.WorldPos2UIPos(mainRole.GetPos());
        _imgSelf.rectTransform.anchoredPosition = vPos;
    }

    private void OnJoyStickMove(object obj)
    {
        RemoveAllMovePos();
    }

    private void RemoveAllMovePos()
    {
        // With no timer running there are no dots left to remove, so nothing is done.
        if (_timerId == 0)
        {
            return;
        }

        TimerManager.UnRegist(_timerId);
        _timerId = 0;

        for (int i = 0; i < _goPosList.Count; i++)
        {
            // DestroyImmediate removes the dots within this call, so a path laid right after
            // starts from an empty container.
            GameObject.DestroyImmediate(_goPosList[i]);
        }
        _goPosList.Clear();
        _imgDest.gameObject.SetActive(false);
    }

    /// <summary>
    /// 补点，按从角色当前位置到寻路最终点的路径长度每15像素（根据资源而定）放表现点
    /// </summary>
    private void UpdatePath()
    {
        if (!HasSmallMap || null == CachedGo)
        {
            return;
        }

        // A hidden window draws no new path and clears any dots still running.
        if (!IsVisible)
        {
            RemoveAllMovePos();
            return;
        }

        RoleSelf mainRole = RoleControl.MainRole;
        if (mainRole == null)
        {
            return;
        }
        List<Vector3> pointList = mainRole.GetWayPointList();
        // A missing or empty waypoint list means the role is not pathing, so the dots and the
        // destination marker are cleared.
        if (pointList == null || pointList.Count == 0)
        {
            RemoveAllMovePos();
            return;
        }

        // 所有的路点
        List<Vector3> posList = pointList;
        _uiVectorList.Clear();
        // The role's current position is put first, so the first segment runs from the role to the
        // first waypoint.
        _uiVectorList.Add(WorldPos2UIPos(RoleControl.MainRole.GetPos()));
        for (int i = 0; i < posList.Count; i++)
        {
            Vector2 p = WorldPos2UIPos(posList[i]);
            _uiVectorList.Add(p);
        }

        // 释放点物件
        ReleasePoints();

        _uiPosList.Clear();  // 需要放点的路点

        Vector2 dir = Vector2.zero;  // 方向
        float posLen = 0;  // 需要生成点的路点的长度（不包括起始点）
        float totalLen = 0;  // 所有路点的长度（不包括起始点）
        // posLen carries the leftover length from earlier segments. The first dot in a segment
        // lies PATH_POS_DISTANCE minus that leftover along it, the next dots follow every 15
        // units, and the final waypoint is always added. For segments of 10 and 40: after the
        // first segment posLen is 10 and no dot is placed. In the second, posLen becomes 50, dots
        // fall 5, 20 and 35 along it with 5 left over, and its end at 40 is added, giving path
        // distances 15, 30, 45 and 50.
        for (int i = 1; i < _uiVectorList.Count; i++)
        {
            Vector2 pre = _uiVectorList[i - 1];
            Vector2 post = _uiVectorList[i];

            float oneLen = (post - pre).magnitude;
            float preLeftLen = posLen;
            posLen += oneLen;
            totalLen += oneLen;
            if (posLen >= PATH_POS_DISTANCE)
            {
                dir = (post - pre).normalized;
                Vector2 newPos = pre + (dir * (PATH_POS_DISTANCE - preLeftLen));
                posLen -= PATH_POS_DISTANCE;
                _uiPosList.Add(newPos);

                while (posLen >= PATH_POS_DISTANCE)
                {
                    newPos = newPos + (dir * PATH_POS_DISTANCE);
                    posLen -= PATH_POS_DISTANCE;
                    _uiPosList.Add(newPos);
                }
            }

            if (i == _uiVectorList.Count - 1)
            {
                _uiPosList.Add(post);
            }
        }

        // 放点
        for (int i = 0; i < _uiPosList.Count; i++)
        {
            GameObject go = null;

            go = GameObject.Instantiate(_imgPoint.gameObject);
            _goPosList.Add(go);
            go.name = i.ToString();
            go.SetActive(true);
            Image img = go.GetComponent<Image>();
            Vector2 pos = _uiPosList[i];
            RectTransform rt = img.rectTransform;
            rt.SetParent(_rtImgPoints, false);
            rt.anchoredPosition = pos;
            // The last dot also gets the destination marker, which is moved there and reused
            // rather than instantiated.
            if (i == _uiPosList.Count - 1)
            {
                go = _imgDest.gameObject;
                go.SetActive(true);
                rt = go.GetComponent<RectTransform>();
                rt.anchoredPosition = pos;
            }
        }

        // Dots are removed at an even pace: total UI length divided by UI speed gives the travel
        // time, which is split over the dot count. With totalLen 50, move_speed 5, _ratio 2 and 4
        // dots, speed is 10, travel takes 5 seconds and each tick is 1.25 seconds.
        float speed = mainRole.RoleBaseData.move_speed * _ratio;
        float sec = totalLen / speed / _uiPosList.Count;
        // The previous path's timer is dropped, so a single countdown removes dots.
        if (_timerId != 0)
        {
            TimerManager.UnRegist(_timerId);
        }
        // The dot count is passed with the interval, and the removal counter restarts at zero for
        // the new path.
        _timerId = TimerManager.Regist(sec, OnTimerTrigger, _uiPosList.Count);
        _triggerTimes = 0;
    }

    /// <summary>
    /// Clears the marker lists and cancels the dot timer.
    /// </summary>
    public override void Dispose()
    {
        base.Dispose();
        _txtNameList.Clear();
        _imgTransportList.Clear();
        _imgBossList.Clear();
        TimerManager.UnRegist(_timerId);
    }

    private void ReleasePoints()
    {
        for (int i = 0; i < _goPosList.Count; i++)
        {
            GameObject.DestroyImmediate(_goPosList[i]);
        }
        _goPosList.Clear();
    }

    private void OnTimerTrigger(int i)
    {
        // Each tick removes the oldest dot, the one nearest where the role started. Once the count
        // reaches the dot total, the destination marker is hidden and the counters are reset.
        if (_triggerTimes < _uiPosList.Count)
        {
            _triggerTimes++;
            GameObject.DestroyImmediate(_goPosList[0]);
            _goPosList.RemoveAt(0);
        }

        if (_triggerTimes == _uiPosList.Count)
        {
            _timerId = 0;
            _triggerTimes = 0;
            TimerManager.UnRegist(_timerId);
            _imgDest.gameObject.SetActive(false);
        }
    }

    private void OnBtnChangeClick(GameObject go)
    {
        // Clicking stores the guide key for this role and removes the effect, even when the level
        // check below refuses to open the big map.
        if (null != _goEffect)
        {
            string key = string.Format("{0}_{1}_guide_effect", this.ToString(), RoleControl.MainRole._id);
            PlayerPrefs.SetInt(key, 1);
            GameObject.Destroy(_goEffect);
        }
        // Below level 3 a tip is shown and the small map stays open; otherwise it closes and the
        // big map opens.
        if (RoleControl.MainRole.RoleBaseData._level < 3)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001402));
            return;
        }
        IsVisible = false;
        ViewManager.Get<WndBigMap>().IsVisible = true;
    }

    /// <summary>
    /// Takes world x and z, subtracts the left-bottom anchor, rotates by 30 degrees, scales by
    /// _ratio and shifts by half the map size, so the anchor lands on the map's bottom-left corner.
    /// Example: anchor (100, 100), world (110, y, 100), ratio 2, map 400 by 300. The offset (10, 0)
    /// rotates to about (8.66, 5), scales to (17.32, 10), and ends at about (-182.68, -140).
    /// </summary>
    private Vector2 WorldPos2UIPos(Vector3 worldPos)
    {
        Vector2 pos = new Vector2(worldPos.x, worldPos.z);
        Vector2 posLeftBottom = _worldLbPos;
        Vector2 offset = pos - posLeftBottom;
        offset = Quaternion.Euler(0, 0, 30) * offset;

        float ratio = _ratio;
        offset *= ratio;
        Vector2 uiPos = new Vector2(-_mapWidth / 2, -_mapHeight / 2) + offset;
        return uiPos;
    }

    /// <summary>
    /// Undoes WorldPos2UIPos by applying its steps in reverse order with a -30 degree rotation; the
    /// returned point has y 0.
    /// </summary>
    private Vector3 UIPos2WorldPos(Vector2 uiPos)
    {
        Vector2 pos = uiPos + new Vector2(_mapWidth / 2, _mapHeight / 2);
        float ratio = _ratio;
        pos /= ratio;
        pos = Quaternion.Euler(0, 0, -30) * pos;
        Vector3 posLeftBottom = new Vector3(_worldLbPos.x, 0, _worldLbPos.y);
        Vector3 offset = new Vector3(pos.x, 0, pos.y);

        Vector3 worldPos = posLeftBottom + offset;
        return worldPos;
    }
}
