/*
 * Runs the base handler, then asks ShipModel for the player's boat list, passing the player id and
 * true.
 */
using UnityEngine;

public class OpenShipWndDeployHandler : BaseDeplyHandler
{
    public override int Type
    {
        get { return 5; }
    }

    public override void Handle(DeployItemInfo info)
    {
        base.Handle(info);
        int npcId = info.param1;
        ModelManager.Get<ShipModel>().MsgRequestBoatList(RoleModel.PlayerId, true);
    }

    private void WalkToNpcCallback(object data)
    {
    }
}
