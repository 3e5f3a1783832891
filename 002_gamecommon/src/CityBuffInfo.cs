/// <summary>
/// Pairs a city buff type with an icon name under one shared bundle.
/// </summary>
internal class CityBuffInfo
{
    public CityBuffType type;
    public string resName;/// BuffTags配置图标名字

    public static string BundleName = "ui/mainui";
}
