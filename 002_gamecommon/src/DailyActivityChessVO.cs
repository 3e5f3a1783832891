/*
 * Accepting joins chess matchmaking after a warning when the DailyChessGameTime count has reached
 * data.MaxCount. The max-count check is off, and the red dot shows while the final count is below
 * MaxCountNum.
 */
using game_common.net_msg;

public class DailyActivityChessVO : DailyActivityVO
{
    public override void DoAceptActivity(UnityEngine.Vector3 targetPoint)
    {
        // At or over the limit, an alert is shown with Join passed as its callback; under the
        // limit Join runs at once.
        if (GetActvityCount() >= data.MaxCount)
        {
            UIManager.Instance.GetWndIntance<WndAlert>().Show(LanguageManager.GetWord(1000552), LanguageManager.GetWord(1000040), LanguageManager.GetWord(1000138), null, Join, true, null, false);
        }
        else
        {
            Join(null);
        }
    }

    private void Join(object obj)
    {
        UIManager.Instance.HideWnd<WndDailyActivites>();
        var wnd = UIManager.Instance.GetWndIntance<WndChessGameMathIng>();
        // The match click fires only when the window reports the activity open and in START_MATCH
        // mode; otherwise Join only hides the activity window.
        if (wnd.IsActivityOpen && wnd.CurrentMode == ChessDisplayMode.START_MATCH)
        {
            UIManager.Instance.GetWndIntance<WndChessGameMathIng>().ClickHandler();
        }
    }

    protected override int GetActvityCount()
    {
        KeyDataSync inf = CommonDataManager.Get(CommonDataEnum.DailyChessGameTime);
        if (inf != null)
        {
            return inf.int_value;
        }
        return 0;
    }

    public override bool CheckMaxCount
    {
        get
        {
            return false;
        }
    }

    public virtual bool isCanShowRed { get { return GetActvityCountFinal() < MaxCountNum; } }
}
