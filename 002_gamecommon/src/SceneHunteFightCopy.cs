/*
 * Copy scene for a two-camp match with towers and bases. It tracks the enemy towers for the local
 * player's camp, shows their alert area and attack lines while in range, keeps a list of all
 * towers, and drops dead towers from enemy tracking. On a camp change, the enemy list is rebuilt
 * from the new side's tower templates. MobaShowAction freezes players and plays win or lose
 * animations, which also blocks CanControl; MobaResultBefore then frames the camera on the losing
 * base.
 */
using System;
using System.Collections.Generic;
using game_common.net_msg;
using UnityEngine;

public class SceneHunteFightCopy : SceneCopy {
    private RoleControl roleCtrl;
    private MobaModel mobaModel;
    private int count;

    public override bool CanControl {
        get {
            // This does not consult base.CanControl: only the lock state or the end-of-match
            // freeze blocks control here.
            if (RoleControl.MainRole.RoleBaseData.playerLockState == PlayerLockState.Lock) {
                return false;
            }
            return !isStopMotionInMoba;
        }
    }

    private List<int> enemyTowerTempIdList = new List<int>();
    public List<RoleMonster> enemyTowerList = new List<RoleMonster>();
    public List<RoleMonster> allTowerList = new List<RoleMonster>();
    /// <summary>
    /// Maps each enemy tower to its current attack target; an entry is set to null, not removed,
    /// when its target leaves range.
    /// </summary>
    private Dictionary<RoleMonster, RoleBase> enemyTowerAttackTargetDic = new Dictionary<RoleMonster, RoleBase>();

    int interval = 2;
    private bool isStopMotionInMoba;

    public SceneHunteFightCopy(int sceneId) : base(sceneId) {
        InitData();
        RegistEvent();
    }

    public override void Update() {
        // Returning here also skips base.Update, so observers run neither SceneCopy's nor
        // SceneBase's update.
        if (isOb) {
            return;
        }

        count++;
        // With interval 2, every second frame resets the counter and skips both the tower check
        // and base.Update, so SceneCopy's own throttle only counts the frames that get through.
        if (count % interval == 0) {
            count = 0;
            return;
        }

        CheckTowerAttackArea();
        base.Update();
    }

    void InitData() {
        roleCtrl = ControlManager.Get<RoleControl>();
        mobaModel = ModelManager.Get<MobaModel>();
        if (RoleControl.MainRole == null) {
            return;
        }

        // Without a main role on the blue or red camp, InitConfig isn't called here and no tower
        // is tracked as an enemy.
        if (RoleControl.MainRole.RoleBaseData._side == HunteUtil.Blue_Camp ||
            RoleControl.MainRole.RoleBaseData._side == HunteUtil.Red_Camp) {
            InitConfig();
        }
    }

    void InitConfig() {
        enemyTowerTempIdList.Clear();
        // Blue targets entries 0 to 2 of towerTempIdList and red targets entries 3 to 5; any other
        // side leaves the list empty after Clear.
        if (RoleControl.SelfData._side == HunteUtil.Blue_Camp) {
            // 道中 上 中 下
            enemyTowerTempIdList.Add(HunteUtil.towerTempIdList[0]);
            enemyTowerTempIdList.Add(HunteUtil.towerTempIdList[1]);
            enemyTowerTempIdList.Add(HunteUtil.towerTempIdList[2]);
        } else if (RoleControl.SelfData._side == HunteUtil.Red_Camp) {
            // 道中 上 中 下
            enemyTowerTempIdList.Add(HunteUtil.towerTempIdList[3]);
            enemyTowerTempIdList.Add(HunteUtil.towerTempIdList[4]);
            enemyTowerTempIdList.Add(HunteUtil.towerTempIdList[5]);
        }
    }

    void RegistEvent() {
        EventManager.Regist(EventEnum.OnCreateMonster, OnCreateMonster);
        EventManager.Regist(EventEnum.OnMonsterDead, OnMonsterDead);
        EventManager.Regist(EventEnum.OnSelfCampChange, OnSelfCampChange);
    }

