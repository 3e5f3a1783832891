// The values are server/config numbers nothing in the client confirms; numbered here in order.
public enum ActivityType3
{
    ACTIVITY_THREE_REWARD,
}
