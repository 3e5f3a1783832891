using System;
using BRIBETEC.Base.Utils;
using BRIBETEC.Linq;
using UnityEngine;

/// <summary>
/// Drives nation-war behaviour on the client. On every scene load it toggles the battle window and
/// requests the world level. Inside a battle scene it also starts a damage-rank request that
/// repeats every 3 s, and an end-of-activity timer that opens the rank view. TryEnterCity stores
/// the city id before requesting entry. After the next battle-scene load, or a revive in battle,
/// the role walks to that city's boss. Leaving the battle scene clears the id and stops both
/// timers; changing role stops the timers.
/// </summary>
public class NationWarControl : ControlBase
{
    // A city's Camp when no origin server holds it (NationWarCityHelper gives such cities camp 100).
    public enum NationWarCityType
    {
        Battle = 100,
    }

    // The CityType column of the city config. No use gives the values; they are numbered by size.
    public enum CityType
    {
        Small = 1,
        Middle = 2,
        Big = 3,
    }

    /// <summary>
    /// This value is read once, when the class is first used.
    /// </summary>
    private static readonly int ReliveTime = (int) ConfigManager.GetConfig<ConfigConstconfig>((int) ConstConfig.SILIVEINERVAL).ConstValue;
    private NationWarModel _nationWarModel;
    private NationWarMsg _nationWarMsg;
    
    private Timer _damageTimer; 
    private Timer _endTimer;

    private int _tryEnterCityId;

    public override void Init()
    {
        base.Init();
        _nationWarModel = ModelManager.Get<NationWarModel>();
        _nationWarMsg = ModelManager.Get<NationWarMsg>(); 

        _endTimer = new Timer();
		_damageTimer = new Timer();
        // The timer is only configured here; ListenSceneChanged starts and stops it.
        _damageTimer.Set(3.0f,i => _nationWarMsg.ReqNationWarDamageRank(), true);
        InitEvent();
    }

    private void InitEvent()
    {
        EventManager.Regist(EventEnum.onSceneLoaded, ListenSceneChanged);
        EventManager.Regist(EventEnum.onRoleSelfDead, ListenSelfDead);
		EventManager.Regist(EventEnum.OnPVPWaitReborn, ListenSelfRelive);
    }

    private void ListenSelfDead(object obj)
    {
        if (_nationWarModel.IsInNationWarBattleScene())
        {
            // The relive window gets an absolute time: server time plus ReliveTime.
            UIManager.Instance.GetWndIntance<WndWorldBossHomeRelive>().Show(ReliveTime + Util.GetServerTime());
        }
    }

    private void ListenSelfRelive(object obj) {
		// This only walks when an entry request set a city id.
		if (_nationWarModel.IsInNationWarBattleScene () && _tryEnterCityId > 0) {
			WalkToNationWarCityBoss (_tryEnterCityId);
		}
	}

    private void ListenSceneChanged(object obj)
    {
        ViewManager.Get<WndNationWarBattle>().IsVisible =
            _nationWarModel.IsInNationWarBattleScene(); 
        _nationWarMsg.ReqNationWarServerWorldLevel();

        if (_nationWarModel.IsInNationWarBattleScene())
        {
            _damageTimer.Start(true);
            if (_tryEnterCityId > 0)
            {
                WalkToNationWarCityBoss(_tryEnterCityId);
            }
            // Time left until today's activity end; when this is zero or negative, no end timer is
            // armed.
            var leftTime = ModelManager.Get<DailyActivitesModel>().GetActivityEndTimeToday(70) - Util.GetServerTime();
            if (leftTime > 0) {
                _endTimer.Set(0, i => {
					NationWarModel.ShouldShowRankView = true;
					UIManager.Instance.GetWndIntance<WndInterServiceBoss>().Show((int)InterServiceBossView.Nation);
				}, true, leftTime);
                _endTimer.Start(false);
            }
        }
        else
        {
			NationWarModel.ShouldShowRankView = false;
            _tryEnterCityId = 0;
            _damageTimer.Stop();
            _endTimer.Stop();
        }
    }

    public void TryEnterCity(int id)
    {
        // Entry is refused when dead. Outside a battle scene it is also refused when transfer is
        // not allowed, while inside one it is allowed regardless.
        if (RoleControl.MainRole.RoleBaseData.IsDead || (!SceneControl.CanTransfer() && !_nationWarModel.IsInNationWarBattleScene()))
        {
            QuickTips.ShowErrorMsg((int)game_common.net_msg.ErrorCode.BattleScene_Dead_CityBossActivity);
            return;
        }

        Action tryEnter = () =>
        {
            _tryEnterCityId = id;
            _nationWarMsg.ReqEnterNationWar(id);
        };
        tryEnter();
    }

    public void WalkToNationWarCityBoss(int id)
    {
        var cityInfo = _nationWarModel.CityHelper.CityList.First(v => v.Info.ID == id);

        // BOSSCoordination is a comma-separated pair read as x and z, with y fixed at 0; "120,85"
        // gives (120, 0, 85).
        var locInfos = StringUtil.FormatStr2IntList(cityInfo.Info.BOSSCoordination, ',');
        var bossPos = new Vector3(locInfos[0], 0, locInfos[1]);
        // 手动寻路要关掉寻路显示
        ControlManager.Get<RoleControl>().SetAutoFight(0, false);
        Path2DstPos(bossPos, () => { ControlManager.Get<RoleControl>().SetAutoFight(1, false); }, true);
    }

    private void Path2DstPos(Vector3 pos, Action success, bool tryAgain = false)
    {
        RoleControl.MainRole.Path2DstPos(pos, (u, result) =>
        {
            if (result == MoveResult.isArrived)
            {
                success();
            }
            else if(tryAgain)
            {
                // The retry passes false, so there are at most two path attempts; if the second
                // fails, success is never called.
                Path2DstPos(pos, success, false);
            }
        });
    }

	public override void ClearOnChangeRole()
	{
		base.ClearOnChangeRole();
		_damageTimer.Stop();
		_endTimer.Stop();
	}
}
