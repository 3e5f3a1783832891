/// <summary>
/// A scene player's action state (SyncData.state). Only the observer state is read by the client;
/// its value is numbered here.
/// </summary>
public enum PlayerActionState
{
    OBSERVER = 1,
}
