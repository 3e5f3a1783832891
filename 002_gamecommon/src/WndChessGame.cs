/*
 * Runs one chess-like match on a 6-by-5 board inside a popup window, from the moment the board is
 * laid out until the result is shown and the window resets. InitUI builds a grid of ChessmenUI
 * cells indexed [y][x] and subscribes to model events. InitGame marks the player as in a match and
 * schedules ChangePosition, which places each piece's tw object over its cell and only then allows
 * clicks. Board data, moves, chat and results arrive as events that read the shared
 * ChessGameModel. A one-second interval timer counts down turn time and, once a result arrives,
 * counts down to ResetGame, which clears state, timers and pieces.
 */
using System;
using System.Collections.Generic;
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;

public class WndChessGame : WndBase
{
    /// <summary>
    /// Outer list is rows (y) and inner list is columns (x), so a cell is read as
    /// listChessItems[y][x]; model positions are looked up the same way as [posy][posx].
    /// </summary>
    private List<List<ChessmenUI>> listChessItems = new List<List<ChessmenUI>>();
    /// <summary>
    /// Column count; InitUI builds the grid from these two counts, and ShowMovableArea uses them as
    /// the exclusive upper bounds for neighbour cells.
    /// </summary>
    private int intXCount = 6;
    private int intYCount = 5;

    private ChessRoleInfoItem leftChessInfo;
    private ChessRoleInfoItem rightChessInfo;

    private List<Image> numList;
    private GameObject numParent;

    private GameObject _hideBtn;
    private Button _closeBtn;

    private GameObject _gridGo;
    private GameObject _gridClosGo;
    private GameObject _gridClosItemGo;
    private GameObject _modelGO;

    GameObject btnDesc;
    GameObject btnTalkQuick;

    private GameObject ImgWait;
    private GameObject goChessResult;
    private GameObject goWaitTime;
    private Text txtExitTime;
    private Image imgResult;


    /// <summary>
    /// Piece the player has selected; ShowMovableArea reads it, so it must still be set when the
    /// highlight is switched off.
    /// </summary>
    ChessmenUI curHighlightChess;
    /// <summary>
    /// Piece whose move was sent to the server and is still being animated or awaiting the server's
    /// reply; cleared once the move is answered.
    /// </summary>
    ChessmenUI curMovingChess;

    /// <summary>
    /// Gates selecting and moving pieces; it is set from the model's time fields and is always
    /// false for observers.
    /// </summary>
    bool IsMyTurn = true;
    int timerId;
    /// <summary>
    /// Seconds left on the displayed countdown, shared by turn timing and the post-result exit
    /// countdown.
    /// </summary>
    int curTimerCount;

    ChessGameModel model;

    /// <summary>
    /// Unknown means the match is still running; any other value blocks input and switches the wait
    /// panel to the result panel.
    /// </summary>
    Result_MSG receivedResultMsg;
    private ShowChessResult _chessResult;

    /// <summary>
    /// False until ChangePosition has placed the pieces; ItemClickHandler ignores clicks while it
    /// is false.
    /// </summary>
    bool IsHasInitUI = false;

    /// <summary>
    /// Last position requested by PlayPao, kept so the asynchronous load callback can place the
    /// effect where it was last asked for.
    /// </summary>
    Vector3 effV3 = Vector3.zero;
    GameObject paoEffect;
    /// <summary>
    /// Set while the effect prefab is loading, so repeated PlayPao calls do not start a second
    /// load.
    /// </summary>
    bool isLoading;

    Vector3 effTurnV3 = new Vector3(0f, 320f, 0f);
    GameObject ChessTurnEffect;
    bool isTurnLoading;

    /// <summary>
    /// Last value of the wait state, so SetWaitState only reacts when the turn actually changes
    /// hands.
    /// </summary>
    bool isShowWait = false;
    int TimerShowId;

    private RawImage _riDymamicBg;

    /// <summary>
    /// Seconds left before quick chat may be opened again.
    /// </summary>
    int isTalkCd = 0;

    /// <summary>
    /// Puts the window on the popup layer and caches the chess model used by every handler below.
    /// </summary>
    public override void Init()
    {
        base.Init();
        _uiLayerConfig = UIConfig.UILayer.popup;
        model = ModelManager.Get<ChessGameModel>();
    }

    /// <summary>
    /// Called once from InitUI; every subscription here has a matching removal in UnRegEvent, which
    /// Dispose calls.
    /// </summary>
    void RegEvent()
    {
        EventManager.Regist(EventEnum.OnChessDataShow, ShowChessDataHander);
        EventManager.Regist(EventEnum.OnChessMoveBack, OnChessMoveBackHander);
        EventManager.Regist(EventEnum.OnChessPlayChat, OnChessPlayChatHander);
        EventManager.Regist(EventEnum.OnChessPlayChatSelf, OnChessPlayChatSlefHander);
        EventManager.Regist(EventEnum.OnChessPlayResult, OnChessPlayResultHander);
    }

