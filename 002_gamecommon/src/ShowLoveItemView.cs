/*
 * Draws one confession card on the love wall: content, rank label, praise count, receiver and
 * sender. Setting Info redraws every field, and SetPos places the card inside its group. The
 * praise button sends a praise request for the card's content id through ValentineDayModel. Each
 * card registers for OnDianZanReturn in its constructor, so every card receives every praise reply
 * and filters it by content id.
 */
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;

public class ShowLoveItemView : BaseItemView
{
    GameObject _dianZanGo;
    Text _showLoveContentText;
    Text _IDText;
    Text _zanCountText;
    Text _reciverText;
    Text _sendNameText;

    RectTransform _goRT;

    ShowLoveInfo _info;

    public ShowLoveItemView(GameObject go)
        : base(go)
    {
        InitView();
        // The registration is made per instance, so every card built by the wall listens to the
        // same event.
        EventManager.Regist(EventEnum.OnDianZanReturn, DianZanReturnCallback);
    }

    protected override void InitView()
    {
        base.InitView();
        _goRT = gameObject.GetComponent<RectTransform>();
        _dianZanGo = GetGameObject("zanBtn");
        UIButton.Get(_dianZanGo)._onClick = DianZanClickHandler;

        _showLoveContentText = GetComponent<Text>("desText");
        _showLoveContentText.alignment = TextAnchor.UpperLeft;
        _IDText = GetComponent<Text>("idText");
        // The ID label gets a fixed width of 140, whatever the prefab layout is.
        UIUtil.SetWidth(_IDText.rectTransform, 140);
        _zanCountText = GetComponent<Text>("zangCountText");
        _reciverText = GetComponent<Text>("reciverText");
        _sendNameText = GetComponent<Text>("sendNameText");
    }
    void DianZanReturnCallback(object data)
    {
        ActivityContentInfo info = (ActivityContentInfo)data;
        int contentId = info.content_id;
        // The payload is cast to ActivityContentInfo, so this event must carry that type. Only the
        // card whose shown content id matches the reply takes the new praise count.
        if (bxm != null && _info != null && _zanCountText != null && contentId == Info.contentInfo.content_id)
        {
            _zanCountText.text = info.praise_num.ToString();
        }
    }

    void DianZanClickHandler(GameObject go)
    {
        if (_info != null)
        {
            model.OnMsgRequestPraise(_info.contentInfo.content_id);
        }
    }

    ValentineDayModel model
    {
        get
        {
            return ModelManager.Get<ValentineDayModel>();
        }
    }

    public ShowLoveInfo Info
    {
        get
        {
            return _info;
        }
        set
        {
            _info = value;
            UpdateView();
        }
    }

    public void SetPos(Vector3 pos)
    {
        _goRT.anchoredPosition3D = pos;
    }

    void UpdateView()
    {
        if (_info == null)
        {
            return;
        }
        // The four leading spaces indent the first line of the confession.
        _showLoveContentText.text = "    " + _info.contentInfo.content;
        // The rank label is localized word 1002267 followed by the rank the model gives for this
        // content id.
        _IDText.text = LanguageManager.GetWord(1002267) + model.GetRank(_info.contentInfo.content_id);
        _zanCountText.text = _info.contentInfo.praise_num.ToString();
        _reciverText.text = "To:" + _info.contentInfo.receive_name;
        _sendNameText.text = _info.contentInfo.send_name;
    }
}
