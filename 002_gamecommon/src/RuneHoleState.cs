/// <summary>
/// State of a rune socket: locked, open and empty, or holding a rune.
/// </summary>
public enum RuneHoleState
{
    Lock = 0,
    Unlock = 1,
    Insert = 2,
}
