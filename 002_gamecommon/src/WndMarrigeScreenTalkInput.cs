/*
 * Chat input for sending a wedding blessing line, which can optionally be paid for with the
 * currency named in the toggle label. A line is sent by the Send button or the Return key. It is
 * prefixed with the player's own name and passed to MarryModel.MsgRequestWeddingBless together
 * with the toggle state. A word counter measured against MaxEnterWord updates on every edit. After
 * each send the field is cleared at once and again at the end of the frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;
public class WndMarrigeScreenTalkInput : WndBase
{
    private MarryModel model;
    private InputField input;
    private Toggle tog_money;
    private Text txt_wordNum;
    /// <summary>
    /// True only when the toggle exists and is checked; it is sent with each blessing to choose the
    /// paid variant.
    /// </summary>
    public bool IsUseMoney
    {
        get
        {
            return tog_money != null && tog_money.isOn;
        }
    }

    /// <summary>
    /// Length of the text at the previous edit, so the over-limit tip fires only when an edit
    /// starts already at the limit.
    /// </summary>
    int lastCount = 0;
    /// <summary>
    /// Minimum seconds between two sends, compared with Time.realtimeSinceStartup minus
    /// lastEnterTime.
    /// </summary>
    static float InputInterval = 0;
    static int MaxEnterWord = 30;
    float lastEnterTime = 0;
    public override void Init()
    {
        model = ModelManager.Get<MarryModel>();
    }

    protected override void InitUI()
    {
        UIButton.Get(GetGameObject("Send"))._onClick = OnClickSend;
        UIEventListener.Get(GetGameObject("Close"))._onClick = OnClickClose;

        // Const 96104 holds a list whose first entry is a currency item id and whose second is an
        // amount. The tip shows that amount divided by 10000 with integer division, so 50000 shows
        // as 5 and 15000 as 1.
        ConfigConstconfig cfg = ConfigManager.GetConfig<ConfigConstconfig>(96104);
        if (cfg != null)
        {
            List<int> constConfig = StringUtil.FormatStr2IntList(cfg.ConstList);
            int tempId = constConfig[0];
            ConfigItemmoney item = ConfigManager.GetConfig<ConfigItemmoney>(tempId);
            GetComponent<Text>("Tips").text = string.Format(LanguageManager.GetWord(1001353).ToString(), constConfig[1]/10000,item.ItemName);
        }

        tog_money = GetComponent<Toggle>("Toggle");

        // Const 96105 has the same layout, but its amount is shown undivided in the toggle label.
        cfg = ConfigManager.GetConfig<ConfigConstconfig>(96105);
        if (cfg != null)
        {
            List<int> constConfig = StringUtil.FormatStr2IntList(cfg.ConstList);
            int tempId = constConfig[0];
            ConfigItemmoney item = ConfigManager.GetConfig<ConfigItemmoney>(tempId);
            GetComponent<Text>("Toggle/Label").text = string.Format(LanguageManager.GetWord(103052), constConfig[1], item.ItemName);
        }

        tog_money.isOn = false;

        input = GetComponent<InputField>("InputField");
        input.onValueChange.AddListener(OnInputContentChange);

        txt_wordNum = GetComponent<Text>("WordNum");
    }
    /// <summary>
    /// Return sends only while the window is shown and its GameObject exists, through the same path
    /// as the Send button.
    /// </summary>
    public override void Update()
    {
        if (IsVisible && CachedGo != null)
        {
            if (Input.GetKeyDown(KeyCode.Return))
            {
                OnClickSend(null);
            }
        }
    }

    /// <summary>
    /// Clears the field again and puts the caret at the start once the frame has finished, after
    /// the input field's own handling of that frame.
    /// </summary>
    IEnumerator UpdateCaretPos()
    {
        yield return new WaitForEndOfFrame();
        input.text = "";
        input.caretPosition = 0;
    }

    protected override void OnShow()
    {
        input.text = "";
        txt_wordNum.text = string.Format(LanguageManager.GetWord(1001354).ToString(), MaxEnterWord);
    }

    void OnClickSend(GameObject go)
    {
        if (string.IsNullOrEmpty(input.text))
            return;
        if (RoleControl.SelfData == null)
            return;

        // Rejects a send made sooner than InputInterval seconds after the previous one; the tip
        // shows the seconds elapsed, truncated by the int cast.
        if (Time.realtimeSinceStartup - lastEnterTime < InputInterval)
        {
            QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1001355), (int)(Time.realtimeSinceStartup - lastEnterTime)));
            return;
        }
        lastEnterTime = Time.realtimeSinceStartup;
        // Symbols are stripped before the sender's name is joined on, so "hi" typed by a role
        // named A goes out as "A:hi".
        string word = UITextHelper.StripSymbols(input.text);
        word = string.Format("{0}:{1}", RoleControl.SelfData.SyncData.name, word);
        model.MsgRequestWeddingBless(word, IsUseMoney);
        input.text = "";
        Main.Instance.StartCoroutine(UpdateCaretPos());
    }

    void OnClickClose(GameObject go)
    {
        IsVisible = false;
    }

    void OnInputContentChange(string str)
    {
        // Warns only when both this length and the previous one reach MaxEnterWord. Going from 29
        // to 30 characters is silent, while a further edit that stays at 30 or more shows the tip.
        if(str.Length>=MaxEnterWord && lastCount >= MaxEnterWord )
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001356).ToString());
        }
        lastCount = str.Length;
        txt_wordNum.text = string.Format(LanguageManager.GetWord(1001357),str.Length, MaxEnterWord);
    }

    public override void ClearOnChangeRole()
    {
        IsVisible = false;
    }
}
