/*
 * A popup that converts one currency into a target currency. Show stores the target type and up to
 * two payment types. On show, the window listens for money updates, fills the titles and icons
 * from config, and selects the first toggle, which picks the payment type and shows its balance.
 * Editing the amount clamps it to a per-pair maximum and converts it with a rate from the const
 * table. The rate multiplies for most pairs and divides when paying in Zyb. The exchange button
 * checks the balance and sends the request. Hiding stops listening and resets the amounts and the
 * toggle.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WndQuickMoneyExchange : WndBase
{
    //消耗货币银币和真气币
    private List<NormalToggleView> _toggleList;
    //我拥有的货币
    private Image _ownImg0;
    private Image _ownImg1;
    //需要的目标货币	
    private Image _tragetImg;

    private Text _ownMoneyTxt;
    private Text _targetMoneyTxt;

    private Text _ownNumTxt;
    private Text _targetNumTxt;

    private Text _desTxt0;
    private Text _desTxt1;
    private Text _desTxt2;
    private Text _titleTxt;

    //购买数量
    private InputField _input;
    private GameObject _cancelBtn;
    private GameObject _exchageBtn;
    private GameObject _rechargeBtn;
    private Button _closeBtn;
    /// <summary>
    /// A cap from const 1034. It is used only as the denominator in the guild-contribution text.
    /// </summary>
    private int GuildMaxContribution;

    private int _targetMoneyType = 0;

    private List<int> _exchangeTypeList;
    private int _selectType;

    private int _tragetNum;
    private int _costNum;

    private NormalToggleView _currentToggle;

    public override void Init()
    {
        base.Init();
        // The window is disposed together with the scene.
        _disposeOnSceneDispose = true;
    }

    protected override void InitUI()
    {
        base.InitUI();
        GuildMaxContribution = (int)ConfigManager.GetConfig<ConfigConstconfig>(1034).ConstValue;
        _toggleList = new List<NormalToggleView>();
        // Always exactly two toggles, and UpdateView indexes _toggleList[1] directly.
        for (int i = 0; i < 2; i++)
        {
            var toggle = new NormalToggleView(OnToggleClick);
            toggle.gameObject = GetGameObject("toggle"+i);
            toggle.SetColor(new Color(0.047f, 0.129f, 0.196f), new Color(0.047f, 0.129f, 0.196f));
            _toggleList.Add(toggle);
        }
        _input = GetComponent<InputField>("input");
        _cancelBtn = GetGameObject("cancelBtn");
        _exchageBtn = GetGameObject("buyBtn");
        _closeBtn = GetComponent<Button>("CommonPopupWnd2/CommonCloseBtn");
        _closeBtn.onClick.AddListener(() => { IsVisible = false; });
        _rechargeBtn = GetGameObject("addBtn");
        UIButton.Get(_rechargeBtn)._onClick = OnRechargeBtnClick;
        _titleTxt = GetComponent<Text>("CommonPopupWnd2/titleText");
        _ownMoneyTxt = GetComponent<Text>("txts/ownMoneyTxt");

        _ownNumTxt = GetComponent<Text>("txts/ownNumTxt");
        _targetMoneyTxt = GetComponent<Text>("txts/targetMoneyTxt");
        _targetNumTxt = GetComponent<Text>("txts/targetNumTxt");
        _desTxt0 = GetComponent<Text>("txts/txt1");
        _desTxt1 = GetComponent<Text>("txts/des0");
        _desTxt2 = GetComponent<Text>("txts/des1");

        _ownImg0 = GetComponent<Image>("bgs/moneyTypeImg0");
        _ownImg1 = GetComponent<Image>("bgs/moneyTypeImg2");
        _tragetImg = GetComponent<Image>("bgs/moneyTypeImg1");

        UIButton.Get(_cancelBtn)._onClick = (go) => { IsVisible = false; };
        UIButton.Get(_exchageBtn)._onClick = OnExchangeBtnClick;
        _input.onEndEdit.AddListener(OnEndEditor);
        // Limits the input to seven characters.
        _input.characterLimit = 7;

    }

    private void OnRechargeBtnClick(GameObject go)
    {
        IsVisible = false;
        ViewManager.Get<WndMoneyChange>().Show(MoneyChangeTabIndex.Recharge, MoneyChangeType.Recharge);
    }

    void OnEndEditor(string text)
    {
        // An unsupported currency pair has a rate of 0, so the typed text is left unchanged and no
        // amount is stored.
        int inputNum = StringUtil.Str2Int(text);
        int rate = GetExchangeRate(_targetMoneyType, _selectType);
        if (rate == 0)
            return;

        int max = GetMaxTargetNum(_targetMoneyType, _selectType);
        // For example, Zyb bought with Glod has a maximum of 1000, so typing 1500 becomes 1000.
        _costNum = Mathf.Min(max, inputNum);
        _input.text = _costNum.ToString();

        if (_selectType != (int)ItemType.Zyb)
        {
            // When paying in anything other than Zyb, the target is rate times cost. A rate of 10
            // and a cost of 30 give 300.
            _targetNumTxt.text = (rate*_costNum).ToString();
            _tragetNum = rate*_costNum;
        }
        else
        {
            // Integer division drops the remainder. With a rate of 10, typing 57 gives a target of
            // 5.
            _targetNumTxt.text = (_costNum/rate).ToString();
            // The field shows 50 and _costNum is rounded to match, so the request sends that amount.
            _costNum = (_costNum/rate)*rate;
            _input.text = _costNum.ToString();
            _tragetNum = (_costNum / rate);
        }
        if (_targetMoneyType == (int)ItemType.GuildContribution)
        {
            // For guild contribution, the text also shows the remaining exchangeable amount over
            // the cap, and this replaces the number set above.
            _targetNumTxt.text = string.Format("{0}({1}/{2})",_tragetNum,GuildModel.CanExchangeGuildContributionNum(),GuildMaxContribution);
        }
    }

    public void Show(int target, int type)
    {
        // Wraps the single payment type in a one-item list.
        List<int> typeList = new List<int>(type);
        typeList.Add(type);
        Show(target, typeList);
    }

    public void Show(int target, List<int> exchangeTypeList)
    {
        _targetMoneyType = target;
        _exchangeTypeList = exchangeTypeList;
        // An empty list is still stored, but the window is not shown.
        if (exchangeTypeList.Count == 0)
            return;
        IsVisible = true;
    }

    protected override void OnShow()
    {
        base.OnShow();
        // Registered on show and removed in OnHide, so updates arrive only while the window is
        // visible.
        EventManager.Regist(EventEnum.MoneyUpdate, OnMoneyChange);
        UpdateView();
    }

    protected override void OnHide()
    {
        base.OnHide();
        Clear();

        EventManager.UnRegist(EventEnum.MoneyUpdate, OnMoneyChange);
        if (_currentToggle != null)
        {
            _currentToggle.IsOn = false;
            _currentToggle = null;
        }
    }

    private void Clear()
    {
        _tragetNum = 0;
        // Resets the target and cost to 0. For guild contribution, the remaining/cap suffix is
        // kept in the text.
        if (_targetMoneyType == (int)ItemType.GuildContribution)
        {
            _targetNumTxt.text = string.Format("{0}({1}/{2})",_tragetNum, GuildModel.CanExchangeGuildContributionNum(),GuildMaxContribution);
        }
        else
        {
            _targetNumTxt.text = "0";
        }
        _input.text = "0";
        _costNum = 0;
    }

    private void OnMoneyChange(object obj)
    {
        // _selectType stays 0 until a toggle has picked a payment type.
        if (_selectType != 0)
        {
            _ownNumTxt.text = BagModel.NumOwn(_selectType).ToString();
        }
    }

    private void UpdateView()
    {
        Clear();
        // At most two payment types are shown, and the second toggle is hidden when there is only
        // one.
        int n = Mathf.Min(_exchangeTypeList.Count, 2);
        for (int i = 0; i < n; i++)
        {
            ConfigItemBase con = ConfigManager.GetConfig<ConfigItemBase>(_exchangeTypeList[i]);
            _toggleList[i].value = con.ItemName;
        }
        _toggleList[1].isActive = _exchangeTypeList.Count > 1;

        var con3 = ConfigManager.GetConfig<ConfigItemmoney>(_targetMoneyType);
        if (con3 == null)
        {
            // A target type that has no money config closes the window.
            IsVisible = false;
            return;
        }
        _titleTxt.text = string.Format(LanguageManager.GetWord(1002013), con3.ItemName);
        _desTxt0.text = string.Format(LanguageManager.GetWord(1002014), con3.ItemName);

        _targetMoneyTxt.text = string.Format(LanguageManager.GetWord(1002015), con3.ItemName);
        MoneyUtil.GetMoneyIconSprite(_tragetImg, _targetMoneyType,false);
        _desTxt1.text = GetGainWayLanguage(_targetMoneyType);
        _desTxt2.text = GetRateTxtLanguage(_targetMoneyType);
        _input.text = "0";

        // OnHide cleared _currentToggle, so this click is not ignored as a repeat and always
        // reselects the first type.
        OnToggleClick(_toggleList[0]);
    }


    private string GetGainWayLanguage(int moneytType)
    {
        ItemType m_type = (ItemType)moneytType;
        switch (m_type)
        {
            case ItemType.Zyb:
                return LanguageManager.GetWord(LanguageKey.ZybGainWay);
            case ItemType.GuildContribution:
                return LanguageManager.GetWord(LanguageKey.ContributionGainWay);
            case ItemType.LingMengzhitan:
                return LanguageManager.GetWord(LanguageKey.GunaGainWay);
            default:
                return string.Empty;        
        }
    }
    private string GetRateTxtLanguage(int moneyType)
    {
         ItemType m_type = (ItemType)moneyType;
        switch (m_type)
        {
            case ItemType.Zyb:
                return LanguageManager.GetWord(LanguageKey.ZybGainRate);
            case ItemType.GuildContribution:
                return LanguageManager.GetWord(LanguageKey.ContributionGainRate);
            case ItemType.LingMengzhitan:
                return LanguageManager.GetWord(LanguageKey.GunaGainRate);
            default:
                return string.Empty;
            
        }
    }

    private int GetMaxTargetNum(int targetType, int selectType)
    {
        // Zyb bought with Glod is capped at 1000.
        if (targetType == (int)ItemType.Zyb && selectType == (int)ItemType.Glod)
        {
            return 1000;
        }
        if (targetType == (int)ItemType.GuildContribution)
        {
            var canExchangeMax = GuildModel.CanExchangeGuildContributionNum();
            if (selectType == (int)ItemType.Glod)
            {
                // Guild contribution bought with Glod is capped at the remaining exchangeable
                // amount.
                return canExchangeMax;
            }
            if (selectType == (int)ItemType.Zyb)
            {
                // Zyb is divided by the rate, so the cap is rate times the remaining amount. A
                // rate of 5 with 20 remaining allows 100 Zyb, which gives 20 contribution.
                return (int)ConfigManager.GetConfig<ConfigConstconfig>(8005).ConstValue*canExchangeMax;
            }
        }
        // LingMengzhitan has no cap. Every other pair falls back to 1000.
        if (targetType == (int) ItemType.LingMengzhitan)
            return int.MaxValue;

        return 1000;
    }

    private int GetExchangeRate(int targetType, int selectType)
    {
        // Each supported pair maps to one const id. Any other pair returns 0, which makes
        // OnEndEditor ignore the input.
        int configConstId = 0;
        if (targetType == (int)ItemType.Zyb && selectType == (int)ItemType.Glod)
        {
            configConstId = 8003;
        }
        else if (targetType == (int)ItemType.GuildContribution && selectType == (int)ItemType.Glod)
        {
            configConstId = 8004;
        }
        else if (targetType == (int)ItemType.GuildContribution && selectType == (int)ItemType.Zyb)
        {
            configConstId = 8005;
        }
        else if (targetType == (int)ItemType.LingMengzhitan && selectType == (int)ItemType.Glod)
        {
            configConstId = 8015;
        }
        else
        {
            return 0;
        }
        var con = ConfigManager.GetConfig<ConfigConstconfig>(configConstId);
        if (con == null)
        {
            // A missing const row is logged and treated as an unsupported pair.
            Log.LogError("configconst  id = " + configConstId);
            return 0;
        }
        return (int) con.ConstValue;
    }

    private void OnExchangeBtnClick(GameObject go)
    {
        // The checks run in order: a zero amount shows a tip, a cost above the owned balance shows
        // the item name with a tip, and only then is the request sent and the window closed.
        if (_costNum == 0)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1002016));
            return;
        }

        if (_costNum > BagModel.NumOwn(_selectType))
        {
            ConfigItemBase con = ConfigManager.GetConfig<ConfigItemBase>(_selectType);
            QuickTips.ShowMsg(con.ItemName + LanguageManager.GetWord(1000152));
            return;
        }
        ModelManager.Get<SkillLearnModel>().ReqMoneyExchange(_targetMoneyType, _selectType, _costNum);
        IsVisible = false;
    }

    private void UpdateUseType(int index)
    {
        Clear();
        // A toggle index beyond the list, such as the second toggle when there is only one type,
        // falls back to the first type.
        if (index >= _exchangeTypeList.Count)
        {
            _selectType = _exchangeTypeList[0];
            
        }
        else
        {
            _selectType = _exchangeTypeList[index];
        }
        // The recharge button is shown only when paying with Glod.
        _rechargeBtn.SetActive(_selectType == (int) ItemType.Glod);

        ConfigItemmoney con = ConfigManager.GetConfig<ConfigItemmoney>(_selectType);
        _ownMoneyTxt.text = string.Format(LanguageManager.GetWord(1002017), con.ItemName);
        MoneyUtil.GetMoneyIconSprite(_ownImg0, _selectType);
        MoneyUtil.GetMoneyIconSprite(_ownImg1, _selectType);
        _ownNumTxt.text = BagModel.NumOwn(_selectType).ToString();
    }

    private void OnToggleClick(NormalToggleView toggle)
    {
        // Clicking the toggle that is already selected does nothing.
        if(toggle==_currentToggle)
            return;
        if (_currentToggle != null)
        {
            _currentToggle.IsOn = false;
        }
        _currentToggle = toggle;
        _currentToggle.IsOn = true;
        UpdateUseType(_toggleList.IndexOf(_currentToggle));
    }
}
