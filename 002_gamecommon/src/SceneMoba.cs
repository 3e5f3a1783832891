/*
 * Runs the client side of a MOBA match scene. It tracks towers and bases as monsters are created
 * and die, works out which towers belong to the enemy camp, and on alternate frames draws tower
 * alert areas and attack lines. Event handlers registered in the constructor fill enemyTowerList
 * and enemyTowerAttackTargetDic, which Update reads through CheckTowerAttackArea. At the match
 * result it freezes players into win or lose animations and moves a free camera onto the losing
 * base. Dispose restores the third-person camera and clears this state.
 */
using System.Collections.Generic;
using UnityEngine;

public class SceneMoba : SceneCopy
{
    public static int Blue_Camp = 11;
    public static int Red_Camp = 12;
    public static int Mid_Camp = 13;
    /// <summary>
    /// The base monster template id depends on whether the current map is in the 5v5 or the 3v3
    /// mode.
    /// </summary>
    public static int Blue_Base { get { return SceneControl.IsInMoba5V5 ? blue_base_5v5 : blue_base_3v3; } }
    public static int Red_Base { get { return SceneControl.IsInMoba5V5 ? red_base_5v5 : red_base_3v3; } }
    private RoleControl roleCtrl;
    private MobaModel mobaModel;

	public bool showMobaTipsTag;
	public bool showMobaBuyItemTag;

	int interval = 2;
	int count;
	/// <summary>
	/// Maps each base monster id to the realtimeSinceStartup of its last base-under-attack event,
	/// and is used to throttle those events.
	/// </summary>
	Dictionary<uint, float> behitTimeMap = new Dictionary<uint, float>();
    private static int blue_base_5v5 = 1501010;
    private static int red_base_5v5 = 1501003;
    private static int blue_base_3v3 = 1503010;
    private static int red_base_3v3 = 1503003;

    /// <summary>
    /// Tower template ids for both modes. InitConfig picks enemy towers from this list by index, so
    /// the order matters. The base ids also appear here, so bases are reported as towers too.
    /// </summary>
    List<int> towerTempIdList = new List<int>()
    {
        1501001, 1501002, 1501003, 1501008, 1501009, 1501010,
        1503002, 1503003, 1503009, 1503010,
    };
    /// <summary>
    /// Holds the latest attacker for each enemy tower. A null value means the attack line was
    /// cleared, and nothing is drawn until a new attack is recorded.
    /// </summary>
    Dictionary<RoleMonster, RoleBase> enemyTowerAttackTargetDic = new Dictionary<RoleMonster, RoleBase>();

    int timerId = -1;

    List<int> enemyTowerTempIdList = new List<int>();
    public List<RoleMonster> enemyTowerList = new List<RoleMonster>();

    public List<RoleMonster> allTowerList = new List<RoleMonster>();

    public SceneMoba(int sceneId) : base(sceneId)
    {
        // Fetches the models and, if the main role is already in a camp, builds the enemy tower
        // ids; the events are then registered so that monsters created later get classified.
        InitData();
        RegistEvent();
    }

    public override bool CanControl
    {
        get
        {
            // A locked player can never control. Otherwise control starts only once server time
            // reaches (startTime + 5) * 1000, and it stops when the match result freezes motion.
            if (RoleControl.MainRole.RoleBaseData.playerLockState == PlayerLockState.Lock)
            {
                return false;
            }
            return ServerTime.seconds >= (ulong)((mobaModel.startTime + 5) * 1000) && !isStopMotionInMoba;
        }
    }

    public override void Update()
    {
        if(isOb) return;

        // With interval 2, count goes to 1 and the work runs, then to 2, where it is reset to 0
        // and the frame is skipped. Tower checks and base.Update therefore run on every other
        // frame.
        count++;
        if (count % interval == 0)
        {
            count = 0;
            return;
        }

        CheckTowerAttackArea();

        base.Update();
    }

