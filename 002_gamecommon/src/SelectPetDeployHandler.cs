/*
 * Runs the base handler and walks the player to the NPC in param3, with WalkToNpcCallback as the
 * arrival callback.
 */
using UnityEngine;

/// <summary>
/// 选取主角宠物部署
/// </summary>
public class SelectPetDeployHandler : BaseDeplyHandler
{
    public override int Type
    {
        get { return 75; }
    }

    public override void Handle(DeployItemInfo info)
    {
        base.Handle(info);
        int npcId = info.param3;
        WalkUtil.WalkToNPC(npcId, WalkToNpcCallback);
    }

    private void WalkToNpcCallback(object data)
    {
    }
}
