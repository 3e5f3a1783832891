/// <summary>
/// Currency item ids.
/// </summary>
public enum ePriceType
{
    YuanBao = 1,
    BindYuanBao = 2,
}
