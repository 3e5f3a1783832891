/*
 * Holds the waiting-team and waiting-player counts from a matching response. ChangeToDefault
 * resets both to 0.
 */
using UnityEngine;
using game_common.net_msg;

//等待xx人组队信息
public class WaitingTeamInfo {
    public int teamNum;
    public int playerNum;

    public void Prase(MsgMatchingInfoResponse res) {
        teamNum = res.teamnum;
        playerNum = res.playernum;
    }

    public void ChangeToDefault() {
        teamNum = 0;
        playerNum = 0;
    }
}
