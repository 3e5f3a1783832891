/// <summary>
/// Values of ConfigAttributedefinenew.attriFormat: 2 is a percentage (shown as value / 100 with "%").
/// </summary>
public static class ConfigAttributeType
{
    public const int PERCENT = 2;
}
