/// <summary>
/// Which loudspeaker the chat window's next message goes out on.
/// </summary>
public enum LoudSpeakerState
{
    None,
    Small,
    Big
}
