/*
 * Shows the anti-addiction play total while the window is visible. OnShow binds the text and mask
 * button and subscribes to OnAntiaddictionTimeChange, and OnHide unsubscribes.
 */
using game_common.net_msg;
using UnityEngine.UI;
using UnityEngine.Events;

public class WndAntiaddictionTimer : WndBase
{

    Text _contentText;

    Button _openBtn;

    public override void Init()
    {
        base.Init();
    }

    protected override void InitUI()
    {
        base.InitUI();
    }

    protected override void OnShow()
    {
        base.OnShow();
        _contentText = GetComponent<Text>("contentText");
        _openBtn = GetComponent<Button>("mask");
        _openBtn.onClick.AddListener(OpenPlayerInfoChecker);
        EventManager.Regist(EventEnum.OnAntiaddictionTimeChange, SetConentText);

    }


    protected override void OnHide()
    {
        base.OnHide();
        EventManager.UnRegist(EventEnum.OnAntiaddictionTimeChange, SetConentText);

    }

    void SetConentText(object obj)
    {
        // The payload must be a boxed int, as SaveAntiAddictionTime sends; anything else throws
        // InvalidCastException. The value is shown as hours, minutes and seconds after a localized
        // prefix.
        int antiaddictionTime =(int)obj;
        string timeText = Util.FormatTime(antiaddictionTime, TimeFormatType.Hour_Min_Sec, LanguageManager.GetWord(WordIDs._1000104));
        _contentText.text = LanguageManager.GetWord(WordIDs._1000105) + timeText;
    }

    void OpenPlayerInfoChecker( )
    {
    }
}
