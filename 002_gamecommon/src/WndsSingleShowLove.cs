/*
 * Window showing one love confession in full, with a praise button. Show stores the entry and
 * makes the window visible, and OnShow fills the labels from the stored entry, so the entry must
 * be set before the window becomes visible. Praise requests go through ValentineDayModel. The
 * OnDianZanReturn handler registered in InitUI updates the count only for replies whose content id
 * matches the entry shown.
 */
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;

public class WndsSingleShowLove : WndBase
{
    GameObject _zanBtnGo;
    
    Text _idText;
    Text _contentText;
    Text _pariseText;
    Text _reciverText;
    Text _sendNameText;
    ShowLoveInfo _info;

    public override void Init()
    {
        base.Init();
    }

    protected override void InitUI()
    {
        base.InitUI();
        GameObject closeBtnGo = GetGameObject("CommonCloseBtn");
        UIButton.Get(closeBtnGo)._onClick = (gb) =>
        {
            IsVisible = false;
        };

        _zanBtnGo = GetGameObject("myShowLove/zanBtn");
        UIButton.Get(_zanBtnGo)._onClick = ZanBtnClickHandler;

        _idText = GetComponent<Text>("myShowLove/idText");
        _contentText = GetComponent<Text>("myShowLove/contentText");
        _pariseText = GetComponent<Text>("myShowLove/countText");
        _reciverText = GetComponent<Text>("myShowLove/reciverText");
        _sendNameText = GetComponent<Text>("myShowLove/sendNameText");

        EventManager.Regist(EventEnum.OnDianZanReturn, DianZanCountRefrensh);
    }

    void DianZanCountRefrensh(object data)
    {
        ActivityContentInfo info = (ActivityContentInfo)data;
        int contentId = info.content_id;
        // The count is written only while an entry is set, CachedGo is non-null and the reply's
        // content id equals the shown one.
        if (_info != null && CachedGo != null && _info.contentInfo.content_id == contentId)
        {
            _pariseText.text = info.praise_num.ToString();
        }
    }

    void ZanBtnClickHandler(GameObject go)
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

    protected override void OnShow()
    {
        base.OnShow();

        if (_info != null)
        {
            // The rank label is localized word 1002267 followed by the model's rank for this
            // content id, and the content gets a four-space indent.
            _idText.text = LanguageManager.GetWord(1002267) + model.GetRank(_info.contentInfo.content_id);
            _contentText.text = "    " + _info.contentInfo.content;
            _pariseText.text = _info.contentInfo.praise_num.ToString();
            _reciverText.text = _info.contentInfo.send_name;
            _sendNameText.text = "To:" + _info.contentInfo.receive_name;
        }
    }

    

    public void Show(ShowLoveInfo showLoveInfo)
    {
        _info = showLoveInfo;
        // If the window is already visible, only _info changes, and the labels keep the earlier
        // entry until OnShow runs again.
        if (!this.IsVisible)
        {
            this.IsVisible = true;
        }
    }

    protected override void OnHide()
    {
        base.OnHide();
        // Hiding disposes the window.
        Dispose();
    }

    public override void Dispose()
    {
        base.Dispose();
    }
}
