/// <summary>
/// Holds three integers; WndTransaction keeps one per tab in OpenViewCacheDic.
/// </summary>
public class CacheViewInfo
{
    public int param1;
    public int param2;
    public int param3;
}
