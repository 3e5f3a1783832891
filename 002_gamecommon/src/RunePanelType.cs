/// <summary>
/// Six rune panel kinds numbered 0 to 5, TipPanel first.
/// </summary>
public enum RunePanelType
{
    TipPanel,
    RuneAllAttriPanel,
    AllRunesBagPanel,
    RuneBagPanel,
    RuneResolvePanel,
    RuneUpgradeAndChangePanel
}
