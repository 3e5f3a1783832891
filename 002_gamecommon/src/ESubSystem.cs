/// <summary>
/// Cross-server sub systems.
/// </summary>
public enum ESubSystem
{
    TianJieFuBen = 1,
}
