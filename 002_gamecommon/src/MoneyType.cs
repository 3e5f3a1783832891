/// <summary>
/// Money item ids (as IDStaticDefine's ID_JINBI, ID_YINBI, ID_GUILDTONGBAO); several names stand for
/// the same money.
/// </summary>
public static class MoneyType
{
    public const int Money = 1;
    public const int GOLD = IDStaticDefine.ID_JINBI;
    public const int Gold = GOLD;
    public const int GOLD_MONEY = GOLD;
    public const int SILVER = IDStaticDefine.ID_YINBI;
    public const int Silver = SILVER;
    public const int SILVER_MONEY = SILVER;
    public const int GUILD_CONTRIBUTION = IDStaticDefine.ID_GUILDTONGBAO;
}
