/// <summary>
/// Action ids handed to the UI model display; 1 plays the show action, as UIComModel.AnimationType.OnlyShow.
/// </summary>
public enum AnimatorActionConcat
{
    Show = 1,
}
