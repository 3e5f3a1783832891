/// <summary>
/// Pages of WndChatExtention (OpenByOtherWnd's first argument).
/// </summary>
public static class ChatExtentionType
{
    public const int Emotion = 0;
}
