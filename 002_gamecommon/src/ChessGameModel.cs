/*
 * Client-side state for online chess. The request methods build protocol messages and send them
 * through NetManager. The handlers registered in Init receive the server's replies, copy board,
 * player, time and game-id data into this model's public fields, and report to the UI through
 * EventManager events, tips and windows. The game id stored by the check, match-state and observer
 * replies is reused by later move and quit requests. MoveChessmenRequest raises isCheckIng, and
 * MoveChessmenResponse clears it whether the move is accepted or rejected.
 */
using UnityEngine;
using game_common.net_msg;
using System.Collections.Generic;

public delegate void ChessMoveEvent(bool bSucceed);

public class ChessGameModel : ModelBase 
{
    /// <summary>
    /// Replaced with the message's list by the check, observer and result responses; the final
    /// board from ChessResultResponse lands here too.
    /// </summary>
    public List<ChessInfo> chess_list = new List<ChessInfo>(); //当前棋盘的棋子坐标
	/// <summary>
	/// Sent with move and quit requests, so it needs to be set by a check, match-state or observer
	/// response first; it stays 0 until then.
	/// </summary>
	public int chess_uid = 0; //当前游戏记录唯一ID
    /// <summary>
    /// Set only when the server accepts a move and nulled when it rejects one, so OnChessMoveBack
    /// listeners read the latest accepted move.
    /// </summary>
    public ChessInfo newChess;//移动的新棋子
    public ChessInfo oldChess;// 吃掉的押子
	/// <summary>
	/// Filled by CheckChessResponse, or by player_1 in observer mode; its comp value decides
	/// myChessSide.
	/// </summary>
	public ChessPlayer chess_player;
	/// <summary>
	/// Assigned in this model only by LookCheckChessResponse, so while playing it keeps its
	/// previous value or null.
	/// </summary>
	public ChessPlayer chess_player2;
	
	/// <summary>
	/// True from MoveChessmenRequest until the matching MoveChessmenResponse, which lets callers
	/// tell that a move is still waiting for the server.
	/// </summary>
	public bool isCheckIng = false; //检查移动是否正常

	public bool IsObserver = false; //是否观棋，非对弈双方
    public bool IsChessIng = false;//是否处于任意一局象棋游戏中



    /// <summary>
    /// Derived from chess_player.comp: a value equal to ChessForce.black maps to blue, and any
    /// other value maps to red.
    /// </summary>
    public ChessReadAndBlue myChessSide; //自己属于红方还是蓝方
    
    /// <summary> 0 是可以步退  1 是不可以步退</summary>
    public int MoveBackState;

    /// <summary>
    /// Red and blue times are updated only by accepted move responses, never by the check response.
    /// </summary>
    public int red_time;//红方剩余时间
    public int blue_time; //蓝方剩余时间

    /// <summary>
    /// Taken from the check response's time field when a game is loaded.
    /// </summary>
    public int init_time;//当棋局的初始化最大值
	

	public override void Init()
	{
		base.Init();

        // Binds each server reply type to its handler, so the state updates below happen only
        // after Init has run.
        MsgRouter.instance.AddMsgListener<MsgMatchChessResponse>(MatchChessResponse);
        MsgRouter.instance.AddMsgListener<MsgMatchChessStateResponse>(MatchChessStateResponse);
        MsgRouter.instance.AddMsgListener<MsgCheckChessResponse>(CheckChessResponse);
        MsgRouter.instance.AddMsgListener<MsgMoveChessmenResponse>(MoveChessmenResponse);
        MsgRouter.instance.AddMsgListener<MsgChessChatResponse>(ChessChatResponse);
        MsgRouter.instance.AddMsgListener<MsgChessResultResponse>(ChessResultResponse);
        MsgRouter.instance.AddMsgListener<MsgReceiveInviteChessResponse>(ReceiveInviteChessResponse);
        MsgRouter.instance.AddMsgListener<MsgInviteChessResponse>(InviteChessResponse);
        MsgRouter.instance.AddMsgListener<MsgLookCheckChessResponse>(LookCheckChessResponse);
    }

