/// <summary>
/// State of a mail item; the client names none of its values.
/// </summary>
public enum MailState
{
}
