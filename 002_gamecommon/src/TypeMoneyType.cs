/// <summary>
/// The BuyType column of the shop config: bought with money or with an item.
/// </summary>
public enum TypeMoneyType
{
    Money = 1,
    Item = 2,
}
