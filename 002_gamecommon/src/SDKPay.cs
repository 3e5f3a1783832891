/// <summary>
/// 这个脚本用来控制：
/// 活动对促销策略的影响
/// </summary>
using System;
using System.Collections.Generic;
using UnityEngine;

public static class SDKPay
{
    private static MergerServerModel _mergeServerMod;
    /// <summary>
    /// Looked up from ModelManager on first use and cached once non-null.
    /// </summary>
    private static MergerServerModel mergeServerMod
    {
        get
        {
            if (_mergeServerMod == null)
            {
                _mergeServerMod = ModelManager.Get<MergerServerModel>();
            }
            return _mergeServerMod;
        }
    }

    /// <summary>
    /// Builds "product_player_mode", mode being debug in test builds and dist otherwise; product
    /// 101 for player 5 gives "101_5_dist".
    /// </summary>
    static string GetCallbackInfoJsonStr(int productID, uint playeID)
    {
        string isTest = "dist";
        if (Define._isTest)
        {
            isTest = "debug";
        }
        string info = string.Format("{0}_{1}_{2}", productID, playeID, isTest);
        return info;
    }

    /// <summary>
    /// Paying for oneself goes through Charge and its sale pricing. For another player no sale is
    /// applied and the total is multiplied by 0.8: price 10 × 2 units = 20 becomes 16. The callback
    /// info names the other player.
    /// </summary>
    public static void ChargeTo(uint otherPlayerID, int productID, int numProduct)
    {
        RoleModel roleMod = ModelManager.Get<RoleModel>();

        if (roleMod.SelfScenePlayer == null)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1002380));
            return;
        }

        if (roleMod.SelfScenePlayer.playerid == otherPlayerID)
        {
            Charge(productID, numProduct);
            return;
        }

        ConfigProduct product = ConfigManager.GetConfig<ConfigProduct>(productID);

        float numRMB = numProduct * GetPriceBySale(product, null);
        numRMB *= 0.8f;

        Pay(productID, numProduct, numRMB, GetCallbackInfoJsonStr(productID, otherPlayerID));
    }

    public static void Charge(int productID, int numProduct)
    {
        ConfigProduct product = ConfigManager.GetConfig<ConfigProduct>(productID);
        PayModel payMod = ModelManager.Get<PayModel>();

        // The sale price applies only while PayModel.CanDo is true; the callback info names the
        // own player.
        float numRMB = numProduct * GetPriceBySale(product, payMod.CanDo ? payMod.sale : null);

        Pay(productID, numProduct, numRMB, GetCallbackInfoJsonStr(productID, RoleControl.SelfPlayerID));
    }

    /// <summary>
    /// Checks run in order: recharge switch, cross-server state, own scene player, product config;
    /// each failure shows its tip and stops before the SDK is called.
    /// </summary>
    private static void Pay(int productID, int numProduct, float numRMB, string callbackinfo)
    {
        if (!GlobalDefine.IsOpenRecharge)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001207));
            return;
        }
        if (RoleControl.SelfData != null &&
        RoleControl.SelfData.isInCrossServer)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1002381));
            return;
        }

        LoginModel loginMod = ModelManager.Get<LoginModel>();
        RoleModel roleMod = ModelManager.Get<RoleModel>();

        if (roleMod.SelfScenePlayer == null)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1002380));
            return;
        }

        ConfigProduct product = ConfigManager.GetConfig<ConfigProduct>(productID);

        if (product == null)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1002382));
            return;
        }
        // An empty callback info falls back to the own player's.
        if (string.IsNullOrEmpty(callbackinfo))
        {
            callbackinfo = GetCallbackInfoJsonStr(productID, RoleControl.SelfPlayerID);
        }
        // The name of ConfigItemmoney 1 is sent as the virtual currency name.
        ConfigItemmoney virtualMoney = ConfigManager.GetConfig<ConfigItemmoney>(1);

        string serverId, serverId2;
        serverId = loginMod.loginedServerForeId.ToString();
        serverId2 = serverId.ToString();
        // Localized format 1002383 builds a debug line of the payment parameters.
        string message = string.Format(LanguageManager.GetWord(1002383), SDK.uid, RoleControl.SelfPlayerID, productID, numProduct, numRMB, callbackinfo, serverId + "->" + serverId2);
        Debug.Log(message);
        SDK.Pay(
        product.Name,                   //商品名
        product.Desc,                   //商品描述	双方游戏商适配时不能为空   
        numRMB.ToString(),              //单位为人民币元(如6.00 元)
        numProduct.ToString(),          //数量
        60,                             //过期时间[sdk:android tag可选]
        product.ID.ToString(),          //商品ID	双方游戏商适配时不能为空   sdk:android/ios务必能为空
        virtualMoney.ItemName,          //虚拟币名称
        serverId,                       //服务器ID号	java要求serverId只能是英文
        roleMod.SelfScenePlayer.name,   //角色名称        
        roleMod.SelfScenePlayer.playerid.ToString(),//角色Id        
        roleMod.SelfScenePlayer.player.level.ToString(), //角色等级
        callbackinfo
        );
    }

    //是否满足促销条件
    public static bool CheckSale(ConfigSale sale)
    {
        // The must condition has to pass; then, if there are optional conditions, at least one of
        // them must pass too. A null or empty optional list leaves the result to the must
        // condition.
        if (!CheckCondition(sale.MustCondition))
        {
            return false;
        }

        if (sale.OptionalCondition != null && sale.OptionalCondition.Count > 0)
        {
            for (int i = 0; i < sale.OptionalCondition.Count; i++)
            {
                if (CheckCondition(sale.OptionalCondition[i]))
                {
                    return true;
                }
            }
            return false;
        }

        return true;
    }

    /// <summary>
    /// Returns false when there is no own scene player, even for an empty list, since that check
    /// comes first; otherwise a null or empty list passes. conditions[0] picks the kind; level (2)
    /// and pay total (4) need at least three entries and pass when the value lies in the inclusive
    /// range [1] to [2]. Example: [2, 10, 20] passes at level 15 and fails at 21. Unknown kinds
    /// fail.
    /// </summary>
    public static bool CheckCondition(List<int> conditions)
    {
        RoleModel roleMod = ModelManager.Get<RoleModel>();
        game_common.net_msg.Player player = null;
        if (roleMod.SelfScenePlayer != null)
        {
            player = roleMod.SelfScenePlayer.player;
        }
        if (player == null) return false;

        if (conditions == null || conditions.Count == 0) return true;

        PayModel payMod = ModelManager.Get<PayModel>();

        switch (conditions[0])
        {
            case 2: //等级
                if (conditions.Count < 3)
                {
                    return false;
                }
                else
                {
                    return (player.level >= conditions[1] && player.level <= conditions[2]);
                }
            case 3: //时间
                if (conditions.Count < 3)
                {
                    return false;
                }
                return false;
            case 4: //累计充值
                if (conditions.Count < 3)
                {
                    return false;
                }
                return (payMod.numFillTotal >= conditions[1] && payMod.numFillTotal <= conditions[2]);
            default:
                return false;
        }
    }

    /// <summary>
    /// No sale means full price. Type 2 multiplies the price by Values[0]; type 3 subtracts it,
    /// e.g. price 30 less 5 gives 25, but a reduction of the whole price or more shows a tip with
    /// the sale id and keeps the full price. Type 1 and unknown types charge full price.
    /// </summary>
    public static float GetPriceBySale(ConfigProduct product, ConfigSale sale)
    {
        if (sale == null)
        {
            return product.Price;
        }

        switch (sale.Type)
        {
            case 1: //无折扣
                return product.Price;
            case 2: //折扣
                return product.Price * sale.Values[0];
            case 3: //立减
                if (sale.Values[0] >= product.Price)
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(1002386) + sale.ID);
                    return product.Price;
                }
                return product.Price - sale.Values[0];
            default:
                return product.Price;
        }
    }
}
