// The values are server/config numbers nothing in the client confirms; numbered here in order.
public enum TeamOpenState
{
    TEAM_STATE_CLOSE,
    TEAM_STATE_OPEN,
}
