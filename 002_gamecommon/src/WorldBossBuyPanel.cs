/*
 * Lets the player choose how many extra boss reward chances to buy, shows the price and whether it
 * is affordable, and sends the purchase request. Init wires the mask, close, plus, minus, confirm
 * and cancel controls once. OnShow resets the count to 1 and refreshes the cost. Every count
 * change goes through UpdateCostInfo, which reads the price from the boss info helper and the
 * owned amount from the bag model. Confirm sends the chosen count through WorldBossMsg and hides
 * the panel.
 */
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.UI;
using BRIBETEC.Base.Utils;

/// <summary>
/// 购买额外奖励
/// </summary>
public class WorldBossBuyPanel : BRIBETEC.UI.PanelBase
{
    private BagModel _bagModel;
    private WorldBossModel _worldBossModel;
    private WorldBossMsg _worldBossMsg;
    private Text _txtNum;
    private Text _txtMoney;
    private Text _txtTip;
    private IconHelper _imgMoney;
    private ButtonHelper _btnPlus;
    private ButtonHelper _btnMinus;
    private ButtonHelper _btnConfirm;
    private ButtonHelper _btnCancel;
    /// <summary>
    /// Count to buy. It is reset to 1 on each show and kept at 1 or more by the minus button;
    /// nothing here sets an upper limit.
    /// </summary>
    private int _buyNum;

    public WorldBossBuyPanel(GameObject basePanel)
        : base(basePanel)
    {

    }

    protected override void Init()
    {
        base.Init();

        _bagModel = ModelManager.Get<BagModel>();
        _worldBossModel = ModelManager.Get<WorldBossModel>();
        _worldBossMsg = ModelManager.Get<WorldBossMsg>();

        _basePanel.RaycastEnabled("bgs", "bg");
        Image _imgMask = _basePanel.Search<Image>(new string[] { "mask" });
        _imgMask.raycastTarget = true;
        _imgMask.SetClickFunc(go =>
        {
            SetVisible(false);
        });
        GameObject _btnClose = _basePanel.SearchIncludeChildren("CommonCloseBtn");
        _btnClose.RaycastEnabled();
        _btnClose.SetClickFunc(go =>
        {
            SetVisible(false);
        });

        _txtNum = _basePanel.Search<Text>("num");
        _txtMoney = _basePanel.Search<Text>("cost");
        _txtTip = _basePanel.Search<Text>("content");

        _txtTip.text = LanguageManager.GetWord(320001);

        _imgMoney = new IconHelper(_basePanel.Search<Image>("imgCost"));
        // The cost icon is set once, in Init, from the configured cost currency, and is not
        // refreshed on later shows.
        _imgMoney.SetIcon(ConfigManager.GetConfig<ConfigItemBase>(_worldBossModel.BossInfoHelper.RewardBuyCostType).Icon);
        _btnPlus = new ButtonHelper(_basePanel.Search("btnPlus"));
        _btnMinus = new ButtonHelper(_basePanel.Search("btnMinus"));
        _btnPlus.SetClickEvent(() =>
        {
            // Plus has no cap, and the displayed price is whatever GetRewardBuyCost returns for
            // the new count.
            _buyNum += 1;
            UpdateCostInfo();
        });
        _btnMinus.SetClickEvent(() =>
        {
            _buyNum -= 1;
            // Keeps the count at a minimum of 1: pressing minus at 1 gives 0, which is raised back
            // to 1.
            _buyNum = _buyNum < 1 ? 1 : _buyNum;
            UpdateCostInfo();
        });

        _btnConfirm = new ButtonHelper(_basePanel.Search("btnConfirm"));
        _btnCancel = new ButtonHelper(_basePanel.Search("btnCancle"));
        _btnConfirm.SetClickEvent(() =>
        {
            // The count is sent whether or not the player can afford it; the price colour is only
            // a visual cue.
            _worldBossMsg.ReqWorldBossRewardChanceBuy(_buyNum);
            SetVisible(false);
        });
        _btnCancel.SetClickEvent(() =>
        {
            SetVisible(false);
        });
    }

    private void UpdateCostInfo()
    {
        _txtNum.text = _buyNum.ToString();

        int needMoneyNum = _worldBossModel.BossInfoHelper.GetRewardBuyCost(_buyNum);
        _txtMoney.text = needMoneyNum.ToString();
        // Uses ArtistColor[1] when the bag holds at least the price in the configured currency,
        // otherwise ArtistColor[7]. For example, a price of 50 with 40 owned gives index 7.
        _txtMoney.color = _bagModel.OwnMoney(_worldBossModel.BossInfoHelper.RewardBuyCostType) >= needMoneyNum ? ColorUtil.ArtistColor[1] : ColorUtil.ArtistColor[7];
    }

    protected override void RegistEvents()
    {

    }

    protected override void OnShow()
    {
        base.OnShow();

        // Reset before the refresh so each opening starts at one, whatever count was left from the
        // last use.
        _buyNum = 1;
        UpdateCostInfo();
    }

    protected override void OnHide()
    {
        base.OnHide();
    }

    public override void OnViewShow()
    {
        base.OnViewShow();

        // The panel is hidden whenever its parent view shows, and stays hidden until something
        // makes it visible.
        SetVisible(false);
    }

    public override void OnViewHide()
    {
        base.OnViewHide();
    }

    protected override void OnDispose()
    {
        base.OnDispose();

        // Releases the helpers built in Init.
        _imgMoney.Dispose();
        _btnPlus.Dispose();
        _btnMinus.Dispose();
        _btnConfirm.Dispose();
        _btnCancel.Dispose();
    }
}
