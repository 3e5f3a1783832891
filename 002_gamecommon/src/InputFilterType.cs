/// <summary>
/// What a search input holds: a number (an id) or a name.
/// </summary>
public enum InputFilterType
{
    Num,
    Str
}
