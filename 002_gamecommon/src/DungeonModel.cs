/*
 * Client-side dungeon logic: it sends join, leave, roll and raid requests through NetManager, and
 * Init subscribes server replies with MsgRouter so they can be turned into EventManager events for
 * the UI. When a dungeon ends, OnMsgPassDungeonResult filters out certain scenes, dungeon types
 * and team-fight configs. It then hands off to PlayDungonEffect, which loads the exit delays and
 * shows a victory effect or a failure window on chained timers. Finally it runs a callback or
 * ToRequestLeaveDungeon, which calls RequestLeaveCopy after a delay. The timerId field is shared
 * by the delayed leave, RequestLeaveCopy and RemoveTimer, so any pending delayed leave is
 * cancelled before a new one or an immediate leave. raidInfo caches the latest raid data for
 * IsDungeonCopyCanClear.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using BRIBETEC.Base.Utils;
using ProtoBuf;
using ProtoBuf.Net;
using game_common.net_msg;

public class DungeonModel : ModelBase
{
    /// <summary>
    /// Latest MsgRaidInfo pushed by the server; null until the first one arrives, and
    /// IsDungeonCopyCanClear treats null as having no raid entries.
    /// </summary>
    public MsgRaidInfo raidInfo;
    /// <summary>
    /// These five delays are in seconds; InitDelayTime overwrites them from the dungeon's
    /// ExitConfig or from constant configs.
    /// </summary>
    private float windCommDelay = 2.5f;//胜利退出副本延时
    private float loseCommDelay = 2.5f;//失败退出副本延时
    private float toShowEffectDelay = 1.5f;//延迟时间过后特效开始播放
    private float ShowEffectTime = 3.5f;//胜利后播放特效持续时间
    private float endEffectTimeToExit = 0.5f;//胜利后播放特效持续时间
    /// <summary>
    /// Countdown timer started by InitTimer; -1 means none is registered.
    /// </summary>
    private int _timerId = -1;
    /// <summary>
    /// Set once the constant-config fallback has been loaded, so later dungeons without ExitConfig
    /// keep those values instead of rereading them. It is cleared whenever a dungeon supplies its
    /// own ExitConfig, so the fallback is read again next time.
    /// </summary>
    private bool isInitDeyTime = false;
    /// <summary>
    /// Pending delayed leave scheduled by ToRequestLeaveDungeon; 0 means none. Lambda parameters
    /// named timerId in this class shadow it.
    /// </summary>
    private int timerId = 0;
    /// <summary>
    /// Seconds left in the InitTimer countdown text.
    /// </summary>
    int count = 300;
    
    public int CurDungeonId
    {
        get
        {
            // Returns 0 while self data is not available, the same id that GetDungeonType maps to
            // Error.
            if (RoleControl.SelfData == null) return 0;
            return RoleControl.SelfData.dungonId;
        }
    }

    public int LastDungeonId
    {
        get
        {
            if (RoleControl.SelfData == null) return 0;
            return RoleControl.SelfData.lastDungonId;
        }
    }

    public override void Init()
    {
        base.Init();

        // Field callbacks need the self player to exist, so they are attached when
        // selfPlayerCreated fires.
        EventManager.Regist(EventEnum.selfPlayerCreated, OnSelfCreate);
        MsgRouter.instance.AddMsgListener<MsgRequestJoinDungeonResult>(OnMsgRequestJoinDungeonResult);
        MsgRouter.instance.AddMsgListener<MsgPassDungeonResult>(OnMsgPassDungeonResult);
        MsgRouter.instance.AddMsgListener<MsgResponseDungeonScore>(MsgResponseDungeonScoreHander);//自定义结算，分数
        MsgRouter.instance.AddMsgListener<MsgBrocastStartRoll>(MsgBrocastStartRollHander);
        MsgRouter.instance.AddMsgListener<MsgBrocastRollPoint>(MsgBrocastRollPointHander);
        MsgRouter.instance.AddMsgListener<MsgBrocastStartNewRoll>(MsgBrocastStartNewRoll);
        MsgRouter.instance.AddMsgListener<MsgResponseNewRoll>(MsgResponseNewRoll);
        MsgRouter.instance.AddMsgListener<MsgRaidInfo>(OnMsgRaidInfo);
    }

    void OnSelfCreate(object obj)
    {
        var roleModel = ModelManager.Get<RoleModel>();
        // A change to either daily ring field raises OnDailyTaskClear with no payload.
        roleModel.SelfScenePlayer.player.RegisterFieldUpdateCallBack("daily_guild_reward_ring", DailyTaskCountUpdate);
        roleModel.SelfScenePlayer.player.RegisterFieldUpdateCallBack("daily_catchghost_ring", DailyTaskCountUpdate);
    }
    

    void DailyTaskCountUpdate()
    {
        EventManager.Send(EventEnum.OnDailyTaskClear, null);
    }

    /// <summary>
    /// Id 0 and ids with no dungeon config both yield DungeonType.Error, and only the latter is
    /// logged; otherwise the config's integer type is cast directly.
    /// </summary>
    public static DungeonType GetDungeonType(int copyId)
    {
        if (copyId == 0)
            return DungeonType.Error;    
        ConfigDungeonconfig config = ConfigManager.GetConfig<ConfigDungeonconfig>(copyId);
        if (config == null)
        {
            Log.LogError("副本配置数据有问题 id=" + copyId);
            return DungeonType.Error;
        }

        return (DungeonType)config.DungeonType;
    }

    public void RequestEnterCopy(int dungeonId)
    {
        // An id of 0 is only logged; the request is still sent.
        if (dungeonId == 0)
            Log.LogError("进入副本ID为：0");

        MsgRequestJoinDungeon msgRequestJoinDungeon = new MsgRequestJoinDungeon();
        msgRequestJoinDungeon.dungeonid = dungeonId;
        NetManager.SendMsg(msgRequestJoinDungeon);
    }

    /// <summary>
    /// A pending delayed leave is cancelled first, even when this call ends up sending nothing.
    /// Unless isForce is set, scenes rejected by CheckCanSendExitCopy return early. The operator
    /// ban check can then require confirmation, sending on confirm, or forbid leaving with only a
    /// tip. isForce skips both checks and sends at once.
    /// </summary>
    public void RequestLeaveCopy(bool isForce = false)
    {
        if(timerId != 0)
        {
            TimerManager.UnRegist(timerId);
            timerId = 0;
        }
        if (!isForce)
        {
            if (!CheckCanSendExitCopy())
                return;
        }
        BanType baneType = BanOperatorManager.CheckOperator(BanOperator.LeaveCopy);
        Action call = () =>
        {
            MsgRequestLeaveDungeon msg = new MsgRequestLeaveDungeon();
            NetManager.SendMsg(msg);
        };
        if (!isForce && baneType == BanType.Confirm)
        {
            WndCommonConfirm.ShowConfirm(
                LanguageManager.GetWord(1000042), LanguageManager.GetError(460119), call);//"是否离开当前副本" "提前结束副本将无法获得爵印\n是否离开当前副本"
        }
        else if (!isForce && baneType == BanType.Forbid)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000074));//"无法离开当前副本。"
        }
        else
        {
            call();
        }
    }

    void OnMsgRequestJoinDungeonResult(Msg msg, BaseConnector connector)
    {
        MsgRequestJoinDungeonResult bag = msg as MsgRequestJoinDungeonResult;
        // Result 0 is success and shows nothing; 4 shows the entry-limit text, and any other
        // nonzero value shows a generic failure text.
        if (bag.result != 0)
        {
            if (4 == bag.result)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000570));//进入副本次数上限
            }
            else
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000571));//传递失败
            }
        }
    }

    void MsgResponseDungeonScoreHander(Msg msg, BaseConnector connect)
    {
        MsgResponseDungeonScore request = msg as MsgResponseDungeonScore;
        EventManager.Send(EventEnum.OnDungeSoreChange, request.score);
    }

    public void RequestJoinNpcDungeon(uint npcuid, uint dungeonuid)
    {
        MsgRequestJoinNpcDungeon request = new MsgRequestJoinNpcDungeon();
        request.npc_uid = npcuid;
        request.dungeon_uid = dungeonuid;
        NetManager.SendMsg(request);
    }

        /// <summary>
        /// 延迟时间配置
        /// </summary>
        /// <param name="dungeonid"></param>
    void InitDelayTime(int dungeonid)
    {
        var v = ConfigManager.GetConfig<ConfigDungeonconfig>(dungeonid);
        if (v == null || v.ExitConfig == null || v.ExitConfig.Count < 5)
        {
            if (!isInitDeyTime)
            {
                isInitDeyTime = true;
                ConfigConstconfig constCfg = ConfigManager.GetConfig<ConfigConstconfig>(2);
                if(constCfg != null)
                    windCommDelay = (float)constCfg.ConstValue;
                constCfg = ConfigManager.GetConfig<ConfigConstconfig>(90);
                if (constCfg != null)
                    toShowEffectDelay = (float)constCfg.ConstValue;
                constCfg = ConfigManager.GetConfig<ConfigConstconfig>(91);
                if (constCfg != null)
                    ShowEffectTime = (float)constCfg.ConstValue;
                constCfg = ConfigManager.GetConfig<ConfigConstconfig>(92);
                if (constCfg != null)
                    endEffectTimeToExit = (float)constCfg.ConstValue;
            }
        }
        else
        {
            isInitDeyTime = false;
            windCommDelay = v.ExitConfig[0];
            loseCommDelay = v.ExitConfig[1];
            toShowEffectDelay = v.ExitConfig[2];
            ShowEffectTime = v.ExitConfig[3];
            endEffectTimeToExit = v.ExitConfig[4];
        }
    }

    /// <summary>
    /// Takes an object so it can serve as the onSceneDispose handler. It cancels both the countdown
    /// and the delayed leave, then unregisters itself.
    /// </summary>
    void RemoveTimer(object obj)
    {
        if (_timerId != -1)
        {
            TimerManager.UnRegist(_timerId);
            _timerId = -1;
        }
        if(timerId != 0)
        {
            TimerManager.UnRegist(timerId);
            timerId = 0;
        }
        EventManager.UnRegist(EventEnum.onSceneDispose, RemoveTimer);
    }

    void InitTimer(bool isSuc)
    {
        // Float delays are truncated, so 2.5 s becomes a countdown from 2.
        count = isSuc ? (int)windCommDelay : (int)loseCommDelay;

        // Each tick shows count in the win or lose text above the main role, then decrements it. A
        // tick that finds count already at 0 calls RemoveTimer, which stops this timer and any
        // pending leave. windCommDelay is passed here even for a failure.
        _timerId = TimerManager.Regist(1, (id) =>
        {
            if (RoleControl.MainRole != null)
            {
                string[] str = new string[2] { ResUrlDefine.PIAO_JINBI, string.Format(isSuc ? LanguageManager.GetWord(1000572) : LanguageManager.GetWord(1000573), count) };
                EventManager.Send(EventEnum.onCharDescShow, new object[] { RoleControl.MainRole, str, 705, 2 });
            }
            if (count > 0)
            {
                count--;
            }
            else
            {
                RemoveTimer(null);
            }
        }, (int)windCommDelay);
        // Leaving the scene cancels the countdown; RemoveTimer unregisters this handler again.
        EventManager.Regist(EventEnum.onSceneDispose, RemoveTimer);
    }

    /// <summary>
    /// Does nothing in the scene rejected by CheckPlayerDungonEffect. For a dungeon with no config,
    /// with showEffect off, or when the player is an observer, it only runs the callback or
    /// schedules a leave. Otherwise, after toShowEffectDelay it shows the win effect or the fail
    /// window, and ShowEffectTime later it runs the callback or a leave delayed by
    /// endEffectTimeToExit. With the default delays on a win, the effect starts at 1.5 s, hides at
    /// 5 s, and the leave fires at 5.5 s.
    /// </summary>
    public void PlayDungonEffect(int dungeonid, bool isSucess, Action callBack = null, bool isDungeon = true)
    {
        // 检测玩家是否可以播放通关方式
        if (!CheckPlayerDungonEffect())
        {
            return;
        }
        
        InitDelayTime(dungeonid);
        if (isDungeon)
        {
            if (SceneControl.IsInSuitCopyLv70 || SceneControl.IsInSuitCopyLv80)
            {
                // Removing first keeps an earlier countdown and its scene-dispose registration
                // from running alongside the new one.
                RemoveTimer(null);
                InitTimer(isSucess);
            }
            ConfigDungeonconfig conf = ConfigManager.GetConfig<ConfigDungeonconfig>(dungeonid);
            if (conf == null || !conf.showEffect || (RoleControl.SelfData != null && RoleControl.SelfData.IsObserver))
            {
                if (callBack != null)
                {
                    callBack();
                }
                else
                {
                    // Without a callback, leaving the dungeon is the default end action.
                    ToRequestLeaveDungeon(isSucess ? windCommDelay : loseCommDelay);
                }
                return;
            }
        }
        Log.LogNormal( string.Format("[{0}]s后，播放特效", toShowEffectDelay));
        // Calls with isDungeon false skip the config check and always reach this effect path.
        TimerManager.Regist(toShowEffectDelay, (timerId) =>
        {
            string res = "";
            if (isSucess)
            {
                res = "sfx/prefabs/ui_zhandoushengli_01";
                Log.LogNormal(string.Format("播放特效[{0}]s后 退出副本", ShowEffectTime));
                // This timer, counted from the effect request and not from its load, drives hiding
                // the effect window and the follow-up.
                TimerManager.Regist(ShowEffectTime, (index) =>
                {
                    UIManager.Instance.HideWnd<WndEffect>();
                    if (callBack != null)
                    {
                        callBack();
                    }
                    else
                    {
                        Log.LogNormal(string.Format("结算完[{0}]s后 退出副本", endEffectTimeToExit));
                        ToRequestLeaveDungeon(endEffectTimeToExit);
                    }
                }, 1);
                Log.LogNormal("showEffect");
                // Once the effect object is ready, the window's stored callback is cleared, and
                // the object is destroyed ShowEffectTime later.
                UIManager.Instance.GetWndIntance<WndEffect>().ShowEffect(res, (go)=>
                                    {
                                        UIManager.Instance.GetWndIntance<WndEffect>().ClearShowEffectdBack();
                                        TimerManager.Regist(ShowEffectTime, (index) =>
                                        {
                                            UnityEngine.GameObject.Destroy(go);
                                        }, 1);
                                    });
            }
            else
            {
                UIManager.Instance.ShowWnd<WndDungonFail>();
                Log.LogNormal(string.Format("播放特效[{0}]s后 退出副本", ShowEffectTime));
                TimerManager.Regist(ShowEffectTime, (index) =>
                {
                    if (callBack != null)
                    {
                        // The fail window is hidden here only when a callback is given; on the
                        // default leave path it stays open.
                        UIManager.Instance.HideWnd<WndDungonFail>();
                        callBack();
                    }
                    else
                    {
                        Log.LogNormal(string.Format("结算完[{0}]s后 退出副本", endEffectTimeToExit));
                        ToRequestLeaveDungeon(endEffectTimeToExit);
                    }
                }, 1);
            }

        }, 1);
    }

    /// <summary>
    /// True when the dungeon's configured type is 25, 32 or 30. Unknown dungeon ids return false,
    /// so they still get normal handling.
    /// </summary>
    bool SkipPassDungeonResult(int dungeonId)
    {
        int[] neglectDungeonType = new int[3] { 25, 32, 30 };

        ConfigDungeonconfig cfgDungeon = ConfigManager.GetConfig<ConfigDungeonconfig>(dungeonId);

        if (cfgDungeon == null)
        {
            return false;
        }

        for (int i = 0; i < neglectDungeonType.Length; i++)
        {
            if (neglectDungeonType[i] == cfgDungeon.DungeonType) { return true; }
        }

        return false;
    }

    void OnMsgPassDungeonResult(Msg msg, BaseConnector connector)
    {
        if (SceneControl.CurScene.SceneId == 212)//学院内游历副本完成，不播特效
        {
            return;
        }
        MsgPassDungeonResult bag = msg as MsgPassDungeonResult;

        if (SkipPassDungeonResult(bag.dungeonid))
        {
            return;
        }

         // Dungeons that also have a team-fight config get only the sound, with no settlement
         // effect.
         var gvgCfg = ConfigManager.GetConfig<ConfigTeamfightconfig>(bag.dungeonid);

         // Result 0 counts as a pass, playing sound 301 and taking the victory path; any other
         // value plays 302 and takes the failure path.
         if (bag.result == 0)
         {
             EventManager.Send(EventEnum.PlaySound, 301);
             if (gvgCfg != null)
                return;
         }
         else
         {
             EventManager.Send(EventEnum.PlaySound, 302);	
             if (gvgCfg != null)
                return;
         }
        //结算特效播放
        PlayDungonEffect(bag.dungeonid, bag.result == 0);
    }

    /// <summary>
    /// 检测玩家是否可以播放通关方式
    /// </summary>
    /// <returns>false为玩家不可以播放当前副本通关方式，否则为玩家可以播放当前副本通关方式</returns>
    bool CheckPlayerDungonEffect()
    {
        // 如果当前为恶魔塔战斗场景不允许播放当前副本通关方式
        if (SceneControl.CurScene.SceneId == SceneConst.Scene_Demon_Tower_Fight)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Leaving is blocked in the trial and demon tower scenes, scenes 212 and 220, the soul tower
    /// and the personal boss battle scene. RequestLeaveCopy consults this unless forced, and
    /// ToRequestLeaveDungeon always does.
    /// </summary>
    bool CheckCanSendExitCopy()
    {
        if (SceneControl.CurScene.SceneId == SceneConst.Trial_Fight_Map_Id ||
            SceneControl.CurScene.SceneId == SceneConst.Trial_Ready_Map_Id)
        {
            return false;
        }
        if (SceneControl.CurScene.SceneId == SceneConst.Scene_Demon_Tower_Ready ||
            SceneControl.CurScene.SceneId == SceneConst.Scene_Demon_Tower_Fight)
        {
            return false;
        }
        //学院内游历副本不能发送退出副本协议
        if (SceneControl.CurScene.SceneId == 212)
        {
            return false;
        }
        if (SceneControl.CurScene.SceneId == 220)
        {
            return false;
        }
        if (ModelManager.Get<DungeonGradientRewardModel>().IsInSoulTower())
        {
            return false;
        }
        //魂兵塔个人战没有消息退出副本
        if (ModelManager.Get<WorldBossModel>().IsInPersonBossBattleScene(0))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Replaces any pending delayed leave. Where leaving is blocked nothing new is scheduled, but a
    /// previously pending leave is still cancelled.
    /// </summary>
    public void ToRequestLeaveDungeon(float timeDey = 2.5f)
    {
        if (timerId != 0)
        {
            TimerManager.UnRegist(timerId);
            timerId = 0;
        }
        if (CheckCanSendExitCopy())
        {
            timerId = TimerManager.Regist(timeDey, CheckStoryState, 1);//玩家经验升级有个界面显示，延时退出副本
        }
    }

    /// <summary>
    /// Runs as the timer callback and calls RequestLeaveCopy without isForce, so the scene and ban
    /// checks apply again when it fires.
    /// </summary>
    private void CheckStoryState(int timerId)
    {    
        RequestLeaveCopy();
    }

    void MsgBrocastStartRollHander(Msg msg, BaseConnector connect)
    {
        MsgBrocastStartRoll request = msg as MsgBrocastStartRoll;
        EventManager.Send(EventEnum.OnReceiveRollItemWithUID, request);
    }

    public void RequestRoll(string roll_uid, int type)
    {
        MsgRequestRoll msg = new MsgRequestRoll();
        msg.roll_uid = roll_uid;
        msg.roll_type = type;
        NetManager.SendMsg(msg);
    }

    /// <summary>
    /// Each roll entry becomes a PlayerRollInfo, in order, with a nonzero status passed as true;
    /// the whole list goes out in one event.
    /// </summary>
    void MsgBrocastRollPointHander(Msg msg, BaseConnector connect)
    {
        MsgBrocastRollPoint request = msg as MsgBrocastRollPoint;
        List<RollPoint> rolls = request.roll_list;
        List<PlayerRollInfo> mergedRoll = new List<PlayerRollInfo>();
        for (int i = 0, max = rolls.Count; i < max; ++i)
        {
            mergedRoll.Add(WndSecretAreaRollView.GetInfo(rolls[i].player_id, rolls[i].point, rolls[i].status != 0));
        }
        EventManager.Send(EventEnum.OnReceiveRollDice, mergedRoll);
    }

    public void RequestTransferNpc(int npcid)
    {
        MsgRequestTransfer msg = new MsgRequestTransfer();
        msg.npc_id = npcid;
        NetManager.SendMsg(msg);
    }

    void MsgBrocastStartNewRoll(Msg msg, BaseConnector connect)
    {
        MsgBrocastStartNewRoll request = msg as MsgBrocastStartNewRoll;
        List<NewRollInfo> rolls = request.roll_list;
        List<MultiRollData> mergedRoll = new List<MultiRollData>();
        for (int i = 0, max = rolls.Count; i < max; ++i)
        {
            // Each roll's uid and item id are formatted in order; the list is sent as one event.
            mergedRoll.Add(WndMultiRollView.FormatInfo(rolls[i].roll_uid, rolls[i].item_id));
        }
        EventManager.Send(EventEnum.OnReceiveMultiRollData, mergedRoll);
    }

    public void MsgRequestNewRoll(string uid, MultiRollType type)
    {
        MsgRequestNewRoll msg = new MsgRequestNewRoll();
        msg.roll_uid = uid;
        msg.roll_type = (int)type;
        NetManager.SendMsg(msg);
    }

    void MsgResponseNewRoll(Msg msg, BaseConnector connect)
    {
        MsgResponseNewRoll request = msg as MsgResponseNewRoll;
        EventManager.Send(EventEnum.OnMultiRollRolled, new object[] {request.roll_uid, request.point});
    }

    /// <summary>
    /// Feeds a locally built broadcast of five rolls straight into the handler, without the
    /// network; TestReceiveRoll does the same for one result with point 10.
    /// </summary>
    public void TestRoll()
    {
        MsgBrocastStartNewRoll test = new MsgBrocastStartNewRoll();
        List<NewRollInfo> rolls = new List<NewRollInfo>();
        rolls.Add(new NewRollInfo()
        {
            roll_uid = "1",
            item_id = 3210701
        });
        rolls.Add(new NewRollInfo()
        {
            roll_uid = "2",
            item_id = 3210702
        });
        rolls.Add(new NewRollInfo()
        {
            roll_uid = "3",
            item_id = 3210703
        });
        rolls.Add(new NewRollInfo()
        {
            roll_uid = "4",
            item_id = 3210704
        });
        rolls.Add(new NewRollInfo()
        {
            roll_uid = "5",
            item_id = 3210705
        });
        test.roll_list = rolls;
        MsgBrocastStartNewRoll(test, null);
    }

    public void TestReceiveRoll(string uid)
    {
        MsgResponseNewRoll test = new MsgResponseNewRoll();
        test.roll_uid = uid;
        test.point = 10;
        MsgResponseNewRoll(test, null);
    }

    //扫荡信息请求
    public void MsgRequestRaidInfo()
    {
        MsgRequestRaidInfo m = new MsgRequestRaidInfo();
        NetManager.SendMsg(m);
    }

    /// <summary>
    /// Checks the level and VIP requirements from this type's raid config, then sends one raid
    /// request per run. At or above FreeCleanOut level, a single request is sent at once and count
    /// is ignored. Otherwise an item-use tip asks for ClearCost[1] of item ClearCost[0], and each
    /// confirmation sends one request, recursing while the remaining count is above 0. For example,
    /// count 3 gives up to three confirmations, while count 0 or 1 gives one.
    /// </summary>
    public void SendToClearHandle(DungeonType dungeon_type, int floor = 0, int points = 0, int count = 0)
    {
        ConfigCleardungeon cleardungeoncfg = ConfigManager.GetConfig<ConfigCleardungeon>((int)dungeon_type);
        if (cleardungeoncfg == null)
        {
            QuickTips.ShowMsg("unknow cleardungeon type: " + (int)dungeon_type);
            return;
        }
        //检测角色等级
        if(cleardungeoncfg.ClearLv > ModelManager.Get<RoleModel>().SelfScenePlayer.player.level)
        {
            QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(660004), cleardungeoncfg.ClearLv));
            return;
        }
        //检测vip等级限制
        if(cleardungeoncfg.VipLimit > ModelManager.Get<VIPModel>().vipLv)
        {
            QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(660003), cleardungeoncfg.VipLimit));
            return;
        }
        int type = (int)dungeon_type;
        bool isFree = ModelManager.Get<RoleModel>().SelfScenePlayer.player.level >= cleardungeoncfg.FreeCleanOut;
        int itemid = cleardungeoncfg.ClearCost[0];
        int itemcost = cleardungeoncfg.ClearCost[1];
        // doReq captures the variable has, not its value. On the paid path it therefore sends the
        // value clamped below to at most itemcost, while the free path sends the full owned count.
        int has = BagModel.NumOwn(itemid);
        int curCount = count;
        Action doReq = ()=>
        {
            //玩家在扫荡多次时，突破了限制次数
            MsgRequestRaid(type, has, floor, points, 1);
            if (isFree) return;
            curCount--;
            if (curCount > 0)
                SendToClearHandle(dungeon_type, floor, points, curCount);
        };
        if (isFree)
        {
            doReq();
            return;
        }
        //弹窗buff扫荡缺失
        string needStr = string.Format(LanguageManager.GetWord(660001), itemcost);
        var cfg = ConfigManager.GetConfig<ConfigConstconfig>(650);
        int overflow = (int)cfg.ConstValue;
        string cannelStr = LanguageManager.GetWord(660002);
        has = has > itemcost ? itemcost : has;
        ViewManager.Get<WndUseItemTip>().Show(
            itemid, itemcost, overflow, needStr, cannelStr, (id)=> { doReq(); });
    }

    //扫荡请求
    public void MsgRequestRaid(int dungeon_type, int cost, int floor = 0, int points = 0, int count = 1)
    {
        MsgRequestRaid msg = new MsgRequestRaid();
        msg.dungeon_type = dungeon_type;
        msg.cost = cost;
        msg.floor = floor;
        msg.points = points;
        msg.times = count;//count 目前都是1
        NetManager.SendMsg(msg);
    }

    private void OnMsgRaidInfo(Msg m, BaseConnector connector)
    {
        MsgRaidInfo msg = m as MsgRaidInfo;
        raidInfo = msg;
        EventManager.Send(EventEnum.RaidInfoUpdate, raidInfo);
    }

    /// <summary>
    /// 副本是否有扫荡信息
    /// </summary>
    /// <param name="dungeonType"></param>
    /// <returns></returns>
    public bool IsDungeonCopyCanClear(DungeonType dungeonType)
    {
        bool isCanClear = false;
        switch (dungeonType)
        {
            case DungeonType.PVE:
            case DungeonType.Desert:
                if(raidInfo != null)
                {
                    for (int i = 0; i < raidInfo.raids.Count; i++)
                    {
                        if (raidInfo.raids[i].dungeon_type == (int)dungeonType)
                        {
                            isCanClear = true;
                            break;
                        }
                    }
                }
                break;
        }
        return isCanClear;
    }
}
