/// <summary>
/// Phase of the hunting activity.
/// </summary>
public enum HunteActivityState
{
    NotOpen = 0,
    Ready = 1,
    Fight = 2,
}
