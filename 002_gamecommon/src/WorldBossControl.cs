/*
 * Drives world boss behaviour on the client: it reacts to game events by refreshing server info
 * and the red-point badge, and a timer announces bosses due for notice. TryEnterWorldBoss chooses
 * a path by boss type (abyss, home, person, the rest) and sends entry requests through
 * WorldBossMsg. Before an entry request it may store WalkToBossId in WorldBossModel. After the
 * next scene load, ListenSceneChanged reads and zeroes that id and calls WalkToWorldBoss, which
 * paths to the boss and turns on auto-fight on arrival. The timer starts once the self player is
 * created and stops on role change.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Net;
using LitJson;
using BRIBETEC.Base.Utils;
using BRIBETEC.Linq;
using game_common.net_msg;

public class WorldBossControl : ControlBase
{
    public uint BossDropId;
    public HashSet<uint> BossDropRoleIdList = new HashSet<uint>(); 
    private WorldBossModel _worldBossModel;
    private WorldBossMsg _worldBossMsg;
    /// <summary>
    /// Created in Init but started only in ListenSelfPlayerCreated and stopped in
    /// ClearOnChangeRole.
    /// </summary>
    private Timer _noticeTimer;

    public override void Init()
    {
        base.Init();

        InitEvent();

        _worldBossModel = ModelManager.Get<WorldBossModel>();
        _worldBossMsg = ModelManager.Get<WorldBossMsg>();

        // Captured by the timer closure and filled on the first tick. Later ticks keep that same
        // list reference from BossInfoHelper.
        List<WorldBossInfoVo> bossInfoList = null;

        _noticeTimer = new Timer();
        // Each tick announces at most one boss, the first whose ShouldNotice is true. An empty
        // list returns early.
        _noticeTimer.Set(1f, (i) =>
            {
                if (bossInfoList == null)
                {
                    bossInfoList = _worldBossModel.BossInfoHelper.BossInfoList;
                }

                if (bossInfoList.Count == 0)
                {
                    return;
                }

                var bossInfoVo = bossInfoList.FirstOrDefault((v) =>
                    {
                        return v.ShouldNotice();
                    });

                if (bossInfoVo != null)
                {
                    _worldBossModel.BossInfoHelper.NoticeBoss(bossInfoVo);
                }
            });
    }

    public bool IsInBossDropScene()
    {
        // True in the world boss battle scene, the inter-service boss battle scene, or any dungeon
        // listed in const config 13.
        return SceneControl.IsInWorldBossBattleScene || ModelManager.Get<InterServiceBossModel>().IsInInterServiceBossBattleScene() || _worldBossModel.IsInNewBossDropScene();
    }

    private void UpdateWorldBossRedPoint()
    {
        // One badge covers both boss kinds and is keyed to "WndWorldBoss". It is shown if world
        // boss reward times remain or the person boss condition holds, and hidden otherwise.
        EventManager.Send(_worldBossModel.ShouldWorldBossShowRedPoint() || _worldBossModel.ShouldPersonBossShowRedPoint() ? EventEnum.ShowWorldBossRedPoint : EventEnum.HideWorldBossRedPoint, "WndWorldBoss");
    }

    private void InitEvent()
    {
        // Scene load and same-scene entry share one handler. Both boss info events, bag updates
        // and VIP updates only recompute the red point.
        EventManager.Regist(EventEnum.selfPlayerCreated, ListenSelfPlayerCreated);
        EventManager.Regist(EventEnum.onLoadedHideWndLoading, ListenLoadedHideWndLoading);
        EventManager.Regist(EventEnum.onSceneLoaded, ListenSceneChanged);
        EventManager.Regist(EventEnum.OnEnterSameScene, ListenSceneChanged);
        EventManager.Regist(EventEnum.OnWorldBossInfoUpdate, ListenWorldBossInfoUpdate);
        EventManager.Regist(EventEnum.OnWorldBossPersonInfoUpdate, ListenWorldBossInfoUpdate);
        EventManager.Regist(EventEnum.bagUpdate, ListenBagUpdate);
        EventManager.Regist(EventEnum.OnVipInfoUpdate, ListenVipInfoUpdate);
        EventManager.Regist(EventEnum.OnMonsterDead, ListenMonsterDead);
        EventManager.Regist(EventEnum.OnTargetSelected, ListenTargetSelected);
    }

    private void ListenTargetSelected(object obj)
    {
        // Targets selected outside normal world boss and person boss scenes are ignored.
        if (!_worldBossModel.IsInWorldBossNormalBattleScene() && 
            !_worldBossModel.IsInPersonBossBattleScene())
        {
            return;
        }

        var roleMonster = obj as RoleMonster;
        if (roleMonster != null)
        {
            // && binds tighter than ||, so this reads as (normal scene and no world rewards left)
            // or (person scene and no person rewards left). For example, in a person boss scene
            // with LeftPersonRewardTimes 0, error 820013 shows each time a monster is targeted.
            if (_worldBossModel.IsInWorldBossNormalBattleScene() &&
                _worldBossModel.BossInfoHelper.LeftRewardTimes == 0 || _worldBossModel.IsInPersonBossBattleScene() && _worldBossModel.BossInfoHelper.LeftPersonRewardTimes == 0)
            {
                QuickTips.ShowErrorMsg(820013);
            }
        }
    }

    private void ListenLoadedHideWndLoading(object obj)
    {
        // A LastDungeonId of 0 or less changes nothing. If the previous dungeon was a person boss
        // dungeon, the boss window reopens with (0, 2); otherwise LastPersonBossId is cleared.
        var lastDungeonId = ModelManager.Get<DungeonModel>().LastDungeonId;
        if (lastDungeonId > 0)
        {
            if (_worldBossModel.IsInPersonBossBattleScene(lastDungeonId))
            {
                UIManager.Instance.GetWndIntance<WndWorldBoss>().Show(0, 2);
            }
            else
            {
                _worldBossModel.LastPersonBossId = 0;
            }
        }
    }

    private void ListenSceneChanged(object obj)
    {
        // Hides the battle-over window on every scene change.
        ViewManager.Get<WndWorldBossBattleOver>().IsVisible = false;
        // WalkToBossId is set by TryEnterWorldBoss before an entry request and is used only once a
        // world boss scene is reached. It is copied to a local and zeroed, so the walk runs once.
        if (_worldBossModel.WalkToBossId > 0 && _worldBossModel.IsInWorldBossBattleScene())
        {
            var bossId = _worldBossModel.WalkToBossId;
            // The walk runs from a timeout of 1 rather than at once. The local copy keeps the id
            // after the field is zeroed.
            Timer.StartTimeOut(1, (i) =>
            {
                WalkToWorldBoss(bossId);
            });
            _worldBossModel.WalkToBossId = 0;
        }

        // The VIP buy prompt for type 65 appears only in a normal world boss scene, with no reward
        // times left, and while CopyModel has not recorded that notice.
        if (_worldBossModel.IsInWorldBossNormalBattleScene() &&
                _worldBossModel.BossInfoHelper.LeftRewardTimes == 0 && 
                !ModelManager.Get<CopyModel>().HasNoticeCopyVipBuy(65))
        {
            var vipModel = ModelManager.Get<VIPModel>();
            var cfg = vipModel.GetVipBuyTimesCfg(65);
            var curr = vipModel.GetVipPrivilegesTimesByType(cfg.ID);
            var maxBuy = vipModel.GetAcitivityMaxVipBuyTime(65);
            // Prompts only while purchases remain. For example, maxBuy 3 with curr 1 leaves 2 and
            // shows the alert, while 3 and 3 shows nothing.
            if (maxBuy - curr > 0)
            {
                // The parameterless callback marks type 65 as noticed through CopyModel, which the
                // HasNoticeCopyVipBuy check above reads. The other callback opens the VIP buy
                // window with the config.
                ViewManager.Get<WndAlert>().Show(LanguageManager.GetWord(320006), LanguageManager.GetWord(1000040), LanguageManager.GetWord(1000041), () =>
                  {
                      ModelManager.Get<CopyModel>().NoticeCopyVipBuy(65);
                  }, (o) =>
                  {
                      UIManager.Instance.GetWndIntance<WndVipBuyActiveCount>().Show(cfg);
                  }, false, null, true, 10);
            }
        }
    }

    private void ListenSelfPlayerCreated(object obj)
    {
        // Requests both world and person boss info once the self player exists, then starts the
        // notice timer.
        _worldBossMsg.ReqWorlBossInfo();
        _worldBossMsg.ReqPersonBossInfo();

        _noticeTimer.Start();
    }

    private void ListenWorldBossInfoUpdate(object obj)
    {
        UpdateWorldBossRedPoint();
    }

    private void ListenVipInfoUpdate(object obj)
    {
        UpdateWorldBossRedPoint();
    }

    private void ListenBagUpdate(object obj)
    {
        UpdateWorldBossRedPoint();
    }

    private void ListenMonsterDead(object obj)
    {
        // Any monster death inside a world boss scene refreshes boss info from the server.
        if (_worldBossModel.IsInWorldBossBattleScene())
        {
            _worldBossMsg.ReqWorlBossInfo();
        }
    }

    public void TryEnterWorldBoss(uint npcId)
    {
        // Refused when the main role is dead. It is also refused outside both world and
        // inter-service boss scenes when SceneControl forbids transfer.
        if (RoleControl.MainRole.RoleBaseData.IsDead ||
            (!_worldBossModel.IsInWorldBossBattleScene() && !ModelManager.Get<InterServiceBossModel>().IsInInterServiceBossBattleScene()
             && !SceneControl.CanTransfer()))
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000382));
            return;
        }

        // The entry logic is wrapped in an action so it can run at once or later from the fight
        // confirmation below. An npcId with no boss info does nothing.
        Action action = () =>
        {
            var bossInfoVo = _worldBossModel.BossInfoHelper.GetBossInfoVo(npcId);
            if (bossInfoVo != null)
            {
                // For an abyss boss in a team, the player must confirm leaving, and the entry
                // request is sent only in the leave callback. In both branches WalkToBossId is set
                // only if the player level and world level meet the abyss limits; otherwise the
                // request goes out but no walk follows.
                if (bossInfoVo.BossType == EnumBossType.Abyss)
                {
                    // Read once when the action runs and reused inside the later leave callback.
                    var worldLv = ModelManager.Get<WorldLevelModel>().WorldLevel;
                    var teamModel = ModelManager.Get<TeamModel>();
                    if (teamModel.IsInTeam())
                    {
                        UIManager.Instance.GetWndIntance<WndAlert>().Show(string.Format(LanguageManager.GetError(820114)),
                            LanguageManager.GetWord(1000040), LanguageManager.GetWord(1000041), null, o1 =>
                            {
                                teamModel.ReqLeaveTeam(() =>
                                {
                                    _worldBossMsg.ReqEnterAbyssBoss(bossInfoVo.Id);
                                    if (RoleControl.SelfData._level >= bossInfoVo.AbyssBossConfig.playerlvllimit &&
                                        worldLv >= bossInfoVo.AbyssBossConfig.world_lv_limit)
                                    {
                                        _worldBossModel.WalkToBossId = bossInfoVo.Id;
                                        UIManager.Instance.HideWnd<WndWorldBoss>();
                                    }
                                });
                            }, true);
                    }
                    else
                    {
                        if (RoleControl.SelfData._level >= bossInfoVo.AbyssBossConfig.playerlvllimit &&
                            worldLv >= bossInfoVo.AbyssBossConfig.world_lv_limit)
                        {
                            _worldBossModel.WalkToBossId = bossInfoVo.Id;
                            UIManager.Instance.HideWnd<WndWorldBoss>();
                        }
                        _worldBossMsg.ReqEnterAbyssBoss(bossInfoVo.Id);
                    }
                    return;
                }

                if (bossInfoVo.BossType != EnumBossType.Person)
                {
                    // A home boss whose VipInfo[0] exceeds the VIP level ends here. Below VIP 4
                    // only error 820015 shows. Otherwise an alert offers paid entry at VipInfo[1],
                    // checked against OwnMoneyEx(1) before anything is sent.
                    if (bossInfoVo.BossType == EnumBossType.Home && ModelManager.Get<VIPModel>().vipLv < bossInfoVo.VipInfo[0])
                    {
                        if (ModelManager.Get<VIPModel>().vipLv < 4)
                        {
                            QuickTips.ShowErrorMsg(820015);
                        }
                        else
                        {
                            UIManager.Instance.GetWndIntance<WndAlert>().Show(
                                LanguageManager.GetError(820009, bossInfoVo.VipInfo[1],
                                                         ConfigManager.GetConfig<ConfigDungeonconfig>(bossInfoVo.BossConfig.dungeonid).Name),
                                LanguageManager.GetWord(1000040), LanguageManager.GetWord(1000041),
                                btn2Callback: o =>
                                {
                                    // With too little money, a second alert leads to recharge
                                    // instead of entry.
                                    if (ModelManager.Get<BagModel>().OwnMoneyEx(1) < bossInfoVo.VipInfo[1])
                                    {
                                        UIManager.Instance.GetWndIntance<WndAlert>().Show(LanguageManager.GetError(820004),
                                            LanguageManager.GetWord(1000040), LanguageManager.GetWord(1000041), btn2Callback: o1 =>
                                            {
                                                ViewManager.Get<WndMoneyChange>().Show(MoneyChangeTabIndex.Recharge, MoneyChangeType.Recharge);
                                            });
                                    }
                                    else
                                    {
                                        if (RoleControl.SelfData != null &&
                                            RoleControl.SelfData.dungonId == bossInfoVo.BossConfig.dungeonid)
                                        {
                                            WalkToWorldBoss(bossInfoVo.Id);
                                        }
                                        else
                                        {
                                            if (RoleControl.SelfData._level >= bossInfoVo.BossConfig.playerlvllimit)
                                            {
                                                _worldBossModel.WalkToBossId = bossInfoVo.Id;
                                            }
                                            // The paid path passes 1 as the second argument, and
                                            // the general path below passes 0.
                                            ModelManager.Get<WorldBossMsg>().ReqEnterWorldBoss(bossInfoVo.Id, 1);
                                        }
                                        UIManager.Instance.HideWnd<WndWorldBoss>();
                                    }
                                });
                        }
                        return;
                    }

                    var dungeonId = bossInfoVo.BossType == EnumBossType.Abyss
                        ? bossInfoVo.AbyssBossConfig.dungeonconfig
                        : bossInfoVo.BossConfig.dungeonid;
                    var playerlvllimit = bossInfoVo.BossType == EnumBossType.Abyss
                        ? bossInfoVo.AbyssBossConfig.playerlvllimit
                        : bossInfoVo.BossConfig.playerlvllimit;

                    // If the role is already in the boss's dungeon it walks straight there.
                    // Otherwise an entry request is sent, and WalkToBossId is set when the level
                    // limit is met so the walk happens after loading.
                    if (RoleControl.SelfData != null && RoleControl.SelfData.dungonId == dungeonId)
                    {
                        WalkToWorldBoss(bossInfoVo.Id);
                    }
                    else
                    {
                        if (RoleControl.SelfData != null && RoleControl.SelfData._level >= playerlvllimit)
                        {
                            _worldBossModel.WalkToBossId = bossInfoVo.Id;
                        }
                        ModelManager.Get<WorldBossMsg>().ReqEnterWorldBoss(bossInfoVo.Id,0);
                    }

                    // The boss window closes only when the level limit is met, so an under-level
                    // player keeps it open.
                    if (RoleControl.SelfData != null && RoleControl.SelfData._level >= playerlvllimit)
                    {
                        UIManager.Instance.HideWnd<WndWorldBoss>();
                    }
                }
                else
                {
                    //个人boss逻辑
                    if (RoleControl.SelfData._level < bossInfoVo.PersonBossConfig.playerlvllimit)
                    {
                        QuickTips.ShowMsg(LanguageManager.GetError(820104, bossInfoVo.PersonBossConfig.playerlvllimit));
                        return;
                    }

                    // Person bosses check player level first, then VIP level against VipInfo[0],
                    // each with its own tip before returning.
                    if (ModelManager.Get<VIPModel>().vipLv < bossInfoVo.VipInfo[0])
                    {
                        QuickTips.ShowMsg(LanguageManager.GetError(820101, bossInfoVo.VipInfo[0]));
                        return;
                    }

                    // Const 260102 is a comma list whose first two values go to the item tip, and
                    // const 260103 gives the item id. Entry proceeds only if the tip's callback
                    // returns that item id.
                    var arr = StringUtil.FormatStr2IntList(ConfigManager.GetConfig<ConfigConstconfig>(260102).ConstList, ',');
                    var itemId = (int)ConfigManager.GetConfig<ConfigConstconfig>(260103).ConstValue;

                    ViewManager.Get<WndUseItemTip>().Show(itemId, arr[0], arr[1], LanguageManager.GetWord(320102), LanguageManager.GetWord(320103), (i) =>
                        {
                            if (i == itemId)
                            {
                                var count = BagModel.NumOwn(itemId);
                                _worldBossModel.LastPersonBossId = npcId;
                                // The count sent is capped at arr[1]. For example, with arr[1] 5,
                                // owning 8 sends 5 and owning 3 sends 3.
                                _worldBossMsg.ReqEnterPersonBoss(npcId, count >= arr[1] ? arr[1] : count);
                                UIManager.Instance.HideWnd<WndWorldBoss>();
                            }
                        });
                }
            }
        };

        // In scenes flagged for exit checks, an ongoing fight changes the flow. Fighting a player
        // blocks entry with 820016, and fighting a monster asks for confirmation and runs the
        // action only on OK. With no fight target, the action runs at once below.
        if (SceneControl.IsInSceneExitCheckFightType)
        {
            RoleControl.FightTargetType fightType;
            ControlManager.Get<RoleControl>().GetFightingTargetType(out fightType);

            if (fightType != RoleControl.FightTargetType.none)
            {
                if (fightType == RoleControl.FightTargetType.player)
                {
                    QuickTips.ShowErrorMsg(820016);
                }
                else if (fightType == RoleControl.FightTargetType.monster)
                {
                    var info = StackConfirmInfo.Get();
                    info._content = LanguageManager.GetError(820017);
                    info._callbackOK = (id) =>
                        {
                            action();
                        };
                    WndStackConfirm.Show(info);
                }
                return;
            }
        }

        action();
    }

    public void WalkToWorldBoss(uint npcId)
    {
        WorldBossInfoVo bossInfoVo = _worldBossModel.BossInfoHelper.GetBossInfoVo(npcId);
        // The level check uses BossConfig for types other than person and abyss, and
        // AbyssBossConfig for abyss. Person bosses get no level check here.
        if (bossInfoVo.BossType != EnumBossType.Person && bossInfoVo.BossType != EnumBossType.Abyss &&
            RoleControl.SelfData._level < bossInfoVo.BossConfig.playerlvllimit)
        {
            QuickTips.ShowMsg(LanguageManager.GetError(820002, bossInfoVo.BossConfig.playerlvllimit, ConfigManager.GetConfig<ConfigDungeonconfig>(bossInfoVo.BossConfig.dungeonid).Name));
            return;
        }

        if (bossInfoVo.BossType == EnumBossType.Abyss &&
                RoleControl.SelfData._level < bossInfoVo.AbyssBossConfig.playerlvllimit)
        {
            QuickTips.ShowMsg(LanguageManager.GetError(820002, bossInfoVo.AbyssBossConfig.playerlvllimit, ConfigManager.GetConfig<ConfigDungeonconfig>(bossInfoVo.BossConfig.dungeonid).Name));
            return;
        }

        // No reward times left only brings a warning; the walk still goes ahead.
        if (bossInfoVo.BossType == EnumBossType.Normal && _worldBossModel.BossInfoHelper.LeftRewardTimes == 0 || bossInfoVo.BossType == EnumBossType.Person && _worldBossModel.BossInfoHelper.LeftPersonRewardTimes == 0)
        {
            QuickTips.ShowErrorMsg(820013);
        }

        // Auto-fight is off during the path move and switches to on-hook fighting only when the
        // move reports arrival. Any other result leaves it off.
        ControlManager.Get<RoleControl>().SetAutoFight(AUTO_FIGHT.NO_AUTO_FIGHT, false);
        RoleControl.MainRole.Path2DstPos(bossInfoVo.NpcPos,
            (u, result) =>
            {
                if (result == MoveResult.isArrived)
                {
                    ControlManager.Get<RoleControl>().SetAutoFight(AUTO_FIGHT.ON_HOOK_FIGHT, false);
                }
            });
    }

    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
        // Stops the notice timer. ListenSelfPlayerCreated starts it again for the next role.
        _noticeTimer.Stop();
    }
}
