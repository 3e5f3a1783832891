/// <summary>
/// Activities with their own chat handling.
/// </summary>
public enum SpecialActivity
{
    SingCompetitor = 1,
}
