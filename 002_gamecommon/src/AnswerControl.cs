using game_common;
using game_common.net_msg;
using ProtoBuf.Net;
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Client-side state for the timed quiz; a single live instance is kept in _inst so the static
/// request methods can read the current question and reset state.
/// </summary>
public class AnswerControl : ControlBase
{
    /// <summary>
    /// Time budget in seconds; 1200 s is 20 minutes.
    /// </summary>
    public const int TOTAL_TIME = 1200; //20分钟
    public const int NUM_QUESTION_TOTAL = 20;
    public const int NUM_AWARD = 7;
    public const int NUM_APPLY_HELP_MAX = 5;

    /// <summary>
    /// Quiz state values compared against the server's state field; they start at 1, so a zero
    /// state matches none of them.
    /// </summary>
    public const int NONE = 1;
    public const int PROGRESS = 2;
    public const int DONE = 3;

    public MsgAnswerHelp helpInfo;

    //----------------------------------
    static AnswerControl _inst;
    bool _isPause;
    int _state;
    float _usetime;
    int _numright;		//答对总题数
    int _numrightToday; //当天答对总题数
    int _curquestionindex;	//第几题【从0开始】
    int _curquestionid;
    bool _hasGotAward;
    WndAnswer _wnd;
    bool _isInit;
    int _countToday;

    public bool isInit { get { return _isInit; } }
    public int countToday { get { return _countToday; } }

    //---------------------
    public int state { get { return _state; } }
    public int usetime { get { return (int)_usetime; } }
    public int curquestionindex { get { return _curquestionindex; } }
    public int numright { get { return _numright; } }
    public int numrightToday { get { return _numrightToday; } }
    public int curquestionid { get { return _curquestionid; } }
    public bool hasGotAward { get { return _hasGotAward; } }

    /// <summary>
    /// Returns elapsed seconds, the same value as usetime, not time remaining; a caller wanting
    /// time left must compute TOTAL_TIME - leftTime, e.g. 1200 - 300 = 900.
    /// </summary>
    public int leftTime { get { return (int)_usetime; } }

    //-------------------------------------------
    public Action<int, int> onUpdate;
    DailyActivitesModel _activityMod;
    /// <summary>
    /// Realtime timestamp of the last activity check; checks are throttled because running them
    /// every frame is too costly.
    /// </summary>
    float _lastActivityUpdateTime; // 上次检查活动的时间戳（因为太频繁的操作，所以只能加时间限制）
    private DailyactivitesState _curActivityState = DailyactivitesState.NONE;
    //--------------------
    public override void Init()
    {
        // _inst must be set before Clear and before any static Req method runs, or those methods
        // return early or dereference null.
        _inst = this;
        base.Init();
        _wnd = ViewManager.Get<WndAnswer>();
        SDK.Regist(SDKEnum.OnActivityPause, OnActivityPause);
        SDK.Regist(SDKEnum.OnActivityResume, OnActivityResume);
        MsgRouter.instance.AddMsgListener<MsgCheckAnswerResponse>(OnMsgCheckAnswerResponse);
        MsgRouter.instance.AddMsgListener<MsgAnswerResponse>(OnMsgAnswerResponse);
        MsgRouter.instance.AddMsgListener<game_common.net_msg.MsgAnswerHelp>(MsgAnswerHelp);
        MsgRouter.instance.AddMsgListener<MsgAnswerOpenBoxResponse>(OnMsgAnswerOpenBoxResponse);
        // Clear raises onUpdate with (0, 0) so listeners start from an empty state.
        Clear();
    } // Init

    void OnSelfCreate(object ob)
    {
        Clear();
        ClearLastQuestionHelpInfo();
        ReqInit();
    }

    /// <summary>
    /// 单机与多机切换角色
    /// </summary>
    public override void ClearOnChangeRole()
    {
        Clear();
    }

    /// <summary>
    /// Resets all quiz progress to its empty state; _curquestionindex of -1 means no question has
    /// been received yet.
    /// </summary>
    void Clear()
    {
        _isInit = false;
        _state = NONE;
        _usetime = 0;
        _numright = 0;
        _numrightToday = 0;
        _curquestionindex = -1;
        _curquestionid = 0;
        _countToday = 0;
        _hasGotAward = false;
        // The help count is reset here too, so the five-request cap is restored only by the
        // server's help_times value after ReqInit.
        _numApplyhelp = 0;

        OnUpdate(0, 0, false);
    }

