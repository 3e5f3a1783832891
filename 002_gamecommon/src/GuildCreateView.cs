/*
 * Popup for founding a guild with a name and a purpose text, with two payment options. Each option
 * is priced by a ConfigConstconfig entry: ConstValue is the amount and ConstValueEx is the
 * currency id. InitView loads both configs, binds the widgets and sets the input limits. OnShow
 * clears the inputs and colours each price against what the bag holds. Each button runs
 * CheckGuildInfo, then BuyUtil.CheckBuy for its own currency; only then does it send
 * ReqCreateGuild on the shared _model with option 0 or 1 and hide WndGuildPopUp.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC;
using BRIBETEC.Base.Utils;

public class GuildCreateView : BaseGuildPopupView
{
    private Button _cancelBtn;
    private Button _createBtn;
    private InputField _nameInput;
    private InputField _purposeInput;
    private Text _moneyTxt;
    private Text _moneyTxt2;
    private Image _icon;
    private Image _icon1;

    /// <summary>
    /// Price config for the option sent as 0, which is paid through cancelBtn and
    /// OnSliverBtnClickHandler; its currency id is ConstValueEx cast to int.
    /// </summary>
    private ConfigConstconfig _moneyCfg0;
    /// <summary>
    /// Price config for the option sent as 1, which is paid through createBtn and
    /// OnGlodBtnClickHandler.
    /// </summary>
    private ConfigConstconfig _moneyCfg1;

    public GuildCreateView(GameObject go = null)
        : base(go)
    {

    }

    protected override void InitView()
    {
        base.InitView();

        // Both configs are loaded before the widgets because the price texts and currency icons
        // below read them.
        _moneyCfg0 = ConfigManager.GetConfig<ConfigConstconfig>(1011);
        _moneyCfg1 = ConfigManager.GetConfig<ConfigConstconfig>(1053);

        _cancelBtn = GetComponent<Button>("cancelBtn");
        _createBtn = GetComponent<Button>("createBtn");
        _icon = GetComponent<Image>("icon");
        _icon1 = GetComponent<Image>("icon2");
        _nameInput = GetComponent<InputField>("nameInput");
        _purposeInput = GetComponent<InputField>("purposeInput");
        _purposeInput.Search<Text>("Placeholder").text = LanguageManager.GetWord(6026);
        _moneyTxt = GetComponent<Text>("moneySliver");
        // Plain initial price texts; each OnShow replaces them with a grouped, coloured version
        // from UpdateMoneyView.
        _moneyTxt.text = _moneyCfg0.ConstValue.ToString();
        _moneyTxt2 = GetComponent<Text>("moneyYuanbao");
        _moneyTxt2.text = _moneyCfg1.ConstValue.ToString();

        // characterLimit caps typing only; CheckGuildInfo separately requires a
        // StringUtil.GetStringCount of at least 2 for the name.
        _nameInput.characterLimit = 5;
        _purposeInput.characterLimit = 75;

        // The icons are crossed: _icon1, bound to "icon2", shows the currency of _moneyCfg0, while
        // _icon shows the currency of _moneyCfg1.
        MoneyUtil.GetMoneyIconSprite(_icon1, (int)_moneyCfg0.ConstValueEx);
        MoneyUtil.GetMoneyIconSprite(_icon, (int)_moneyCfg1.ConstValueEx);
    }

    public override GuildPopupType GetPopupType()
    {
        return GuildPopupType.CreateGuild;
    }

    #region 覆盖
    public override void OnShow()
    {
        base.OnShow();

        // The inputs are reset on each show, so an earlier draft does not carry into a new
        // request.
        _nameInput.text = "";
        _purposeInput.text = "";

        UpdateMoneyView();
    }

    /// <summary>
    /// Compares each price with BagModel.OwnMoney for its currency id. A price the player cannot
    /// cover turns red, otherwise it uses the normal colour. Both formats group thousands, e.g. a
    /// price of 20000 with enough money shows "20,000".
    /// </summary>
    private void UpdateMoneyView()
    {
        double count = _moneyCfg0.ConstValue;

        if (ModelManager.Get<BagModel>().OwnMoney((int)_moneyCfg0.ConstValueEx) < count)
        {
            _moneyTxt.text = count.ToString("###,###");
            _moneyTxt.color = GlobalDefine.COLOR_RED;
        }
        else
        {
            _moneyTxt.text = count.ToString("N0");
            _moneyTxt.color = GlobalDefine.Second_NormalColor;
        }

        double count1 = _moneyCfg1.ConstValue;

        if (ModelManager.Get<BagModel>().OwnMoney((int)_moneyCfg1.ConstValueEx) < count1)
        {
            _moneyTxt2.text = count1.ToString("###,###");
            _moneyTxt2.color = GlobalDefine.COLOR_RED;
        }
        else
        {
            _moneyTxt2.text = count1.ToString("N0");
            _moneyTxt2.color = GlobalDefine.Second_NormalColor;
        }
    }
    #endregion

    #region 事件注册处理
    protected override void InitEvent()
    {
        base.InitEvent();

        // The button bound to cancelBtn pays with option 0 and the one bound to createBtn pays
        // with option 1; UIButton.Get is applied to each after its listener is added.
        _cancelBtn.onClick.AddListener(OnSliverBtnClickHandler);
        UIButton.Get(_cancelBtn.gameObject);

        _createBtn.onClick.AddListener(OnGlodBtnClickHandler);
        UIButton.Get(_createBtn.gameObject);
    }

    /// <summary>
    /// Runs the checks in a fixed order and stops at the first failure with one localized tip. The
    /// checks are: not in a battle scene, a non-empty name, no filtered words in the name or
    /// purpose, no whitespace in the name, not only digits, and a count of at least 2. An empty
    /// purpose passes.
    /// </summary>
    private bool CheckGuildInfo()
    {
        var chatModel = ModelManager.Get<ChatModel>();

        if (SceneControl.IsInBattleScene)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000983));
            return false;
        }

        if (_nameInput.text == "")
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(9021));
            return false;
        }

        if (chatModel.ContainsFilter(_nameInput.text))
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000984));
            return false;
        }

        if (chatModel.ContainsFilter(_purposeInput.text))
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000985));
            return false;
        }

        // \s matches any whitespace anywhere, so "ab cd" is rejected.
        if (Regex.IsMatch(_nameInput.text, @"\s"))
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(9022));
            return false;
        }

        // ^\d*$ matches names made only of digits, such as "12345"; the empty name would also
        // match but was rejected earlier.
        if (Regex.IsMatch(_nameInput.text, @"^\d*$"))
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(9023));
            return false;
        }

        // The length is measured with StringUtil.GetStringCount rather than string.Length; a
        // result of 0 or 1 is rejected.
        int str1Count = StringUtil.GetStringCount(_nameInput.text);

        if (str1Count < 2)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(9024));
            return false;
        }

        return true;
    }

    private void OnGlodBtnClickHandler()
    {
        // Validation comes first, so an invalid name never reaches the currency check.
        if (!CheckGuildInfo()) return;
       
        // CheckBuy gets the currency id and the price truncated to int; when it returns false
        // nothing is sent and the popup stays open.
        if (!BuyUtil.CheckBuy((int)_moneyCfg1.ConstValueEx, (int)_moneyCfg1.ConstValue, true, true, false))
        {
            return;
        }

        // The final argument 1 selects the _moneyCfg1 payment. The popup closes right after the
        // request, without waiting for a reply.
        _model.ReqCreateGuild(_nameInput.text, _purposeInput.text, 1);

        UIManager.Instance.HideWnd<WndGuildPopUp>();
    }

    private void OnSliverBtnClickHandler()
    {
        if (!CheckGuildInfo()) return;

        if (!BuyUtil.CheckBuy((int)_moneyCfg0.ConstValueEx, (int)_moneyCfg0.ConstValue, true, true, false))
        {
            return;
        }

        _model.ReqCreateGuild(_nameInput.text, _purposeInput.text, 0);

        UIManager.Instance.HideWnd<WndGuildPopUp>();
    }

    #endregion
}
