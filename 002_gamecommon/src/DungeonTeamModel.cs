/// <summary>
/// Empty model with only a parameterless constructor and no state.
/// </summary>
public class DungeonTeamModel
{
    public DungeonTeamModel()
    {

    }
}
