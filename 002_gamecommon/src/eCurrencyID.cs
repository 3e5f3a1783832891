/// <summary>
/// Currency ids handled by BuyUtil.GuildToGetCoin; the same ids as MONEY_TYPE.
/// </summary>
public enum eCurrencyID
{
    Sliver = MONEY_TYPE.MONEY_TYPE_COIN,
    YuanBao = MONEY_TYPE.MONEY_TYPE_YUANBAO,
    BindYuanBao = MONEY_TYPE.MONEY_TYPE_BIND_YUANBAO,
}
