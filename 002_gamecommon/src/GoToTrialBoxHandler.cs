/*
 * Inside the trial ready map, walks to the interactive object param1 on that map. From any other
 * scene, walks to the trial entry NPC through the NPC-window route with a fixed client map
 * position.
 */
using UnityEngine;

public class GoToTrialBoxHandler : BaseDeplyHandler
{
    public override int Type
    {
        get { return 69; }
    }

    public override void Handle(DeployItemInfo info)
    {
        if (SceneControl.CurScene.SceneId == SceneConst.Trial_Ready_Map_Id)
        {
            WalkUtil.WalkToInters(0, info.param1, SceneConst.Trial_Ready_Map_Id);
        }
        else
        {
            Vector3 mapPos = MapUtil.GetMapRealPos(new Vector3(123, 0, 122));
            WalkUtil.WalkToNpcByWnd(TrialModel.TRIAL_ENTER_NPC_ID, null, null, 0, ScenePassPlayerType.UseClientPos, mapPos);
        }
    }
}
