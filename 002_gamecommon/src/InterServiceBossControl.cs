/*
 * Runs the client side of cross-server boss play. It listens to game events, turns UI actions into
 * server requests through InterServiceBossMsg, and moves the main role to bosses and statues. Boss
 * entry goes from TryEnterInterServiceBoss to DoEnterInterServiceBoss, which either sends an enter
 * request or walks straight to the boss if the role is already in that dungeon. A pending walk
 * target is parked in the model's WalkToBossId and used by ListenSceneChanged once the new scene
 * is up. Statue collection runs from an NPC click through pathing, a server collect request and
 * StartCollect's progress bar, and moving or dying cancels it.
 */
using System.Collections.Generic;
using System.Linq;
using game_common.net_msg;
using UnityEngine;
using BRIBETEC.Base.Utils;

public class InterServiceBossControl : ControlBase
{
    private InterServiceBossModel _interserviceBossModel;
    private InterServiceBossMsg _interServiceBossMsg;
    /// <summary>
    /// Polls for bosses to announce. It is created in Init but started only when the self player is
    /// created.
    /// </summary>
    private Timer _noticeTimer;
    public override void Init()
    {
        base.Init();
        InitEvent();
        _interserviceBossModel = ModelManager.Get<InterServiceBossModel>();
        _interServiceBossMsg = ModelManager.Get<InterServiceBossMsg>();
        // Captured by the timer callback and filled on its first tick, so the helper's
        // BossInfoList is not fetched during Init.
        List<InterServiceBossInfoVo> list = null;
        _noticeTimer = new Timer();
        _noticeTimer.Set(1, i =>
        {
            if (list == null)
            {
                list = _interserviceBossModel.BossInfoHelper.BossInfoList;
            }

            if (list.Count == 0)
            {
                return;
            }

            // Announces at most one boss per tick: the first whose ShouldNotice is true.
            // NoticeBoss then acts only if that boss is still in the dirty list.
            InterServiceBossInfoVo vo = list.FirstOrDefault(v => v.ShouldNotice());
            if (vo != null)
            {
                _interserviceBossModel.BossInfoHelper.NoticeBoss(vo);
            }
        }, true, 0, "");
    }

    private void UpdateWorldBossRedPoint()
    {
        // Recomputed from LeftRewardTimes, which depends on bought, used and VIP reward times, so
        // both boss-info and VIP updates call this.
        EventManager.Send(_interserviceBossModel.ShouldInterServiceBossShowRedPoint() ? EventEnum.OnAddRedPoint : EventEnum.OnRemoveRedPoint, "WndInterServiceBoss");
    }

    private void InitEvent()
    {
        EventManager.Regist(EventEnum.selfPlayerCreated, ListenSelfPlayerCreated);
        // Both a full scene load and re-entering the same scene can finish a pending walk to a
        // boss.
        EventManager.Regist(EventEnum.onSceneLoaded, ListenSceneChanged);
        EventManager.Regist(EventEnum.OnEnterSameScene, ListenSceneChanged);
        EventManager.Regist(EventEnum.onRoleSelfDead, ListenSelfDead);
        EventManager.Regist(EventEnum.OnInterServiceBossInfoUpdate, ListenWorldBossInfoUpdate);
        EventManager.Regist(EventEnum.OnVipInfoUpdate, ListenVipInfoUpdate);
        EventManager.Regist(EventEnum.OnMonsterDead, ListenMonsterDead);
        EventManager.Regist(EventEnum.OnNpcClick, ListenNpcClick);
        EventManager.Regist(EventEnum.OnSelfMove, ListenSelfMove);
        EventManager.Regist(EventEnum.OnTargetSelected, ListenTargetSelected);
    }

    private void ListenTargetSelected(object obj)
    {
        if (!_interserviceBossModel.IsInInterServiceBossBattleScene())
        {
            return;
        }

        RoleMonster monster = obj as RoleMonster;
        // In the battle scene with no reward times left, selecting a monster only shows a warning;
        // the selection itself goes ahead.
        if (monster != null && _interserviceBossModel.BossInfoHelper.LeftRewardTimes == 0)
        {
            QuickTips.ShowErrorMsg(820013);
        }
    }

    private void ListenSelfMove(object obj)
    {
        if (RoleControl.MainRole.IsCollecting)
        {
            // Moving interrupts a statue collection: the server is told to cancel and the local
            // progress bar is closed.
            _interServiceBossMsg.ReqCancelCollect();
            StopCollect();
        }
    }

    private void ListenMonsterDead(object obj)
    {
        if (_interserviceBossModel.IsInInterServiceBossBattleScene())
        {
            _interServiceBossMsg.ReqInterServiceBossInfo();
        }
    }

