/// <summary>
/// Three floor states numbered zero to two, from NO_PASS to PASS_AND_GET_REWARD.
/// </summary>
public enum DemonTowerFloorState
{
	NO_PASS,
	PASS_NO_GET_REWARD,
	PASS_AND_GET_REWARD
}
