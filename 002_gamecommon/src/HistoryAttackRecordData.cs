using game_common.net_msg;

/// <summary>
/// One guild siege attack on a player, with the attacker's name and level from the member data.
/// </summary>
public struct HistoryAttackRecordData
{
    public string attackerName;
    public int attackerLevel;
    public HistoryAttackRecord attackRecord;
}
