/// <summary>
/// Currency item ids (GlobalDefine: 3 silver, 4 experience, 21 bound diamonds).
/// </summary>
public enum eCurrencyType
{
    Bind = 1,
    CURRENCY_TYPE_UNBIND_YUANBAO = 3,
    CURRENCY_TYPE_WORK_EXP = 4,
    CURRENCY_TYPE_YUANBAO = 21,
}
