/*
 * Guild rename popup. It finds its controls by child name and limits input to 5 characters. Each
 * time it is shown it displays the current guild name, the rename cost from constant config 1012
 * and the player's gold, and clears the input. Clicking the button rejects empty input with a tip
 * and otherwise hides the WndGuildPopUp window.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class GuildChangeNameView : BaseGuildPopupView
{

    private Button _changeNameBtn;
    private InputField _input;

    private Image _icon0;
    private Image _icon1;
    private Text _nameTxt;
    private Text _costTxt;
    private Text _ownTxt;

#region 初始化
    public GuildChangeNameView(GameObject go = null)
        : base(go)
    {}

    /// <summary>
    /// The base InitView runs first; each GetComponent name must match a child object in the
    /// popup's hierarchy.
    /// </summary>
    protected override void InitView() 
    {
        base.InitView();
        _changeNameBtn = GetComponent<Button>("changeNameBtn");
        _input = GetComponent<InputField>("InputField");
        _icon0 = GetComponent<Image>("icon0");
        _icon1 = GetComponent<Image>("icon1");
        _nameTxt = GetComponent<Text>("name");
        _costTxt = GetComponent<Text>("cost");
        _ownTxt = GetComponent<Text>("own");
        _input.characterLimit = 5;
    }

    public override GuildPopupType GetPopupType()
    {
        return GuildPopupType.ChangeName;
    }

    protected override void InitEvent()
    {
        base.InitEvent();
        _changeNameBtn.onClick.AddListener(OnChangeNameBtnClickHandler);
        UIButton.Get(_changeNameBtn.gameObject);
    }
#endregion

    #region 子函数
    private void UpdateView()
    {
        _nameTxt.text = LanguageManager.GetWord(9005) + _model.selfGuildData.guild_name;
        _costTxt.text = ConfigManager.GetConfig<ConfigConstconfig>(1012).ConstValue.ToString();
        _ownTxt.text = ModelManager.Get<BagModel>().OwnMoney(MoneyType.GOLD).ToString();
    }

    /// <summary>
    /// Refreshes on every show so the cost and gold are current, and resets the input left from the
    /// previous use.
    /// </summary>
    public override void OnShow()
    {
        base.OnShow();
        UpdateView();
        _input.text = "";
    }
    #endregion

    #region 监听
    private void OnChangeNameBtnClickHandler()
    {
        // Only a completely empty string is rejected; text made of spaces passes this check.
        if (_input.text == "")
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000982));
            return;
        }

        UIManager.Instance.HideWnd<WndGuildPopUp>();
    }
    #endregion
       
}
