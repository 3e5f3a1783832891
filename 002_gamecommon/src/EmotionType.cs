/// <summary>
/// The window numbers WndChatExtention.OpenEmotionWnd takes (the loud speaker window passes 4).
/// </summary>
public static class EmotionType
{
    public const int WndLoudSpeaker = 4;
    public const int WndMoment = 5;
}
