/// <summary>
/// Two loudspeaker sizes; SMALLLOUDSPEAKERS is an alias sharing Small's value 0.
/// </summary>
public enum OpenLoudSpeakerType
{
    Small,
    Big,
    SMALLLOUDSPEAKERS = Small
}
