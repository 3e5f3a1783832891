/*
 * A popup that lists the flower gifts a player has received. Show stores the player id. OnShow
 * registers for the gift reply and requests it, and UpdateView builds one text line per qualifying
 * gift. OnHide unregisters the handler and disposes the window.
 */
using game_common.net_msg;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 玩家受欢迎界面
/// </summary>
public class WndMomentPopularity : WndBase
{
    /// <summary>
    /// Only gifts with these item ids are listed; any other item produces an empty line.
    /// </summary>
    static HashSet<int> FlowerIds = new HashSet<int>()
    {
        1027,
        1028,
        1029
    };
    const int FlowerIconId = 78;
    Button _closeBtn;
    ExtendText _text;
    GameObject _noTxt;
    private MomentModel _model;
    private uint _playerId;

    public override void Init()
    {
        base.Init();
        wndType = WndType.NoBg;
        _disposeOnSceneDispose = false;
    }
    protected override void InitUI()
    {
        base.InitUI();
        _model = ModelManager.Get<MomentModel>();
        _closeBtn = GetComponent<Button>("CommonPopupWnd2/CommonCloseBtn");
        _closeBtn.onClick.AddListener(delegate() { IsVisible = false; });
        _noTxt = GetGameObject("noTxt");
        _text = UGUITools.AddMissingComponent<ExtendText>(GetGameObject("scroll"));
        SetTextFormat(_text, 26, 162, null);
    }

    protected override void OnShow()
    {
        base.OnShow();
        EventManager.Regist(EventEnum.OnMomentsRecvGift, UpdateView);
        _model.MsgReqMomentsPlayerReceiveGift(_playerId);
    }

    public void Show(uint playerId)
    {
        _playerId = playerId;
        IsVisible = true;
        
    }


    private void UpdateView(object obj)
    {
        var data = obj as MsgResponseMomentsReceive;
        // Replies for a different player are ignored, so a reply for an earlier Show cannot
        // overwrite the list.
        if (data.player_id != _playerId)
        {
            return;
        } 
        // The empty-state text shows for a null or empty list; a list whose gifts are all filtered
        // out shows neither that text nor any line.
        _noTxt.SetActive(data.reveive_gifts == null || data.reveive_gifts.Count == 0);
        StringBuilder sb = new StringBuilder();
        for (int i = 0; data.reveive_gifts != null && i < data.reveive_gifts.Count; i++)
        {
            sb.Append(GetSingleFlowerWords(data.reveive_gifts[i]));
        }
        _text.text = sb.ToString();
        // The height follows the built text so the scroll area fits every line.
        _text.rectTransform.SetHeight(_text.preferredHeight);
    }

    protected override void OnHide()
    {
        base.OnHide();
        EventManager.UnRegist(EventEnum.OnMomentsRecvGift, UpdateView);
        Dispose();
    }

    private void SetTextFormat(ExtendText txt, int size, float width, ExtendText.OnClickCallBack textCallback)
    {
        txt.SetFontSize(size);
        txt.OnClick = textCallback;
        txt.rectTransform.SetWidth(width);
        txt.SetColor(ColorUtil.Colors[8], "0d7a0b");
        txt.SetAnchor(TextAnchor.UpperLeft);
    }

    private string GetSingleFlowerWords(PlayerMomentGiftReceiveData data)
    {
        // A send_num of zero also gives an empty string.
        if (!FlowerIds.Contains((int)data.send_item_id)|| data.send_num == 0)
        {
            return "";
        }
        var gift = ConfigManager.GetConfig<ConfigGiftpresent>((int)data.send_item_id);
        StringBuilder sb = new StringBuilder();
        sb.Append(data.send_name);
        sb.Append(LanguageManager.GetWord(1000235));
        sb.Append("#" + FlowerIconId);
        // The flower count is the configured GiftCount times send_num; for example, 9 per gift
        // sent 2 times shows 18. Each line ends with send_add_value and a newline.
        sb.Append(string.Format("<color={0}>{1}</color>", ColorUtil.ToHexString(ColorUtil.Colors32[3]),gift.GiftCount * data.send_num));
        sb.Append(LanguageManager.GetWord(1001624));
        sb.Append(string.Format("<color={0}>{1}</color>\n", ColorUtil.ToHexString(ColorUtil.Colors32[3]), data.send_add_value));
       
        return sb.ToString();
    }
}
