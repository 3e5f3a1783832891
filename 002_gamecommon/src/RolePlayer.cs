

/*
 * Sets up a player role with player-specific base data and subtype, then hooks callbacks onto its
 * synced server fields so that changes are pushed to client reactions. AddFieldEvent hooks
 * fight_over_time, observer_id and, only inside the hunting scene, three team fields.
 * RemoveFieldEvent unhooks fight_over_time and the team fields under the same conditions. Both
 * death and disposal send a focus-change event carrying this role's id.
 */
using UnityEngine;

using game_common.net_msg;

public class RolePlayer : RolePlayerBase
{
    public override void Init()
    {
        base.Init();
        // Player data is assigned after base.Init, and later members read it through RoleBaseData.
        _roleBaseData = new RolePlayerBaseData();
        _subType = RoleBase.SubType.player;
    }

    protected override void AddFieldEvent()
    {
        base.AddFieldEvent();
        game_common.net_msg.ScenePlayer syncData = RoleBaseData.SyncData;

        // Without synced data there are no fields to hook, so only the base registrations stay
        // active.
        if (syncData == null) return;

        if(syncData.fight_info!=null)
        {
            syncData.fight_info.RegisterFieldUpdateCallBack("fight_over_time", ChangeGuildBattleFightOverTime);
        }

        syncData.RegisterFieldUpdateCallBack("observer_id",CheckObserver);

        // 狩猎场景
        if (SceneControl.IsInHunteScene && syncData.teamdata != null)
        {
            // All three team fields share one handler, so any change to leader flag, member count
            // or team id re-runs it.
            syncData.teamdata.RegisterFieldUpdateCallBack("isleader", TeamDataChangeInHunteScene);
            syncData.teamdata.RegisterFieldUpdateCallBack("teamnum", TeamDataChangeInHunteScene);
            syncData.teamdata.RegisterFieldUpdateCallBack("teamid", TeamDataChangeInHunteScene);
        }
    }

    private void LeaderChangeInGuildBattleScene(object obj)
    {
        CheckInGuildBattleScene();
    }

    /// <summary>
    /// Chooses guise and name display from team data and expects SyncData.teamdata to be set. The
    /// result is true when this player is in the local player's team, has no team (teamid 0), or is
    /// its leader. For example, teamid 5, isleader 0 and a local team of 7 give false, false,
    /// false, so isGuise is false.
    /// </summary>
    private void CheckInGuildBattleScene()
    {
        TeamModel teamModel = ModelManager.Get<TeamModel>();
        bool selfHasTeam = teamModel.IsInTeam() && RoleBaseData.SyncData.teamdata.teamid == teamModel.teamId;
        bool otherHasTeam = RoleBaseData.SyncData.teamdata.teamid != 0;
        bool otherIsLeader = RoleBaseData.SyncData.teamdata.isleader == 1;
        bool isGuise = selfHasTeam || !otherHasTeam || otherIsLeader;
        SetGuise(isGuise, false);
        SetShowName(isGuise, false);
    }

    private void ChangeGuildBattleFightOverTime()
    {
        // The cooldown event is only sent inside the guild battle or hunting scene, with this role
        // as payload.
        if (SceneControl.IsInGuildBattleScene || SceneControl.IsInHunteScene)
        {
            EventManager.Send(EventEnum.ReceiveGuildBattlePlayerCd, this);
        }
    }

    protected override void CheckObserver()
    {
    }

    protected override void RemoveFieldEvent()
    {
        base.RemoveFieldEvent();
        game_common.net_msg.ScenePlayer syncData = RoleBaseData.SyncData;

        if (syncData == null) return;

        if (syncData.fight_info != null)
        {
            syncData.fight_info.RemoveFieldUpdateCallBack("fight_over_time", ChangeGuildBattleFightOverTime);
        }

        // Removal uses the same scene condition as registration.
        if (SceneControl.IsInHunteScene && syncData.teamdata != null)
        {
            syncData.teamdata.RemoveFieldUpdateCallBack("isleader", TeamDataChangeInHunteScene);
            syncData.teamdata.RemoveFieldUpdateCallBack("teamnum", TeamDataChangeInHunteScene);
            syncData.teamdata.RemoveFieldUpdateCallBack("teamid", TeamDataChangeInHunteScene);
        }
    }

    public override void OnDead()
    {
        base.OnDead();
        CreateConfigEffect(100000 + 21);
        // Sent after the death effect so listeners can move focus away from this id.
        EventManager.Send(EventEnum.ChangeFoucesPlayer, _id);
    }

    public override void Dispose()
    {
        base.Dispose();
        // Sent after base disposal with the same id as on death.
        EventManager.Send(EventEnum.ChangeFoucesPlayer, _id);
    }
}
