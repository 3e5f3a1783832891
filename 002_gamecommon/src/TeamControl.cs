/*
 * Counts cooperative activities done while following a team captain. When one activity's count
 * reaches its configured total, it prompts the player to add that captain as a friend. Init
 * subscribes to self-creation, PVP-finish, team-info, team-state, target and cross-server events.
 * OnSelfCreate registers callbacks on two scene-player counters and reads the wait time. Team
 * events also arm a countdown: while beginCheck is set, Update accumulates time and, after
 * waitTime seconds, clears the flag and calls TryToCrossServer. A change or loss of captain resets
 * all counters.
 */
using game_common.net_msg;
using System.Collections.Generic;
using UnityEngine;
using ProtoBuf.Net;

public class TeamControl : ControlBase
{
    /// <summary>
    /// Counter measured against a total read from a const config entry; a total of zero or less
    /// never finishes.
    /// </summary>
    class ActivityNumInfo
    {
        private int finishNum;
        private int totalNum;

        public ActivityNumInfo(int id)
        {
            ConfigConstconfig config = ConfigManager.GetConfig<ConfigConstconfig>(id);
            totalNum = (int)config.ConstValue;
            finishNum = 0;
        }

        public bool isFinish
        {
            get
            {
                // Example: with a total of 3, the third Add makes finishNum 3, and this becomes
                // true.
                return totalNum > 0 && finishNum >= totalNum;
            }
        }

        public void Add()
        {
            finishNum++;
        }

        public void Reset()
        {
            finishNum = 0;
        }
    }

    const int PVP = 1;
    const int CacheGhost = 2;
    const int Demon = 3;

    /// <summary>
    /// Keyed by PVP, CacheGhost and Demon. InitDic fills all three, so AddActivityNum's indexer
    /// finds every type it is called with.
    /// </summary>
    private Dictionary<int, ActivityNumInfo> _activityNumDic = new Dictionary<int, ActivityNumInfo>();

    private TeamModel _model;

    /// <summary>
    /// Captain recorded at the last team update, or 0 when not in a team; the counters belong to
    /// this captain.
    /// </summary>
    private uint _lastCaptainId;
    private int _levelLimit;

    public override void Init()
    {
        base.Init();

        //addon战斗系统已经启动
        EventManager.Regist(EventEnum.selfPlayerCreated, OnSelfCreate);

        EventManager.Regist(EventEnum.OnSyncPvpFinish, OnSyncFinish);
        EventManager.Regist(EventEnum.OnSelfTeamInfoUpdate, OnTeamInfoChange);
        EventManager.Regist(EventEnum.OnPersonTeamStateChange, OnTeamStateChange);
        EventManager.Regist(EventEnum.OnTeamTargetInfoUpdate, CheckTeam);
        EventManager.Regist(EventEnum.OnInCrossServer, OnCrossServer);

        _model = ModelManager.Get<TeamModel>();
        // Players above this level earn no counts in AddActivityNum.
        _levelLimit = (int)ConfigManager.GetConfig<ConfigConstconfig>(504).ConstValue;

        InitDic();
    }

    private void InitDic()
    {
        _activityNumDic.Clear();
        _activityNumDic.Add(PVP, new ActivityNumInfo(503));
        _activityNumDic.Add(CacheGhost, new ActivityNumInfo(501));
        _activityNumDic.Add(Demon, new ActivityNumInfo(502));
    }

    private void OnSelfCreate(object obj)
    {
        //其它地点初始化数据没这么快
        var roleModel = ModelManager.Get<RoleModel>();
        // Registered only once the self player exists, since the watched fields belong to its
        // scene player.
        roleModel.SelfScenePlayer.player.RegisterFieldUpdateCallBack("demon_number", OnDemonChange);
        roleModel.SelfScenePlayer.player.RegisterFieldUpdateCallBack("daily_catchghost_ring", OnCacheGhost);

        // Compared in Update against the summed Time.deltaTime, so it is in seconds.
        waitTime = (int)ConfigManager.GetConfig<ConfigConstconfig>(120001).ConstValue;
    }

    private void OnSyncFinish(object obj)
    {
        AddActivityNum(PVP);
    }

    private void OnTeamInfoChange(object obj)
    {
        if (!_model.IsInTeam())
        {
            if (_lastCaptainId != 0)
            {
                _lastCaptainId = 0;

                Clear();
            }
        }
        else
        {
            // A new captain resets the counters, so progress never carries from one captain to
            // another.
            if (_lastCaptainId != _model.GetCaptainId())
            {
                _lastCaptainId = _model.GetCaptainId();

                Clear();
            }

            // Each team update re-evaluates whether the countdown should run.
            CheckTeam(null);
        }
    }

    private void CheckTeam(object obj)
    {
        var roleModel = RoleControl.MainRole;

        if (_model.IsInTeam())
        {
            // Arms the countdown when the auto-cross conditions hold; otherwise it disarms the
            // countdown and zeroes the elapsed time.
            bool beginCheck = CheckTeamAutoCross();
            if(beginCheck)
            {
                this.beginCheck = true;
            }
            else
            {
                this.beginCheck = false;
                _time = 0;
            }
        }
    }

