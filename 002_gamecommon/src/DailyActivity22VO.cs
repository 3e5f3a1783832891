/// <summary>
/// Counts data.MaxCount minus OnTianGangChallengeTimes, so a max of 5 with 2 used gives 3, and
/// turns off the max-count check. Accepting opens a number-entry dialog, passing PloughModel's
/// LimitAwardLv and CurAwardLv, and sends the chosen number through
/// ModifyLimitTianGongClassRequest.
/// </summary>
public class DailyActivity22VO : DailyActivityVO
{
    protected override int GetActvityCount()
    {
        return this.data.MaxCount - CommonDataManager.Get(CommonDataEnum.OnTianGangChallengeTimes).int_value;
    }

    public override void DoAceptActivity(UnityEngine.Vector3 targetPoint)
    {
        string strTitle = LanguageManager.GetWord(1000549);
        string strMsg = LanguageManager.GetWord(1000550);
        string strInput = LanguageManager.GetWord(1000551);
        UIManager.Instance.ShowWnd<WndAlertSetNum>().SetInfo(strTitle, strMsg, strInput, delegate (int curLimst)
        {
            ModelManager.Get<PloughModel>().ModifyLimitTianGongClassRequest(curLimst);
        }, null, 0, 0, ModelManager.Get<PloughModel>().LimitAwardLv, ModelManager.Get<PloughModel>().CurAwardLv);
    }

    public override bool CheckMaxCount
    {
        get
        {
            return false;
        }
    }
}