    void UnRegEvent()
    {
        EventManager.UnRegist(EventEnum.OnChessDataShow, ShowChessDataHander);
        EventManager.UnRegist(EventEnum.OnChessMoveBack, OnChessMoveBackHander);
        EventManager.UnRegist(EventEnum.OnChessPlayChat, OnChessPlayChatHander);
        EventManager.UnRegist(EventEnum.OnChessPlayResult, OnChessPlayResultHander);
        EventManager.UnRegist(EventEnum.OnChessPlayChatSelf, OnChessPlayChatSlefHander);
    }

    /// <summary>
    /// Looks up the window's widgets, builds the board and collects the countdown digit images; the
    /// template row and item are hidden and only their clones are shown.
    /// </summary>
    protected override void InitUI()
    {
        base.InitUI();

        goChessResult = GetGameObject("dengDaiResult");
        goChessResult.SetActive(false);
        this.txtExitTime = this.GetComponent<Text>("dengDaiResult/lblcontent");
        this.imgResult = this.GetComponent<Image>("dengDaiResult/dengDai");

        this.goWaitTime = GetGameObject("dengDai");
        this.goWaitTime.SetActive(true);

        this._riDymamicBg = this.GetComponent<RawImage>("imgDynamicBg");

        _hideBtn = GetGameObject("TimeRemaind");
        UIEventListener.Get(_hideBtn)._onClick = HideChessHandler;
        _closeBtn = this.GetComponent<Button>("closeBtn");
        _closeBtn.onClick.AddListener(OnCloseClickHandler);
        _gridGo = GetGameObject("chessGame/grid");
        _gridClosGo = GetGameObject("chessGame/grid/clos");
        _gridClosItemGo = GetGameObject("chessGame/grid/clos/item");
        _gridClosGo.SetActive(false);

        btnDesc = GetGameObject("BtnDesc");
        UIEventListener.Get(btnDesc)._onClick = OnclickDesc;

        btnTalkQuick = GetGameObject("BtnMsg");
        UIEventListener.Get(btnTalkQuick)._onClick = OnclickTalkQuick;

        _modelGO = GetGameObject("chessGame/models");
        ImgWait = GetGameObject("dengDai/dengDai");

        leftChessInfo = new ChessRoleInfoItem(GetGameObject("leftRoleInfo"), 1);
        rightChessInfo = new ChessRoleInfoItem(GetGameObject("rightRoleInfo"), 2);

        // Rows are created in the outer loop, giving 5 rows of 6 cells whose GameObjects are named
        // "x_y".
        for (int j = 0; j < intYCount; j++)
        {
            var cloGo = CreateNewClos();
            var listClos = new List<ChessmenUI>();
            for (int i = 0; i < intXCount; i++)
            {
                var item = CreateNewItem(i, j, cloGo);
                listClos.Add(item);
            }
            listChessItems.Add(listClos);
        }


        numList = new List<Image>();
        numParent = GetGameObject("dengDai/Num");
        // Existing children of the Num object become the initial digit pool; checkToCreateNumImage
        // clones more if a number needs extra digits.
        for (int i = 0, length = numParent.transform.childCount; i < length; i++)
        {
            numList.Add(numParent.transform.GetChild(i).GetComponent<Image>());
        }
        SetNum(20);

        RegEvent();
    }

    /// <summary>
    /// Hides this window without ending the match and shows the matching window instead, so the
    /// game keeps running in the background.
    /// </summary>
    private void HideChessHandler(GameObject go)
    {
        IsVisible = false;
        UIManager.Instance.GetWndIntance<WndTaskTeam>().HideTaskAndTeamPanel(false);
        UIManager.Instance.ShowWnd<WndChessGameMathIng>();
    }


    protected override void OnShow()
    {
        base.OnShow();
   
    }

