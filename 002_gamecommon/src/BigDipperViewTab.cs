/// <summary>
/// Two tabs, with TAB_BIGDIPPER numbered zero and TAB_STRENGTH numbered one.
/// </summary>
public enum BigDipperViewTab
{
    TAB_BIGDIPPER,
    TAB_STRENGTH
}
