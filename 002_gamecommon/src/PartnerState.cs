/// <summary>
/// A partner's fight state, sent to the server as fight_state.
/// </summary>
public enum PartnerState
{
    rest,
    fight,
}
