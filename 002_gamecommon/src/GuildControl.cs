/*
 * Reacts to guild-related game events: the "chuangong" exchange between two players, the bonfire
 * window during daily activity 57, the guild redpoint, and paged requests for the member list.
 * Init caches the GuildModel and then registers the handlers, which read that cached model.
 * BeginSend sets how many pages to fetch; Update then sends one page per frame and afterwards
 * starts a 60-second cooldown, exposed by IsInIntervals. A chuangong broadcast starts both
 * players' animation and a progress bar. When the bar finishes, its callback ends the animation,
 * offers a friend request and sends OnGuildChuangongEnd.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using game_common.net_msg;

public class GuildControl : ControlBase
{
    /// <summary>
    /// Cooldown length in seconds, counted down in Update with unscaled frame time.
    /// </summary>
    private const int GuildRefreshTime = 60;
    /// <summary>
    /// Members requested per page; BeginSend divides the total count by this.
    /// </summary>
    private const int GuildPageSize = 50;

    private GuildModel _model;
    /// <summary>
    /// refreshTime is the remaining cooldown, sendTimes the page count of the current batch, and
    /// page the last page sent. Update resets sendTimes and page when the batch ends.
    /// </summary>
    private float refreshTime;
    private int sendTimes;
    private int page;

    public override void Init()
    {
        base.Init();
        _model = ModelManager.Get<GuildModel>();

        InitEvent();
    }

    private void InitEvent()
    {
        EventManager.Regist(EventEnum.OnGuildChuangongStart, ListenGuildChuangongStart);
        EventManager.Regist(EventEnum.OnGuildChuangongExpUpdate, ListenGuildChuangongExpUpdate);
        EventManager.Regist(EventEnum.onSceneLoaded, ListenSceneChange);
        EventManager.Regist(EventEnum.OnActivitesOpen, ListenDailyActivityOpen);
        EventManager.Regist(EventEnum.OnActivitesClose, ListenDailyActivityClose);
        EventManager.Regist(EventEnum.OnGuildRedpointUpdate, ListenGuildRedpointUpdate);
        EventManager.Regist(EventEnum.firstLoadedScene, ListenSelfPlayerCreated);
        EventManager.Regist(EventEnum.OnSelfGuildDataUpdate, ListenGuildInfoUpdate);
    }

    private void ListenGuildInfoUpdate(object obj)
    {
        ModelManager.Get<SeasonRankModel>().CheckSeasonRankRedpoint();
    }

    private void ListenSelfPlayerCreated(object obj)
    {
        // On the first scene load, salary tasks and applications are requested only for players
        // already in a guild.
        if (_model.IsInGuildByGuildId())
        {
            _model.ReqGuildSalaryTask();
            _model.ReqGuildApplyData();
        }
    }

    private void ListenGuildRedpointUpdate(object obj)
    {
        // The redpoint shows if any of these holds: a salary task can be collected, a manager has
        // pending applications, or the guild boss redpoint is due. The event carries the name of
        // the window it belongs to.
        bool isShow = _model.SalaryHelper.HasGettableTask() || 
                    (_model.IsGuildManager && _model.guildApplyDataList != null && _model.guildApplyDataList.Count > 0)
                    || _model.ShouldGuildBossRedPointShow();
        EventManager.Send(isShow ? EventEnum.OnGuildRedpointChange : EventEnum.OnGuildRedpointHide, "WndGuild");
    }

    public bool CheckIsInGuild()
    {
        if(ModelManager.Get<GuildModel>().IsInGuildByGuildId() == false)
        {
            // When the player is not in a guild, accepting the confirm opens WndGuild, and the
            // method returns false so the caller stops.
            WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000042), LanguageManager.GetWord(1000512), () =>
            {
                ViewManager.Get<WndGuild>().IsVisible = true;
            }, null, 0, 0, ConfirmTickType.Cancel);
            return false;
        }
        return true;
    }

    public bool IsInIntervals
    {
        get { return refreshTime > 0f; }
    }

    public void BeginSend(int totalCount)
    {
        // For example, 120 members gives 120 / 50 = 2.4, rounded up to 3 pages. A total of 0 gives
        // 0 pages, so Update sends nothing and starts no cooldown.
        sendTimes = Mathf.CeilToInt(totalCount / (float)GuildPageSize);
        page = 0;
    }

    private void ListenGuildChuangongStart(object obj)
    {
        MsgBroadCastStartChuanGong msg = obj as MsgBroadCastStartChuanGong;

        _model.ChuangongLeftTime = msg.left_time;

        // The animation only starts while time is left, but the activity count below is updated
        // for every broadcast.
        if (_model.ChuangongLeftTime > 0) StartChuangongAnimation(msg.leader_id, msg.chuan_gong_id, 
            new Vector3(msg.postion_x, -33f, msg.postion_z),
            new Vector3(msg.chuan_gong_postion_x, -33f, msg.chuan_gong_postion_z));

        ModelManager.Get<DailyActivitesModel>().SetActivityCnt(ActivityCntId.GuildChuangong, msg.chuan_gong_cnt);

        // When the model reports that no further chuangong is possible, the activity is announced
        // as ended.
        if (!_model.CanGuildChuangong())
        {
            EventManager.Send(EventEnum.OnGuildActivityEnd, GuildActivityType.GuildChuanGong);
        }
    }

    private void ListenGuildChuangongExpUpdate(object obj)
    {
        MsgBroadCastChuanGongExp msg = obj as MsgBroadCastChuanGongExp;
        QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1000951), msg.exp));
    }

    private void ListenSceneChange(object obj)
    {
        // Runs on every scene load. The bonfire window and its NPC appear only in the guild scene
        // while activity 57 is running; anywhere else the window is hidden.
        if(SceneControl.IsInGuildScene && ModelManager.Get<DailyActivitesModel>().IsInActivityTime(57))
        {
            // 家族boss期间打开宗族篝火
            UIManager.Instance.ShowWnd<WndGuildBonfire>();
            EventManager.Send(EventEnum.OnTaskCreateNpc, GuildBossModel.NPC_GOUHUO);
        }
        else
        {
            UIManager.Instance.HideWnd<WndGuildBonfire>();
        }

        UIManager.Instance.GetWndIntance<WndGuildBoss>().IsVisible = SceneControl.IsInGuildBossScene;
    }

    private void ListenDailyActivityOpen(object obj)
    {
        // Covers activity 57 starting while the player is already in the guild scene. obj must be
        // a boxed int, or the cast throws.
        if(SceneControl.IsInGuildScene && (int)obj == 57)
        {
            // 家族boss期间打开宗族篝火
            UIManager.Instance.ShowWnd<WndGuildBonfire>();
            EventManager.Send(EventEnum.OnTaskCreateNpc, GuildBossModel.NPC_GOUHUO);
        }
    }

    private void ListenDailyActivityClose(object obj)
    {
        if(SceneControl.IsInGuildScene && (int)obj == 57)
        {
            // 家族boss期间隐藏宗族篝火
            UIManager.Instance.HideWnd<WndGuildBonfire>();
            EventManager.Send(EventEnum.OnTaskRemoveNpc, GuildBossModel.NPC_GOUHUO);
        }
    }

    #region -- 宗门副本 --
    /// <summary>
    /// 判断家族状态
    /// </summary>
    public bool DoCheckInGuild()
    {
        if (ModelManager.Get<GuildModel>().IsInGuildByGuildId() == false)
        {
            // Same check as CheckIsInGuild, but the message comes from the error table.
            WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000042), LanguageManager.GetError(8050), () =>
            {
                ViewManager.Get<WndGuild>().IsVisible = true;
            }, null, 0, 0, ConfirmTickType.Cancel);
            return false;
        }
        return true;
    }
    #endregion

    public void GotoGuildChuangongNpc()
    {
        ViewManager.Get<WndGuild>().IsVisible = false;
        WalkUtil.WalkToNpcByWnd(GuildBossModel.NPC_GUILD_CHUANGONG, null, null, 0f);
    }

    public void RequestGuildChuanGong()
    {
        // 检查运功活动开启时间
        if (!ModelManager.Get<DailyActivitesModel>().IsInActivityTime(55))
        {
            // Outside the activity time, the tip shows the first open time from config. An
            // OpenTime parsed to [[20,0],...] is shown as "20:0", with no zero padding.
            ConfigDailyactivites config = ConfigManager.GetConfig<ConfigDailyactivites>(55);
            List<int> timeParams = StringUtil.FormatStr2Int2D(config.OpenTime)[0];
            QuickTips.ShowMsg(LanguageManager.GetWord(61018, string.Format("{0}:{1}", timeParams[0], timeParams[1])));
            return;
        }

        TeamModel tm = ModelManager.Get<TeamModel>();
        if (tm.IsInTeam())
        {
            // Only a team captain sends the request. A player without a team gets a team created,
            // with an automatic message, instead.
            if (tm.IsCaptain)
            {
                ModelManager.Get<GuildModel>().ReqGuildChuangong();
            }
            else
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000952));
            }
        }
        else
        {
            tm.CreateTeamAndAutoSendMsg(LanguageManager.GetWord(1000953), 4, 0);
        }
    }

    public void StartChuangongAnimation(uint fromPlayerId, uint toPlayerId, Vector3 pos, Vector3 otherPos)
    {
        // The main role's IsChuangong flag stops a second broadcast from restarting the animation.
        // The flag is set before the role lookup and cleared again if either player is missing.
        if (RoleControl.MainRole.IsChuangong) return;
        RoleControl.MainRole.IsChuangong = true;

        // 检查上线的玩家是否已经完成了家族任务中的运功
        KeyDataSync kd = CommonDataManager.Get(CommonDataEnum.GuildChuangong);
        int result = kd == null ? 0 : kd.int_value;
        // A completion already recorded in common data only shows a notice; the animation still
        // runs.
        if (result >= 1) QuickTips.ShowMsg(LanguageManager.GetWord(1000954));

        // 找到发起和接受的玩家
        RoleControl roleController = ControlManager.Get<RoleControl>();
        RolePlayerBase from = roleController.GetRole<RolePlayerBase>(fromPlayerId);
        RolePlayerBase to = roleController.GetRole<RolePlayerBase>(toPlayerId);
        if(from == null || to == null)
        {
            QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1000955), (from == null ? LanguageManager.GetWord(1000956) : LanguageManager.GetWord(1000957))));
            RoleControl.MainRole.IsChuangong = false;
            return;
        }

        // 强制玩家的位置
        from.StopMove();
        to.StopMove();

        // 修改玩家的状态
        from.IsChuangong = true;
        to.IsChuangong = true;

        // 播放动画
        bool isSelfInit = fromPlayerId == RoleControl.SelfPlayerID;
        uint otherId = isSelfInit ? toPlayerId : fromPlayerId;
        RolePlayerBase otherPlayer = isSelfInit ? to : from;
        if (RoleControl.MainRole.transform != null) RoleControl.MainRole.transform.LookAt(otherPos);
        if (otherPlayer.transform != null) otherPlayer.transform.LookAt(pos);

        string animName = "Base Layer.chuangong";
        List<int> chuangongModelScales = new List<int>() { 100024 };
        from.PlayTeacherAnim(animName, chuangongModelScales);
        to.PlayTeacherAnim(animName, chuangongModelScales);

        // 显示进度条
        WndPrograss wnd = ViewManager.Get<WndPrograss>();
        // The bar runs for ChuangongLeftTime. When it ends, both roles are looked up again by id
        // because either lookup can return null, and missing roles are skipped.
        wnd.ShowAt(LanguageManager.GetWord(1000958), (obj) => 
        {
            wnd.IsVisible = false;

            // 隐藏传功动作
            RolePlayerBase role1 = roleController.GetRole<RolePlayerBase>(fromPlayerId);
            if(role1 != null)
            {
                role1.ExitTeacherAnim();
            }

            RolePlayerBase role2 = roleController.GetRole<RolePlayerBase>(toPlayerId);
            if (role2 != null)
            {
                role2.ExitTeacherAnim();
            }

            if (role1 != null)
            {
                role1.IsChuangong = false;
                role1.ExitTeacherAnim();
            }

            if (role2 != null)
            {
                role2.IsChuangong = false;
                role2.ExitTeacherAnim();
            }

            // 检查对方是否已经添加好友
            FriendModel fm = ModelManager.Get<FriendModel>();
            // Unless the other player is already a friend, a confirm offers to send a friend
            // request; declining does nothing.
            if (!fm.friendItemInfoList.IsSelfFriend(otherId))
            {
                WndCommonConfirm windowUI = UIManager.Instance.ShowWnd<WndCommonConfirm>();
                string title = "";
                string msg = string.Format(LanguageManager.GetWord(1000959), otherPlayer.RoleBaseData._name);
                windowUI.SetInfo(title, msg, () =>
                {
                    // 添加好友
                    fm.AddFriendRequest(otherId);
                }, () =>
                {

                }, 0, 0, ConfirmTickType.Cancel);

            }

            // 派发运功结束事件
            EventManager.Send(EventEnum.OnGuildChuangongEnd);
        }, _model.ChuangongLeftTime, -14f, -148f);
    }

    public void StopChuangongAnimation()
    {
        // Only the main role is reset here; the other player's role is not touched.
        if (!RoleControl.MainRole.IsChuangong) return;

        RoleControl.MainRole.IsChuangong = false;
        RoleControl.MainRole.ExitTeacherAnim();
        EventManager.Send(EventEnum.OnGuildChuangongEnd);

        ViewManager.Get<WndPrograss>().IsVisible = false;
    }

    public override void Update()
    {
        base.Update();

        // Sends one page per frame, numbered from 1. After the last page the counters reset and
        // the cooldown starts.
        if (page < sendTimes)
        {
            page++;
            _model.ReqGuildMemberList(GuildPageSize, page, 1);

            if (page == sendTimes)
            {
                sendTimes = 0;
                refreshTime = GuildRefreshTime;
                page = 0;
            }
        }

        if (refreshTime <= 0f) return;

        // Unscaled time keeps the cooldown counting down even when the time scale changes.
        refreshTime -= Time.unscaledDeltaTime;
    }
}
