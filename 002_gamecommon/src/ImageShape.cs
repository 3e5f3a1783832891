/// <summary>
/// Two image shapes, Square and Cycle, numbered 0 and 1.
/// </summary>
public enum ImageShape
{
    Square,
    Cycle,
}
