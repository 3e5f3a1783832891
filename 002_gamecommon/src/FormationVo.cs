/// <summary>
/// Formation data kinds.
/// </summary>
public class FormationVo
{
    // Numbered here; nothing in the client confirms the config's numbers.
    public enum FormationType
    {
        None,
        TeamWork,
    }
}
