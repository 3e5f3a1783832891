/*
 * Main-UI button that enters the chess activity, activity id 35. It appears when that activity
 * opens for a role above level 60, and hides when the activity closes. Depending on CurrentMode, a
 * click requests a match, cancels one, or opens WndChessGame; the CurrentMode setter also changes
 * the button text. A second button returns from a cross server, and the match button is
 * repositioned against it whenever cross-server state changes.
 */
using UnityEngine;
using UnityEngine.UI;
using ProtoBuf;
using game_common;
using game_common.net_msg;
using ProtoBuf.Net;

public class WndChessGameMathIng : WndBase
{
    GameObject goMatch;
    GameObject gobackServer;
	Text matchText;

	/// <summary>
	/// These strings are looked up when the window object is constructed.
	/// </summary>
	readonly string str_startMatch = LanguageManager.GetWord(1000479);//开始匹配
	readonly string str_endMatch = LanguageManager.GetWord (1000480);//匹配中--结束匹配
	readonly string str_openChess = LanguageManager.GetWord (1000481);//开始下棋
    readonly int chessId = 35;//下棋id

    ChessDisplayMode currentMode;
    bool isActivityOpen;    //活动是否开启

    public override void Init()
    {
        base.Init();
		_uiLayerConfig = UIConfig.UILayer.mainui;
        EventManager.Regist(EventEnum.OnActivitesOpen,OnActivityOpenHandler);
        EventManager.Regist(EventEnum.OnActivitesClose,OnActivityCloseHandler);
    }

    void OnActivityCloseHandler(object obj)
    {
        if ((int)obj == chessId)
        {
            IsActivityOpen = false;
            IsVisible = false;
        }
    }

    void OnActivityOpenHandler(object obj)
    {
        // The level must be above 60, so a role at exactly 60 does not get the button.
        if ((int)obj == chessId && RoleControl.MainRole.RoleBaseData._level > 60)
        {
            IsActivityOpen = true;
            IsVisible = true;
            UIManager.Instance.GetWndIntance<WndTaskTeam>().HideTaskAndTeamPanel(false);
        }
    }

    protected override void InitUI()
    {
        base.InitUI();
        goMatch = GetGameObject("TimeRemaind");
        matchText =  Util.GetComponent<Text>(goMatch, "lblTime");
        matchText.text = str_startMatch;
        gobackServer = GetGameObject("btnBackServer");

        goMatch.AddComponent<UIButton>();
        gobackServer.AddComponent<UIButton>();
        gobackServer.SetActive(false);
        UIEventListener.Get(goMatch)._onClick = Onclick;
        UIEventListener.Get(gobackServer)._onClick = OnBackClick;

        EventManager.Regist(EventEnum.OnInCrossServer, OnInCrossServerHander);
        // Called once directly so the buttons are placed for the current state without waiting for
        // an event.
        OnInCrossServerHander(null);
    }

    void OnBackClick(GameObject go)
    {
        ModelManager.Get<CrossServerModel>().BackToServer();
    }

    void Onclick(GameObject go)
    {
        ClickHandler();
    }

    public void ClickHandler()
    {
        switch (currentMode)
        {
        case ChessDisplayMode.START_MATCH:
            // Sends a start request (0); the mode is not changed here.
            ModelManager.Get<ChessGameModel>().MatchChessRequest(0);
            break;
        case ChessDisplayMode.MATCH_ING:
            //取消匹配
            ModelManager.Get<ChessGameModel>().MatchChessRequest(1);
			// Cancelling sends 1 and switches the text back immediately, without waiting for a
			// reply.
			CurrentMode = ChessDisplayMode.START_MATCH;
            break;
        case ChessDisplayMode.CHESS_ING:
            UIManager.Instance.ShowWnd<WndChessGame>();
            IsVisible = false;
            break;
        }
    }

    public ChessDisplayMode CurrentMode
    {
        get
        {
            return currentMode;
        }
        set
        {
            currentMode = value;
            // The mode is stored even before InitUI builds matchText, but then the text is not
            // updated; InitUI sets the start text itself.
            if (null == matchText)
            {
                return;
            }
            switch (value)
            {
                case ChessDisplayMode.START_MATCH:
                    matchText.text = str_startMatch;
                    break;
                case ChessDisplayMode.MATCH_ING:
                    matchText.text = str_endMatch;
                    break;
                case ChessDisplayMode.CHESS_ING:
                    matchText.text = str_openChess;
                    break;
            }

        }
    }

    public bool IsActivityOpen
    {
        get
        {
            return isActivityOpen;
        }
        set
        {
            isActivityOpen = value;
        }
    }
        

    protected override void OnHide()
    {
        base.OnHide();
    }

    public override void Dispose()
    {
        base.Dispose();
        EventManager.UnRegist(EventEnum.OnInCrossServer, OnInCrossServerHander);
    }

    void OnInCrossServerHander(object obj)
    {
        // Does nothing while hidden or before the UI exists. In a cross server the match button
        // sits 70 below the back button; otherwise it takes the hidden back button's place.
        if (IsVisible && RoleControl.SelfData != null && CachedGo != null)
        {
            bool isIn = RoleControl.SelfData.isInCrossServer;
            gobackServer.SetActive(isIn);
            if (gobackServer.activeSelf)
            {
                goMatch.transform.localPosition = gobackServer.transform.localPosition + new Vector3(0, -70, 0);
            }
            else
            {
                goMatch.transform.localPosition = gobackServer.transform.localPosition;
            }
        }
    }
} 

/// <summary>
/// Values 1, 2 and 3 select the match button's text and click action.
/// </summary>
public enum ChessDisplayMode
{
	START_MATCH = 0X001,
	MATCH_ING = 0X002,
	CHESS_ING =0X003
}
