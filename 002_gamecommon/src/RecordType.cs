/// <summary>What a voice recording is for.</summary>
public enum RecordType
{
    None,
    Sing,
    Beauty,
    Moment,
}