    /// <summary>
    /// byServer is accepted but not read; listeners only receive type and value.
    /// </summary>
    void OnUpdate(int type = 0, int value = 0, bool byServer = true)
    {
        if (onUpdate != null)
            onUpdate(type, value);
    }

    void OnActivityPause(string msg)
    {
        _isPause = true;
    }

    void OnActivityResume(string msg)
    {
        _isPause = false;
    }

    public override void Update()
    {
        UpdateActivityState(); // 活动状态更新
        UpdateLeftTime();
    } // Update

    /// <summary>
    /// 活动进行中的显示状态
    /// NONE：全部关闭，
    /// LINES：左上方队伍分布活动，
    /// SOLO：单机活动
    /// </summary>
    public DailyactivitesState DailyActivityState
    {
        get
        {
            return _curActivityState;
        }
    }

    /// <summary>
    /// 更新活动状态
    /// </summary>
    private void UpdateActivityState()
    {
        // 不在场景内
        var rmod = ModelManager.Get<RoleModel>();
        if (rmod.SelfScenePlayer == null
            || rmod.SelfScenePlayer.player == null)
        {
            return;
        }
        // 没有数据
        if (_activityMod == null) _activityMod = ModelManager.Get<DailyActivitesModel>();
        if (_activityMod == null)
        {
            return;
        }
        // 时间限制（每2秒一次）
        if (Time.realtimeSinceStartup - _lastActivityUpdateTime < 2) return;
        _lastActivityUpdateTime = Time.realtimeSinceStartup;
        // 状态切换
        DailyactivitesState state = DailyActivitesUtil.GetActivityStateByOnlyTime((int)DailyActivitiesId.ANSWER);
        if (_curActivityState != state)
        {
            _curActivityState = state;
            // 切换状态（如果关闭窗口的时候，都要请求一次，因为关闭窗口时，不会主动请求数据【这样处理，早下线再回来，也会重新请求数据】）
            if (!_wnd.IsVisible)
            {
                ReqInit();
            }
        }
    }

    void UpdateLeftTime()
    {
        if (!needTick) return;
        // unscaledDeltaTime is used so slow motion or a paused timeScale does not slow the quiz
        // clock.
        _usetime += Time.unscaledDeltaTime;

    } // UpdateLeftTime



    /// <summary>
    /// 是否请求
    /// </summary>
    public bool needTick
    {
        get
        {
            //app被激活，从后台退回到游戏，不用请求，是被动的触发
            // 暂停的时候
            if (_isPause) return false;
            // 非进行中
            if (PROGRESS != _state) return false;
            // 没有开始链接
            if (NetManager.TcpClient.State != BaseConnector.CS_CONNECTED) return false;
            // 关闭状态
            if (_wnd == null || !_wnd.IsVisible) return false;
            return true;
        }
    }






    //-------answer-------------------------------

    /// <summary>
    /// Marks the answer state.
    /// </summary>
    /// <param name="open">open or close</param>
    public static void ReqAnswerState(bool open)
    {
        // true sends Resume and false sends Pause.
        int type = open ? (int)QuestionPauseAction.Resume : (int)QuestionPauseAction.Pause;
        var sc = new MsgAnswerPauseResquest() { action = type };
        NetManager.SendMsg(sc);
    }



    /** 答题状态，打开窗口时，自动请求
     */
    public static void ReqInit()
    {
        if (_inst == null) return;

        //send
        _inst.Clear();
        var sc = new MsgCheckAnswerResquest();
        NetManager.SendMsg(sc);
    }

    /// <summary>
    /// 答题状态
    /// </summary>
    /// <param name="m"></param>
    /// <param name="connector"></param>
    public void OnMsgCheckAnswerResponse(ProtoBuf.Net.Msg m, BaseConnector connector)
    {
        var msg = m as MsgCheckAnswerResponse;

        _state = msg.state;
        // Elapsed time is rebuilt from the server's start time, so a reconnect restores the clock
        // instead of restarting it.
        _usetime = Util.GetPassTime(msg.time);
        // The server can send -2 here as an invalid index when the quiz is already done.
        _curquestionindex = msg.index;	//非法数值是-2, 已经回答了4人 DONE
        // A question id is kept only while in progress, so DONE and NONE always report 0.
        _curquestionid = _state == PROGRESS ? msg.question_id : 0;
        // The server keeps only correct answers, so wrong answers cannot be derived from this
        // message.
        _numright = msg.right_num;		//服务器未保存错题数量
        _hasGotAward = (msg.box_state == (int)BoxType.BOXAWARD);
        _countToday = msg.day_times;
        _numApplyhelp = msg.help_times;
        _numrightToday = msg.tatal_num;

        _isInit = true;
        OnUpdate();

        if (_wnd.IsVisible) Debug.Log(string.Format("answer[{0}]=> state:{1} index:{2} id:{3}", DateTime.Now, _state, _curquestionindex, _curquestionid));
    } // OnMsgCheckAnswerResponse

