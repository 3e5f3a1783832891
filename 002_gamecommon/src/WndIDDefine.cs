/// <summary>
/// Names of windows as the window events carry them.
/// </summary>
public static class WndIDDefine
{
    public const string WND_ID_TRANSACTION = "WndTransaction";
}
