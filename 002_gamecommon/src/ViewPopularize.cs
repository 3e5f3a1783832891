/*
 * Share tab that shows a short link and QR code taken from RewardModel and RewardControl. A
 * description lists reward amounts from const configs 520 to 522, and daily and total earnings are
 * the share counts times the per-share amount. The event listeners are registered in InitView and
 * removed only in OnDispose, so they also fire while the tab is hidden. The copy button copies the
 * link text, subject to a cooldown.
 */
using UnityEngine;
using UnityEngine.UI;

public class ViewPopularize : ToggleView
{
    private GameObject _copyBtn;
    private Text _desTxt;
    private Text _des2Txt;
    private Text _moneyDayTxt;
    private Text _moneyTotalTxt;
    private Text _linkTxt;
    private Image _QRCodeImage;
    private Image _moneyIconDay;
    private Image _moneyIconTotal;
    private ScrollRect _scroll;
    /// <summary>
    /// Per-share amount read from const config 522; every money figure on the tab is a multiple of
    /// it.
    /// </summary>
    private int shareMoney;

   
    private string showUrl;
    private RewardModel _model;
    private RewardControl _control;
    protected  override void InitView()
    {
        base.InitView();
        _model = ModelManager.Get<RewardModel>();
        _control = ControlManager.Get<RewardControl>();
        _desTxt = GetComponent<Text>("txts/desTxt");
        _des2Txt = GetComponent<Text>("txts/des2Txt");
        _moneyDayTxt = GetComponent<Text>("txts/daliyTxt");
        _moneyTotalTxt = GetComponent<Text>("txts/totalTxt");
        _linkTxt = GetComponent<Text>("scroll/linkTxt");
        _scroll = GetComponent<ScrollRect>("scroll");
        _QRCodeImage = GetComponent<Image>("Image");
        _moneyIconDay = GetComponent<Image>("moneyIcon0");
        _moneyIconTotal = GetComponent<Image>("moneyIcon1");
        _copyBtn = GetGameObject("copyBtn");
        UIButton.Get(_copyBtn)._onClick = OnClick;
        MoneyUtil.GetMoneyIconSprite(_moneyIconDay, 2);
        MoneyUtil.GetMoneyIconSprite(_moneyIconTotal, 2);
        var cfg520 = ConfigManager.GetConfig<ConfigConstconfig>(520);
        var cfg521 = ConfigManager.GetConfig<ConfigConstconfig>(521);
        shareMoney = (int)ConfigManager.GetConfig<ConfigConstconfig>(522).ConstValue;
        _desTxt.supportRichText = true;
        // The sized spaces indent the first line. The amounts are the const values times
        // shareMoney; for example, shareMoney 5 and a const value of 10 gives 50.
        _desTxt.text = "<size=35>     </size>" + string.Format(LanguageManager.GetWord(1304), shareMoney,
                            cfg520.ConstValue * shareMoney, cfg521.ConstValue * shareMoney);
        _des2Txt.text = LanguageManager.GetWord(1303);
        UpdateView();
        EventManager.Regist(EventEnum.RewardUpdate,OnRewardsUpdate);
        EventManager.Regist(EventEnum.OnShortUrlUpdate, OnShortUrlUpdate);
    }

    void UpdateTextSize()
    {
        // The link text is widened to its preferred width. Scrolling is enabled only when the text
        // is wider than the scroll area; otherwise the text is reset to x 0.
        _linkTxt.rectTransform.SetWidth(_linkTxt.preferredWidth);
        if (_linkTxt.rectTransform.rect.width > _scroll.gameObject.GetComponent<RectTransform>().rect.width)
        {
            _scroll.enabled = true;
        }
        else
        {
            _scroll.enabled = false;
            UIUtil.SetX(_linkTxt.rectTransform, 0);
        }
    }

    void OnRewardsUpdate(object obj)
    {
        _moneyDayTxt.text = (_model.dailyShareTimes * shareMoney).ToString();
        _moneyTotalTxt.text = (_model.totalShareTimes * shareMoney).ToString();
    }
    
    void OnShortUrlUpdate(object obj)
    {
        UpdateView();
    }

    void UpdateView()
    {
        showUrl = _model.shortUrl;
        _linkTxt.text = showUrl;
        UpdateTextSize();
        // The QR sprite is built only once. While the control's texture is null, the sprite stays
        // null and a later UpdateView tries again.
        if (null != _QRCodeImage && null == _QRCodeImage.sprite)
        {
            var tex = _control.Texture;
            // The sprite covers the whole texture with a centered pivot.
            var sprite = null == tex ? null : Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0.5f, 0.5f));
            _QRCodeImage.sprite = sprite;
        }
    }
    private void OnClick(GameObject go)
    {
        // Returns silently while the copy action is still in cooldown.
        var left = OptionCDManager.CheckOptionIsInCd(OptionCDType.QrCodeCopy, 0);
        if (left > 0) return;
        var ret = Util.CopyText(_linkTxt.text);
        // A CopyText result of 1 shows text 1305; any other result shows 1306.
        if (1 == ret)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1305));
            return;
        }

        QuickTips.ShowMsg(LanguageManager.GetWord(1306));
    }

    protected override void OnActive()
    {
        base.OnActive();
        // Sends a request for fresh share info; the counts are drawn at once from current model
        // values and redrawn on RewardUpdate.
        _model.ReqShareFeedbackInfo();
        OnRewardsUpdate(null);
        // Scrolls the link back to its start each time the tab opens.
        UIUtil.SetX(_linkTxt.rectTransform, 0);
    }

    public override void OnDispose()
    {
        base.OnDispose();
        EventManager.UnRegist(EventEnum.RewardUpdate, OnRewardsUpdate);
        EventManager.UnRegist(EventEnum.OnShortUrlUpdate, OnShortUrlUpdate);
    }
}
