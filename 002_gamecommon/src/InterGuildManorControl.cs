/*
 * Shows or hides the inter-guild manor quick-entrance window by polling every 3 seconds through a
 * Timer. The timer starts on the first loaded scene and on each server day update, and it stops on
 * a role change. Each check opens the window only when all of these hold: the player is not in a
 * cross server, the player's level reaches constant config 203007, the fight type is InterService,
 * activity 68 is inside its time window, and the activity status is ready or battle. Failing any
 * of the first four checks hides the window.
 */
using BRIBETEC;
using BRIBETEC.Base.Utils;
public class InterGuildManorControl : ControlBase
{
    InterGuildManorModel _interGuildManorModel;
    Timer _timer;

    public static bool IsInterGuildManor()
    {
        DailyActivitesModel dailyActivityModel = ModelManager.Get<DailyActivitesModel>();
        return GuildManorModel.GuildManorFightType == GuildManorFightType.InterService
            && dailyActivityModel.IsInActivityTime(68, 0);
    }

    public override void Init()
    {
        base.Init();
        InitEvent();
        _interGuildManorModel = ModelManager.Get<InterGuildManorModel>();
        _timer = new Timer();
        _timer.Set(3f, (i) =>
        {
            CheckInterGuildManor();
        });
    }

    private void InitEvent()
    {
        EventManager.Regist(EventEnum.firstLoadedScene, ListenFirstLoadScene);
        EventManager.Regist(EventEnum.OnServerDayUpdate, ListenServerDayUpdate);
    }

    void CheckInterGuildManor()
    {
        if (!RoleControl.SelfData.isInCrossServer
            && RoleControl.SelfData._level >= (int)ConfigManager.GetConfig<ConfigConstconfig>(203007).ConstValue
            && IsInterGuildManor())
        {
            InterGuildManorActivityStatusVo interGuildManorTimeVoNow = _interGuildManorModel.ActivityStatusHelper.GetInterGuildManorTimeVoNow();
            // When the outer checks pass but the status is neither ready nor battle, nothing is
            // called and the window keeps its current state.
            if (interGuildManorTimeVoNow.IsInReady() || interGuildManorTimeVoNow.IsInBattle())
            {
                UIManager.Instance.ShowWnd<WndInterGuildManorQuickEntrance>();
            }
        }
        else
        {
            UIManager.Instance.HideWnd<WndInterGuildManorQuickEntrance>();
        }
    }

    private void ListenServerDayUpdate(object obj)
    {
        _timer.Start(true);
    }

    private void ListenFirstLoadScene(object obj)
    {
        _timer.Start(true);
    }

    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
        _timer.Stop();
    }
}
