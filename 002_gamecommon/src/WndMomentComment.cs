/*
 * A popup where the player types a comment on one moment, addressed by uid and optionally naming a
 * player to reply to. Show stores the target and opens the window. OnShow clears the input and
 * registers for emotion picks, which are appended as #NN codes, up to five per comment and 40
 * characters in all. The send button posts the text through MomentModel and closes the window.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine.UI;

/// <summary>
/// 评论玩家动态界面
/// </summary>
public class WndMomentComment : WndBase
{
    GameObject _faceBtn;
    GameObject _sendBtn;
    Text _replyTxt;
    InputFieldII _input;
    private MomentModel _model;
    private Button _closeBtn;
    private string _uid;
    private uint _playerId;
    private string _playerName;
    public override void Init()
    {
        base.Init();
        wndType = WndType.NoBg;
        _disposeOnSceneDispose = true;
    }
    protected override void InitUI()
    {
        base.InitUI();
        _model = ModelManager.Get<MomentModel>();
        _faceBtn = GetGameObject("faceBtn");
        _sendBtn = GetGameObject("sendBtn");
        _replyTxt = GetComponent<Text>("replayTxt");
        _input = GetGameObject("InputField").AddComponent<InputFieldII>();
        _input.textComponent = GetComponent<Text>("InputField/Text");
        _input.placeholder = GetComponent<Text>("InputField/Placeholder");
        _input.lineType = InputFieldII.LineType.MultiLineSubmit;
        _input.characterLimit = 40;
     
        UIEventListener.Get(_input.gameObject)._onClick = delegate(GameObject gameObject)
        {
            InputFieldII._callback = delegate()
            {
                // Sizes the native editor box from the screen: at 1080 pixels high, 1080 / 3 / 3
                // gives 120, and the width is the full screen width.
                int height = Screen.height / 3 / 3;
                int width = Screen.width;
                SDK.ShowEditorBox(_input.text, "40", "0","0" ,"30", width.ToString(), height.ToString());
            };
        };
        _closeBtn = GetComponent<Button>("CommonPopupWnd2/CommonCloseBtn");
        _closeBtn.onClick.AddListener(delegate() { IsVisible = false; });
        UIButton.Get(_faceBtn)._onClick = OnFaceBtnClick;
        UIButton.Get(_sendBtn)._onClick = OnSendBtnClick;
        
    }

    protected override void OnShow()
    {
        base.OnShow();
        _input.text = string.Empty;
        EventManager.Regist(EventEnum.OnChatSendEmotion, OnChatSend);
        // The reply header puts _playerName into word 1001622, shown in the fourth color of
        // Colors32.
        _replyTxt.text = string.Format(LanguageManager.GetWord(1001622), ColorUtil.ToHexString(ColorUtil.Colors32[3]), _playerName);
    }

    protected override void OnHide()
    {
        base.OnHide();
        _input.text = string.Empty;
        EventManager.UnRegist(EventEnum.OnChatSendEmotion, OnChatSend);
    }

    public void Show(string uid, string playerName = "", uint playerId = 0)
    {
        _uid = uid;
        _playerId = playerId;
        _playerName = playerName;
        IsVisible = true;
    }

    private void OnChatSend(object data)
    {
        // Only acts while this window is the top open popup, so emotion picks aimed at another
        // window are not appended here.
        if (IsVisible && WndBase.GetOpenTopWnd(UIConfig.UILayer.popup) is WndMomentComment)
        {
            if (GetEmotionCount() >= 5)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(8026,5));
                return;
            }
            int index = (int)data;
            string str;
            // Indexes below 10 get a leading zero, so 3 becomes #03 and 12 becomes #12.
            if (index < 10)
            {
                str = "#0" + index;
            }
            else
            {
                str = "#" + index;
            }
            _input.text += str;
            // Appending can push the text past the 40-character limit, so everything after the
            // 40th character is dropped.
            if(_input.text.Length > 40)
            {
                _input.text = _input.text.Remove(40);
            }
        }
    }

    private int GetEmotionCount()
    {
        // Counts each # followed by one or two digits, skipping a # that comes right after color=
        // or right after a <color=#hex> tag; for hi#03#12 the count is 2.
        MatchCollection match = Regex.Matches(_input.text, @"(?<!color=)(?<!\<color=\#[0-9A-Fa-f]+\>)\#(\d{1,2})");
        return match.Count;
    }

    private void OnFaceBtnClick(GameObject go)
    {
       UIManager.Instance.GetWndIntance<WndChatExtention>().OpenEmotionWnd(4);
    }

    private void OnSendBtnClick(GameObject go)
    {
        if(string.IsNullOrEmpty( _input.text))
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001623));
            return;
        }
        // Without a player id, as when the window is opened from WndMomentOption, the comment
        // carries no player data; otherwise the id and name are sent with it.
        if(_playerId == 0)
        {
            _model.MsgReqCommentsMoments(_uid, _input.text, null);
        }
        else
        {
            var data = new game_common.net_msg.MomentsPlayerData();
            data.player_id = _playerId;
            data.player_name = _playerName;
            _model.MsgReqCommentsMoments(_uid, _input.text, data);
        }

        IsVisible = false;
    }

}
