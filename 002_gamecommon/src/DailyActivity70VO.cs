/*
 * The activity counts as over or unopened when more than 8 server world levels are listed or every
 * world_lv is below const config 730004; an empty list also counts, since All is true on an empty
 * list. Accepting shows WndInterServiceBoss with argument 2.
 */
using game_common.net_msg;
using BRIBETEC.Linq;

public class DailyActivity70VO : DailyActivityVO
{
    public override bool IsOverOrNotOpen()
    {
        int limit = (int)ConfigManager.GetConfig<ConfigConstconfig>(730004).ConstValue;
        
        return ModelManager.Get<NationWarModel>().CityHelper.ServerWorldLevelList.Count > 8 || ModelManager.Get<NationWarModel>().CityHelper.ServerWorldLevelList.All(v => v.world_lv < limit);
    }

    public override void DoAceptActivity(UnityEngine.Vector3 targetPoint)
    {
        UIManager.Instance.GetWndIntance<WndInterServiceBoss>().Show(2);
    }
}
