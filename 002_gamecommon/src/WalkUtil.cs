// 移动的一些接口
using System;
using UnityEngine;


public static class WalkUtil
{
    /// <summary>
    /// -1 means no cross-map walk is pending, and OnChangeScene does nothing while the value is
    /// zero or below. These statics hold one pending WalkTo at a time, so a new call replaces the
    /// earlier target and callback.
    /// </summary>
    private static int _mapID = -1;
    private static Vector3 _dest = Vector3.zero;
    private static Vector3 _transferPos = Vector3.zero;
    private static bool isShowTips = false;
    private static Action<object> _call;
    private static object _param;
    private static float _dis;
    /// <summary>
    /// 最简单的接口，改造自WalkHelper的WalkTo接口，改善嵌套
    /// </summary>
    [Obsolete("不要用这个接口了")]
    public static void WalkTo(int mapID, Vector3 dest, Action<object> call, object param = null, float distance=0)
    {
        RoleSelf self = RoleControl.MainRole;
        if (self == null)
        {
            return;
        }
        // Walking is refused while the role follows its team, unless the world boss model ignores
        // team following or the role is in the IsChuangong or IsDoubleResting state.
        if (!ModelManager.Get<WorldBossModel>().IsIgnoreFollowTeam && TeamModel.IsFloowInTeam 
            && !RoleControl.SelfData.IsChuangong && !RoleControl.SelfData.IsDoubleResting)
            return;
        // 匹配中无法寻路
        if (RoleControl.SelfData.IsWaitingBatlleStart)
            return;

        // Stored before any scene change so that OnChangeScene can repeat this call with the same
        // values once the new map has loaded.
        _mapID = mapID;
        _dest = dest;
        _call = call;
        _param = param;
        _dis = distance;

        // On another map the role is transferred first, and the walk itself happens later in
        // OnChangeScene. The handler is registered before PassPlayer is called.
        if (SceneControl.CurScene.SceneId != mapID)
        {
            if (!SceneControl.CanTransfer())
            {
                QuickTips.ShowMsg( LanguageManager.GetWord(1000382) );
                return;
            }
            EventManager.Regist(EventEnum.onLoadedHideWndLoading, OnChangeScene);
            ModelManager.Get<SceneModel>().PassPlayer(mapID, Vector3.zero,null,  ScenePassPlayerType.Normal, false);
        }
        else
        {
            //参考TaskWalkBehaviour.cs 中一样的逻辑
            double i = 0.4;
            double j = 1.3;
            // Config entries 301 and 302, when present, replace the 0.4 and 1.3 defaults passed as
            // bounds to GetRandomWalkablePos.
            if (ConfigManager.GetConfig<ConfigConstconfig>(301) != null)
                i = ConfigManager.GetConfig<ConfigConstconfig>(301).ConstValue;
            if (ConfigManager.GetConfig<ConfigConstconfig>(302) != null)
                j = ConfigManager.GetConfig<ConfigConstconfig>(302).ConstValue;
            _dest = SceneControl.CurScene.GetRandomWalkablePos(dest, (float)i, (float)j);

            EventManager.Send(EventEnum.OnAutoWalk);
            // OnArrival receives the move result when the pathing ends.
            self.Path2DstPos(_dest, OnArrival);
        }
    }
    private static void OnArrival(uint id, MoveResult result)
    {
        // Only a completed arrival clears the pending state and runs the callback.
        if (result != MoveResult.isArrived)
            return;

        EventManager.Send(EventEnum.OnRemoveHandupOrAutoWalk);
        // Resetting the map id makes OnChangeScene ignore any later loading event.
        _mapID = -1;
        if (_call!=null)
        {
            // The callback and parameter are cleared before the call, so a WalkTo started from
            // inside the callback keeps its own values.
            var call = _call;
            var param = _param;
            _call = null;
            _param = null;
            call(param);
        }
    }
    private static void OnChangeScene(object data)
    {
        // Unregistered first, so one scene load runs this handler only once.
        EventManager.UnRegist(EventEnum.onLoadedHideWndLoading, OnChangeScene);
        if (_mapID <= 0)
        {
            return;
        }
        var self = RoleControl.MainRole;
        if (self == null)
        {
            return;
        }
        // Movement is stopped and WalkTo is repeated with the stored values. If the role is now on
        // the target map, the call takes the same-map branch and walks.
        self.StopMove();
        WalkTo(_mapID, _dest, _call, _param, _dis);
    }

