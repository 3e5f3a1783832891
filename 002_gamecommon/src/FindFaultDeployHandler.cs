/*
 * Walks the player to the NPC in param3 and, on arrival, opens the find-fault window with param4
 * and param1. The stored info is then cleared, so a later arrival callback does nothing until
 * Handle runs again.
 */
using System;


public class FindFaultDeployHandler : BaseDeplyHandler
{
    private DeployItemInfo _info;
    public override int Type
    {
        get { return 18; }
    }

    public override void Handle(DeployItemInfo info)
    {
        _info = info;
        WalkUtil.WalkToNPC(info.param3, OnDest);
    }

    private void OnDest(object data)
    {
        if (_info != null)
        {
            ViewManager.Get<WndFindFault>().Show(_info.param4, _info.param1);
            _info = null;
        }
    }
}
