/*
 * Keeps the world-level bonus values current for the own player: once the player is created it
 * requests world level data and subscribes to level changes. Both the server reply event and a
 * level change recompute the model's ratios with CalcFixs and broadcast the showWorldIcon id.
 */
using UnityEngine;
using game_common.net_msg;

public class WorldLevelControl : ControlBase
{
    private WorldLevelModel _model;

    public override void Init()
    {
        base.Init();
        _model = ModelManager.Get<WorldLevelModel>();
        EventManager.Regist(EventEnum.onGetWorldLevelInfo, OnGetWorldLevelInfo);
        EventManager.Regist(EventEnum.selfPlayerCreated, OnFirstLoadedScene);
    }

    private void OnFirstLoadedScene(object obj)
    {
        OnFirstLoadedScene();
    }

    private void OnFirstLoadedScene()
    {
        _model.MsgRequestWorldLevel();
        // Registered only after the own player exists, since the callback reads its synced level.
        RoleControl.SelfData.SyncData.player.RegisterFieldUpdateCallBack("level",OnPlayerLevelChanged);
    }

    void OnPlayerLevelChanged()
    {
        _model.CalcFixs(RoleControl.SelfData.SyncData.player.level);
        EventManager.Send(EventEnum.showWorldIcon, WorldIconShowId);   
    }

    /// <summary>
    /// 0 below WorldLevelOpenLevel; otherwise Doubleexperience when ExpRatio is positive, else
    /// Doubleexpend.
    /// </summary>
    int WorldIconShowId
    {
        get
        {
            int showId = 0;
            if (RoleControl.SelfData.SyncData.player.level >= WorldLevelModel.WorldLevelOpenLevel)
            {
                showId = _model.ExpRatio > 0 ? (int)MainUiWorldActivity.Doubleexperience : (int)MainUiWorldActivity.Doubleexpend;
            }
            return showId;
        }
    }

    private void OnGetWorldLevelInfo(object obj)
    {
        // Skips the update while the own player's sync data is not yet available.
        if (RoleControl.SelfData == null || RoleControl.SelfData.SyncData == null || RoleControl.SelfData.SyncData.player == null)
        {
            return;
        }
        if (_model != null)
        {
            _model.CalcFixs(RoleControl.SelfData.SyncData.player.level);
        }

        EventManager.Send(EventEnum.showWorldIcon, WorldIconShowId);
    }
}
