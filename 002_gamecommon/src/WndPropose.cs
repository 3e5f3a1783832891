/*
 * Proposal window that shows the partner found by LoveUtil.CheckPropose and lets the player edit a
 * message and optionally tick a paid option. It then sends LoveModel.ReqPropose with the held
 * ring. The partner is looked up silently when the window is shown and again with tips when OK is
 * pressed, so the request uses the state at press time. Without a ring, OK closes this window and
 * opens the ring shop.
 */
using UnityEngine;
using UnityEngine.UI;

public class WndPropose : WndBase {
    InputField _input;
    Text _confirmText;
    Text _noticeText;
    Text _inputDesc;
    Text _inputCount;
    Toggle _toggle;
    Image _headicon;
    Button _btnClose; 
    UIButton _btnOK;
    FriendItemInfo _friendinfo;

    public override void Init()
    {
        base.Init();
        wndType = WndType.NeedBg;
    }

    protected override void InitUI() {
        base.InitUI();
        _confirmText = GetComponent<Text>("Text");
        _input = GetComponent<InputField>("InputField");
        // The field itself enforces the 30-character limit; the counter only shows the current
        // length.
        _input.characterLimit = 30;
        _input.onValueChange.AddListener( OnInputChange );
        _btnClose = GetComponent<Button>("CommonCloseBtn");
        _btnOK = UIButton.Get(GetGameObject("buttonOK"));
        _toggle = GetComponent<Toggle>("Toggle");
        _headicon = GetComponent<Image>("headicon");
        _noticeText = GetComponent<Text>("Toggle/Label");
        _inputDesc = GetComponent<Text>("inputDesc");
        _inputCount = GetComponent<Text>("inputCount");

        _btnOK._onClick = OnClickOK;
        _btnClose.onClick.AddListener(OnClickClose);
    }

    protected override void OnShow() {
        base.OnShow();
        LoveUtil.CheckPropose( out _friendinfo, false );
        // Each show resets the message to the default text from word 70013 and clears the paid
        // option.
        _input.text = LanguageManager.GetWord(70013);
        _toggle.isOn = false;
        Refresh();
        OnInputChange( "" );
    }

    protected override void OnHide() {
        base.OnHide();
    }

    void OnClickClose() {
        IsVisible = false;
    }

    void OnClickOK(GameObject go) {
        if (!LoveUtil.CheckPropose(out _friendinfo, true)) {
            return;
        }

        LoveModel _model = ModelManager.Get<LoveModel>();
        ItemInfo ring = LoveUtil.FindRing();
        if (ring == null) {
            IsVisible = false;
            ViewManager.Get<WndWantMarry>().IsVisible = true;
            return;
        }
        // The paid option needs currency 1 at the price from const 90000, or 50 when that const is
        // missing; CheckBuy returning false stops the request.
        if (_toggle.isOn)
        {
            //判断金额
            ConfigConstconfig priceCfg = ConfigManager.GetConfig<ConfigConstconfig>(90000);
            if (!BuyUtil.CheckBuy(1, priceCfg == null ? 50 : (int)priceCfg.ConstValue, true, true, false))
            {
                return;
            }
        }

        // The player id is cast to int for the request, and a null text is sent as an empty
        // string.
        _model.ReqPropose( (int)_friendinfo.friendStruct.playerid, ring.templateId, _input.text == null ? "" : _input.text,_toggle.isOn );
        IsVisible = false;
    }

    void Refresh() {
        LoveModel _model = ModelManager.Get<LoveModel>();
        _noticeText.text = LanguageManager.GetWord(70011);
        // With no partner found, the head icon is hidden and generic texts are used.
        if( _friendinfo == null ) {
            _headicon.enabled = false;
            _confirmText.text = LanguageManager.GetWord(1001329);
            _inputDesc.text = LanguageManager.GetWord(70012);
        } else {
            _headicon.enabled = true;
            HeaderUtil.SetHeadIcon( _headicon, _friendinfo.friendStruct.head_id, ImageShape.Cycle, SetImgSize.SetNativeSize );
            _confirmText.text = LanguageManager.GetWord(70010, _friendinfo.friendStruct.name );
            _inputDesc.text = LanguageManager.GetWord(70012, _friendinfo.friendStruct.name );
        }
    }

    void OnInputChange( string s ) {
        // Reads the field rather than the argument, so OnShow can pass an empty string and still
        // count the default message's length.
        _inputCount.text = string.Format( LanguageManager.GetWord(1001358), _input.text.Length );
    }
}
