/// <summary>
/// Two middle dialog kinds, common and doublereward, numbered 0 and 1.
/// </summary>
public enum MiddleDialogType
{
    common,
    doublereward
}
