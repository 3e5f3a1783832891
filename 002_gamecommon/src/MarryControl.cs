/*
 * Control that only forwards Init and Update to ControlBase and adds no behavior of its own.
 */
using UnityEngine;
using game_common.net_msg;

public class MarryControl : ControlBase 
{
    public override void Init()
    {
       base.Init();
    }
    public override void Update()
    {
        base.Update();
    }
}
