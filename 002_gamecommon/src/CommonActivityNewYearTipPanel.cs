/*
 * Confirm dialog for lighting a New Year character when items must be bought first. `Show` stores
 * the item id, the needed count and the light type, then makes the panel visible. `OnShow` clears
 * the check box and builds the cost text. Confirm writes the check box choice to `PlayerPrefs` and
 * calls `DoGamble`. `DoGamble` opens the recharge window if the player is short of money, and
 * otherwise sends the light request. Both paths close the dialog.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC.Linq;
using BRIBETEC.UI;

public class CommonActivityNewYearTipPanel : PanelBase
{
    private CommonActivityModel _commonActivityModel;
    private CommonActivityMsg _commonActivityMsg;
    private Text _txtContent;
    private ButtonHelper _btnConfirm;
    private ButtonHelper _btnCancel;
    private CheckMarkHelper _checkMark;

    /// <summary>
    /// Per-unit constant read from config when the panel object is constructed; `UpdateContent`
    /// multiplies it by `_needNum`.
    /// </summary>
    private int _coin = (int)ConfigManager.GetConfig<ConfigConstconfig>(500000).ConstValue;
    private int _itemId;
    private int _needNum;
    /// <summary>
    /// Passed unchanged to `ReqLightNewYearChar` as the light type.
    /// </summary>
    private int _lightType;

    public CommonActivityNewYearTipPanel(GameObject basePanel) : base(basePanel)
    {
    }

    protected override void Init()
    {
        base.Init();
        _commonActivityModel = ModelManager.Get<CommonActivityModel>();
        _commonActivityMsg = ModelManager.Get<CommonActivityMsg>();
        _basePanel.RaycastEnabled("bgs/mask");
        GameObject btn = _basePanel.SearchIncludeChildren("CommonCloseBtn");
        btn.RaycastEnabled();

        UIUtil.SetClickFunc(btn, (go) =>
        {
            SetVisible(false);
        });

        _txtContent = _basePanel.Search<Text>("content");
        // The starting state comes from the player's draw data, but `UpdateNoticeInfo` unticks it
        // on every show.
        _checkMark = new CheckMarkHelper(_basePanel.Search("focusTip")) { IsOn = RoleControl.SelfPlayerData.draw_data.draw_key_auto_buy };
        _btnConfirm = new ButtonHelper(_basePanel.Search("btnConfirm"));
        _btnCancel = new ButtonHelper(_basePanel.Search("btnCancel"));

        _btnConfirm.SetClickEvent(() =>
        {
            // The key joins the player id with the model's key, so each role on the device has its
            // own entry. When ticked, the value is what `Util.GetUtcTimeByHourAndMin(23, 59, 59)`
            // returns; otherwise it is 0.
            PlayerPrefs.SetInt(string.Format("{0}-{1}", RoleControl.SelfPlayerID, CommonActivityModel.LightAutoBuyNoticeKey), _checkMark.IsOn ? Util.GetUtcTimeByHourAndMin(23, 59, 59) : 0);
            DoGamble();
        });
        _btnCancel.SetClickEvent(() =>
        {
            IsVisible = false;
        });
    }

    private void UpdateContent()
    {
        string itemName = ConfigManager.GetConfig<ConfigItemBase>(_itemId).ItemName;
        // The format arguments are: item name, total price (shop price × count), count, constant ×
        // count, and item name again. For example, price 10 and `_needNum` 3 give 30 and 3.
        _txtContent.text = LanguageManager.GetWord(370001, itemName, ConfigManager.GetConfig<ConfigShopconfig>(ConfigManager.GetConfig<ConfigFastbuyitem>(_itemId).ShopId).Price * _needNum, _needNum, _coin * _needNum, itemName);
    }

    private void UpdateNoticeInfo()
    {
        // The box always starts unticked when the dialog opens.
        _checkMark.IsOn = false;
    }

    private void DoGamble()
    {
        // The price comes from the shop entry named by the item's fast-buy config, and is checked
        // against the money type of that same shop entry.
        ConfigShopconfig shopConfig = ConfigManager.GetConfig<ConfigShopconfig>(ConfigManager.GetConfig<ConfigFastbuyitem>(_itemId).ShopId);
        // For example, price 20 and `_needNum` 5 need 100; holding 99 takes the recharge path and
        // no request is sent.
        if (shopConfig.Price * _needNum > ModelManager.Get<BagModel>().OwnMoney(shopConfig.MoneyType))
        {
            UIManager.Instance.GetWndIntance<WndMoneyChange>().Show(MoneyChangeTabIndex.Recharge, MoneyChangeType.Recharge);
            QuickTips.ShowMsg(LanguageManager.GetError(108));
            IsVisible = false;
            return;
        }
        CommonActivityNewYearVo newYearVo = _commonActivityModel.ActivityHelper.GetActivityList(CommonActivityTypeEnum.All).First(v => v.Info.Type == (int)CommonActivityEnum.NewYear) as CommonActivityNewYearVo;
        // If the cast gave null, no request is sent, but the dialog still closes.
        if (newYearVo != null)
        {
            _commonActivityMsg.ReqLightNewYearChar(newYearVo.Id, _lightType);
        }
        IsVisible = false;
    }

    protected override void RegistEvents()
    {
    }

    public void Show(int itemId, int needNum, int type)
    {
        _itemId = itemId;
        _needNum = needNum;
        _lightType = type;
        // The fields are assigned before the panel becomes visible, because the content built on
        // show reads them.
        IsVisible = true;
    }

    protected override void OnShow()
    {
        base.OnShow();
        UpdateNoticeInfo();
        UpdateContent();
    }

    protected override void OnHide()
    {
        base.OnHide();
    }

    public override void OnViewShow()
    {
        base.OnViewShow();
    }

    public override void OnViewHide()
    {
        base.OnViewHide();
    }

    protected override void OnDispose()
    {
        base.OnDispose();
        // All three helpers created in `Init` are disposed here.
        _btnConfirm.Dispose();
        _btnCancel.Dispose();
        _checkMark.Dispose();
    }
}
