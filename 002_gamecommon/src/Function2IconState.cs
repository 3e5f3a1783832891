/// <summary>
/// State of the main UI's second icon group, sent with OnMainUIStateChange: either the function
/// icons are out and the fight controls hidden, or the icons are folded and the fight controls
/// shown. The listeners name the second state in several ways; those names share its value.
/// </summary>
public enum Function2IconState
{
    HideIconAndShowFight = 0,
    ShowIconAndHideFight = 1,
    ShowIconAndShowFight = HideIconAndShowFight,
    ShowIconAndFight = HideIconAndShowFight,
    ShowAll = HideIconAndShowFight,
    ShowIconAndHideRight = HideIconAndShowFight,
    None = HideIconAndShowFight
}