    /// <summary>
    /// True only for the captain of a matching team with auto-cross on, outside intermodal test and
    /// cross server, with no member away, fewer than three non-partner members, and a target
    /// activity whose showInCrossServer is nonzero.
    /// </summary>
    private bool CheckTeamAutoCross()
    {
        //跨服内验证
        if(GamePlatform.IsIntermodalTest())
        {
            return false;
        }

        if (!_model.IsCaptain)
        {
            return false;
        }

        if (!_model.teamTargetInfo.isMatching)
        {
            return false;
        }

        if (!TeamModel.lastAutoCrossState)
        {
            return false;
        }

        if (RoleControl.SelfData == null || RoleControl.SelfData.SyncData == null || RoleControl.SelfData.isInCrossServer)
        {
            return false;
        }

        if (_model.GetLeaveTeamNum() > 0)
        {
            return false;
        }

        if (_model.GetTeamCountWithoutPartner() >= 3)
        {
            return false;
        }

        ConfigActivity config = ConfigManager.GetConfig<ConfigActivity>(_model.teamTargetInfo.targetId);
        if (config == null || config.showInCrossServer == 0)
        {
            return false;
        }

        return true;
    }

    private void OnTeamStateChange(object obj)
    {
        var roleModel = RoleControl.MainRole;
        // Unlike CheckTeam, this arms the countdown without requiring captaincy. Otherwise it
        // disarms only when the player is not in a team, and leaves the countdown unchanged in
        // other cases.
        if (RoleControl.SelfData != null && RoleControl.SelfData.SyncData != null
            && _model.IsTeamMatching() && TeamModel.lastAutoCrossState && !RoleControl.SelfData.isInCrossServer && !GamePlatform.IsIntermodalTest())
        {
            this.beginCheck = true;
        }
        else if(_model.IsNotInTeam())
        {
            this.beginCheck = false;
            _time = 0;
        }
    }

    //加入了跨服
    private void OnCrossServer(object obj)
    {
        // Entering a cross server, or missing sync data, stops the countdown.
        if (RoleControl.SelfData == null || RoleControl.SelfData.SyncData == null || RoleControl.SelfData.isInCrossServer)
        {
            this.beginCheck = false;
            _time = 0;
        }
    }

    #region 添加能够添加友好度的活动处理

    private void OnCacheGhost()
    {
        var roleModel = ModelManager.Get<RoleModel>();
        // An update that leaves the counter at zero adds nothing.
        if (roleModel.SelfScenePlayer.player.daily_catchghost_ring == 0)
        {
            return;
        }

        AddActivityNum(CacheGhost);
    }

    private void OnDemonChange()
    {
        var roleModel = ModelManager.Get<RoleModel>();
        if (roleModel.SelfScenePlayer.player.demon_number == 0)
        {
            return;
        }

        AddActivityNum(Demon);
    }

    private void AddActivityNum(int type)
    {
        // Counts only for a non-captain in a team whose recorded captain is someone else, whose
        // level is at or below the cap, and who is not already friends with that captain.
        if (_model == null || _lastCaptainId == RoleModel.PlayerId || _model.IsNotInTeam() || _model.IsCaptain)
        {
            return;
        }

        if (RoleControl.SelfData == null || RoleControl.SelfData.SyncData == null 
            || RoleControl.SelfData.SyncData.player == null)
        {
            return;
        }

        if(RoleControl.SelfData.SyncData.player.level > _levelLimit)
        {
            return;
        }
        var type2 = ModelManager.Get<FriendModel>().friendItemInfoList.GetFriendTypeById(_lastCaptainId);
        if (type2 == FriendType.Friend)
        {
            return;
        }

        // Example: with a total of 3, the third qualifying activity shows the prompt, and Reset
        // starts the count over at 0.
        ActivityNumInfo info = _activityNumDic[type];
        info.Add();

        if (info.isFinish)
        {
            DoAddFriend();
            info.Reset();
        }
    }

    private void DoAddFriend()
    {
        // Confirming sends a friend request to the remembered captain; cancel has no action.
        WndCommonConfirm wnd = UIManager.Instance.ShowWnd<WndCommonConfirm>();
        wnd.SetInfo(LanguageManager.GetWord(1000042), LanguageManager.GetWord(8023),
            () =>
            {//发请求
                ModelManager.Get<FriendModel>().AddFriendRequest(_lastCaptainId);
            },
            null,
            0, 0, ConfirmTickType.Cancel);
    }
    #endregion

    private void Clear()
    {
        var iter = _activityNumDic.GetEnumerator();
        while (iter.MoveNext())
        {
            iter.Current.Value.Reset();
        }
    }

    //战斗或者战斗结束发起组队并不会马上跳转
    public void ResetWaitingTime()
    {
        // Zeroes the elapsed time without touching beginCheck.
        _time = 0;
    }

    public void TryToCrossServer()
    {
        // In a battle scene, this only zeroes the timer and returns.
        if (SceneControl.IsInBattleScene)
        {
            ResetWaitingTime();
            return;
        }

        GamePlatform.IsIntermodalTest();
    }

    private float _time;
    private int waitTime;
    private bool beginCheck;

    public override void Update()
    {
        base.Update();

        if (beginCheck)
        {
            // With waitTime 5, the check fires on the first frame where the sum reaches 5. It then
            // stays off until an event re-arms it.
            _time += Time.deltaTime;
            if (_time >= waitTime)
            {
                _time = 0;
                beginCheck = false;

                TryToCrossServer();
            }
        }
    }
}