    #region WalkToNPC
    /// <summary>
    /// 寻路到指定NPC处（但不请求打开npc窗口）
    /// </summary>
    /// <param name="npcID"></param>
    public static void WalkToNpcByWnd(int npcID, Action<object> call = null, object param = null, float distance = 0, ScenePassPlayerType passType = ScenePassPlayerType.Normal, Vector3 pos = default(Vector3))
    {
        // Passes true for showNpcWnd, so arrival sends OnNpcClick for the NPC. WalkToNPC passes
        // false and only walks.
        GotoNpc(npcID, call, param, true, distance, passType, pos);
    }
    public static void WalkToNPC(int npcID, Action<object> call, object param = null, float distance = 0, ScenePassPlayerType passType = ScenePassPlayerType.Normal, Vector3 pos = default(Vector3))
    {
        GotoNpc(npcID, call, param, false, distance, passType, pos);
    }
    private static int _npcID;
    private static bool _showNpcWnd;
    private static Action<object> _call2;
    private static object _param2;

    private static void GotoNpc(int npcID, Action<object> call, object param, bool showNpcWnd, float distance = 0, ScenePassPlayerType passType = ScenePassPlayerType.Normal, Vector3 pos = default(Vector3))
    {
        var self = RoleControl.MainRole;
        if (self == null)
        {
            return;
        }
        ConfigNpc config = ConfigManager.GetConfig<ConfigNpc>(npcID);
        if (config==null)
        {
            Log.LogError("配置表找不到这个id的npc! Id:" + npcID);
            return;
        }

        // One pending NPC walk is kept in these statics, and a new call replaces it.
        // OnChangeSceneNPC and OnArrivalNPC read these values later.
        _npcID = npcID;
        _call2 = call;
        _param2 = param;
        _showNpcWnd = showNpcWnd;
        _transferPos = pos;
        var mapID = config.MapID;
        //已经在目标地图
        if (SceneControl.CurScene.SceneId == mapID)
        {
            // An NPC missing from the scene is looked up in the map config instead.
            RoleNpc targetNpc = GetRoleControl().GetNpcByTemplateId(npcID);
            if (targetNpc == null)
            {
                EventManager.Send(EventEnum.OnTaskCreateNpc,npcID);
                //找不到npc怎么办，自己在地图配置表中找
                var config2 = ConfigManager.GetConfig<ConfigMapconfig>(mapID);
                bool found = false;
                if (config2 != null)
                {
                    // Each npcData row is read as [npc id, x, y, z]. The first row whose id
                    // matches supplies the position, and the pass type switches to UseClientPos.
                    var npcData = StringUtil.FormatStr22DFloatList(config2.npcData);
                    for (int i = 0; i < npcData.Count; i++)
                    {
                        var item = npcData[i];
                        //0为npcid
                        int npcID2 = (int)item[0];
                        if (npcID2 == npcID)
                        {
                            //目标以外的其他非以客户端位置为主的，都需要判断服务器的地块可走性
                            float x = item[1];
                            float y = item[2];
                            float z = item[3];
                            Vector3 targetPos = new Vector3(x, y, z);
                            passType = ScenePassPlayerType.UseClientPos;
                            found = true;
                            _transferPos = targetPos;
                            break;
                        }
                    }
                }
                // When the NPC is found neither in the scene nor in the map config, an error is
                // logged and no walk starts.
                if (found==false)
                {
                    Log.LogError("找不到这个npc, mapId:" + mapID + "  npcId:" + npcID+"找国画改表");
                    return;
                }
            }
            else
            {
                targetNpc.ResetTargetNpcIsInArean();
            }

            // The Normal branch reads the live NPC. It is reached only when the NPC was found,
            // because the fallback above forces UseClientPos. In every other case the role walks
            // to the stored transfer position, which is either the map config point or the pos
            // argument.
            if (passType == ScenePassPlayerType.Normal)
            {
                Vector3 targetPos = targetNpc.GetPos();
                Woqu(self, targetPos);
            }

            else
            {
                Woqu(self, _transferPos);
            }
        }
        else
        {
            if (!SceneControl.CanTransfer())
            {
                QuickTips.ShowErrorMsg(1018);
                return;
            }
            // The continuation handler is registered only after the map is entered through
            // PassPlayer or the guild path. The trial and demon tower branches below send their
            // own requests and return, so no walk follows those transfers.
            Action OnEnterMap = () =>
            {
                EventManager.Regist(EventEnum.onLoadedHideWndLoading, OnChangeSceneNPC);
            };

            //参加挑战赛进行寻路
            if (mapID == SceneConst.Trial_Ready_Map_Id)
            {
                ModelManager.Get<TrialModel>().MsgRequestTrialEnterWaitMap();
                return;
            }
            else if (mapID == SceneConst.Scene_Demon_Tower_Ready)
            {
                ModelManager.Get<DemonTowerModel>().MsgEnterDemonTowerWaitRequest();
                return;
            }
            else if (mapID == 121)
            {
                ModelManager.Get<GuildModel>().GoToGuildScene(OnEnterMap);
                return;
            }

            // Normal transfers pass a zero position, while other pass types carry the stored
            // position.
            if (passType==ScenePassPlayerType.Normal)
            {
                ModelManager.Get<SceneModel>().PassPlayer(mapID, Vector3.zero, OnEnterMap, ScenePassPlayerType.Normal, false);
            }
            else
            {
                ModelManager.Get<SceneModel>().PassPlayer(mapID, _transferPos, OnEnterMap, passType, false);
            }
        }
    }
    //摸过去，终于让我摸个寂寞！
    private static void Woqu(RoleSelf self, Vector3 position)
    {
        // Uses the same defaults and config overrides as WalkTo. Here they bound the random value
        // given to MoveByWayPoints, which is drawn between 0.4 and 1.3 when neither config exists.
        double i = 0.4;
        double j = 1.3;
        if (ConfigManager.GetConfig<ConfigConstconfig>(301) != null)
            i = ConfigManager.GetConfig<ConfigConstconfig>(301).ConstValue;
        if (ConfigManager.GetConfig<ConfigConstconfig>(302) != null)
            j = ConfigManager.GetConfig<ConfigConstconfig>(302).ConstValue;
        EventManager.Send(EventEnum.OnAutoWalk);
        var c = ControlManager.Get<SceneControl>();
        Vector3 start = RoleControl.MainRole.GetPos();
        // The path runs from the role's current position to the target and is handed to
        // MoveByWayPoints, which reports to OnArrivalNPC.
        var path = c.GetPath(start, position);
        self.MoveByWayPoints(path, OnArrivalNPC, UnityEngine.Random.Range((float)i, (float)j));

    }
    private static void OnChangeSceneNPC(object data)
    {
        // Unregistered first, so one scene load runs this handler only once.
        EventManager.UnRegist(EventEnum.onLoadedHideWndLoading, OnChangeSceneNPC);
        if (_npcID <= 0)
        {
            return;
        }
        var self = RoleControl.MainRole;
        if (self == null)
        {
            return;
        }
        self.StopMove();
        // The repeat call uses the default pass type and position, so the target is found again on
        // the new map, from the live NPC or from the map config. The distance passed is the value
        // WalkTo stored.
        GotoNpc(_npcID, _call2, _param2, _showNpcWnd, _dis);
    }
    private static void OnArrivalNPC(uint id, MoveResult result)
    {

        if (result != MoveResult.isArrived)
            return;

        EventManager.Send(EventEnum.OnRemoveHandupOrAutoWalk);

        // The window event is sent before the state below is reset, because OpenNpcWnd reads
        // _npcID.
        if (_showNpcWnd)
            OpenNpcWnd();

        // The state is copied and reset before the callback runs, so a walk started from the
        // callback keeps its own target.
        var call2 = _call2;
        var param2 = _param2;
        int npcID = _npcID;
        _npcID = -1;
        _showNpcWnd = false;
        _call2 = null;
        _param2 = null;
        _transferPos = Vector3.zero;
        if (call2 != null)
        {
            call2(param2);
        }




        // The id saved before the reset still finds the NPC after the callback has run.
        RoleNpc npc = GetRoleControl().GetNpcByTemplateId(npcID);
        if (npc != null)
        {
            npc.CheckInAreanDo();
        }
    }
    private static void OpenNpcWnd()
    {
        // The event carries the lookup result, which is null when no NPC with that template id is
        // in the scene.
        RoleNpc npc = GetRoleControl().GetNpcByTemplateId(_npcID);
        EventManager.Send(EventEnum.OnNpcClick,npc);
    }
    #endregion

