/// <summary>
/// Network signal level by ping, best to worst.
/// </summary>
public enum NetSignalEnum
{
    Unknown = 0,
    Best = 1,
    Great = 2,
    Good = 3,
    Normal = 4,
    Poor = 5,
}