    void InitData()
    {
        roleCtrl = ControlManager.Get<RoleControl>();
        mobaModel = ModelManager.Get<MobaModel>();
        // Without a main role no camp is known, so the enemy tower ids stay empty until
        // OnSelfCampChange calls InitConfig.
        if (RoleControl.MainRole == null)
        {
            return;
        }
        if (RoleControl.MainRole.RoleBaseData._side == Blue_Camp || RoleControl.MainRole.RoleBaseData._side == Red_Camp)
        {
            InitConfig();
        }
    }

    void RegistEvent()
    {
        EventManager.Regist(EventEnum.OnCreateMonster, OnCreateMonster);
        EventManager.Regist(EventEnum.OnMonsterDead, OnMonsterDead);
        EventManager.Regist(EventEnum.OnSelfCampChange, OnSelfCampChange);
        EventManager.Regist(EventEnum.OnMobaMoneyUpdate, OnMobaMoneyUpdate);
        EventManager.Regist(EventEnum.OnSelfBeAttack, OnSelfBeAttack);
        EventManager.Regist(EventEnum.MobaResultBefore, MobaResultBefore);
    }

    void UnRegistEvent()
    {
        EventManager.UnRegist(EventEnum.OnCreateMonster, OnCreateMonster);
        EventManager.UnRegist(EventEnum.OnMonsterDead, OnMonsterDead);
        EventManager.UnRegist(EventEnum.OnSelfCampChange, OnSelfCampChange);
        EventManager.UnRegist(EventEnum.OnMobaMoneyUpdate, OnMobaMoneyUpdate);
        EventManager.UnRegist(EventEnum.OnSelfBeAttack, OnSelfBeAttack);
        EventManager.UnRegist(EventEnum.MobaResultBefore, MobaResultBefore);
    }

    private void OnCreateMonster(object obj)
    {
        RoleMonster role = obj as RoleMonster;
        if (role != null)
        {
            // A tower is added only if it is on the enemy id list, not yet tracked and not in the
            // main role's camp, so repeated create events add no duplicates.
            if (enemyTowerTempIdList.Contains(role.RoleBaseData._templateId) && !enemyTowerList.Contains(role) && !RoleControl.MainRole.IsSameCamp(role))
            {
                //玩家不显示的敌方防御塔开启无关联
                role.IsIgnoreLightingLink = true;
                enemyTowerList.Add(role);
            }

            int temId = role.RoleBaseData._templateId;
            if (temId == Red_Base || temId == Blue_Base)
            {
                // Removing the callback before adding it keeps one hit callback per base, even if
                // the same monster is reported twice.
                role.DelBehitCallBack(HitCallBack);
                role.AddBehitCallBack(HitCallBack);
                role.RegistEventInMoba();
            }

            // Exactly one event is sent. Towers, bases included, send OnCreateMobaTower; otherwise
            // bosses send OnCreateMobaBigMonster; everything else sends OnCreateMobaNormalMonster.
            if(towerTempIdList.Contains(temId))
            {
                if(allTowerList.Contains(role) == false)
                {
                    allTowerList.Add(role);
                }
                EventManager.Send(EventEnum.OnCreateMobaTower, role);
                return;
            }
            if (role.isBoss)
            {
                EventManager.Send(EventEnum.OnCreateMobaBigMonster, role);
                return;
            }
            EventManager.Send(EventEnum.OnCreateMobaNormalMonster, role);
        }
    }

