/// <summary>
/// The player's sex as the server sends it: 1 male, 0 female.
/// </summary>
public static class CareerSex
{
    public const int female = 0;
    public const int male = 1;
}
