/// <summary>
/// Three roles numbered 0 to 2: Proposer, Reciver and Sender.
/// </summary>
public enum OpenMarryLoveType
{
    Proposer,
    Reciver,
    Sender
}
