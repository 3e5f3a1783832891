/// <summary>
/// Currency ids handled by BuyUtil.GuildToGetCoin; the same ids as MONEY_TYPE.
/// </summary>
public enum eCurrencyID
{
    Sliver = (int)MONEY_TYPE.MONEY_TYPE_COIN,
    YuanBao = (int)MONEY_TYPE.MONEY_TYPE_YUANBAO,
    BindYuanBao = (int)MONEY_TYPE.MONEY_TYPE_BIND_YUANBAO,
}
