/*
 * Plays server broadcast notices one after another in a top-layer banner. OnPushSystemResponse is
 * registered in Init, so it runs even while the window is hidden. It keeps only templates whose
 * MsgType list includes BroadCast, formats them with their parameters and queues them.
 * ShowSystemMessage takes the oldest notice and slides it up over three seconds, and a one-second
 * timer started when the slide ends decides when to move on. _systemState tracks this cycle, and
 * AllEnd marks the queue as drained, so a new notice has to restart playback.
 */
using BRIBETEC;
using BRIBETEC.UI;
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.Events;


public class WndSystemInfo : WndBase
{
    private List<string> _systemMsgList = new List<string>();
    private ExtendText _extendText;
    private GameObject _contentGo;
    private RectTransform _contetRectTransform;

    private Image _bg;
    private SystemInfoState _systemState;

    /// <summary>
    /// Seconds the current notice has stayed on screen since its slide finished; OneEnd resets it.
    /// </summary>
    private int curStayTime;
    public override void Init()
    {
        base.Init();
        DependentList.Add("font/fzhtjw.ttf");
        wndType = WndType.NoBg;
        _uiLayerConfig = UIConfig.UILayer.toppopup;
        EventManager.Regist(EventEnum.OnPushSystemResponse, OnPushSystemResponse);
    }

    protected override void InitUI()
    {
        base.InitUI();
        _contentGo = GetGameObject("contentGo");
        _contetRectTransform = _contentGo.GetComponent<RectTransform>();
        _extendText = UGUITools.AddMissingComponent<ExtendText>(_contentGo);
        _extendText.SetFontSize(24);
        _extendText.SetAnchor(TextAnchor.MiddleCenter);
        _extendText.SetColor(GlobalDefine.SELF_TALK_COLOR, "6cde10");

        _bg = GetComponent<Image>("bg");
        _bg.gameObject.SetActive(false);
    }
    protected override void OnShow()
    {
        base.OnShow();
        // Notices queued while the window was hidden or still loading start playing once it shows.
        if (_systemState == SystemInfoState.AllEnd && _systemMsgList.Count > 0)
        {
            ShowSystemMessage();
        }
    }

    /// <summary>
    /// The payload is cast to ChatResponseInfo. When playback is idle, a hidden window is only made
    /// visible and OnShow starts playback, while a visible window starts it directly. While a
    /// notice is playing, the new one just waits in the queue.
    /// </summary>
    private void OnPushSystemResponse(object data)
    {
        ChatResponseInfo chatResponseInfo = data as ChatResponseInfo;
        if (chatResponseInfo.template == null)
        {
            return;
        }
        List<int> typeList = StringUtil.FormatStr2IntList(chatResponseInfo.template.MsgType, ',');
        if (!typeList.Contains((int)MessageType.BroadCast))
        {
            return;
        }
        // The template's Context is a format string whose placeholders are filled from paramList.
        string msg = string.Format(chatResponseInfo.template.Context, chatResponseInfo.paramList);
        _systemMsgList.Add(msg);
        if (_systemState == SystemInfoState.AllEnd)
        {
            if (!IsVisible)
            {
                IsVisible = true;
            }
            else
            {
                ShowSystemMessage();
            }
        }
    }

    private void ShowSystemMessage()
    {
        // Nothing plays until the window's GameObject is loaded; the queued notice stays for
        // OnShow to pick up.
        if (CachedGo == null)
        {
            return;
        }
        CachedGo.SetActive(true);
        _contentGo.SetActive(true);
        _bg.gameObject.SetActive(true);
        // The queue is first-in first-out: the oldest notice is shown and removed.
        string str = _systemMsgList[0];
        _systemMsgList.RemoveAt(0);
        _extendText.SetRichText(str);
        _extendText.SetColor(Color.white, "6cde10");
        // The content starts 20 units below centre and the tween carries it to 6 above over 3
        // seconds, a rise of 26 units.
        _contetRectTransform.anchoredPosition3D = new Vector3(0, -20);
        TweenPosition tween = UGUITools.GetTweenPosition(_contentGo, 3, TweenCallBack);
        tween.from = _contetRectTransform.anchoredPosition3D;
        tween.to = new Vector3(0, 6);
        tween.ResetToBeginning();
        tween.enabled = true;
        _systemState = SystemInfoState.StartTween;
    }
    private void TweenCallBack()
    {
        _systemState = SystemInfoState.EndTween;

        // Ticks every second, in effect until CheckSecond unregisters it.
        TimerManager.Regist(1f, CheckSecond, int.MaxValue);

    }

    /// <summary>
    /// With more notices waiting, the current one is cut after 4 ticks and the next one starts;
    /// otherwise it stays 8 ticks and the state returns to AllEnd. OneEnd resets the counter in the
    /// 4-tick branch, so the 8-tick branch can't also fire on the same tick. Example: a notice that
    /// arrives at tick 6 replaces the current one at tick 7.
    /// </summary>
    private void CheckSecond(int index)
    {
        curStayTime++;
        if (curStayTime >= 4)
        {
            if (_systemMsgList.Count > 0)
            {
                OneEnd();
                TimerManager.UnRegist(index);
                ShowSystemMessage();
            }
        }
        if (curStayTime >= 8)
        {
            OneEnd();
            TimerManager.UnRegist(index);

            if (_systemMsgList.Count == 0)
            {
                _systemState = SystemInfoState.AllEnd;
            }
            else if (_systemMsgList.Count > 0)
            {
                ShowSystemMessage();
            }
        }

    }

    /// <summary>
    /// Clears IsVisible as well as the objects. ShowSystemMessage reactivates CachedGo directly, so
    /// a following notice still appears.
    /// </summary>
    private void OneEnd()
    {
        CachedGo.SetActive(false);
        _contentGo.SetActive(false);
        _bg.gameObject.SetActive(false);
        curStayTime = 0;
        IsVisible = false;
    }


    protected override void OnHide()
    {
        base.OnHide();
    }
    public override void Dispose()
    {
        base.Dispose();
    }
}