    private void ListenNpcClick(object o)
    {
        RoleNpc npc = o as RoleNpc;
        if (npc == null)
        {
            return;
        }

        // Only statue NPCs are handled. This check uses the template id, while the collect request
        // below sends the runtime id.
        if (!_interserviceBossModel.StatueInfoHelper.IsInterServiceStatueNpc(npc.RoleBaseData._templateId))
        {
            return;
        }

        // The collect request is sent only if pathing reports arrival, so an interrupted path
        // sends nothing.
        RoleControl.MainRole.Path2DstPos(npc.GetPos(),
            (u, result) => { if (result == MoveResult.isArrived) _interServiceBossMsg.ReqCollectInterServiceStatue(npc.RoleBaseData._id); });
    }

    private void ListenSelfDead(object obj)
    {
        if (_interserviceBossModel.IsInInterServiceBossBattleScene())
        {
            UIManager.Instance.ShowWnd<WndWorldBossRelive>();
        }

        // Collection is stopped on any death, not only inside the battle scene.
        StopCollect();
    }

    private void ListenSceneInit(object obj)
    {
    }

    private void ListenSceneChanged(object obj)
    {
        // TryEnterInterServiceBoss sets WalkToBossId before the scene changes. It is cleared after
        // use so that later scene events in the same dungeon do not restart the walk.
        if (_interserviceBossModel.WalkToBossId > 0 && _interserviceBossModel.IsInInterServiceBossBattleScene())
        {
            WalkToInterServiceBoss(_interserviceBossModel.WalkToBossId);
            _interserviceBossModel.WalkToBossId = 0;
        }
    }

    private void ListenSelfPlayerCreated(object obj)
    {
        _interServiceBossMsg.ReqInterServiceBossGroup();
        _interServiceBossMsg.ReqInterServiceBossInfo();
        // Boss notices start only after the first group and info requests are sent.
        _noticeTimer.Start(false);
    }

    private void ListenWorldBossInfoUpdate(object obj)
    {
        UpdateWorldBossRedPoint();
    }

    private void ListenVipInfoUpdate(object obj)
    {
        UpdateWorldBossRedPoint();
    }

