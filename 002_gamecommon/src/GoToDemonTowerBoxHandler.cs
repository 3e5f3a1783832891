/*
 * Inside the demon tower ready scene, walks to the interactive object param1 on that map. From any
 * other scene, walks to NPC 99 through the NPC-window route with a fixed client map position.
 */
using UnityEngine;

public class GoToDemonTowerBoxHandler : BaseDeplyHandler
{
    public override int Type
    {
        get { return 78; }
    }

    public override void Handle(DeployItemInfo info)
    {
        if (SceneControl.CurScene.SceneId == SceneConst.Scene_Demon_Tower_Ready)
        {
            WalkUtil.WalkToInters(0, info.param1, SceneConst.Scene_Demon_Tower_Ready);
        }
        else
        {
            Vector3 mapPos = MapUtil.GetMapRealPos(new Vector3(123, 0, 122));
            WalkUtil.WalkToNpcByWnd(99, null, null, 0, ScenePassPlayerType.UseClientPos, mapPos);
        }
    }
}