    /// <summary>
    /// Throttles base-under-attack events. At or above half health it sends at most one event every
    /// 20 seconds, and below half at most one every 0.5 seconds.
    /// </summary>
    void HitCallBack(object obj)
    {
        RoleMonster role = (RoleMonster)obj;
        if (role == null)
        {
            return;
        }
        uint id = role._id;
        if (!behitTimeMap.ContainsKey(id))
        {
            // A first hit measures from 0, so the first high-health event fires only once 20
            // seconds have passed since startup.
            behitTimeMap.Add(id, 0);
        }
        float time = Time.realtimeSinceStartup - behitTimeMap[id];
        // For example, MaxLife 1000 with Life 500 counts as at or above half, since 500 <= 500.
        bool fifty = role.RoleBaseData.MaxLife * 0.5 <= role.RoleBaseData.Life;
        if (fifty)
        {
            if (time >= 20)
            {
                EventManager.Send(EventEnum.MobaBaseBeAttackOver50PercentHp, role);
                behitTimeMap[id] = Time.realtimeSinceStartup;
            }
        }
        else
        {
            if (time >= 0.5f)
            {
                EventManager.Send(EventEnum.MobaBaseBeAttackLower50PercentHp, role);
                behitTimeMap[id] = Time.realtimeSinceStartup;
            }
        }
    }

    private void OnMonsterDead(object obj)
    {
        RoleMonster role = obj as RoleMonster;
        if (role != null)
        {
            if (enemyTowerList.Contains(role))
            {
                enemyTowerList.Remove(role);
            }

            if (enemyTowerAttackTargetDic.ContainsKey(role))
            {
                enemyTowerAttackTargetDic.Remove(role);
            }

            int temId = role.RoleBaseData._templateId;
            if(towerTempIdList.Contains(temId))
            {
                EventManager.Send(EventEnum.OnMobaTowerDestroy, role._id);
            }
        }
    }

    void OnSelfCampChange(object obj)
    {
        InitConfig();
        // Rebuilds the enemy tower ids for the new camp, but towers already in enemyTowerList are
        // kept.
        Main.Instance.MainCamCtrl.SetThirdPersonCamera();
    }

    void InitConfig()
    {
        enemyTowerTempIdList.Clear();
        // Blue picks indices 0, 1, 2, 6 and 7, which are 1501001, 1501002, 1501003, 1503002 and
        // 1503003; red picks 3, 4, 5, 8 and 9. Any other side leaves the list empty.
        if(RoleControl.SelfData._side == Blue_Camp)
        {
            enemyTowerTempIdList.Add(towerTempIdList[0]);
            enemyTowerTempIdList.Add(towerTempIdList[1]);
            enemyTowerTempIdList.Add(towerTempIdList[2]);
            enemyTowerTempIdList.Add(towerTempIdList[6]);
            enemyTowerTempIdList.Add(towerTempIdList[7]);
        }
        else if (RoleControl.SelfData._side == Red_Camp)
        {
            enemyTowerTempIdList.Add(towerTempIdList[3]);
            enemyTowerTempIdList.Add(towerTempIdList[4]);
            enemyTowerTempIdList.Add(towerTempIdList[5]);
            enemyTowerTempIdList.Add(towerTempIdList[8]);
            enemyTowerTempIdList.Add(towerTempIdList[9]);
        }
    }


    void OnMobaMoneyUpdate(object obj)
    {
        // param[0] is the role id as a uint, and param[1] is the amount shown in the floating gold
        // text.
        object[] param = (object[])obj;
        RoleBase role = ControlManager.Get<RoleControl>().GetRole<RoleBase>((uint)param[0]);
        if(role == null)
        {
            return;
        }
        string[] apply = { ResUrlDefine.PIAO_JINBI, param[1].ToString() };
        // Any player role is replaced by the main role, so the gold text appears over the local
        // player.
        if(role is RolePlayer)
        {
            role = RoleControl.MainRole;
        }
        object[] args = { role, apply, (int)BattleLineType.Gold };
        EventManager.Send(EventEnum.onCharDescShow, args);
    }

