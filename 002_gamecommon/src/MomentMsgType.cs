/// <summary>
/// What a moments list entry shows: fans, idols or a notice message.
/// </summary>
public enum MomentMsgType
{
    None,
    Fans,
    Idols,
    Notice
}
