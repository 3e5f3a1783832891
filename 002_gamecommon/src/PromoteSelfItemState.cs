/// <summary>
/// Whether a first-level level-up guide entry is collapsed or shows its second-level entries.
/// </summary>
public enum PromoteSelfItemState
{
    Hide,
    Open
}
