/// <summary>
/// Named numbers and separators of the cross-server boss code.
/// </summary>
public static class Constants
{
    public const int ZERO = 0;
    public const int ONE = 1;
    public const int TEN_THOUSAND = 10000;
    public const char COMMA_SPLIT_CHAR = ',';
}