    /// <summary>
    /// 尝试进入BossNpc对应的副本
    /// </summary>
    /// <param name="npcId"></param>
    public void TryEnterInterServiceBoss(int npcId)
    {
        // && binds tighter than ||, so this rejects a dead role, or a role that is outside both
        // the cross-server and world boss battle scenes and cannot transfer. From inside either
        // boss scene the transfer check is skipped.
        if (RoleControl.MainRole.RoleBaseData.IsDead ||
            !_interserviceBossModel.IsInInterServiceBossBattleScene() &&
            !ModelManager.Get<WorldBossModel>().IsInWorldBossBattleScene() && !SceneControl.CanTransfer())
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000382));
            return;
        }

        System.Action action = () =>
        {
            var bossInfoVo = _interserviceBossModel.BossInfoHelper.GetBossInfoVo(npcId);
            if (bossInfoVo != null)
            {
                // The walk is queued only when the role meets the boss level limit; the enter
                // request is sent either way.
                if (RoleControl.SelfData._level >= bossInfoVo.BossConfig.playerlvllimit)
                {
                    _interserviceBossModel.WalkToBossId = bossInfoVo.Id;
                }

                DoEnterInterServiceBoss(bossInfoVo.Id);
            }
        };

        if (SceneControl.IsInSceneExitCheckFightType)
        {
            RoleControl.FightTargetType fightType;
            ControlManager.Get<RoleControl>().GetFightingTargetType(out fightType);
            // A player target blocks entry, and a monster target asks for confirmation and runs
            // the action on OK. Any other non-default type returns without entering.
            if (fightType != default(RoleControl.FightTargetType))
            {
                if (fightType == RoleControl.FightTargetType.player)
                {
                    QuickTips.ShowErrorMsg(820016);
                    return;
                }

                if (fightType == RoleControl.FightTargetType.monster)
                {
                    StackConfirmInfo info = StackConfirmInfo.Get();
                    info._content = LanguageManager.GetError(820017);
                    info._callbackOK = id => action();
                    WndStackConfirm.Show(info);
                }

                return;
            }
        }

        action();
    }

    /// <summary>
    /// 尝试进入层主雕像对应的副本
    /// </summary>
    /// <param name="statueFadeId"></param>
    public void TryEnterInterServiceStatue(int statueFadeId)
    {
        // Unlike boss entry, being in a boss scene does not bypass the transfer check here.
        if (RoleControl.MainRole.RoleBaseData.IsDead || !SceneControl.CanTransfer())
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000382));
            return;
        }

        System.Action action = () =>
        {
            var statueInfoVo = _interserviceBossModel.StatueInfoHelper.GetStatueVoByFadeId(statueFadeId);
            if (statueInfoVo != null)
            {
                // Picks the boss on the statue's layer whose dungeonconfig equals the statue's
                // dungeonid. First throws if none matches.
                var vo = _interserviceBossModel.BossInfoHelper.GetBossList(statueInfoVo.Info.layer)
                    .First(v => v.BossConfig.dungeonconfig == System.Convert.ToInt32(statueInfoVo.Info.dungeonid));
                // Clears the target boss and queues no walk, so the role stays wherever the
                // dungeon places it.
                _interserviceBossModel.TargetBossId = 0;
                DoEnterInterServiceBoss(vo.Id);
            }
        };

        if (SceneControl.IsInSceneExitCheckFightType)
        {
            RoleControl.FightTargetType fightType;
            ControlManager.Get<RoleControl>().GetFightingTargetType(out fightType);
            if (fightType != default(RoleControl.FightTargetType))
            {
                if (fightType == RoleControl.FightTargetType.player)
                {
                    QuickTips.ShowErrorMsg(820016);
                    return;
                }

                if (fightType == RoleControl.FightTargetType.monster)
                {
                    StackConfirmInfo info = StackConfirmInfo.Get();
                    info._content = LanguageManager.GetError(820017);
                    info._callbackOK = id => action();
                    WndStackConfirm.Show(info);
                }

                return;
            }
        }

        action();
    }

    private void DoEnterInterServiceBoss(int id)
    {
        TeamModel teamModel = ModelManager.Get<TeamModel>();
        // A team member must leave first: the enter request is sent only from the ReqLeaveTeam
        // callback, which runs through the alert's callback.
        if (teamModel.IsInTeam())
        {
            WndAlert alert = UIManager.Instance.GetWndIntance<WndAlert>();
            string content = string.Format(LanguageManager.GetError(820114));
            string btn1 = LanguageManager.GetWord(1000040);
            string btn2 = LanguageManager.GetWord(1000041);
            alert.Show(content, btn1, btn2, null, o => teamModel.ReqLeaveTeam(() =>
            {
                _interServiceBossMsg.ReqEnterInterServiceBoss(id);
                if (RoleControl.SelfData._level >= ConfigManager.GetConfig<ConfigInterserviceboss>(id).playerlvllimit)
                {
                    UIManager.Instance.HideWnd<WndInterServiceBoss>();
                }
            }));
        }
        else
        {
            var vo = _interserviceBossModel.BossInfoHelper.GetBossInfoVo(id);
            // If the role is already in the boss's dungeon, no request is sent and it walks
            // straight to the boss. Otherwise the server moves it, and ListenSceneChanged may walk
            // it there afterwards.
            if (ModelManager.Get<DungeonModel>().CurDungeonId != vo.BossConfig.dungeonconfig)
            {
                _interServiceBossMsg.ReqEnterInterServiceBoss(id);
            }
            else
            {
                WalkToInterServiceBoss(id);
            }

            // The boss window is hidden only for roles at or above the boss's level limit.
            if (RoleControl.SelfData._level >= ConfigManager.GetConfig<ConfigInterserviceboss>(id).playerlvllimit)
            {
                UIManager.Instance.HideWnd<WndInterServiceBoss>();
            }
        }
    }

    public void WalkToInterServiceBoss(int npcId)
    {
        // Warns when no reward times remain but still walks to the boss.
        if (_interserviceBossModel.BossInfoHelper.LeftRewardTimes == 0)
        {
            QuickTips.ShowErrorMsg(820013);
        }

        // npcId is looked up as a boss-info id; an unknown id makes First throw.
        var bossInfo = _interserviceBossModel.BossInfoHelper.GetBossInfoVo(npcId);
        // Auto-fight is set to 0 for the path and set to 1 only when the role arrives.
        ControlManager.Get<RoleControl>().SetAutoFight(0, false);
        RoleControl.MainRole.Path2DstPos(bossInfo.NpcPos,
            (u, result) => { if (result == MoveResult.isArrived) ControlManager.Get<RoleControl>().SetAutoFight(1, false); });
    }

    public void StartCollect(uint npcId)
    {
        if (RoleControl.MainRole.IsCollecting)
        {
            Log.LogError("MainRole is already Collecting");
            return;
        }

        // npcId is matched against runtime ids and the statue config against the template id. If
        // either lookup fails, nothing happens.
        var npc = ControlManager.Get<RoleControl>().NpcList.FirstOrDefault(v => v.RoleBaseData._id == npcId);
        if (npc != null)
        {
            var config = ConfigManager.GetConfigs<ConfigInterservicestatue>().Cast<ConfigInterservicestatue>().FirstOrDefault(v => v.npc == npc.RoleBaseData._templateId);
            if (config != null)
            {
                ControlManager.Get<RoleControl>().SetAutoFight(0, false);
                RoleControl.MainRole.IsCollecting = true;
                WndPrograss wnd = ViewManager.Get<WndPrograss>();
                // The bar runs for the config's runningtime. Its completion callback hides it and
                // clears IsCollecting, and StopCollect does the same early.
                wnd.ShowAt(LanguageManager.GetWord(1001230), obj =>
                {
                    wnd.IsVisible = false;
                    RoleControl.MainRole.IsCollecting = false;
                }, config.runningtime, -14, -150);
            }
        }
    }

    public void StopCollect()
    {
        if (RoleControl.MainRole.IsCollecting)
        {
            RoleControl.MainRole.IsCollecting = false;
            ViewManager.Get<WndPrograss>().IsVisible = false;
        }
    }

    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
    }
}
