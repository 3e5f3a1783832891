/*
 * Eleven operations that can be banned, from AutoWalk at zero to All at ten.
 */
using BRIBETEC.Base.Utils;

public enum BanOperator
{
	AutoWalk,
	Transfer,
	EnterGuildScene,
	EnterTrialReadyScene,
	AcceptSyncPvpInvite,
	AsyncPvpEnter,
	EnterGuildSiegeScene,
	EnterGuildBossScene,
	LeaveCopy,
	EnterWeddingScene,
	All
}
