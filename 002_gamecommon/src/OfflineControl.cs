/*
 * Offline control that only runs base initialisation and role-change cleanup; its event setup is
 * empty.
 */
using UnityEngine;
using game_common.net_msg;

public class OfflineControl : ControlBase
{
    public override void Init()
    {
        base.Init();
        InitEvent();
    }

    void InitEvent()
    {
        
    }

    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
    }
}
