/*
 * Composing side of WndShowLove. The add-friend button opens the sibling receiver list panel, and
 * ShowReciverText writes the name of the friend stored in ValentineDayModel.curSelectedFriendInfo.
 * The send button hides the window once a receiver has been chosen.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShowLoveView : BaseItemView
{
    GameObject _go;
    GameObject _addFriendGtnGo;
    GameObject _sendBtnGo;

    Text _recevierText;
    
    WndShowLove _showLoveWnd;

    public ShowLoveView(GameObject go, WndShowLove showLove) : base(go)
    {
        _showLoveWnd = showLove;
        _addFriendGtnGo = GetGameObject("addFriendBtn");
        UIButton.Get(_addFriendGtnGo)._onClick = AddFriendBtnClickHandler;

        _sendBtnGo = GetGameObject("sendBtn");
        UIButton.Get(_sendBtnGo)._onClick = SendBtnClickHandler;

        _recevierText = GetComponent<Text>("reiverDesText");
        
    }

    public void ShowReciverText()
    {
        // With no receiver chosen, the label keeps its current text.
        if (model.curSelectedFriendInfo == null)
        {
            return;
        }
        _recevierText.text = model.curSelectedFriendInfo.friendStruct.name;
    }
    
    ValentineDayModel model
    {
        get
        {
            return ModelManager.Get<ValentineDayModel>();
        }
    }

    void AddFriendBtnClickHandler(GameObject go)
    {
        _showLoveWnd.recevieListPanel.Active = true;
    }

    void SendBtnClickHandler(GameObject go)
    {
        // With no receiver selected, the send button only shows the tip for word 1002280 and
        // leaves the window open.
        if (model.curSelectedFriendInfo == null)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1002280));
            return;
        }

        UIManager.Instance.HideWnd<WndShowLove>();
    }

}
