/*
 * Shows the team's gold, silver and copper key counts and a countdown while the player is in a
 * secret-area ready or activity scene. Scene loads and state changes run the same check that shows
 * or hides the window, and key-data events redraw it. Each redraw restarts a one-step countdown
 * timer from the model's remaining time.
 */
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;

public class WndSecretAreaKeyView : WndBase
{
    GameObject goTime;
    GameObject goKey;
    Text txt_title;
    Text txt_time;
    Text txt_content;
    /// <summary>
    /// Format template read once from the label's initial text; later UpdateView calls fill its
    /// three placeholders with gold, silver and copper.
    /// </summary>
    string content = "";
    int remind_time = 0;
    int _timerId = -1;

    public override void Init()
    {
        EventManager.Regist(EventEnum.OnReceiveKeyData, OnReceiveKeyData);
        EventManager.Regist(EventEnum.onSceneLoaded, OnSceneChange);
        EventManager.Regist(EventEnum.OnSecretAreaStateChange, OnSecretAreaStateChange);
    }

    void OnSecretAreaStateChange(object obj)
    {
        // Outside both secret-area scenes the window is hidden whatever the state; inside them,
        // Fail hides it while Ready and Fight show and redraw it, and any other state leaves it
        // unchanged.
        if (SceneControl.IsInSecretAreaActScene || SceneControl.IsInSecretAreaReadyScene)
        {
            SecretAreaModel secretAreaModel = ModelManager.Get<SecretAreaModel>();
            var state = secretAreaModel.secretAreaState;
            if (state == SecretAreaState.Fail)
            {
                if (IsVisible)
                {
                    IsVisible = false;
                }
            }
            else if (state == SecretAreaState.Ready || state == SecretAreaState.Fight)
            {
                if (!IsVisible) IsVisible = true;
                // Stops if showing did not create the UI yet, since UpdateView and goKey need it.
                if (CachedGo == null) return;
                UpdateView();
                if (SceneControl.IsInSecretAreaActScene)
                {
                    // The key counts are shown only in the activity scene; the ready scene shows
                    // just the countdown.
                    goKey.SetActive(true);
                }
                else if (SceneControl.IsInSecretAreaReadyScene)
                {
                    goKey.SetActive(false);
                }

            }
        }
        else
        {
            if (IsVisible)
            {
                IsVisible = false;
            }
        }
    }
    void OnSceneChange(object obj)
    {
        OnSecretAreaStateChange(null);
    }
    void OnReceiveKeyData(object obj)
    {
        UpdateView();
    }

    protected override void InitUI()
    {
        goTime = GetGameObject("time");
        goKey = GetGameObject("View");
        txt_title = this.GetComponent<Text>("time/Title");
        txt_time = this.GetComponent<Text>("time/time");
        txt_content = this.GetComponent<Text>("View/Text");
        // The empty check keeps the template from being overwritten, since OnHide blanks this
        // label's text.
        if (string.IsNullOrEmpty(content))
        {
            content = txt_content.text;
        }
    }
    protected override void OnShow()
    {
        UpdateView();
        if (SceneControl.IsInSecretAreaActScene)
        {
            goKey.SetActive(true);
        }
        else if (SceneControl.IsInSecretAreaReadyScene)
        {
            goKey.SetActive(false);
        }
    }
    protected override void OnHide()
    {
        RemoveTimer();
        txt_content.text = "";
        txt_title.text = "";
        txt_time.text = "";
    }

    void UpdateView()
    {
        if (!IsVisible || CachedGo == null) return;
        SecretAreaModel secretAreaModel = ModelManager.Get<SecretAreaModel>();
        SecretAreaKeyData keyData = secretAreaModel.KeyData;
        txt_content.text = string.Format(content, keyData.gold, keyData.silver, keyData.copper);
        // The title text depends on whether the state is Ready.
        txt_title.text = secretAreaModel.secretAreaState == SecretAreaState.Ready ? LanguageManager.GetWord(1001892) : LanguageManager.GetWord(1001893);
        // Removing first keeps a single countdown running when redraws repeat.
        RemoveTimer();
        remind_time = (int)Util.GetLeftTime(secretAreaModel.leftTime);
        txt_time.text = Util.FormatTime(remind_time);
        CreateTimer();
    }

    void CreateTimer()
    {
        // Each tick lowers remind_time and redraws it while it stays above zero; a remaining time
        // of 3 shows 2, then 1, and the tick reaching 0 removes the timer.
        _timerId = TimerManager.Regist(1, (timerId) =>
           {
               remind_time--;
               if (remind_time > 0)
               {
                   txt_time.text = Util.FormatTime(remind_time);
               }
               else
               {
                   RemoveTimer();
               }
           });
    }


    void RemoveTimer()
    {
        if (_timerId != -1)
        {
            TimerManager.UnRegist(_timerId);
            _timerId = -1;
        }
    }

    public override void ClearOnChangeRole()
    {
        IsVisible = false;
    }

}
