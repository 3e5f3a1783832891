/*
 * Accepting enters Asgard through AsgardModel, leaving any team first. The count is derived from
 * AsgardModel.ActivityCnt.
 */
using game_common.net_msg;

public class DailyActivity64VO : DailyActivityVO
{
    public override void DoAceptActivity(UnityEngine.Vector3 targetPoint)
    {
        TeamModel _tm = ModelManager.Get<TeamModel>();

        if (_tm != null && _tm.IsInTeam())
        {
            // In a team, the tip, the enter request and the window close all wait for the
            // leave-team callback.
            _tm.ReqLeaveTeam(delegate ()
            {
                ViewManager.Get<QuickTips>().ShowMessage(LanguageManager.GetWord(1000554));
                ModelManager.Get<AsgardModel>().RequestEnterAsgard();
                UIManager.Instance.HideWnd<WndDailyActivites>();
            });
        }
        else
        {
            // Players not in a team enter only when SceneControl.CanTransfer allows it; otherwise
            // error 1018 is shown and the window stays open.
            if (SceneControl.CanTransfer())
            {
                ModelManager.Get<AsgardModel>().RequestEnterAsgard();
                UIManager.Instance.HideWnd<WndDailyActivites>();
            }
            else
            {
                QuickTips.ShowErrorMsg(1018);
            }
        }


    }

    protected override int GetActvityCount()
    {
        AsgardModel _am = ModelManager.Get<AsgardModel>();

        if (_am == null)
        {
            return base.GetActvityCount();
        }

        if (_am.ActivityCnt > 0)
        {
            // Any positive ActivityCnt reports the fixed value 100000, and anything else reports
            // 0.
            return 100000;
        }
        else
        {
            return 0;
        }
    }
}