    /// <summary>
    /// 答题结果
    /// </summary>
    public static void ReqSubmit(int optionIndex)
    {
        // request answer
        var sc = new MsgAnswerResquest();
        sc.index = _inst._curquestionindex;
        sc.question_id = _inst._curquestionid;
        sc.option_id = optionIndex;

        NetManager.SendMsg(sc);
    }

    /// <summary>
    /// 回答结果
    /// </summary>
    /// <param name="m"></param>
    /// <param name="connector"></param> 
    public void OnMsgAnswerResponse(Msg m, BaseConnector connector)
    {
        var msg = m as MsgAnswerResponse;

        // The index advances on every response, right or wrong; result 1 counts as correct.
        _curquestionindex++;
        if (msg.result == 1)
        {
            _numrightToday++;
            _numright++;
        }

        _curquestionid = msg.question_id;
        // The quiz ends after 20 answers or when the server sends no next question (id 0 or less),
        // whichever comes first.
        if (_curquestionindex >= NUM_QUESTION_TOTAL
            || _curquestionid <= 0)
        {
            _curquestionid = 0;
            _state = DONE;
        }

        // Help data belongs to one question, so it is dropped as soon as the next question
        // arrives.
        ClearLastQuestionHelpInfo();
        OnUpdate(1, msg.result);
    } // MsgAnswerResponse

    /// <summary>
    /// 答题帮助信息
    /// </summary>
    public void MsgAnswerHelp(Msg m, BaseConnector connector)
    {
        var msg = m as game_common.net_msg.MsgAnswerHelp;
        helpInfo = msg;
        if (null != onHelped) onHelped();
    }

    /// <summary>
    /// 请求开宝箱
    /// </summary>
    public static void ReqOpenBox()
    {
        var sc = new MsgAnswerOpenBoxResquest();
        NetManager.SendMsg(sc);
    }

    /// <summary>
    /// 开宝箱结果
    /// </summary>
    public void OnMsgAnswerOpenBoxResponse(Msg m, BaseConnector connector)
    {
        var msg = m as MsgAnswerOpenBoxResponse;
        var items = new BoxAwardItems();
        items.item_id = msg.item_id;
        items.show1_id = msg.show1_id;
        items.show2_id = msg.show2_id;
    }



    //------答题帮助----------------------
    private List<ChatResponseInfo> _helpreplyList = new List<ChatResponseInfo>(); //帮助回复

    #region 帮助：方案1（弃用）
    public List<ChatResponseInfo> helpreplyList { get { return _helpreplyList; } }
    #endregion


    #region 帮助：方案2
    public int numApplyhelp { get { return _numApplyhelp; } }
    public ChatResponseInfo helpmsg { get { return _helpmsg; } } //申请的请求数据  msgtype == 5
    public bool hashelpResponsed { get { return _hashelpResponsed; } }

    public void SetHelpInfo(ChatResponseInfo info)
    {
        var rmod = ModelManager.Get<RoleModel>();
        if (rmod.SelfScenePlayer == null || rmod.SelfScenePlayer.player == null) return;
        // Accepts only the player's own answer-help request (message type GETTASKINFO) while a
        // quiz is in progress; anything else is ignored.
        if (_state != AnswerControl.PROGRESS
            || info == null || info.funcChatData == null || (int)ChatMessageType.GETTASKINFO != info.funcChatData.msgtype //5显示答题请求支援			
            || info.playerId != rmod.SelfScenePlayer.player.player_id) return;

        //缓存的数据
        _helpmsg = info;
        // Counted locally when our own help request appears in chat; ReqHelp compares this against
        // NUM_APPLY_HELP_MAX.
        _numApplyhelp += 1;
        if (null != onHelped) onHelped();

        ViewManager.Get<WndChat>().Show((int)ChatChannelType.ANSWER_CHAT, _helpmsg.funcChatData.msgid);
    }

