// The values are server/config numbers nothing in the client confirms; numbered here in order, standing first.
public enum RestState
{
    RestStateStand,
    resting,
    leaveResting,
}
