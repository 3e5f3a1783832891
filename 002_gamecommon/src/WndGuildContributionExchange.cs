/*
 * Shows the guild contribution exchange: the player's contribution balance, a weekly remaining
 * counter and three exchange items. InitUI builds all of these once. While the window is shown,
 * money and weekly-activity updates refresh the balance and the counter. Hiding unregisters those
 * handlers, clears the items and disposes the window.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 贡献度兑换
/// </summary>
public class WndGuildContributionExchange : WndBase
{
    #region 字段区
    private UnityEngine.UI.Button _colseBtn;
    private UnityEngine.UI.Text _totalTxt;
    private UnityEngine.UI.Text _ownMoney;
    private UnityEngine.UI.Image _icon;

    private List<GuildContributionExchangeItem> _itemList = new List<GuildContributionExchangeItem>();
    /// <summary>
    /// Const config ids of the exchange entries; item i binds to grid/item{i}, so each id needs
    /// such an object in the window.
    /// </summary>
    public static List<int> _constCfgIds = new List<int>() { 1031, 1032, 1033 };
    #endregion
 
    #region 生命周期
    protected override void InitUI()
    {
        base.InitUI();

        _colseBtn = GetComponent<UnityEngine.UI.Button>("CommonPopupWnd2/CommonCloseBtn");
        _colseBtn.onClick.AddListener(CloseBtnClick);

        _totalTxt = GetComponent<UnityEngine.UI.Text>("totalTxt");

        _icon = GetComponent<UnityEngine.UI.Image>("bgs/icon1");
        MoneyUtil.GetMoneyIconSprite(_icon, MoneyType.GUILD_CONTRIBUTION, false);

        _ownMoney = GetComponent<UnityEngine.UI.Text>("money");
        InitData();
    }
  
    /// <summary>
    /// 初始化数据
    /// </summary>
    private void InitData()
    {
        // The counter shows what is left of the weekly cap from const config 1034: max minus the
        // stored weekly activity value. For example, max 500 and value 120 give 380/500.
        int max = (int)ConfigManager.GetConfig<ConfigConstconfig>(1034).ConstValue;
        _totalTxt.text = (max - CommonDataManager.Get(CommonDataEnum.OnGuildWeeklyActivity).int_value) + "/" + max;
        _ownMoney.text = BagModel.NumOwn(MoneyType.GUILD_CONTRIBUTION).ToString();
        for (int i = 0; i < _constCfgIds.Count; i++)
		{
            GameObject ItemGo = GetGameObject("grid/item" + i);
            GuildContributionExchangeItem item = new GuildContributionExchangeItem(ItemGo);
            item.SetInfo(_constCfgIds[i], i);
            _itemList.Add(item);
		}
    }

    protected override void OnShow()
    {
        base.OnShow();    
        CommonDataManager.Regist(CommonDataEnum.OnGuildWeeklyActivity, OnDataUpdate);
        EventManager.Regist(EventEnum.MoneyUpdate, OnMoneyUpdate);
    }

    private void OnMoneyUpdate(object obj)
    {
        // Unity's object check also skips a text that has been destroyed.
        if (_ownMoney)
        {
            _ownMoney.text = BagModel.NumOwn(MoneyType.GUILD_CONTRIBUTION).ToString();
        }
    }

    private void OnDataUpdate(object obj)
    {
        if (!_totalTxt)
        {
            return;
        }

        // Same formula as InitData, so the counter stays consistent after updates.
        int max = (int)ConfigManager.GetConfig<ConfigConstconfig>(1034).ConstValue;
        _totalTxt.text = (max - CommonDataManager.Get(CommonDataEnum.OnGuildWeeklyActivity).int_value) + "/" + max;
    }

    private void CloseBtnClick()
    { 
        UIManager.Instance.HideWnd<WndGuildContributionExchange>();
    }

    protected override void OnHide()
    {
        base.OnHide();
        CommonDataManager.UnRegist(CommonDataEnum.OnGuildWeeklyActivity, OnDataUpdate);
        EventManager.UnRegist(EventEnum.MoneyUpdate, OnMoneyUpdate); 
        // Each item is cleared before the list is emptied, and the window is disposed on every
        // hide.
        for (int i = 0; i < _itemList.Count; i++)
        {
            _itemList[i].Clear();
            _itemList[i] = null;
        }
        _itemList.Clear();
        Dispose();
    }
    #endregion
}
