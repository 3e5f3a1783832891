/// <summary>
/// Whether a grow guide entry is finished.
/// </summary>
public enum GrowGuidFinishState
{
    NotFinish = 0,
    Finish = 1,
}
