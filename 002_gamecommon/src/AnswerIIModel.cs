/*
 * Holds client state for a second quiz mode, filled entirely from server replies. A status reply
 * gives the mode state, score and count; each question reply sets the current question and marks
 * answering; each result reply updates the streak and score; the reward reply stores totals and
 * items and marks the round ended. Each handler raises its own event so views can refresh. The
 * request methods only send messages, and local state changes only when the matching reply
 * arrives.
 */
using game_common.net_msg;
using ProtoBuf.Net;
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 答题
/// </summary>
public class AnswerIIModel : ModelBase
{
    /// <summary>
    /// These values match the literals 1 and 2 written by the question and reward handlers.
    /// </summary>
    public const int NOT_START = 0;//未开始
    public const int ANSWERING = 1;//答题中
    public const int ANSWER_END = 2;//答题结束

    /// <summary>
    /// 0未开始，1正在答题，2答题结束
    /// </summary>
    private int _answerQuestionState;
    public int answerQuestionState
    {
        get
        {
            return _answerQuestionState;
        }
    }
    /// <summary>
    /// 当前题开始的时间戳
    /// </summary>
    private int _curQuestionStartTime;
    public int curQuestionStartTime
    {
        get
        {
            return _curQuestionStartTime;
        }
    }
    /// <summary>
    /// 当前题是第几题
    /// </summary>
    private int _curQusetionIndexId;
    public int curQusetionIndexId
    {
        get
        {
            return _curQusetionIndexId;
        }
    }
    /// <summary>
    /// 当前题目的id
    /// </summary>
    private int _curQuestionId;
    public int curQuestionId
    {
        get
        {
            return _curQuestionId;
        }
    }
    /// <summary>
    /// 当前答对题数
    /// </summary>
    private int _curRightNum;
    public int curRightNum
    {
        get
        {
            return _curRightNum;
        }
    }
    /// <summary>
    /// 当前总积分
    /// </summary>
    private int _curScore;
    public int curScore
    {
        get
        {
            return _curScore;
        }
        // The setter writes _curScore.
        set
        {
            _curScore = value;
        }
    }
    /// <summary>
    /// 当前积分
    /// </summary>
    private int _curAddScore;
    public int curAddScore
    {
        get
        {
            return _curAddScore;
        }
    }
    /// <summary>
    /// 累计参与总次数
    /// </summary>
    private int _curDayAnswerCount;
    public int curDayAnswerCount
    {
        get
        {
            return _curDayAnswerCount;
        }
    }
    /// <summary>
    /// 当前随机回答的结果
    /// </summary>
    private int _curAnswerResult;
    public int curAnswerResult
    {
        get
        {
            return _curAnswerResult;
        }
    }
    /// <summary>
    /// 连续答题次数
    /// </summary>
    private int _curdDoubleHitCount;
    public int curdDoubleHitCount
    {
        get
        {
            return _curdDoubleHitCount;
        }
    }
    /// <summary>
    /// 获得总经验
    /// </summary>
    private int _totalExp;
    public int totalExp
    {
        get
        {
            return _totalExp;
        }
    }
    /// <summary>
    /// 答对总题数
    /// </summary>
    private int _rightNum;
    public int rightNum
    {
        get
        {
            return _rightNum;
        }
    }

    /// <summary>
    /// The server's list replaces this one on each reward reply, so re-read the property rather
    /// than keep an old reference; ClearOnChangeRole empties whichever list is current.
    /// </summary>
    private List<AnswerRewardItem> _awardItemList = new List<AnswerRewardItem>();
    public List<AnswerRewardItem> awardItemList
    {
        get {
            return _awardItemList;
        }
    }

    private int _delyOpenAwardPanelTimerId = 0;//有几率服务器推送 是否答题完毕 信息有延迟

    public override void Init()
    {
        base.Init();
        MsgRouter.instance.AddMsgListener<MsgResponseAnswerInfo>(OnMsgResponseAnswerInfo);
        MsgRouter.instance.AddMsgListener<MsgResponseQuestionInfo>(OnMsgResponseQuestionInfo);
        MsgRouter.instance.AddMsgListener<MsgResponseAnswerResult>(OnMsgResponseAnswerResult);
        MsgRouter.instance.AddMsgListener<MsgResponseAnswerReward>(OnMsgResponseAnswerReward);
    }


