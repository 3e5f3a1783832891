/// <summary>
/// A team's state, MsgUpdateTeamState.teamstate: 1 while the team is matching (the state whose
/// change TeamModel announces with the match tip); 0 is the server default.
/// </summary>
public enum TEAM_STATE
{
    TEAM_IN_MATCH = 1,
}
