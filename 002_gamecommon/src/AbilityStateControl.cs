/*
 * Sends the ability-state upgrade request to the server and turns the server's improve-state reply
 * into an onAbilityUpgradeSuccess event carrying the new state id.
 */
using game_common.net_msg;
using UnityEngine;
public class AbilityStateControl : ControlBase
{
    AbilityStateModel _abilityStateModel;


    public override void Init()
    {
        base.Init();
        RegistListener();
        _abilityStateModel = ModelManager.Get<AbilityStateModel>();
    }

    public override void Update()
    {
    }

    public override void ClearOnChangeRole()
    {
    }
    public void RegistListener()
    {
        MsgRouter.instance.AddMsgListener<game_common.net_msg.MsgResponseImproveState>(OnMsgResponseImprovState);

    }

    public void RequestUpgradeAbilityState()
    {
        game_common.net_msg.MsgRequestImproveState msg = new game_common.net_msg.MsgRequestImproveState();
        NetManager.SendMsg(msg);
    }

    /// <summary>
    /// Runs for every MsgResponseImproveState, and the message's state_id is passed unchanged to
    /// event listeners.
    /// </summary>
    private void OnMsgResponseImprovState(ProtoBuf.Net.Msg m, BaseConnector connector)
    {
        MsgResponseImproveState msg = m as MsgResponseImproveState;
        EventManager.Send(EventEnum.onAbilityUpgradeSuccess, msg.state_id);
    }

}