    /// <summary>
    /// Prepares the local player for a new match: closes chat, stops the main role's movement,
    /// flags both the model and the role as in a match and clears any previous result.
    /// </summary>
    public void InitGame()
    {
        UIManager.Instance.HideWnd<WndChat>();
        if (RoleControl.MainRole != null && RoleControl.MainRole.IsMoving())
        {
            RoleControl.MainRole.StopMove();
        }

        model.IsChessIng = true;
        if (RoleControl.MainRole != null)
        {
            RoleControl.MainRole._isChessIng = true;
        }
        receivedResultMsg = Result_MSG.Unknown;
        UpdateWaitTimeOrChessResultShow();

        // ChangePosition is registered with a count of 1 so the pieces are placed after a
        // one-second delay; clicks stay blocked until it runs.
        TimerManager.Regist(1f, ChangePosition, 1);

        if (model.myChessSide == ChessReadAndBlue.red)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(104013));
        }
        else
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(104014));
        }
    }

    #region PlayPaoMotion
    /// <summary>
    /// Plays the effect at world position v; an already loaded effect is moved and restarted by
    /// toggling it off and on, otherwise a load starts.
    /// </summary>
    public void PlayPao(Vector3 v)
    {
        effV3 = v;
        if (paoEffect == null)
        {
            LoadPaoEffect();
        }
        else
        {
            //exchange
            paoEffect.transform.position = effV3;
            paoEffect.SetActive(false);
            paoEffect.SetActive(true);
        }
    }

    /// <summary>
    /// Loads the effect prefab once; the callback uses effV3 as it is when the load completes, so
    /// the latest PlayPao position wins.
    /// </summary>
    private void LoadPaoEffect()
    {
        if (isLoading)
        {
            return;
        }
        if (paoEffect == null)
        {
            isLoading = true;
            AddEffect("sfx/prefabs/sfx5201_ui", "", new Vector2(0, 0), (go) =>
            {
                paoEffect = go;
                paoEffect.SetActive(true);
                paoEffect.transform.localScale = new Vector3(1, 1, 1);
                paoEffect.transform.position = effV3;
                isLoading = false;
            });
        }
    }
    #endregion

    #region PlaychessTurnMotion

    /// <summary>
    /// Same reuse pattern as PlayPao, but the turn effect is placed at the fixed local position
    /// effTurnV3.
    /// </summary>
    public void PlayChessTurn()
    {
        if (ChessTurnEffect == null)
        {
            LoadTurnEffect();
        }
        else
        {
            //exchange
            ChessTurnEffect.transform.localPosition = effTurnV3;
            ChessTurnEffect.SetActive(false);
            ChessTurnEffect.SetActive(true);
        }
    }

    private void LoadTurnEffect()
    {
        if (isTurnLoading)
        {
            return;
        }
        if (ChessTurnEffect == null)
        {
            isTurnLoading = true;
            AddEffect("sfx/prefabs/chess_turn", "", new Vector2(0, 0), (go) =>
            {
                ChessTurnEffect = go;
                ChessTurnEffect.SetActive(true);
                ChessTurnEffect.transform.localScale = new Vector3(1, 1, 1);
                ChessTurnEffect.transform.localPosition = effTurnV3;
                isTurnLoading = false;
            });
        }
    }
    #endregion

    /// <summary>
    /// Moves each cell's tw object under the shared models parent at the cell's world position
    /// raised by 0.85 on y and with zero rotation, then enables board clicks.
    /// </summary>
    void ChangePosition(int timerID)
    {
        for(int j = listChessItems.Count - 1; j >= 0; j--)
        {
            var listClos = listChessItems[j];
            foreach (var item in listClos)
            {
                item.chessmenData.tw.transform.SetParent(_modelGO.transform, false);
                item.chessmenData.tw.transform.position = item.gameObject.transform.position + new Vector3(0, 0.85f, 0);
                item.chessmenData.tw.transform.eulerAngles = Vector3.zero;
            }
        }
        IsHasInitUI = true;
    }

    /// <summary>
    /// Clones the hidden row template under the grid and hides the item child copied with it, so
    /// the row starts empty until CreateNewItem fills it.
    /// </summary>
    GameObject CreateNewClos()
    {
        GameObject go = UGUITools.AddChild(_gridGo, _gridClosGo);
        go.SetActive(true);
        UGUITools.Find(go, "item").SetActive(false);
        go.transform.localRotation = _gridClosGo.transform.localRotation;
        return go;
    }

    /// <summary>
    /// Clones the cell template into a row, wires its click and end-of-move callbacks, and resets
    /// its data so the cell starts empty.
    /// </summary>
    ChessmenUI CreateNewItem(int _intx, int _inty, GameObject _cloGo)
    {
        ChessmenUI item = null;
        var _go = UGUITools.AddChild(_cloGo, _gridClosItemGo);
        item = new ChessmenUI(_go, _intx, _inty);
        item.gameObject.SetActive(true);
        _go.name = _intx + "_" + _inty;
        _go.transform.localRotation = _gridClosItemGo.transform.localRotation;
        item.ResetData();
        item.OnClick = ItemClickHandler;
        item.PlayChessEndcallBack = PlayChessBack;

        return item;
    }

    /// <summary>
    /// Shows num as digit images; for example 20 becomes '2','0', so the first two images get
    /// sprites num2 and num0 and any remaining images are hidden.
    /// </summary>
    public void SetNum(int num)
    {
        char[] chas = splitNumToChar(num);
        checkToCreateNumImage(numList, chas);
    }

    void checkToCreateNumImage(List<Image> list, char[] charList)
    {
        // Positive when the number has more digits than there are images; each missing image is
        // cloned from the first one and given the same parent.
        var length = charList.Length - list.Count;
        if (length > 0)
        {
            for (int i = 0; i < length; i++)
            {
                GameObject go = GameObject.Instantiate(list[0].gameObject);
                if (go != null)
                {
                    go.name = (list.Count + 2 + i).ToString();
                    go.transform.parent = list[0].transform.parent;
                    list.Add(go.GetComponent<Image>());

                }
            }
        }

        for (int i = 0, length1 = list.Count; i < length1; i++)
        {
            if (i < charList.Length)
            {
                list[i].gameObject.SetActive(true);
                UGUITools.SetImageSprite(list[i], "ui/chess", "num" + charList[i].ToString(), false);
            }
            else
            {
                list[i].gameObject.SetActive(false);
            }
        }
    }

    char[] splitNumToChar(int num)
    {
        return num.ToString().ToCharArray();
    }

    /// <summary>
    /// Runs when a piece finishes its move animation, and also when a move reply has a nonzero
    /// MoveBackState; it clears selection and works out whose turn it is from the model's times.
    /// </summary>
    protected void PlayChessBack()
    {
        curMovingChess = null;
        if (curHighlightChess != null)
        {
            ShowMovableArea(false);
            curHighlightChess = null;
        }
        // A side whose time is above zero is the side to move; for example, playing red with
        // red_time 0 and blue_time 15 makes IsMyTurn false and the countdown 15.
        if (model.myChessSide == ChessReadAndBlue.red && model.red_time > 0)
        {
            IsMyTurn = true;
            curTimerCount = model.red_time;
        }
        else if (model.myChessSide == ChessReadAndBlue.blue && model.blue_time > 0)
        {
            IsMyTurn = true;
            curTimerCount = model.blue_time;
        }
        else
        {
            IsMyTurn = false;
            if (model.myChessSide == ChessReadAndBlue.red)
                curTimerCount = model.blue_time;
            else
                curTimerCount = model.red_time;
        }
        if (model.IsObserver)
            IsMyTurn = false;
        SetWaitState();
    }

    /// <summary>
    /// Click flow: the first click on one of the player's own pieces selects it and highlights its
    /// neighbours, and a click on a valid neighbour moves it; clicks are ignored before setup, for
    /// observers, while the model is checking, or after a result.
    /// </summary>
    void ItemClickHandler(BaseItemView obj)
    {
        if(!IsHasInitUI)
        {
            return;
        }
        if (model.IsObserver)
        {
            return;
        }

        if (model.isCheckIng)
        {
            return;
        }

        if (receivedResultMsg != Result_MSG.Unknown)
        {
            return;
        }

        ChessmenUI hitChess = obj as ChessmenUI;
        if (IsMyTurn)
        {
            if (IsMyChess(hitChess))
            {
                //取消选中状态
                if (curHighlightChess != null)
                {
                    ShowMovableArea(false);
                }

                curHighlightChess = hitChess;
                ShowMovableArea(true);
            }
            else if (CanMoveChess(curHighlightChess, hitChess))
            {
                //发送请求
                ShowMovableArea(false);
                // The local animation starts before the request is sent, and IsMyTurn is dropped
                // so no second move can be made until the server replies.
                curMovingChess = curHighlightChess;
                curMovingChess.PlayChess(hitChess);
                model.MoveChessmenRequest(curMovingChess.chessmenData.ChessInfo, hitChess.intx, hitChess.inty, hitChess.intXYCode);
                curHighlightChess = null;

                IsMyTurn = false;
            }
            else
            {
                if (curHighlightChess != null)
                    QuickTips.ShowMsg(LanguageManager.GetWord(1000468));
                else
                    QuickTips.ShowMsg(LanguageManager.GetWord(1000469));
            }
        }
        else
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(104015));
        }


    }

    /// <summary>
    /// Turns the highlight on or off for the selected piece and for its up to four orthogonal
    /// neighbours; each neighbour is skipped when it falls outside 0..5 for x or 0..4 for y.
    /// </summary>
    void ShowMovableArea(bool isSelected)
    {
        curHighlightChess.HighLightItemOrMovableArea(isSelected, 1, ChessTypeState.empty);

        var tempX = curHighlightChess.intx - 1;
        if (tempX >= 0)
        {
            listChessItems[curHighlightChess.inty][tempX].HighLightItemOrMovableArea(isSelected, 0, curHighlightChess.chessmenData.CurSide);
        }
        var tempY = curHighlightChess.inty - 1;
        if (tempY >= 0)
        {
            listChessItems[tempY][curHighlightChess.intx].HighLightItemOrMovableArea(isSelected, 0, curHighlightChess.chessmenData.CurSide);
        }
        tempX = curHighlightChess.intx + 1;
        if (tempX < intXCount)
        {
            listChessItems[curHighlightChess.inty][tempX].HighLightItemOrMovableArea(isSelected, 0, curHighlightChess.chessmenData.CurSide);
        }
        tempY = curHighlightChess.inty + 1;
        if (tempY < intYCount)
        {
            listChessItems[tempY][curHighlightChess.intx].HighLightItemOrMovableArea(isSelected, 0, curHighlightChess.chessmenData.CurSide);
        }
    }

    /// <summary>
    /// Replays the opponent's move from the model's old and new positions; it does nothing if the
    /// source cell is still animating.
    /// </summary>
    void EmemyPlayChess()
    {
        ChessmenUI oldChessItem = listChessItems[model.oldChess.posy][model.oldChess.posx];
        ChessmenUI newChessItem = listChessItems[model.newChess.posy][model.newChess.posx];
        if (oldChessItem.isMoving)
        {
            return;
        }
        oldChessItem.PlayChess(newChessItem);
    }

    bool IsMyChess(ChessmenUI chess)
    {
        if (chess.chessmenData.CurSide == ChessTypeState.mine)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Allows a move only to an orthogonally adjacent cell held by a different side; from (2,3),
    /// (3,3) gives x=1,y=0 and passes, while (3,4) gives x=1,y=1 and fails because x equals y.
    /// </summary>
    bool CanMoveChess(ChessmenUI _curchess, ChessmenUI hitChess)
    {
        if (_curchess != null)
        {
            var x = Mathf.Abs(hitChess.intx - _curchess.intx);
            var y = Mathf.Abs(hitChess.inty - _curchess.inty);
            if (x <= 1 && y <= 1 && x != y && hitChess.chessmenData.CurSide != _curchess.chessmenData.CurSide)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Rebuilds the whole board from the model: finishes any running move, clears every cell, fills
    /// the player panels and pieces, then restarts the turn timer.
    /// </summary>
    protected void ShowChessList()
    {
        if (curMovingChess != null)
        {
            curMovingChess.OnAllEndToMoveEnd();
        }
        ResetChesmen();

        var targetChess = model.chess_player;
        if (targetChess != null)
        {
            // A player with comp 101 goes on the left panel and any other value on the right; an
            // observer also gets the second player on the opposite panel.
            if (targetChess.comp == 101)
            {
                leftChessInfo.SetData(targetChess);
                rightChessInfo.SetData(null);
                if(model.IsObserver)
                {
                    rightChessInfo.SetData(model.chess_player2);
                }
            }
            else
            {
                leftChessInfo.SetData(null);
                rightChessInfo.SetData(targetChess);
                if (model.IsObserver)
                {
                    leftChessInfo.SetData(model.chess_player2);
                }
            }
        }
        else
        {
            leftChessInfo.SetData(null);
            rightChessInfo.SetData(null);
            Log.LogError("服务器数据有误，没有玩家数据");
        }

        var targetChessList = model.chess_list;
        if (targetChessList != null)
        {
            foreach (var chess in targetChessList)
            {
                listChessItems[chess.posy][chess.posx].SetChessData(chess);
            }
        }

        if (targetChess != null)
        {
            // A positive init_time means the local player moves first with that many seconds;
            // otherwise the countdown shows the player's time while waiting.
            if (model.init_time > 0)
            {
                IsMyTurn = true;
                curTimerCount = model.init_time;
                SetWaitState();
            }
            else
            {
                IsMyTurn = false;
                curTimerCount = targetChess.time;
                SetWaitState();
            }
            // The old interval is removed first so only one countdown timer ever runs.
            TimerManager.UnRegist(timerId);
            timerId = TimerManager.SetInterval(1f, OnTimerBack);
            SetNum(curTimerCount);
        }

        if (model.IsObserver)
        {
            IsMyTurn = false;
        }
    }

    /// <summary>
    /// Ticks once per second: decrements the countdown, updates the digits and the exit text while
    /// it is not negative, and after a result hides the window, resetting the game once the count
    /// reaches zero.
    /// </summary>
    void OnTimerBack(int obj)
    {
        curTimerCount--;
        if (curTimerCount >= 0)
        {
            SetNum(curTimerCount);
            if (txtExitTime != null)
            {
                txtExitTime.text = String.Format(LanguageManager.GetWord(1000470), curTimerCount);
            }
        }
        if (receivedResultMsg != Result_MSG.Unknown)
        {
            if (curTimerCount <= 0)
            {
                ResetGame();
            }
            this.IsVisible = false;
        }
        SetWaitState();
    }

    /// <summary>
    /// 等待状态显示
    /// </summary>
    void SetWaitState()
    {
        // The waiting image is shown whenever it is not the player's turn.
        bool state = !IsMyTurn;
        if (ImgWait.activeSelf != state)
        {
            ImgWait.SetActive(state);
        }
        if (isShowWait != state)
        {
            //是否要延时展示
            if (!state)
            {
                // When the turn passes to the player, the digits are hidden and a timeout
                // registered with 2 shows them again, and the turn effect plays; the earlier
                // timeout is removed first so only one is pending.
                TimerManager.UnRegist(TimerShowId);
                numParent.SetActive(false);
                TimerShowId = TimerManager.SetTimeOut(2, (timerId) =>
                {
                    numParent.SetActive(true);
                });
                PlayChessTurn();
            }

            isShowWait = state;
        }
    }

    /// <summary>
    /// Observers just close the window; a player leaves at once if the match has ended, otherwise
    /// only through the confirmation alert, which is given exitHander as its callback.
    /// </summary>
    void OnCloseClickHandler()
    {
        if (model.IsObserver)
        {
            IsVisible = false;
            return;
        }
        if (receivedResultMsg != Result_MSG.Unknown)
        {
            exitHander(null);
        }
        else
        {
            UIManager.Instance.GetWndIntance<WndAlert>().Show(LanguageManager.GetWord(1000471)
                , LanguageManager.GetWord(1000040), LanguageManager.GetWord(1000472)
                , null
                , exitHander);
        }
    }

    /// <summary>
    /// Hides the window, resets local state, and asks the model to leave the game.
    /// </summary>
    private void exitHander(object ojb)
    {
        IsVisible = false;
        ResetGame();
        model.ReqExitGame();
    }

    /// <summary>
    /// Handles the reply to a move; replies after a result are ignored apart from clearing
    /// curMovingChess.
    /// </summary>
    private void OnChessMoveBackHander(object obj)
    {
        if (receivedResultMsg == Result_MSG.Unknown)
        {
            // With MoveBackState 0, a pending local move is finished if its animation is already
            // over, otherwise the move came from the opponent and is replayed from the model.
            if (model.MoveBackState == 0)
            {
                //对方的落子
                if (curMovingChess != null)
                {
                    if (!curMovingChess.isMoving)
                        curMovingChess.OnMoveEnd();
                }
                else
                {
                    EmemyPlayChess();
                }
            }
            else
            {
                PlayChessBack();
            }
        }
        curMovingChess = null;
    }

    /// <summary>
    /// Both panels receive the chat line with 0 as the id argument; the self variant below passes
    /// RoleModel.PlayerId instead.
    /// </summary>
    private void OnChessPlayChatHander(object obj)
    {
        int msgId = (int)obj;
        leftChessInfo.PlayTalk(LanguageManager.GetWord(msgId), 0);
        rightChessInfo.PlayTalk(LanguageManager.GetWord(msgId), 0);
    }

    private void OnChessPlayChatSlefHander(object obj)
    {
        int msgId = (int)obj;
        leftChessInfo.PlayTalk(LanguageManager.GetWord(msgId), RoleModel.PlayerId);
        rightChessInfo.PlayTalk(LanguageManager.GetWord(msgId), RoleModel.PlayerId);
    }

    /// <summary>
    /// Stores the result, picks win, fail or draw for the local side, swaps the wait panel for the
    /// result panel, and starts a 10-second countdown that OnTimerBack uses to reset the game.
    /// </summary>
    private void OnChessPlayResultHander(object obj)
    {
        ChessReadAndBlue myChessSide = ModelManager.Get<ChessGameModel>().myChessSide;

        if(curMovingChess!=null)
        {
            curMovingChess.OnAllEndToMoveEnd();
        }

        int jixiId = (int)obj;
        receivedResultMsg = (Result_MSG)jixiId;
        // Draw is the default; UpdateChessResult only changes it for the six win codes, so draw
        // results keep it and show no result image.
        _chessResult = ShowChessResult.Draw;

        UpdateChessResult(myChessSide);
        UpdateWaitTimeOrChessResultShow();

        curTimerCount = 10;

        var targetChessList = model.chess_list;
        if (targetChessList != null)
        {
            foreach (var chess in targetChessList)
            {
                listChessItems[chess.posy][chess.posx].SetChessData(chess);
            }
        }

        ShowResultQuickTip(receivedResultMsg, myChessSide);
    }

    /// <summary>
    /// Maps the server result to the local player's view: any of the three red-win codes is a win
    /// for red and a fail for blue, and the blue-win codes the reverse.
    /// </summary>
    private void UpdateChessResult(ChessReadAndBlue myChessSide)
    {
        if (myChessSide == ChessReadAndBlue.red)
        {
            if (receivedResultMsg == Result_MSG.Red_Win ||
            receivedResultMsg == Result_MSG.Red_Win_Blue_DisConnect ||
            receivedResultMsg == Result_MSG.Red_Win_Blue_Exit)
            {
                _chessResult = ShowChessResult.Win;
            }
            else if (receivedResultMsg == Result_MSG.Blue_Win ||
            receivedResultMsg == Result_MSG.Blue_Win_Red_DisConnect ||
            receivedResultMsg == Result_MSG.Blue_Win_Red_Exit)
            {
                _chessResult = ShowChessResult.Fail;
            }
        }
        else
        {
            if (receivedResultMsg == Result_MSG.Red_Win ||
            receivedResultMsg == Result_MSG.Red_Win_Blue_DisConnect ||
            receivedResultMsg == Result_MSG.Red_Win_Blue_Exit)
            {
                _chessResult = ShowChessResult.Fail;
            }
            else if (receivedResultMsg == Result_MSG.Blue_Win ||
            receivedResultMsg == Result_MSG.Blue_Win_Red_DisConnect ||
            receivedResultMsg == Result_MSG.Blue_Win_Red_Exit)
            {
                _chessResult = ShowChessResult.Win;
            }
        }
    }

    /// <summary>
    /// Disconnect results show one message to the winning side and another to the losing side; exit
    /// results show a message naming the side that left.
    /// </summary>
    void ShowResultQuickTip(Result_MSG result_msg, ChessReadAndBlue myChessSide)
    {
        if (result_msg == Result_MSG.Red_Win)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000473));

        }
        else if (result_msg == Result_MSG.Blue_Win)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000474));
        }
        else if (result_msg == Result_MSG.Draw_For_Long_Time)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(104009));
        }
        else if (result_msg == Result_MSG.Draw)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(104010));
        }
        else if (result_msg == Result_MSG.Blue_Win_Red_DisConnect)
        {
            if (myChessSide == ChessReadAndBlue.blue)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(104008));
            }
            else
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(104007));
            }
        }
        else if (result_msg == Result_MSG.Red_Win_Blue_DisConnect)
        {
            if (myChessSide == ChessReadAndBlue.red)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(104008));
            }
            else
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(104007));
            }
        }
        else if (result_msg == Result_MSG.Blue_Win_Red_Exit)
        {
            //红方逃跑
            QuickTips.ShowMsg(LanguageManager.GetWord(1000475));
        }
        else if (result_msg == Result_MSG.Red_Win_Blue_Exit)
        {
            //黑方逃跑
            QuickTips.ShowMsg(LanguageManager.GetWord(1000476));
        }
    }

    /// <summary>
    /// Result panel shows only when a result exists and the wait panel only when it does not; the
    /// result image shows only for a win or a fail.
    /// </summary>
    private void UpdateWaitTimeOrChessResultShow()
    {
        if (goChessResult != null)
        {
            this.goChessResult.SetActive(receivedResultMsg != Result_MSG.Unknown);
            if (_chessResult != ShowChessResult.Win && _chessResult != ShowChessResult.Fail)
            {
                this.imgResult.gameObject.SetActive(false);
            }
            else
            {
                string baseUrl = _chessResult == ShowChessResult.Win ? "shengli" : "shibai";
                UGUITools.SetImageSprite(imgResult, "ui/chess", baseUrl, true);
                this.imgResult.gameObject.SetActive(true);
            }
        }
        if (this.goWaitTime != null)
        {
            this.goWaitTime.SetActive(receivedResultMsg == Result_MSG.Unknown);
        }
    }

    void ShowChessDataHander(object obj)
    {
        ShowChessList();
    }

    /// <summary>
    /// Renders the main camera into a temporary screen-sized texture with a 24-bit depth buffer and
    /// uses it as the window background; an existing texture is kept unless force is true, in which
    /// case it is destroyed and replaced.
    /// </summary>
    private void RefreshDymamicBg(bool force = false)
    {
        if (null != _riDymamicBg.texture)
        {
            if (force)
                GameObject.Destroy(_riDymamicBg.texture);
            else
                return;
        }
        Camera camera = Main.Instance.MainCamera;

        //设置渲染目标尺寸
        int width = Screen.width;
        int height = Screen.height;
        RenderTexture renderTexture = RenderTexture.GetTemporary(width, height, 24);

        //启用相机截图
        camera.targetTexture = renderTexture;
        camera.Render();

        //启用RawImage做背景
        _riDymamicBg.texture = renderTexture;
        // Clears the camera target after the single Render call so the camera goes back to drawing
        // to the screen.
        camera.targetTexture = null;

        _riDymamicBg.gameObject.SetActive(true);
    }

    protected void DisposeDymaicBg()
    {
        _riDymamicBg.gameObject.SetActive(false);
        if (null != _riDymamicBg.texture)
            GameObject.Destroy(_riDymamicBg.texture);
    }

    /// <summary>
    /// Effects are only deactivated here so a later show can reuse them; Dispose destroys them.
    /// </summary>
    protected override void OnHide()
    {
        base.OnHide();

        if (paoEffect != null)
        {
            paoEffect.SetActive(false);
        }

        if (ChessTurnEffect != null)
        {
            ChessTurnEffect.SetActive(false);
        }
    }

    /// <summary>
    /// Ends the match locally: clears state, background and pieces, stops the countdown and digit
    /// timers, and reopens the matching window in START_MATCH mode if its activity is open and it
    /// is hidden.
    /// </summary>
    void ResetGame()
    {
        ResetStateData();
        DisposeDymaicBg();
        ResetChesmen();

        TimerManager.UnRegist(timerId);
        TimerManager.UnRegist(TimerShowId);
        var _wndMathIng = UIManager.Instance.GetWndIntance<WndChessGameMathIng>();
        if (_wndMathIng.IsActivityOpen && !_wndMathIng.IsVisible)
        {
            _wndMathIng.IsVisible = true;
            _wndMathIng.CurrentMode = ChessDisplayMode.START_MATCH;
        }
    }

    /// <summary>
    /// The highlight is turned off before curHighlightChess is cleared because ShowMovableArea
    /// reads it; IsHasInitUI goes false so clicks stay blocked until ChangePosition runs again.
    /// </summary>
    void ResetStateData()
    {
        IsHasInitUI = false;
        numParent.SetActive(true);
        receivedResultMsg = Result_MSG.Unknown;
        UpdateWaitTimeOrChessResultShow();
        if (curHighlightChess != null)
        {
            ShowMovableArea(false);
            curHighlightChess = null;
        }
        curMovingChess = null;
        model.IsObserver = false;
        model.IsChessIng = false;
        model.isCheckIng = false;

        if (RoleControl.MainRole != null)
        {
            RoleControl.MainRole._isChessIng = false;
        }
    }

    public void ResetChesmen()
    {
        if (listChessItems != null)
        {
            foreach (var listClos in listChessItems)
            {
                foreach (var item in listClos)
                {
                    item.ResetData();
                }
            }
        }
    }

    private void OnclickDesc(GameObject go)
    {
        ViewManager.Get<WndTip>().ShowNormal(LanguageManager.GetWord(104019), 360, TextAnchor.MiddleLeft);
    }

    /// <summary>
    /// Observers cannot chat; players get the quick-chat menu and a 10-second cooldown.
    /// </summary>
    private void OnclickTalkQuick(GameObject go)
    {
        if (model.IsObserver)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000477));
            return;
        }
        if (isTalkCd > 0)
        {
            QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1000478), isTalkCd));
            return;
        }
        UIManager.Instance.ShowWnd<WndChessListMenu>();
        isTalkCd = 10;
        // The callback decrements the cooldown and is registered with a count of 10 to match its
        // starting value.
        TimerManager.Regist(1f, (timerTalkId) =>
        {
            isTalkCd--;
        }, 10);
    }

    /// <summary>
    /// Removes event subscriptions first so no handler runs on a disposed board, then destroys the
    /// effects and disposes every cell.
    /// </summary>
    public override void Dispose()
    {
        UnRegEvent();
        base.Dispose();
        if (paoEffect != null)
        {
            GameObject.Destroy(paoEffect);
            paoEffect = null;
        }

        if (ChessTurnEffect != null)
        {
            GameObject.Destroy(ChessTurnEffect);
            ChessTurnEffect = null;
        }

        if (listChessItems != null)
        {
            foreach (var listClos in listChessItems)
            {
                foreach (var item in listClos)
                {
                    item.Dispose();
                }
                listClos.Clear();
            }
            listChessItems.Clear();
        }
    }
}
