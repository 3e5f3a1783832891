/*
 * Holds one battle participant's id, score and name, copied from a server fight message.
 */
using UnityEngine;

public class GuildManorPlayerVo
{
    public uint Id { get; private set; }
    public int Score { get; private set; }
    public string Name { get; private set; }

    public GuildManorPlayerVo(game_common.net_msg.ManorFightPlayer info)
    {
        Id = info.player_id;
        Score = info.score;
        Name = info.player_name;
    }
}
