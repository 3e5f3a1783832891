/// <summary>
/// How a moment's comment list is shown.
/// </summary>
public enum MomentCommentState
{
    Hide = 0,
    Fold = 1,
    Unfold = 2,
}
