/// <summary>
/// BoatItem.state values: 1 is an item already under help (GetFriendHelpBoatItems), 2 a loaded one.
/// </summary>
public enum BoatItemState
{
    Help = 1,
}