    void UnRegistEvent() {
        EventManager.UnRegist(EventEnum.OnCreateMonster, OnCreateMonster);
        EventManager.UnRegist(EventEnum.OnMonsterDead, OnMonsterDead);
        EventManager.UnRegist(EventEnum.OnSelfCampChange, OnSelfCampChange);
    }

    void MobaResultBefore(object obj) {
        if (RoleControl.MainRole == null) {
            return;
        }

        MobaResultInfo mobaResultInfo = MobaResultInfo.Parse(obj as MsgBroadcastMobaBattleReportInfo);
        MobaShowAction(mobaResultInfo.WinCamp);

        // The camera goes to the losing side's base: a red win picks Blue_Base, and any other
        // winner picks Red_Base.
        int posId = mobaResultInfo.WinCamp == HunteUtil.Red_Camp ? HunteUtil.Blue_Base : HunteUtil.Red_Base;
        RoleMonster basePos = ControlManager.Get<RoleControl>().GetMonsterByTemplateId(posId);
        if (basePos == null) {
            return;
        }

        ConfigMap cfg = configMap;
        // SettingModel.Sight indexes CameraSetting, so it must be below Count: with 3 settings, a
        // Sight of 3 fails because 2 < 3.
        if (cfg.CameraSetting.Count <= 0 || cfg.CameraSetting.Count - 1 < SettingModel.Sight) {
            Log.LogError("map表configMap数据有误");
            return;
        }

        int cameraId = cfg.CameraSetting[SettingModel.Sight];
        ConfigMapcamera configMapCamera = ConfigManager.GetConfig<ConfigMapcamera>(cameraId);
        float lookAtOffset = Main.Instance.MainCamCtrl._heightOffset;
        Vector3 lookTo = basePos.GetPos() + Vector3.up * lookAtOffset;
        float yaw = configMapCamera.yaw;
        // Yaw is turned 180 degrees for a main role on the blue camp, as compared with
        // SceneMoba.Blue_Camp.
        if (RoleControl.MainRole.RoleBaseData._side == SceneMoba.Blue_Camp) {
            yaw += 180;
        }

        Vector3 dt = Quaternion.Euler(configMapCamera.pith, yaw, 0) * ThirdPersonCamera.worldForward;
        // The camera is placed distance units back from the look-at point along the pitch and yaw
        // direction, at the same height offset, so it faces the base along that direction.
        Vector3 lookFrom = basePos.GetPos() + Vector3.up * lookAtOffset - dt * configMapCamera.distance;
        CameraControl _cameraCtrl = Main.Instance.MainCamCtrl;
        _cameraCtrl.SetCameraType(CameraType.Free);
        FreeCamera cameraCtrl = _cameraCtrl.cameraRunMode as FreeCamera;
        if (basePos != null) {
            cameraCtrl.MoveTo(lookFrom, lookTo, 1);
        }
    }

    void MobaShowAction(int winCamp) {
        if (RoleControl.MainRole == null) {
            return;
        }

        List<RolePlayerBase> playerList = ControlManager.Get<RoleControl>().PlayerList;
        RolePlayerBase player = null;

        if (!isOb) {
            // Setting this makes CanControl return false for the rest of the scene; only Dispose
            // clears it.
            isStopMotionInMoba = true;
            RoleControl.MainRole.StopMove();
            RoleControl.MainRole.BanControl = true;
            RoleControl.MainRole.CrossFade(winCamp == RoleControl.MainRole.RoleBaseData._side ? "Base Layer.rest1" : "Base Layer.die");
        }

        for (int i = 0, length = playerList.Count; i < length; i++) {
            // RolePlayerBody entries are skipped; every other listed player is frozen and animated
            // by whether its side matches the winner.
            if (playerList[i] is RolePlayerBody) {
                continue;
            }

            player = playerList[i];
            player.StopMove();
            player.BanControl = true;
            player.CrossFade(player.RoleBaseData._side == winCamp ? "Base Layer.rest1" : "Base Layer.die");
        }
    }

