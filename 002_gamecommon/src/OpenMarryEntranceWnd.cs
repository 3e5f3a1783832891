/// <summary>
/// Marry entrance window choices with explicit values 0 to 4, None being 0.
/// </summary>
public enum OpenMarryEntranceWnd
{
    None = 0,
    Personals = 1,
    MarryWelfare = 2,
    HaveApplyDivorce = 3,
    NoApplyDivorce = 4
}