    private void OnSelfBeAttack(object obj)
    {
        object[] data = (object[])obj;
        // data[0] is the attacked monster and data[1] is the attacker's id. Only enemy towers
        // record the attacker, and a new one overwrites the earlier one.
        RoleMonster role = data[0] as RoleMonster;
        uint attackerId = (uint)data[1];
        RoleBase attacker = ControlManager.Get<RoleControl>().GetRole<RoleBase>(attackerId);
        if(attacker == null)
        {
            return;
        }
        if(role != null && enemyTowerList.Contains(role))
        {
            if (enemyTowerAttackTargetDic.ContainsKey(role))
            {
                enemyTowerAttackTargetDic[role] = attacker;
            }
            else
            {
                enemyTowerAttackTargetDic.Add(role, attacker);
            }
        }
    }

    void MobaResultBefore(object obj)
    {
        if (RoleControl.MainRole == null)
        {
            return;
        }
        MobaResultInfo info = MobaResultInfo.Parse(obj as game_common.net_msg.MsgBroadcastMobaBattleReportInfo);

        // 胜负方播放动作
        MobaShowAction(info.WinCamp);

        //镜头固定基地位置
        int targetTempId = info.WinCamp == Red_Camp ? Blue_Base : Red_Base;
        // The camera frames the losing camp's base: a red win targets Blue_Base, and any other
        // result targets Red_Base.
        RoleMonster role = ControlManager.Get<RoleControl>().GetMonsterByTemplateId(targetTempId);
        if (role != null)
        {
            ConfigMap mapdata = configMap;
            // CameraSetting must have an entry at index SettingModel.Sight. For example, with 3
            // entries a Sight of 3 fails, since 2 < 3, and the camera is left as it is.
            if (mapdata == null || mapdata.CameraSetting.Count <= 0 
                || (mapdata.CameraSetting.Count - 1) < SettingModel.Sight)
            {
                Log.LogError("map表configMap数据有误");
                return;
            }

            int camerid = mapdata.CameraSetting[SettingModel.Sight];
            ConfigMapcamera config_camera = ConfigManager.GetConfig<ConfigMapcamera>(camerid);
            float baseBoundSize = Main.Instance.MainCamCtrl._heightOffset;
            Vector3 target = role.GetPos() + Vector3.up * baseBoundSize;
            float yaw = config_camera.yaw;
            if (RoleControl.SelfData != null && RoleControl.SelfData._side == Blue_Camp)
            {
                yaw = -yaw;
            }
            Vector3 direction = Quaternion.Euler(config_camera.pith + 0, yaw, 0) * ThirdPersonCamera.worldForward;
            // The camera is placed distance units back along the view direction from a point
            // raised _heightOffset above the base, and looks at that same point.
            Vector3 pos = role.GetPos() + Vector3.up * baseBoundSize - direction * config_camera.distance;

            CameraControl mainCamera = Main.Instance.MainCamCtrl;
            mainCamera.SetCameraType(CameraType.Free);
            FreeCamera freeCamera = mainCamera.cameraRunMode as FreeCamera;
            freeCamera.MoveTo(pos, target, 1, false);
        }
    }

    private void MobaShowAction(int winCamp)
    {
        if (RoleControl.MainRole == null)
        {
            return;
        }
        List<RolePlayerBase> roleplaylist = ControlManager.Get<RoleControl>().PlayerList;
        RolePlayerBase roleplay = null;
		// Only a non-observer freezes the main role. Setting isStopMotionInMoba makes CanControl
		// return false from then on.
		if (!isOb)
        {
            isStopMotionInMoba = true;
            RoleControl.MainRole.StopMove();
            RoleControl.MainRole.BanControl = true;
            RoleControl.MainRole.CrossFade(winCamp == RoleControl.MainRole.RoleBaseData._side ? "Base Layer.rest1" : "Base Layer.die", 1);
        }
        for (int i = 0, max = roleplaylist.Count; i < max; i++)
        {
            // RolePlayerBody entries are skipped, so they are neither frozen nor animated.
            if(roleplaylist[i] is RolePlayerBody)
            {
                continue;
            }
            roleplay = roleplaylist[i];
            roleplay.StopMove();
            roleplay.BanControl = true;
            roleplay.CrossFade(roleplay.RoleBaseData._side == winCamp ? "Base Layer.rest1" : "Base Layer.die", 1);
        }
    }
    bool isStopMotionInMoba;

