/*
 * Binds one show-love wall entry to its UI: setting Info fills the texts from a ShowLoveInfo and
 * shows the qiuZan object only on the local player's own entries. The praise button asks
 * ValentineDayModel to send a praise request, and the count is refreshed later through the
 * OnDianZanReturn event, which each view filters by content id. The qiuZan button posts a
 * world-chat message carrying the content id, unless a cooldown is running.
 */
using game_common.net_msg;
using ProtoBuf.Net;
using UnityEngine;
using UnityEngine.UI;

public class MyShowLoveView
{
    private GameObject _go;
    private GameObject _zanBtnGo;
    private GameObject _qiuzanGo;
    private Text _idText;
    private Text _contentText;
    private Text _pariseText;
    private Text _reciverText;
    private Text _sendNameText;
    private ShowLoveInfo _info;
    ValentineDayModel model
    {
        get { return ModelManager.Get<ValentineDayModel>(); }
    }

    /// <summary>
    /// Expects children named zanBtn and qiuZan and the five named text objects under go, and wires
    /// both button handlers before registering for OnDianZanReturn.
    /// </summary>
    public MyShowLoveView(GameObject go)
    {
        _go = go;
        _zanBtnGo = UGUITools.Find(_go, "zanBtn");
        UIButton.Get(_zanBtnGo)._onClick = DianZanClickHandler;
        _qiuzanGo = UGUITools.Find(_go, "qiuZan");
        UIButton.Get(_qiuzanGo)._onClick = QiuZanClickHandler;
        _idText = UGUITools.GetComponent<Text>(_go, "idText");
        _contentText = UGUITools.GetComponent<Text>(_go, "contentText");
        _pariseText = UGUITools.GetComponent<Text>(_go, "countText");
        _reciverText = UGUITools.GetComponent<Text>(_go, "reciverText");
        _sendNameText = UGUITools.GetComponent<Text>(_go, "sendNameText");
        //响应点赞请求。
        EventManager.Regist(EventEnum.OnDianZanReturn, DianZanCountRefrensh);
    }

    /// <summary>
    /// Receives the ActivityContentInfo sent by ValentineDayModel after a successful praise;
    /// because each view registers for the event, only the view holding the same content_id updates
    /// its count.
    /// </summary>
    void DianZanCountRefrensh(object data)
    {
        ActivityContentInfo info1 = (ActivityContentInfo) data;
        int contentId = info1.content_id;
        if (_info != null && _go != null)
        {
            if (_info.contentInfo.content_id == contentId)
            {
                _pariseText.text = info1.praise_num.ToString();
            }
        }
    }

    /// <summary>
    /// Praising one's own entry is refused with a tip, and no request is sent.
    /// </summary>
    void DianZanClickHandler(GameObject go)
    {
        if (_info.showLoveType == ShowLoveType.Self_Send_Other)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1002268));
            return;
        }
        model.OnMsgRequestPraise(_info.contentInfo.content_id);
    }

    void QiuZanClickHandler(GameObject go)
    {
        // A positive return blocks the post and is formatted into the tip; zero or less lets the
        // post go ahead.
        int time = OptionCDManager.CheckOptionIsInCd(OptionCDType.SendShowLove);

        if (time > 0)
        {
            string word = string.Format(LanguageManager.GetWord(1002269), time);
            QuickTips.ShowMsg(word);
            return;
        }

        ChatModel chatModel = ModelManager.Get<ChatModel>();
        chatModel.chatLinkRequestInfo.channel = (int)Channel.WorldChat;
        string s = LanguageManager.GetWord(1002270) + Info.contentInfo.content_id.ToString() +
                               LanguageManager.GetWord(1002263);
        chatModel.chatLinkRequestInfo.content = s;
        chatModel.OnMsgWorldChatRequest(chatModel.chatLinkRequestInfo);
        chatModel.chatLinkRequestInfo.content = "";
    }

    public ShowLoveInfo Info
    {
        get { return _info; }
        // Setting Info redraws at once; a null value is stored, but the previous texts stay on
        // screen.
        set
        {
            _info = value;
            
            UpdateView();
        }
    }

    /// <summary>
    /// update the showlove information
    /// </summary>

    void UpdateView()
    {
        if (_info == null)
        {
            return;
        }
        // The rank comes from GetRank, which orders all stored entries by praise count; a content
        // id missing from the model list shows rank 1.
        _idText.text = LanguageManager.GetWord(1002267) + model.GetRank(_info.contentInfo.content_id);
        _contentText.text ="    "+ _info.contentInfo.content;
        _pariseText.text = _info.contentInfo.praise_num.ToString();
        _reciverText.text = _info.contentInfo.send_name;
        _sendNameText.text = "To:" + _info.contentInfo.receive_name;
        if (_info.showLoveType == ShowLoveType.Self_Send_Other)
        {
            _qiuzanGo.SetActive(true);
        }
        else
        {
            _qiuzanGo.SetActive(false);
        }

    }

    public bool Active
    {
        get { return _go.activeSelf; }
        set { _go.SetActive(value); }
    }
}
