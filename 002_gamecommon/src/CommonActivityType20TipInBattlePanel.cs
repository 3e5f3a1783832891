/*
 * Shows an in-battle countdown as a row of digit images under an icon, and hides itself when the
 * countdown ends. `Show` stores the end server time and the icon. On show, old digits are hidden,
 * the icon is set, and a repeating timer starts. On each tick, the seconds left are computed.
 * While time remains, `Layout` places one image per digit, creates clones from a template when
 * more are needed, and restarts the scale and fade animations. At zero or below, the timer stops
 * and the panel hides.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using BRIBETEC.Base.Utils;
using BRIBETEC.Linq;
using BRIBETEC.UI;

public class CommonActivityType20TipInBattlePanel : PanelBase
{
    /// <summary>
    /// On each tick the digit container snaps to 1.5× scale and shrinks to 0.8× over one second.
    /// </summary>
    private static readonly Vector3 BeginScaleVec = new Vector3(1.5f, 1.5f, 1.5f);
    private static readonly Vector3 EndScaleVec = new Vector3(0.8f, 0.8f, 0.8f);
    private const float BeginAlpha = 1f;
    /// <summary>
    /// On each tick the container fades from alpha 1 down to 0.5.
    /// </summary>
    private const float EndAlpha = 0.5f;
    /// <summary>
    /// Fixed local y of the digit container, set once in `Init`.
    /// </summary>
    private const float IconHeight = 200;

    /// <summary>
    /// Filled in step with `_iconRectTransforms`, so index i in both lists is the same digit
    /// object.
    /// </summary>
    private List<IconHelper> _iconList;
    private List<RectTransform> _iconRectTransforms;
    private GameObject _parentPanel;
    private GameObject _templateItem;
    private IconHelper _imgDaojishi;
    private TweenScale _tweenScale;
    private TweenAlpha _tweenAlpha;

    private Timer _countingTimer;

    private int _endTime;
    private string _folder;
    private string _icon;

    public CommonActivityType20TipInBattlePanel(GameObject basePanel) : base(basePanel)
    {
    }

    protected override void Init()
    {
        base.Init();
        _iconList = new List<IconHelper>();
        _iconRectTransforms = new List<RectTransform>();
        _countingTimer = new Timer();
        _countingTimer.Set(1.1f, i =>
        {
            // For example, `_endTime` 1000 and server time 993 give 7, which lays out one digit.
            // At 0 or below, the countdown ends.
            int leftTime = _endTime - Util.GetServerTime();
            if (leftTime > 0)
            {
                Layout(leftTime);
            }
            else
            {
                HanldeWaitingEnd();
            }
        }, true, 0.0f);
        _parentPanel = _basePanel.Search("base");
        Vector3 pos = _parentPanel.transform.localPosition;
        pos.y = IconHeight;
        _parentPanel.transform.localPosition = pos;
        _templateItem = _basePanel.SearchIncludeChildren("imgWaiting");
        // The template stays hidden; it only serves as the source for clones.
        _templateItem.SetActive(false);
        _imgDaojishi = new IconHelper(_basePanel.SearchIncludeChildren<UnityEngine.UI.Image>("daojishi"));
    }

    private void Layout(int waitingTime)
    {
        string timeText = waitingTime.ToString();
        int len = timeText.Length;
        int curNum = _iconList.Count;
        // All existing digits are shown first; any beyond the new length are then hidden.
        for (int i = 0; i < curNum; i++)
        {
            _iconList[i].SetVisible(true);
        }
        if (len < curNum)
        {
            for (int i = len; i < curNum; i++)
            {
                _iconList[i].SetVisible(false);
            }
        }
        else if (len > curNum)
        {
            // Missing digits are cloned from the template, start hidden, and are added to both
            // lists at the same index.
            for (int i = 0; i < len - curNum; i++)
            {
                GameObject go = GameObject.Instantiate(_templateItem);
                _parentPanel.AddChild(go);
                IconHelper item = new IconHelper(go.Search<UnityEngine.UI.Image>());
                item.SetVisible(false);
                _iconList.Add(item);
                _iconRectTransforms.Add(go.Search<RectTransform>());
            }
        }
        int offsetX = 0;
        // Even length: spacing 25, with a wider gap at the centre. For 2 digits, c = 0.5, giving x
        // = -25 and 25. For 4 digits, c = 1.5, giving -50, -25, 25 and 50.
        if (len % 2 == 0)
        {
            float offset = 25f;
            float c = len / 2.0f - 0.5f;
            for (int i = 0; i < len; i++)
            {
                _iconRectTransforms[i].localPosition = i < c ? new Vector3(offset*(i - c - 0.5f) + offsetX, 0, 0) : new Vector3(offset * (i - c + 0.5f) + offsetX, 0, 0);
            }
        }
        else
        {
            // Odd length: spacing 40 with the middle digit at 0, so 3 digits sit at -40, 0 and 40,
            // and 1 digit sits at 0.
            float offset = 40f;
            int c = len/2;
            for (int i = 0; i < len; i++)
            {
                _iconRectTransforms[i].localPosition = i == c ? new Vector3(offsetX, 0, 0) : new Vector3(offset*(i - c) + offsetX, 0, 0);
            }
        }
        for (int i = 0; i < len; i++)
        {
            // Each character picks a sprite named "num" plus that digit; "12" uses num1 and num2.
            _iconList[i].SetIcon("ui/lanternfestival", "num" + timeText[i], true);
            _iconList[i].SetVisible(true);
        }
        // The animations restart on every tick, so each new number pulses again.
        StartScale();
        StartFade();
    }

    private void HanldeWaitingEnd()
    {
        _countingTimer.Stop();
        IsVisible = false;
    }

    private void HandleWaitingBegin()
    {
        for (int i = 0; i < _iconList.Count; i++)
        {
            _iconList[i].SetVisible(false);
        }
    }

    private void StartScale()
    {
        StopScale();
        _parentPanel.transform.localScale = BeginScaleVec;
        _tweenScale = TweenScale.Begin(_parentPanel, 1f, EndScaleVec);
        _imgDaojishi.SetVisible(true);
    }

    private void StopScale()
    {
        if (_tweenScale)
        {
            // `DOKill(false)` stops the tween without jumping it to its end state.
            _tweenScale.DOKill(false);
            _tweenScale = null;
        }
    }

    private void StartFade()
    {
        StopFade();
        // Fades to half alpha over 0.9 seconds, after `StopFade` has first reset it to full alpha
        // instantly.
        _parentPanel.FadeAlpha(EndAlpha, 0.9f);
    }

    private void StopFade()
    {
        _parentPanel.FadeAlpha(BeginAlpha, 0f);
    }

    protected override void RegistEvents()
    {
    }

    public void Show(int endTime, string folder, string icon)
    {
        _endTime = endTime;
        _folder = folder;
        _icon = icon;
        // If the panel is already visible, `OnShow` runs directly to restart with the new values;
        // otherwise making it visible shows it.
        if (IsVisible)
        {
            OnShow();
        }
        else
        {
            IsVisible = true;
        }
    }

    protected override void OnShow()
    {
        base.OnShow();
        // Digits from a previous countdown are hidden until the first tick lays out the new one.
        HandleWaitingBegin();
        _imgDaojishi.SetIcon(_folder, _icon);
        _countingTimer.Start();
    }

    protected override void OnHide()
    {
        base.OnHide();
        // The timer is stopped on hide, so no tick runs while the panel is hidden.
        _countingTimer.Stop();
    }

    public override void OnViewShow()
    {
        base.OnViewShow();
    }

    public override void OnViewHide()
    {
        base.OnViewHide();
    }

    protected override void OnDispose()
    {
        base.OnDispose();
        _countingTimer.Dispose();
    }
}