    public void AddHelpReply(ChatResponseInfo replyinfo)
    {
        var rmod = ModelManager.Get<RoleModel>();
        if (rmod.SelfScenePlayer == null || rmod.SelfScenePlayer.player == null) return;
        if (_helpmsg == null || replyinfo == null || replyinfo.funcChatData == null 
            || (int)ChatMessageType.GETTASKINFOREPLY != replyinfo.funcChatData.msgtype) return;
        // A reply is matched to our request by comparing its second string parameter with the
        // request's message id.
        if (replyinfo.funcChatData.paramstring[1] != _helpmsg.funcChatData.msgid) return;

        _helpreplyList.Add(replyinfo);
        if (null != onHelped) onHelped();
    }

    //查询清空数据
    public Action onHelped;

    int _numApplyhelp; // 求助次数
    ChatResponseInfo _helpmsg; //_helpmsg.funcChatData.msgid == next.paramstring[1]
    bool _hashelpResponsed;
    #endregion

    #region 帮助：方案2的时候，才需要重置数据
    void ClearLastQuestionHelpInfo()
    {
        _helpmsg = null;
        // This reset order decides what IsApplyhelpVisible returns.
        _hashelpResponsed = false; //顺序很重要！决定了 IsApplyhelpVisible 的结果
        _helpreplyList.Clear();
    }
    #endregion

    //-------图标 帮助-------

    static Action cbp;
    /// <summary>
    /// 请求答题帮助
    /// （我要进行一个答题，此时需要请求帮助）
    /// </summary>
    public static void ReqHelp()
    {
        // Checks in order: quiz in progress, player in a guild, then help cap; only when all pass
        // is the request sent.
        if (_inst.state != AnswerControl.PROGRESS)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000078));
            return;
        }

        // 工会
        var socialMod = ModelManager.Get<GuildModel>();
        if (!socialMod.IsInGuildByGuildId())
        {
            // When the player is not in a guild, confirming the dialog opens the guild window.
            cbp = () =>
            {
                ViewManager.Get<WndGuild>().IsVisible = true;
            };
            UIManager.Instance.ShowWnd<WndCommonConfirm>().SetInfo(LanguageManager.GetWord(1000042),
                LanguageManager.GetWord(1000079), cbp);

            return;
        }

        // 不超过 NUM_APPLY_HELP_MAX = 5个
        if (_inst.numApplyhelp >= AnswerControl.NUM_APPLY_HELP_MAX)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000080));
            return;
        }

        //调用请求
        ModelManager.Get<TaskHelpModel>().OnMsgFuncChatRequest(
            (int)ChatSendType.ANSWER,
            new List<int>() { _inst._curquestionindex, _inst.curquestionid },
            new List<string>(),
            (int)ChatChannelType.ANSWER_CHAT,
            0,
            (int)ChatMessageType.CHAT);
    }

    /// <summary>
    /// 请求帮助消息状态
    /// </summary>
    public static void ReqHelpState(int playerId, string msgId, int type)
    {
        var rmod = ModelManager.Get<RoleModel>();
        if (rmod.SelfScenePlayer == null || rmod.SelfScenePlayer.player == null) return;
        // Players do not fetch the state of their own help message.
        if (playerId == (int)rmod.SelfScenePlayer.player.player_id) return;//自己不用请求
        ModelManager.Get<TaskHelpModel>().OnMsgFuncChatGetTaskInfoRequest((int)ChatSendType.ANSWER, playerId, msgId, type);
    }

    /// <summary>
    /// 提交答案
    /// </summary>
    public static void ReqSubmitHelp(int playerid, string playername, string msgid, int questionindex, int questionid, int option)
    {
        var rmod = ModelManager.Get<RoleModel>();
        if (rmod.SelfScenePlayer == null || rmod.SelfScenePlayer.player == null) return;

        var mod = ModelManager.Get<TaskHelpModel>();
        int type = (int)ChatSendType.GETTASKSUCCESS;
        // Parameter order matters for whoever reads the message: the asker's id, question index,
        // question id, then the chosen option; strings hold the asker's name and request message
        // id.
        var plist = new List<int>() { playerid, questionindex, questionid, option };
        var slist = new List<string>() { playername, msgid };
        int channelType = (int)ChatChannelType.ANSWER_CHAT;
        mod.OnMsgFuncChatRequest(type, plist, slist, channelType, 0, 0);
    }
}
