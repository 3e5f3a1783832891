/// <summary>
/// The player's moba fight state from the server; 0 is the controlled state.
/// </summary>
public enum MobaFightState
{
    ON_CONTROL = 0,
}
