/// <summary>
/// Side of the guild merge window: the guild that applies (Applicant is the name some callers
/// give to Sender) or the guild that receives the request.
/// </summary>
public enum GuildMerageType
{
    Sender,
    Receiver,
    Applicant = Sender
}