    #region WalkToTreasureMap
    private static Action<object> treasureMapCallback;
    private static void OnChangeSceneTreasureMap(object data)
    {
        EventManager.UnRegist(EventEnum.onLoadedHideWndLoading, OnChangeSceneTreasureMap);
        GotoTreasureMap();
    }
    private static void GotoTreasureMap()
    {
    }
    private static void ArriveTreasureMap(uint id, MoveResult result)
    {
    }
    #endregion
    #region WalkToInters

    private static uint _intersId = 0;
    private static int _intersTempId = 0;

    private static Action<object> intersMapCallback;
    /// <summary>
    /// 走到地图指定地点
    /// </summary>
    /// <param name="uid">uid为0不判断服务端id</param>
    /// <param name="tempId">intersId为0不判定tempId</param>
    /// <param name="mapId"></param>
    /// <param name="callback"></param>
    public static void WalkToInters(uint uid, int tempId, int mapId, Action<object> callback = null)
    {
        // One pending interaction target is kept at a time, and a new call replaces the ids and
        // the callback.
        _intersId = uid;
        _intersTempId = tempId;
        intersMapCallback = callback;
        if (SceneControl.CurScene.SceneId == mapId)
        {
            GotoIntersMap();
        }
        else
        {
            // Registered only after a map is entered through PassPlayer. The trial and demon tower
            // branches send their own entry requests instead and never register it, so no walk
            // follows those transfers.
            Action OnEnterMap = () =>
            {
                EventManager.Regist(EventEnum.onLoadedHideWndLoading, OnChangeSceneIntersMap);
            };

            //参加挑战赛进行寻路
            if (mapId == SceneConst.Trial_Ready_Map_Id)
            {
                ModelManager.Get<TrialModel>().MsgRequestTrialEnterWaitMap();
            }
            else if (mapId == SceneConst.Scene_Demon_Tower_Ready)
            {
                ModelManager.Get<DemonTowerModel>().MsgEnterDemonTowerWaitRequest();
            }
            else
            {
                ModelManager.Get<SceneModel>().PassPlayer(mapId, Vector3.zero, OnEnterMap);
            }
        }
    }
    private static void GotoIntersMap()
    {
        var self = RoleControl.MainRole;
        if (self == null)
        {
            return;
        }
        self.StopMove();
        RoleInters role = null;
        // The uid takes priority, and the template id is used only when the uid is 0. Current
        // movement has already been stopped, and if neither id yields an object, no new movement
        // starts.
        if (_intersId != 0)
        {
            role = GetRoleControl().GetRole<RoleInters>(_intersId);
        }
        else if (_intersTempId != 0)
        {
            role = GetRoleControl().GetInterByTemplateId(_intersTempId);
        }

        if (role != null)
        {
            EventManager.Send(EventEnum.OnAutoWalk);
            self.MoveByWayPoint(role.GetPos(), OnArrivedInters);
        }
    }
    private static void OnChangeSceneIntersMap(object data)
    {
        EventManager.UnRegist(EventEnum.onLoadedHideWndLoading, OnChangeSceneIntersMap);
        GotoIntersMap();
    }
    private static RoleControl _roleControl;
    private static RoleControl GetRoleControl()
    {
        // RoleControl is fetched once and cached for later lookups.
        if (_roleControl == null)
        {
            _roleControl = ControlManager.Get<RoleControl>();
        }
        return _roleControl;
    }
    private static void OnArrivedInters(uint id, MoveResult result)
    {
        if (result != MoveResult.isArrived)
            return;
        EventManager.Send(EventEnum.OnRemoveHandupOrAutoWalk);
        // The uid is used when set; otherwise the template id finds the object.
        RoleInters inters = null;
        if (_intersId != 0)
            inters = GetRoleControl().GetRole(_intersId) as RoleInters;
        else if (_intersTempId != 0)
            inters = GetRoleControl().GetInterByTemplateId(_intersTempId);
        if (inters == null)
            return;

        // The object is triggered on every arrival. The ids and callback are cleared only when a
        // callback was given, and otherwise they stay set until the next WalkToInters.
        inters.Trigger();
        if (intersMapCallback != null)
        {
            intersMapCallback(inters);
            intersMapCallback = null;
            _intersId = 0;
            _intersTempId = 0;
        }
    }
    private static Action clj;
    private static Action clk;
    #endregion
}
