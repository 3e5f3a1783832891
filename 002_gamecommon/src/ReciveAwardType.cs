/// <summary>
/// The state of an award item: condition not reached, ready to take, already taken.
/// </summary>
public enum ReciveAwardType
{
    NotArriveCondition,
    CanGetAward,
    HasGotAward,
}
