/*
 * Task mini-game of rock-paper-scissors over up to seven rounds. FingerGuessInfo holds one round:
 * elapsed time, both choices and the outcome; WndFingerGuess drives the rounds, counting time in
 * Update and chaining one-second timers from the player's pick to showing the opponent's pick,
 * then to the next round or closing. A win, or reaching the last round, asks TaskModel to finish
 * the task.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class FingerGuessInfo
{
    public const int RoundMax = 7;
    public const float RoundTimeMax = 20.0f;

    bool _isDone;
    FingerType _othersChoose, _myChoose;
    public bool isDone { get { return _isDone; } }
    // 猜拳已用时间
    public float time { get; set; }
    /// <summary>
    /// Goes negative once time passes 20; Update clamps the shown value at 0.
    /// </summary>
    public float leftTime { get { return RoundTimeMax - time; } }
    // 玩家出拳结果
    public FingerType myChoose { get { return _myChoose; } }
    // 对手出拳结果
    public FingerType othersChoose { get { return _othersChoose; } }

    public void Reset()
    {
        _isDone = false;
        _myChoose = _othersChoose = FingerType.Nothing;
        time = 0; 
    }
    /// <summary>
    /// Accepts only the first choice after Reset. With alwaysWin the opponent picks the hand that
    /// loses to the player's; otherwise Next(1, 4) yields 1, 2 or 3, cast to FingerType.
    /// </summary>
    public void SetMyChoose(FingerType type, bool alwaysWin)
    {
        if (_isDone)
            return;
        _isDone = true;
        _myChoose = type;

        // 未出拳，对方则不出拳认输
        if (FingerType.Nothing == _myChoose)
        {
            _othersChoose = FingerType.Nothing;
            return;
        }
        if (alwaysWin)
        {
            switch (_myChoose)
            {
                case FingerType.Scissors:
                    _othersChoose = FingerType.Cloth;
                    break;
                case FingerType.Stone:
                    _othersChoose = FingerType.Scissors;
                    break;
                case FingerType.Cloth:
                    _othersChoose = FingerType.Stone;
                    break;
            }
        }
        else
        {
            var r = new System.Random().Next(1, 4);
            _othersChoose = (FingerType)r;
        }
    }
    // 判胜负
    public int result
    {
        // 1 win, 0 draw, -1 loss, no choice or round not done; these are the keys of the result
        // sprite table.
        get
        {
            if (!_isDone)
                return -1;

            if (FingerType.Nothing == _myChoose)
                return -1;

            if (_myChoose == _othersChoose)
                return 0;

            // Scissors beats Cloth, Stone beats Scissors, Cloth beats Stone; any other pair falls
            // through to -1.
            switch (_myChoose)
            {
                case FingerType.Scissors:
                    if (FingerType.Cloth == _othersChoose)
                        return 1;
                    break;
                case FingerType.Stone:
                    if (FingerType.Scissors == _othersChoose)
                        return 1;
                    break;
                case FingerType.Cloth:
                    if (FingerType.Stone == _othersChoose)
                        return 1;
                    break;
            }
            return -1;
        }
    }
}

public class WndFingerGuess : WndBase
{
    FingerGuessInfo _logic;

    /// <summary>
    /// _curRound counts from 1, set by NextRound; _tickID is the pending timer, 0 or -1 when none.
    /// </summary>
    int _curRound;
    int _tickID;

    Image _headOther, _headMe;
    Image _mySelection, _otherSelection;
    Image _result;
    Dictionary<FingerType, Sprite> _spriteDic;
    Dictionary<int, Sprite> _resultDic;
    Text _tick, _round;
    Button _btnScissors, _btnStone, _btnCloth, _btnClose;

    TaskItemInfo _taskInfo;

    public override void Init()
    {
        base.Init();
        wndType = WndType.NeedBg;
    }
    protected override void InitUI()
    {
        _logic = new FingerGuessInfo();
        _headOther = this.GetComponent<Image>("head0/icon");
        _headMe = this.GetComponent<Image>("head1/icon");
        _otherSelection = this.GetComponent<Image>("selection0");
        _mySelection = this.GetComponent<Image>("selection1");
        _result = this.GetComponent<Image>("result");
        _tick = this.GetComponent<Text>("tick/Text");
        _round = this.GetComponent<Text>("r/round");
        _btnScissors = this.GetComponent<Button>("btnScissors");
        _btnStone = this.GetComponent<Button>("btnStone");
        _btnCloth = this.GetComponent<Button>("btnCloth");
        _btnClose = this.GetComponent<Button>("CommonCloseBtn");

        // Choice sprites come from the buttons' images; Nothing maps to null, so that selection
        // image stays disabled.
        if (null == _spriteDic)
            _spriteDic = new Dictionary<FingerType, Sprite>();
        _spriteDic[FingerType.Nothing] = null;
        _spriteDic[FingerType.Scissors] = this.GetComponent<Image>("btnScissors/Image").sprite;
        _spriteDic[FingerType.Stone] = this.GetComponent<Image>("btnStone/Image").sprite;
        _spriteDic[FingerType.Cloth] = this.GetComponent<Image>("btnCloth/Image").sprite;

        if (null == _resultDic)
            _resultDic = new Dictionary<int, Sprite>();
        _resultDic[1] = this.GetComponent<Image>("result/win").sprite;
        _resultDic[0] = this.GetComponent<Image>("result/peace").sprite;
        _resultDic[-1] = this.GetComponent<Image>("result/fail").sprite;

        _btnClose.onClick.AddListener(OnClickClose);
    }
    protected override void OnShow()
    {
        base.OnShow();
        _logic.Reset();

        _btnScissors.onClick.AddListener(OnClickScissors);
        _btnStone.onClick.AddListener(OnClickStone);
        _btnCloth.onClick.AddListener(OnClickCloth);

        // Starts round 1, since OnHide resets _curRound to 0.
        NextRound();

        HeaderUtil.SetHeadIcon(_headMe, RoleControl.MainRole.RoleBaseData.SyncData.player.head_id);

        ResourceManager.LoadAsset("ui/npcicon", (o, p) => { UGUITools.SetSprite(_headOther, o as Sprite); }, "npc001");
    }
    protected override void OnHide()
    {
        // Stops the pending timer and sets the round to 0 so a new show starts over.
        ClearTimer();
        _logic.Reset();

        _curRound = 0;
        _taskInfo = null;
    }

    /// <summary>
    /// A missing task only shows a tip; the window still opens, and with _taskInfo null no finish
    /// request is sent.
    /// </summary>
    public void Show(int taskID)
    {
        var model = ModelManager.Get<TaskModel>();
        TaskItemInfo info = null;
        model.taskItemInfoList.tasks.TryGetValue(taskID, out info);
        if (null == info)
            QuickTips.ShowMsg(string.Concat(LanguageManager.GetWord(1000837), taskID));
        _taskInfo = info;
        IsVisible = true;
    }
    
    void OnClickClose()
    {
        IsVisible = false;
    }
    void ClearTimer()
    {
        // Setting -1 keeps later calls from unregistering the same id again.
        if (_tickID > 0)
        {
            TimerManager.UnRegist(_tickID);
            _tickID = -1;
        }
    }
    /// <summary>
    /// Cancels any pending timer before registering, so the chain keeps a single id in _tickID.
    /// </summary>
    void SetInterval(float delay, Action<int> act)
    {
        // clear old timer
        if (_tickID > 0)
            TimerManager.UnRegist(_tickID);
        // set new timer
        _tickID = TimerManager.Regist(delay, act);
    }
    void HandleMySelection(FingerType type)
    {
        // Ignores clicks once the round is decided. From round 6 of 7 on (_curRound >= 6) the pick
        // is a forced win, unless time ran out.
        if (_logic.isDone)
            return;

        // selection change
        _logic.SetMyChoose(type, _curRound >= FingerGuessInfo.RoundMax - 1);

        UGUITools.SetSprite(_mySelection, _spriteDic[type]);
        if (null != _mySelection.sprite)
        {
            _mySelection.SetNativeSize();
            _mySelection.enabled = true;
        }

        // The opponent's pick is revealed one second later.
        SetInterval(1.0f, ShowOtherChoose);
    }

    void OnClickScissors() { HandleMySelection(FingerType.Scissors); }
    void OnClickStone() { HandleMySelection(FingerType.Stone); }
    void OnClickCloth() { HandleMySelection(FingerType.Cloth); }

    void ShowOtherChoose(int id)
    {
        UGUITools.SetSprite(_otherSelection, _spriteDic[_logic.othersChoose]);
        if (null != _otherSelection.sprite)
        {
            _otherSelection.SetNativeSize();
            _otherSelection.enabled = true;
        }

        // show result
        UGUITools.SetSprite(_result, _resultDic[_logic.result]);
        _result.enabled = true;

        // finigh
        if (_logic.result > 0 || _curRound >= FingerGuessInfo.RoundMax)
        {
            // Finishes on a win or in round 7 whatever the result: a timeout in round 7 gives -1
            // yet still finishes the task and closes.
            if (null != _taskInfo)
                ModelManager.Get<TaskModel>().RequestFinishTask(_taskInfo.taskId);
        }

        // Another second before closing or moving on.
        SetInterval(1.0f, GotoNext);
    }
    void GotoNext(int id)
    {
        // Same test as ShowOtherChoose, so the window closes exactly when the task was finished.
        if (_logic.result > 0 || _curRound >= FingerGuessInfo.RoundMax)
        {
            // 结束
            IsVisible = false;
        }
        else
            NextRound();
    }
    void NextRound()
    {
        _logic.Reset();
        
        _curRound++;

        // The chained assignment clears the player and result sprites and passes null for the
        // opponent's.
        UGUITools.SetSprite(_otherSelection, _mySelection.sprite = _result.sprite = null);
        _otherSelection.enabled = _mySelection.enabled = _result.enabled = false;
        _tick.text = string.Empty;

        _round.text = _curRound.ToString();
    }
    public override void Update()
    {
        base.Update();
        if (IsVisible && null != _logic)
        {
            if (!_logic.isDone)
            {
                // Shows whole seconds left, truncated: time 0.5 gives 19.5 and shows 19. Once time
                // reaches 20 the round is decided with no choice.
                _tick.text = Math.Max(0, (int)_logic.leftTime).ToString();
                _logic.time += UnityEngine.Time.deltaTime;
                if (_logic.time >= FingerGuessInfo.RoundTimeMax)
                    HandleMySelection(FingerType.Nothing);
            }
            else
            {
                _tick.text = string.Empty;
            }
        }
    }
}