    //请求答题状态
    public void MsgRequestAnswerInfo()
    {
        var sc = new MsgRequestAnswerInfo();
        NetManager.SendMsg(sc);
    }

    //service 返回答题状态
    private void OnMsgResponseAnswerInfo(Msg kmsg, BaseConnector connector)
    {
        // Overwrites only state, total score and count; question and result fields keep their
        // values.
        var msg = kmsg as MsgResponseAnswerInfo;
        _answerQuestionState = msg.state;
        _curScore = msg.score;
        _curDayAnswerCount = msg.answer_cnt;
        EventManager.Send(EventEnum.answerQuestionInfoUpdate);
    }

    //请求开始答题
    public void MsgRequestStartAnswer()
    {
        var sc = new MsgRequestStartAnswer();
        NetManager.SendMsg(sc);
    }

    //service 返回当前题目信息
    private void OnMsgResponseQuestionInfo(Msg kmsg, BaseConnector connector)
    {
        var msg = kmsg as MsgResponseQuestionInfo;
        _curQusetionIndexId = msg.index_id;
        _curQuestionId = msg.question_id;
        _curQuestionStartTime = msg.start_tick;
        _curRightNum = msg.right_num;
        // Any question reply forces the ANSWERING state, even if no status reply has arrived.
        _answerQuestionState = 1;
        EventManager.Send(EventEnum.curAnswerQuestionInfoUpdate);
    }

    //请求答题
    public void MsgRequestionAnswerQuestion(int indexId, int answerId)
    {
        NetManager.SendMsg(new MsgRequestionAnswerQuestion() { index_id = indexId, answer_id = answerId });
    }

    //service 返回当前题目答题结果
    private void OnMsgResponseAnswerResult(Msg kmsg, BaseConnector connector)
    {
        var msg = kmsg as MsgResponseAnswerResult;
        _curAnswerResult = msg.result;
        _curdDoubleHitCount = msg.double_hit_cnt;
        // The score is overwritten with the server total, and add_score is stored separately.
        _curScore = msg.score;
        _curAddScore = msg.add_score;
        EventManager.Send(EventEnum.curAnswerQuestionReturnResult);
    }

    //请求结束答题
    public void MsgRequestEndAnswer()
    {
        var sc = new MsgRequestEndAnswer();
        NetManager.SendMsg(sc);
    }

    //service 返回最后奖励
    private void OnMsgResponseAnswerReward(Msg kmsg, BaseConnector connector)
    {
        var msg = kmsg as MsgResponseAnswerReward;
        _totalExp = msg.total_exp;
        _rightNum = msg.right_num;
        _curScore = msg.score;
        _awardItemList = msg.rewards;
        // ANSWER_END is set at once, while the window swap waits for the timer.
        _answerQuestionState = 2;

        //如果返回奖励，则打开奖励界面，打开成功之前，关闭答题界面(做一个延迟处理)
        TimerManager.UnRegist(_delyOpenAwardPanelTimerId);
        // The callback unregisters its own id so it runs once; after two seconds it shows the
        // right-answer tip, hides WndAnswerII and shows WndAnswerAward.
        TimerManager.Regist(2f, new Action<int>((int id) =>
        {
            TimerManager.UnRegist(id);
            QuickTips.ShowMsg(LanguageManager.GetWord(680001, _rightNum));
            UIManager.Instance.HideWnd<WndAnswerII>();
            UIManager.Instance.ShowWnd<WndAnswerAward>();
        }), 1);
    }

    /// <summary>
    /// Resets every field to the start state and cancels the stored timer id, so a switched role
    /// starts at NOT_START with no rewards.
    /// </summary>
    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
        _curQuestionStartTime = 0;
        _answerQuestionState = NOT_START;
        _curQusetionIndexId = 0;
        _curQuestionId = 0;
        _curRightNum = 0;
        _curScore = 0;
        _curAddScore = 0;
        _curDayAnswerCount = 0;
        _curAnswerResult = 0;
        _curdDoubleHitCount = 0;
        _totalExp = 0;
        _rightNum = 0;
        _awardItemList.Clear();
        TimerManager.UnRegist(_delyOpenAwardPanelTimerId);
    }

}
