using System.Collections.Generic;
using UnityEngine;
using BRIBETEC.Base.Utils;
using BRIBETEC.Linq;

/// <summary>
/// Holds nation-war state: city and rank helpers created on first access, the static
/// ShouldShowRankView flag set by NationWarControl, and the set of scene ids taken from all
/// ConfigNationalwar rows. IsInNationWarBattleScene checks the current scene against that set, so
/// Init must run first.
/// </summary>
public class NationWarModel : ModelBase
{
    public static bool ShouldShowRankView;

    private NationWarCityHelper _nationWarCityHelper;
    public NationWarCityHelper CityHelper
    {
        get { return _nationWarCityHelper ?? (_nationWarCityHelper = new NationWarCityHelper()); }
    }

    private NationWarRankHelper _nationWarRankHelper;
    public NationWarRankHelper RankHelper
    {
        get { return _nationWarRankHelper ?? (_nationWarRankHelper = new NationWarRankHelper()); }
    }

    /// <summary>
    /// A HashSet keeps each scene id once, even when several config rows share a scene.
    /// </summary>
    private HashSet<int> _nationWarSceneIdList; 

    public NationWarModel()
    {
    }

    public override void Init()
    {
        base.Init();
        RegistEvents();
        _nationWarSceneIdList = new HashSet<int>();
        // 收集国战场景ID
        ConfigManager.GetConfigs<ConfigNationalwar>().Cast<ConfigNationalwar>()
            .Foreach(v => { _nationWarSceneIdList.Add(v.SceneID); });
    }

    public bool IsInNationWarBattleScene()
    {
        var sceneId = ControlManager.Get<SceneControl>().GetSceneId();
        return _nationWarSceneIdList.Contains(sceneId);
    }

    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();

    }

    private void RegistEvents()
    {
        EventManager.Regist(EventEnum.selfPlayerCreated, ListenSelfPalyerCreated);
    }

    private void ListenSelfPalyerCreated(object obj)
    {

    }
}