    /// <summary>请求排队
    /// 0 请求排队 ，1 取消排队
    /// </summary>
	public void MatchChessRequest(int state = 0)
	{
		// The server's reply arrives in MatchChessResponse; state is passed through without
		// validation.
		var msg = new MsgMatchChessRequest();
        msg.status = state;
        NetManager.SendMsg(msg);
	}
    /// <summary>请求游戏数据
    /// 参数一 对方id ，参数二 棋盘记录id
    /// </summary>
	public void CheckChessRequest(int playerId, int _chessuid, int is_look = 0)
	{
        var msg = new MsgCheckChessRequest();
        msg.chess_uid = _chessuid;
        // is_look is forwarded exactly as given and defaults to 0.
        msg.is_look = is_look;
        msg.fight_id = playerId;
		NetManager.SendMsg(msg);
	}
    /// <summary>发送离开游戏请求
    /// </summary>
	public void ReqExitGame()
	{
        var msg = new MsgQuitChessRequest();
        // Uses the last game id stored by a response, so a quit before any game data arrives sends
        // 0.
        msg.chess_uid = chess_uid;
		NetManager.SendMsg(msg);
	}


    /// <summary>
    /// Works as a guard: it returns true and shows a tip when IsChessIng is set, telling the caller
    /// to refuse starting another action.
    /// </summary>
    public bool ChessStateIng()
    {
        if (IsChessIng == true)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000449));
            return true;
        }
        return false;
    }

    /// <summary>发送邀请对方的请求
    /// </summary>
    public void InviteChessRequest(int playerId)
    {
        var msg = new MsgInviteChessRequest();
        msg.invite_id = playerId;
        NetManager.SendMsg(msg);
    }

    /// <summary>发送回复邀请的数据
    /// 参数二表示是否同意对弈，1 表示同意 0 表示不同意 
    /// </summary>
    void BackInviteChessRequest(int playerId, int result)
    {
        // Only reached from the two dialog callbacks in ReceiveInviteChessResponse; send_id is the
        // inviter's id from that message.
        var msg = new MsgAnswerInviteChessRequest();
        msg.send_id = playerId;
        msg.answer = result;
        NetManager.SendMsg(msg);
    }
    /// <summary>发送聊天请求
    /// 聊条类型 lange 为语音id，对方id，
    /// </summary>
	public void ReqChat(int playerId, int langeId)
	{
        // Raises the local chat event before sending, so the player's own message shows at once;
        // the opponent's chat comes back through ChessChatResponse as OnChessPlayChat.
        EventManager.Send(EventEnum.OnChessPlayChatSelf, langeId);

        var msg = new MsgChessChatRequest();
        msg.chat_id = langeId;
        msg.receive_id = playerId;
		NetManager.SendMsg(msg);
	}
    /// <summary>发送棋子移动请求(判断棋子是否正常移动)
    /// 参数一 被移动的棋子，参数 二 X坐标，参数三 Y坐标
    /// </summary>
	public void MoveChessmenRequest(ChessInfo chessInfo, int targetX, int targetY, int code)
	{
        // Raised before the send, so the flag is already set when the reply clears it in
        // MoveChessmenResponse.
        isCheckIng = true;
        var msg = new MsgMoveChessmenRequest();
        msg.chess = chessInfo;
        msg.chess_uid = chess_uid;
        msg.pos = new ChessPos();
        msg.pos.posx = targetX;
        msg.pos.posy = targetY;
        msg.pos.code = code;
		NetManager.SendMsg(msg);
	}


    void CheckChessResponse(ProtoBuf.Net.Msg msg, BaseConnector connector)
	{
        var _msg = msg as MsgCheckChessResponse;
        chess_list = _msg.chess_list;
        chess_player = _msg.chess_player;
        chess_uid = _msg.chess_uid;
        init_time = _msg.time;

		// Example: comp equal to (int)ChessForce.black gives blue; any other value gives red.
		if (chess_player.comp == (int)ChessForce.black) 
		{
			myChessSide = ChessReadAndBlue.blue;
		}
		else
		{
			myChessSide = ChessReadAndBlue.red;
		}

        WndChessGame wnd = UIManager.Instance.GetWndIntance<WndChessGame>();
        // The board is initialized only when the window is hidden, so later check responses
        // refresh the data through OnChessDataShow without resetting the window.
        if (wnd.IsVisible == false)
        {
            wnd.InitGame();
            wnd.IsVisible = true;
        }
        EventManager.Send(EventEnum.OnChessDataShow);
        //隐藏匹配中窗口
        WndChessGameMathIng wndMathing = UIManager.Instance.GetWndIntance<WndChessGameMathIng>();
        if (wndMathing.IsVisible == true)
        {
            // The matching window's mode is switched to CHESS_ING before it is hidden.
            wndMathing.CurrentMode = ChessDisplayMode.CHESS_ING;
            UIManager.Instance.HideWnd<WndChessGameMathIng>();
        }
    }
    void MatchChessStateResponse(ProtoBuf.Net.Msg msg, BaseConnector connector)
    {
        var _msg = msg as MsgMatchChessStateResponse;
        // The game id is stored whatever the result is.
        chess_uid = _msg.chess_uid;
        if (_msg.result == 0)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000450));
        }
        else
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000451));
            // On a nonzero result the matching window is set back to START_MATCH mode.
            UIManager.Instance.GetWndIntance<WndChessGameMathIng>().CurrentMode = ChessDisplayMode.START_MATCH;
        }
    }
    /// <summary>点击离开排队匹配的返回值
    /// </summary>
    void MatchChessResponse(ProtoBuf.Net.Msg msg, BaseConnector connector)
	{
        var _msg = msg as MsgMatchChessResponse;
        int result = _msg.result;
        // Codes 0, 2, 3 and 4 have their own tips; 1 and any other value fall to the default tip.
        switch (result)
        {
            //匹配中，开始排队
            case 0:
                UIManager.Instance.GetWndIntance<WndChessGameMathIng>().CurrentMode = ChessDisplayMode.MATCH_ING; 
                QuickTips.ShowMsg(LanguageManager.GetWord(104011));
                break;
            //离开排队成功
            case 2:
                QuickTips.ShowMsg(LanguageManager.GetWord(1000452));
                break;
            //离开排队失败，你未加入排队
            case 3:
                QuickTips.ShowMsg(LanguageManager.GetWord(1000453));
                break;
            //匹配超时
            case 4:
                QuickTips.ShowMsg(LanguageManager.GetWord(1000454));
                break;
            default:
                QuickTips.ShowMsg(LanguageManager.GetWord(1000455));
                break;
        }
	}
    /// <summary>移动棋子
    /// </summary>
	void MoveChessmenResponse(ProtoBuf.Net.Msg msg, BaseConnector connector)
	{
        // Cleared first, so the pending flag drops on both success and failure.
        isCheckIng = false;
        var _msg = msg as MsgMoveChessmenResponse;
		if (_msg.result == 0)
		{
            newChess = _msg.new_chess;
            oldChess = _msg.old_chess;
            red_time = _msg.red_time;
            blue_time = _msg.blue_time;
		    MoveBackState = _msg.status;
            // Fires only on success; a rejected move raises no event and only writes an error log.
            EventManager.Send(EventEnum.OnChessMoveBack);
		}
		else
		{
            // Cleared so listeners cannot mistake the pieces of an earlier move for this one.
            newChess = null;
            oldChess = null;
            Log.LogError("MoveChessmenResponse下棋验证失败");
		}
	}

    void LookCheckChessResponse(ProtoBuf.Net.Msg msg, BaseConnector connector)
    {
        // Within this model it is reset only by ClearOnChangeRole.
        IsObserver = true;
        var _msg = msg as MsgLookCheckChessResponse;

        chess_list = _msg.chess_list;
        chess_uid = _msg.chess_uid;
        chess_player = _msg.player_1;
        chess_player2 = _msg.player_2;

        // The side is taken from player_1 by the same black-to-blue rule as in CheckChessResponse.
        if (chess_player.comp == (int)ChessForce.black)
        {
            myChessSide = ChessReadAndBlue.blue;
        }
        else
        {
            myChessSide = ChessReadAndBlue.red;
        }

        WndChessGame wnd = UIManager.Instance.GetWndIntance<WndChessGame>();
        if (wnd.IsVisible == false)
        {
            wnd.InitGame();
            // Unlike CheckChessResponse, which sets IsVisible, this path opens the window through
            // UIManager.ShowWnd.
            UIManager.Instance.ShowWnd<WndChessGame>();
        }
        EventManager.Send(EventEnum.OnChessDataShow);
    }
    /// <summary>发送邀请结果
    /// </summary>
    void InviteChessResponse(ProtoBuf.Net.Msg msg, BaseConnector connector)
    {
        var _msg = msg as MsgInviteChessResponse;
        // Results 0 to 8 each map to their own tip, and any other value shows a generic one.
        if(_msg.result == 1)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000456));
        }
        else if(_msg.result == 2)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000457));
        }
        else if(_msg.result == 3)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000458));
        }
        else if(_msg.result == 4)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000459));
        }
        else if(_msg.result == 5)
		{
            QuickTips.ShowMsg(LanguageManager.GetWord(1000460));
		}
        else if(_msg.result == 6)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000461));
        }
        else if(_msg.result == 7)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000462));
        }
        else if(_msg.result == 8)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000463));
        }
        else if(_msg.result == 0)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(104020));
        }
        else
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000464));
        }
    }

    /// <summary>接受邀请对方对弈的返回值
    /// </summary>
    void ReceiveInviteChessResponse(ProtoBuf.Net.Msg msg, BaseConnector connector)
    {
        var data = msg as MsgReceiveInviteChessResponse;
        // The inviter's name is formatted into the prompt; the first callback answers 1 (accept)
        // and the second answers 0 (decline), both to data.send_id.
        UIManager.Instance.GetWndIntance<WndAlert>().Show(string.Format(LanguageManager.GetWord(1000465), data.name), 
            LanguageManager.GetWord(1000466), 
            LanguageManager.GetWord(1000467), () =>
        {
            BackInviteChessRequest(data.send_id, 1);
        }, (obj) =>
        {
            BackInviteChessRequest(data.send_id, 0);
        }, true );
    }
    /// <summary>发送聊天信息
    /// </summary>
    void ChessChatResponse(ProtoBuf.Net.Msg msg, BaseConnector connector)
	{
        var _msg = msg as MsgChessChatResponse;

        EventManager.Send(EventEnum.OnChessPlayChat, _msg.chat_id);
	}

    void ChessResultResponse(ProtoBuf.Net.Msg msg, BaseConnector connector)
    {
        var _msg = msg as MsgChessResultResponse;
        // The final board is stored before the result event, so its listeners can read it.
        chess_list = _msg.chess_list;
        EventManager.Send(EventEnum.OnChessPlayResult,_msg.result);
    }
	
	/// <summary>
	/// Clears only the flags and player references; chess_list, chess_uid, times and myChessSide
	/// keep their values.
	/// </summary>
	public override void ClearOnChangeRole ()
	{
		base.ClearOnChangeRole();
		isCheckIng = false;
        chess_player = null;
        IsObserver = false;
		chess_player2 = null;
        IsChessIng = false;
	}
}
