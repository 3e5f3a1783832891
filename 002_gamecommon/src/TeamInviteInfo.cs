/*
 * Holds a team invite's team id, inviter name and player id, copied from a MsgInviteResponse.
 */
using UnityEngine;
using game_common.net_msg;

public class TeamInviteInfo{

	public int teamId;
	public string name;
	public int playerId;

	public void Prase(MsgInviteResponse res) {
		teamId = res.teamid;
		name = res.name;
        playerId = res.playerid;
	}
}
