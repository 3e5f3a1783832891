/// <summary>
/// State of the main UI's second icon group, sent with OnMainUIStateChange: WndFunctionIcon sets
/// the first two; the listeners also test the others.
/// </summary>
public enum Function2IconState
{
    HideIconAndShowFight,
    ShowIconAndHideFight,
    ShowIconAndShowFight,
    ShowIconAndFight,
    ShowAll,
    ShowIconAndHideRight,
    None
}
