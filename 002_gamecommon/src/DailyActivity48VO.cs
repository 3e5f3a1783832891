/*
 * Accepting asks for confirmation before starting a double rest through RestModel. The count reads
 * DoubleRestCount, 0 if absent.
 */
using game_common.net_msg;

public class DailyActivity48VO : DailyActivityVO
{
    public override void DoAceptActivity(UnityEngine.Vector3 targetPoint)
    {
        UIManager.Instance.ShowWnd<WndCommonConfirm>().SetInfo(LanguageManager.GetWord(1000042), LanguageManager.GetWord(500001), delegate
        {
            TeamModel tm = ModelManager.Get<TeamModel>();
            RestModel rm = ModelManager.Get<RestModel>();
            int team_count = tm.GetTeamCountWithoutPartner();
            // Checked on confirm. With no teammates error 940001 is shown, any team size other
            // than two (partners excluded) shows 940002, and only a team of exactly two sends the
            // start request.
            if(team_count == 0)
            {
                QuickTips.ShowErrorMsg(940001);
            }
            else if(team_count != 2)
            {
                QuickTips.ShowErrorMsg(940002);
            }
            else
            {
                rm.MsgAskStartDoubleResult();
            }
        }, null, 0, 0, ConfirmTickType.Cancel);
        // The activity window hides without waiting for the dialog answer.
        UIManager.Instance.HideWnd<WndDailyActivites>();
    }

    protected override int GetActvityCount()
    {
        game_common.net_msg.KeyDataSync inf = CommonDataManager.Get(CommonDataEnum.DoubleRestCount);
        return inf == null ? 0 : inf.int_value;
    }
}
