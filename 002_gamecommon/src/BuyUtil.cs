/*
 * Checks whether the player can afford a cost in a given currency. When they cannot, it can show a
 * tip and open the screen for getting more of that currency.
 */
using UnityEngine;

public static class BuyUtil
{
    /// <summary>
    /// Returns true once the owned amount reaches the cost. For example, owning 100 against a cost
    /// of 100 passes. Otherwise it returns false after any requested tip and guidance.
    /// </summary>
    public static bool CheckBuy(int coinID, int numCoinCost, bool showGuild=true, bool showTip=true, bool composeYuanBaoAndBangYuan=false)
    {
        int ownMoney = 0;
        BagModel bag = ModelManager.Get<BagModel>();
        // The flag picks OwnMoneyEx over OwnMoney as the source of the owned amount.
        if (composeYuanBaoAndBangYuan)
        {
            ownMoney = bag.OwnMoneyEx(coinID);
        }
        else
        {
            ownMoney = bag.OwnMoney(coinID);
        }

        if (ownMoney >= numCoinCost)
        {
            return true;
        }

        if (showTip)
        {
            // The tip reads the coin's item config, so coinID must have a ConfigItemBase entry.
            ConfigItemBase itemTmp = ConfigManager.GetConfig<ConfigItemBase>(coinID);
            QuickTips.ShowMsg(itemTmp.ItemName + LanguageManager.GetWord(1000004));
            
        }

        // Guidance is skipped when there is no self data, and in cross-server play. fromCheck is
        // passed but GuildToGetCoin does not read it.
        if (showGuild && RoleControl.SelfData != null && !RoleControl.SelfData.isInCrossServer)
        {
            GuildToGetCoin(coinID, fromCheck : true);
        }
        return false;
    }

    /// <summary>
    /// In cross-server play only a tip is shown. A coinID without a case does nothing; with none
    /// given it leads to the yuan bao top-up.
    /// </summary>
    public static void GuildToGetCoin(int coinID = (int)eCurrencyID.YuanBao, bool fromCheck = false)
    {
        if (RoleControl.SelfData != null && RoleControl.SelfData.isInCrossServer)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000005));
            return;
        }

        switch (coinID)
        {
             
           
            case (int)eCurrencyID.YuanBao:
                // On platforms other than Platform_600, nothing opens while the server test state
                // is StopTest.
                if (SDK.platformID != PlatformID.Platform_600 && ServerTestState.StopTest == GamePlatform.GetServerTestState())
                {
                    return;
                }
                ViewManager.Get<WndMoneyChange>().Show(MoneyChangeTabIndex.Recharge, MoneyChangeType.Recharge);
                break;
            case (int)eCurrencyID.BindYuanBao:
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000007));
                break;
            }
             case (int)eCurrencyID.Sliver:
                // Silver opens a Lua choice window when share rewards are available. Otherwise it
                // opens the silver exchange tab.
                if ( HWModel.IsCanGetCoinFromShare())
                {
                   
                    LuaManager.Instance.SetLuaWndVisible("WndSelectGetCoinWay", true);
                }else{
                     ViewManager.Get<WndMoneyChange>().Show(MoneyChangeTabIndex.Recharge, MoneyChangeType.SilverExchange);
                }
                break;
            
        }
    }
}
