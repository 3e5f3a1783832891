// Ids DionysiaHighHelper.ShouldShowRedPoint takes; numbered here, nothing in the client confirms them.
public static class DionysiaType
{
    public const int DronGod = 1;
    public const int BreadGod = 2;
}