    void OnSelfCampChange(object obj) {
        InitConfig();
        // Towers that stop being tracked get their alert area and target line hidden before the
        // list is cleared.
        for (int i = 0; i < enemyTowerList.Count; i++) {
            enemyTowerList[i].ShowAlertArea(false);
            enemyTowerList[i].ShowAttackTargetLine(null);
        }
        enemyTowerList.Clear();
        enemyTowerAttackTargetDic.Clear();
        for (int i = 0; i < enemyTowerTempIdList.Count; i++) {
            // Each new enemy tower goes through OnCreateMonster so the same camp and duplicate
            // checks apply; a null lookup is ignored there through the as cast.
            OnCreateMonster(ControlManager.Get<RoleControl>().GetMonsterByTemplateId(enemyTowerTempIdList[i]));
        }
        //重置镜头的视角
        Main.Instance.MainCamCtrl.SetThirdPersonCamera();
    }

    private void OnCreateMonster(object obj) {
        RoleMonster monster = obj as RoleMonster;
        if (monster != null) {
            // A tower counts as an enemy only if its template is in the current list, it isn't
            // tracked already, and it isn't in the main role's camp.
            if (enemyTowerTempIdList.Contains(monster.RoleBaseData._templateId) && !enemyTowerList.Contains(monster) && !RoleControl.MainRole.IsSameCamp(monster)) {
                monster.IsIgnoreLightingLink = true;
                enemyTowerList.Add(monster);
            }

            //塔跟水晶相关
            int mtId = monster.RoleBaseData._templateId;
            //水晶
            if (mtId == HunteUtil.Red_Base || mtId == HunteUtil.Blue_Base) {
                monster.RegistEventInMoba();
                monster.MobaBaseHpUpdate();
            }

            //塔
            if (HunteUtil.IsTowerInSceneHunteFight(mtId)) {
                // allTowerList is filled regardless of camp and isn't cleared by a camp change, a
                // death or Dispose.
                if (!allTowerList.Contains(monster)) {
                    allTowerList.Add(monster);
                }
            }
        }
    }

    void OnMonsterDead(object obj) {
        RoleMonster monster = obj as RoleMonster;
        if (monster != null) {
            // A dead tower is dropped from enemy tracking and from the attack-target map.
            if (enemyTowerList.Contains(monster)) {
                enemyTowerList.Remove(monster);
            }

            if (enemyTowerAttackTargetDic.ContainsKey(monster)) {
                enemyTowerAttackTargetDic.Remove(monster);
            }
        }
    }

    void CheckTowerAttackArea() {
        RoleMonster enemyTower = null;
        RoleBase attackTarget = null;
        for (int i = 0, j = enemyTowerList.Count; i < j; i++) {
            enemyTower = enemyTowerList[i];
            // The limit is 11 * 11 = 121, so DistanceToSelf is used as a squared distance: a tower
            // 10 units away (100) shows its alert area, and one 12 away (144) doesn't.
            if (enemyTower.DistanceToSelf <= 11 * 11) {
                enemyTower.ShowAlertArea(true);
            } else {
                enemyTower.ShowAlertArea(false);
            }

            if (enemyTowerAttackTargetDic.TryGetValue(enemyTower, out attackTarget)) {
                if (attackTarget != null) {
                    float dis = Vector3.SqrMagnitude(attackTarget.GetPos() - enemyTower.GetPos());
                    // Squared distance against 100: a target 9 units away (81) keeps the line,
                    // while one at 12 (144) clears it and nulls the entry, so later frames skip
                    // that tower.
                    if (dis <= 10 * 10) {
                        enemyTower.ShowAttackTargetLine(attackTarget);
                    } else {
                        enemyTower.ShowAttackTargetLine(null);
                        enemyTowerAttackTargetDic[enemyTower] = null;
                    }
                }
            }
        }
    }

    public override void Dispose(bool disposePrefab, bool disposeLightmap, float keepTime = 0) {
        // The camera goes back to third person, focused on the main role, before base disposal,
        // undoing the free camera set for the result view.
        Main.Instance.MainCamCtrl.SetCameraType(CameraType.ThirdPerson);
        if (RoleControl.MainRole != null) {
            (Main.Instance.MainCamCtrl.cameraRunMode as ThirdPersonCamera).SetFocus(RoleControl.MainRole.gameObject);
        }
        base.Dispose(disposePrefab, disposeLightmap, keepTime);
        UnRegistEvent();
        enemyTowerAttackTargetDic.Clear();
        enemyTowerList.Clear();
        isStopMotionInMoba = false;
    }
}
