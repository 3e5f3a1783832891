/*
 * Adds world-boss config to a common activity: SetData loads this activity's rank rows whose
 * lv_min..lv_max range contains world_lv, sorted by ID, plus one constant row keyed by Info.Data2.
 */
using game_common.net_msg;
using System;
using System.Collections.Generic;
using BRIBETEC;
using BRIBETEC.Linq;

public class CommonActivityType20Vo : CommonActivityVo
{
    public List<ConfigCommonactivitybossrank> ConfigList;
    public ConfigCommonactivitybossred ConstConfig;

    public bool IsInterServer()
    {
        // Uses the live world level from WorldLevelModel, not info.world_lv; a level equal to
        // InterServiceLv already counts as cross-server.
        return ModelManager.Get<WorldLevelModel>().WorldLevel >= ConstConfig.InterServiceLv;
    }

    public override void SetData(CommonActivityData info)
    {
        base.SetData(info);
        ConfigList = ConfigManager.GetConfigs<ConfigCommonactivitybossrank>().Cast<ConfigCommonactivitybossrank>()
           .Where(v => v.ActivityID == Id && info.world_lv >= v.lv_min &&
                      info.world_lv <= v.lv_max).OrderBy(
               v => v.ID).ToList();
        ConstConfig = ConfigManager.GetConfig<ConfigCommonactivitybossred>(Convert.ToInt32(Info.Data2));
    }
}
