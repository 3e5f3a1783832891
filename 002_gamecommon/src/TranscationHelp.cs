/*
 * Registered handler for transaction help replies, which runs only the base handling.
 */
using UnityEngine;
using game_common.net_msg;

public class TranscationHelp : BaseHelp
{
    public override int Type => (int)game_common.net_msg.MsgEnum.TransactionHelpType;

    public override void Handler(TaskHelpInfo info)
    {
        base.Handler(info);   
    }
}
