/// <summary>
/// Money ids as BagModel.OwnMoney reads them: 1 yuanbao, 2 bound yuanbao, 3 silver (coin)
/// (also BuyUtil.GuildToGetCoin: 1 opens recharge, 3 the silver exchange).
/// </summary>
public enum MONEY_TYPE
{
    MONEY_TYPE_YUANBAO = 1,
    MONEY_TYPE_BIND_YUANBAO = 2,
    MONEY_TYPE_COIN = 3,
}
