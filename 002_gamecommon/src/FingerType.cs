/// <summary>Finger guessing hands; Nothing is no hand shown yet.</summary>
public enum FingerType
{
    Nothing,
    Stone,
    Scissors,
    Cloth,
}
