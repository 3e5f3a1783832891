/// <summary>
/// Money types raised with EventEnum money updates; 0 means several changed at once.
/// </summary>
public enum EMoneyType
{
    YUANBAO = 1,
    MONEY = 2,
    CHIP = 3,
    COUNT = 4,
}