    protected override void InitSceneEnd()
    {
        base.InitSceneEnd();
        if (!isOb)
        {
            InitTimer();
        }
    }

    void InitTimer()
    {
        // Removing any earlier timer first keeps a single 0.1-second timer calling CheckSight.
        DelTimer();
        timerId = TimerManager.Regist(0.1f, (int id) =>
           {
               CheckSight();
           });
    }

    void CheckSight()
    {
        SetOutSightRole();
    }

    void CheckTowerAttackArea()
    {
        RoleMonster role = null;
        RoleBase target = null;
        for (int i = 0, max = enemyTowerList.Count; i < max; i++)
        {
            role = enemyTowerList[i];
            // Shows the alert area for an enemy tower whose DistanceToSelf is at most 121 and
            // hides it otherwise, checked again on every working frame.
            if (role.DistanceToSelf <= 121f)
            {
                role.ShowAlertArea(true);
            }
            else
            {
                role.ShowAlertArea(false);
            }
            if (enemyTowerAttackTargetDic.TryGetValue(role, out target))
            {
                if (target != null)
                {
                    // Uses squared distance, so 100 means the attacker must be within 10 units;
                    // for example, offsets of 6 and 8 give 100 and still show the line.
                    float len = Vector3.SqrMagnitude(target.GetPos() - role.GetPos());
                    if (len <= 100f)
                    {
                        role.ShowAttackTargetLine(target);
                    }
                    else
                    {
                        role.ShowAttackTargetLine(null);
                        // Setting the entry to null instead of removing it stops line updates
                        // until OnSelfBeAttack records a new attacker.
                        enemyTowerAttackTargetDic[role] = null;
                    }
                }
            }
        }
    }

    private Dictionary<uint, int> inSightRoleDic = new Dictionary<uint, int>();
    private Dictionary<int, int> inSightEffectDic = new Dictionary<int, int>();
    void SetOutSightRole()
    {
    }

    /// <summary>
    /// Comparing squared values avoids a square root. For example, Sight 10 with points offset by 6
    /// and 8 gives 100 &lt;= 100, which returns true.
    /// </summary>
    public bool IsInEyeSide(Vector3 posA, Vector3 posB, float Sight)
    {
        //距离判定
        float distance = Vector3.SqrMagnitude(posA - posB);
        if (distance <= Sight * Sight)
        {
            return true;
        }
        return false;
    }

    protected override bool CheckCanSelect(RoleBase role)
    {
        // Beyond the base rules, a role can be selected only if its id is a key in inSightRoleDic.
        return base.CheckCanSelect(role) && inSightRoleDic.ContainsKey(role._id);
    }

    void DelTimer()
    {
        if (timerId != -1)
        {
            TimerManager.UnRegist(timerId);
            timerId = -1;
        }
    }
    public override void Dispose(bool disposePrefab, bool disposeLightmap, float keepTime = 0)
    {
        // The camera goes back to third-person and refocuses on the main role before the base
        // disposal runs.
        Main.Instance.MainCamCtrl.SetCameraType(CameraType.ThirdPerson);
        if (RoleControl.MainRole != null)
        {
            (Main.Instance.MainCamCtrl.cameraRunMode as ThirdPersonCamera).SetFocus(RoleControl.MainRole.gameObject);
        }
        base.Dispose(disposePrefab, disposeLightmap, keepTime);
        // Listeners and the timer are removed so they do not fire on a disposed scene, and the
        // main role's control ban is lifted at the end.
        UnRegistEvent();
        DelTimer();
        enemyTowerAttackTargetDic.Clear();
        inSightRoleDic.Clear();
        enemyTowerList.Clear();
        isStopMotionInMoba = false;
        if (RoleControl.MainRole != null)
        {
            RoleControl.MainRole.BanControl = false;
        }
    }
}
