/// <summary>
/// The lantern festival quiz's phase, worked out from the round's open type and the time passed
/// since its start.
/// </summary>
public enum LanternState
{
    prepare,
    before,
    answer,
    rest,
    end,
    close
}
