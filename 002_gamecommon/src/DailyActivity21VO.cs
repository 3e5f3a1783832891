/// <summary>
/// Counts 0 and always allows alerts. Accepting forwards to DailyActivitesModel with RefActId when
/// data has a positive RefActId that differs from its own ID. Otherwise it hides the activity
/// window and switches on OpenFunType. 0 opens the window with id OpenFunParam. 1 and 2 send
/// AutoTaskStart with type 22 and the NPC in param1 and param3. For 2, NpcId is replaced by entry
/// CareerIdIndex (1-based) of the int list RecyclePoolControl returns for OpenFunParam, so index 2
/// of [a,b,c] gives b. 3 calls PassPlayer with OpenFunParam parsed as an int. 4 splits "wnd|tab",
/// sets that window's Tab, then opens it.
/// </summary>
public class DailyActivity21VO : DailyActivityVO
{
    protected override int GetActvityCount()
    {
        return 0;
    }

    public override void DoAceptActivity(UnityEngine.Vector3 targetPoint)
    {
        if (data != null && data.RefActId > 0 && data.RefActId != data.ID)
        {
            ModelManager.Get<DailyActivitesModel>().DoAceptActivity(data.RefActId, targetPoint);
        }
        else
        {
            UIManager.Instance.HideWnd<WndDailyActivites>();
            if (data.OpenFunType == 0)
            {
                UIManager.Instance.OpenWndByID(data.OpenFunParam);
            }
            else if (data.OpenFunType == 1 || data.OpenFunType == 2)
            {
                DeployItemInfo deployItemInfo = new DeployItemInfo();
                deployItemInfo.type = 22;
                int npcId = data.NpcId;
                if (!string.IsNullOrEmpty(data.OpenFunParam) && data.OpenFunType == 2)
                {
                    System.Collections.Generic.List<int> cacheList = RecyclePoolControl.GetCacheList<System.Collections.Generic.List<int>>(data.OpenFunParam);
                    int careerIdIndex = RoleControl.SelfData.CareerIdIndex;
                    if (cacheList.Count >= careerIdIndex && careerIdIndex > 0)
                    {
                        npcId = cacheList[careerIdIndex - 1];
                    }
                }

                deployItemInfo.param3 = npcId;
                deployItemInfo.param1 = npcId;
                EventManager.Send(EventEnum.AutoTaskStart, deployItemInfo);
            }
            else if (3 == data.OpenFunType)
            {
                SceneModel sceneModel = ModelManager.Get<SceneModel>();
                sceneModel.PassPlayer(StringUtil.Str2Int(data.OpenFunParam), UnityEngine.Vector3.zero, null, ScenePassPlayerType.Normal, false);
            }
            else if (4 == data.OpenFunType && !string.IsNullOrEmpty(data.OpenFunParam))
            {
                string[] parts = data.OpenFunParam.Split(new char[]
				{
					'|'
				});
                if (parts.Length >= 2)
                {
                    (ViewManager.Get(parts[0]) as WndBase).Tab = StringUtil.Str2Int(parts[1]);
                    UIManager.Instance.OpenWndByID(parts[0]);
                }
            }
        }
    }

    public override bool IsCanAlert
    {
        get
        {
            return true;
        }
    }
}
