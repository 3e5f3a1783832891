/// <summary>
/// Quiz reward box states (the box_state of the quiz state message). Server number nothing in the
/// client confirms.
/// </summary>
public enum BoxType
{
    BOXAWARD = 1,
}
