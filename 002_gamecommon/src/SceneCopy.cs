/*
 * Base for dungeon-style scenes: it hooks the selection, death and damage-record events on
 * construction and releases them in Dispose. While recording runs, a one-second timer parses the
 * main role and every listed player into PlayerDamageInfo and sends UpdateDamageInfo after each
 * pass. Update skips target checks for observers and runs them on three of every four frames.
 */
using System.Collections.Generic;
using game_common.net_msg;
using Pathfinding;
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneCopy : SceneBase {
    public static int Left_Camp = 11;
    public static int Right_Camp = 12;
    int _damageInfoTimerId = -1;
    private int selectRoleInterval = 4;
    private int selectRoleCount;
    private float doubDis = 12 * 12;
    /// <summary>
    /// Set in InitSceneEnd from the main role's observer flag; when true, Update does nothing
    /// beyond the base scene update.
    /// </summary>
    protected bool isOb = false;
    private RoleControl roleCtrl;
    private List<uint> canSelectPlayers = new List<uint>();
    private List<uint> canSelectMonsters = new List<uint>();

    public override int CurObNum {
        get {
            // Counts scene players whose observer_id is above zero, walking the whole scene player
            // map on each read.
            int _curObNum = 0;
            Dictionary<uint, ScenePlayer>.Enumerator it = ModelManager.Get<RoleModel>().GetScenePlayerIter();
            while (it.MoveNext()) {
                if (it.Current.Value.observer_id > 0) {
                    _curObNum++;
                }
            }

            return _curObNum;
        }
    }

    public SceneCopy(int sceneId) : base(sceneId) {
        roleCtrl = ControlManager.Get<RoleControl>();
        RegistEvent();
    }

    void RegistEvent() {
        EventManager.Regist(EventEnum.SelectPlayer, TrySelectPlayer);
        EventManager.Regist(EventEnum.SelectMonster, TrySelectMonster);
        EventManager.Regist(EventEnum.onRoleDead, OnRolebaseDead);
        EventManager.Regist(EventEnum.StartDamageInfoRecord, StartDamageInfoRecord);
        EventManager.Regist(EventEnum.StopDamageInfoRecord, StopDamageInfoRecord);
    }

    void UnRegistEvent() {
        EventManager.UnRegist(EventEnum.SelectPlayer, TrySelectPlayer);
        EventManager.UnRegist(EventEnum.SelectMonster, TrySelectMonster);
        EventManager.UnRegist(EventEnum.onRoleDead, OnRolebaseDead);
        EventManager.UnRegist(EventEnum.StartDamageInfoRecord, StartDamageInfoRecord);
        EventManager.UnRegist(EventEnum.StopDamageInfoRecord, StopDamageInfoRecord);
    }

    void OnRolebaseDead(object obj) {
    }

    void StartDamageInfoRecord(object obj) {
        // Stopping first means a repeated start replaces the previous timer instead of leaving two
        // running.
        StopDamageInfoRecord(null);
        RecordDamageInfo();
        EventManager.Send(EventEnum.UpdateDamageInfo);
        // One pass runs immediately so listeners get data without waiting a second; the timer then
        // repeats up to int.MaxValue times.
        _damageInfoTimerId = TimerManager.Regist(1f, (id) => {
            RecordDamageInfo();
            EventManager.Send(EventEnum.UpdateDamageInfo);
        }, int.MaxValue);
    }

    void StopDamageInfoRecord(object obj) {
        if (_damageInfoTimerId != -1) {
            TimerManager.UnRegist(_damageInfoTimerId);
            _damageInfoTimerId = -1;
        }
    }

    void RecordDamageInfo() {
        // The main role is parsed first on its own, then every entry in PlayerList.
        if (RoleControl.MainRole != null) {
            PlayerDamageInfo.Parse(RoleControl.MainRole);
        }

        List<RolePlayerBase> roleList = roleCtrl.PlayerList;
        for (int i = 0, length = roleList.Count; i < length; i++) {
            PlayerDamageInfo.Parse(roleList[i]);
        }
    }

    void TrySelectPlayer(object obj) {
    }

    void TrySelectMonster(object obj) {
    }

    protected override void InitSceneEnd() {
        base.InitSceneEnd();
        // Each check returns after logging, so a missing main role or role data never reaches
        // the dereference in the next checks.
        if (RoleControl.MainRole == null) {
            Log.LogError("RoleControl.MainRole == null");
            return;
        }

        if (RoleControl.MainRole.RoleBaseData == null) {
            Log.LogError("RoleControl.MainRole.RoleBaseData == null");
            return;
        }

        if (RoleControl.MainRole.RoleBaseData.IsObserver) {
            isOb = true;
        } else {
            isOb = false;
        }
    }

    public override void Update() {
        base.Update();
        if (isOb) {
            return;
        }

        selectRoleCount++;
        // With an interval of 4, the counter runs 1, 2 and 3 with the check, then reaches 4,
        // resets to 0 and skips the check.
        if (selectRoleCount % selectRoleInterval == 0) {
            selectRoleCount = 0;
            return;
        }

        CheckToSetCurSelectTarget();
    }

    void CheckToSetCurSelectTarget() {
    }

    protected virtual bool CheckCanSelect(RoleBase role) {
        // A role flagged IsUnSelect can't be selected; subclasses may override this to add
        // conditions.
        return !role.RoleBaseData.IsUnSelect;
    }

    public override void Dispose(bool disposePrefab, bool disposeLightmap, float keepTime = 0) {
        base.Dispose(disposePrefab, disposeLightmap, keepTime);
        UnRegistEvent();
        canSelectPlayers.Clear();
        canSelectMonsters.Clear();
        StopDamageInfoRecord(null);
        // PlayerDamageInfo is static, so it is cleared here to keep one scene's statistics out of
        // the next.
        PlayerDamageInfo.Clear();
    }
}
