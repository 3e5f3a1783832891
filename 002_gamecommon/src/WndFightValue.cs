/*
 * A tip-layer window that pops up when the player's fight value rises and counts the gain up as
 * "+N". Init subscribes to the fight value change and first scene load events. Changes within 10
 * seconds of the first scene load, or in moba or pvp scenes, are ignored, and changes that do not
 * rise hide the window. Each shown rise restarts the count in ValueChangeText and adds an effect;
 * when the count finishes, a timer starts a 0.7 second fade, and the window then hides.
 * ValueChangeText steps an integer toward a target on a 0.02 second timer and calls back on
 * arrival.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WndFightValue : WndBase
{

    /// <summary>
    /// True when no popup is in progress. Show resets alpha and position only when this is true, so
    /// a rise that arrives mid-display keeps the panel in place and restarts the count.
    /// </summary>
    bool _isEnd = true;
    List<GameObject> _curEffectList = new List<GameObject>();
    int _timerId = -1;
    public override void Init()
    {
        _uiLayerConfig = UIConfig.UILayer.tip;

        EventManager.Regist(EventEnum.SelfFightValueChange, SelfFightValueChange);
        EventManager.Regist(EventEnum.firstLoadedScene, OnFirstSceneLoaded);
    }
    float _forbinTime;
    void OnFirstSceneLoaded(object obj)
    {
        // Blocks popups for 10 seconds of real time after the first scene load; before that event,
        // _forbinTime is 0 and nothing is blocked.
        _forbinTime = Time.realtimeSinceStartup + 10;
    }
    GameObject content;
    RectTransform rt;
    RectTransform rt_bg;
    CanvasGroup cg_content;
    UnityEngine.UI.Text txt_changeValueGreen;
    UnityEngine.UI.Text txt_changeValueRed;
    UIGradientColor ugc_changeValue;
    ValueChangeText txt_fightValue;
    TweenUIPosition tweenPos;

    protected override void InitUI()
    {
        content = GetGameObject("content");
        rt = content.GetComponent<RectTransform>();
        
        rt_bg = GetGameObject("content/bg").GetComponent<RectTransform>();
        cg_content = content.GetComponent<CanvasGroup>();

        UnityEngine.UI.Text txt_fightValue_ = GetComponent<Text>("content/num");
        txt_fightValue = new ValueChangeText(txt_fightValue_);
        txt_changeValueGreen = GetComponent<UnityEngine.UI.Text>("content/num/changeGreen");
        txt_changeValueRed = GetComponent<UnityEngine.UI.Text>("content/num/changeRed");
        txt_changeValueGreen.gameObject.SetActive(false);
        txt_changeValueRed.gameObject.SetActive(false);
        rt_bg.gameObject.SetActive(false);
    }

    protected override void OnShow()
    {
        Show();
    }

    protected override void OnHide()
    {
        for (int i = 0; i < _curEffectList.Count; i++)
        {
            var go = _curEffectList[i];
            // Effect instances added by Show are destroyed at once and the list is emptied, so
            // repeated shows do not pile up across hides.
            GameObject.DestroyImmediate(go);
        }
        _curEffectList.Clear();
        base.OnHide();
    }

    int _start;
    int _end;
    void SelfFightValueChange(object obj)
    {
        if (_forbinTime > Time.realtimeSinceStartup)
        {
            return;
        }
        if (SceneControl.IsInMobaScene || SceneControl.IsInPvpScene)
            return;
        // The payload is an object array holding the old and new fight values; arrays shorter than
        // two are ignored.
        object[] data = obj as object[];
        if (data.Length < 2)
        {
            return;
        }
        _start = (int)data[0];
        _end = (int)data[1];
        // A drop or no change hides the window; for example, 1200 to 1150 hides it.
        if (_start >= _end)
        {
            IsVisible = false;
            return;
        }
        // When the window is hidden, this only turns visibility on and returns without calling
        // Show itself.
        if (IsVisible == false)
        {
            IsVisible = true;
            return;
        }
        if (CachedGo != null)
        {
            Show();
        }
    }
    TweenUIAlpha tweenAlpha;
    void Show()
    {
        if (_isEnd)
        {
            _isEnd = false;
            cg_content.alpha = 1;
            // Each new popup starts fully opaque at a fixed offset, with any earlier position
            // tween stopped.
            rt.anchoredPosition = new Vector2(0, -116);
            if (tweenPos != null)
            {
                tweenPos.enabled = false;
            }
        }

        // Removing the pending timer and stopping the fade means a rise during the wait or the
        // fade cancels the hide.
        RemoveTimer();

        if (tweenAlpha != null)
        {
            tweenAlpha.enabled = false;
        }
        if(_start == _end)
        {
            Log.LogError("战力没有变化");
            IsVisible = false;
        }
        if (_start < _end)
        {
            // The counter shows the gain, not the total; for example, 1000 to 1250 counts from
            // "+0" to "+250".
            int val = (_end - _start);
            txt_fightValue.Show(0, val, true, End);
        }
        // 特效 effect 每个特效不一样 要销毁该特效
        AddEffect("sfx/prefabs/ui_zhanlitisheng_01", "content/word", new Vector2(0, 0), (go) => {
            _curEffectList.Add(go);
        });
    }

    private void RemoveTimer()
    {
        if (_timerId != -1)
        {
            TimerManager.UnRegist(_timerId);
            _timerId = -1;
        }
    }
    private void End()
    {
        // A timer with interval 1 and a count of 1 starts the fade. The alpha tween is created on
        // first use and then reset and reused, and its finish callback hides the window.
        _timerId = TimerManager.Regist(1, (int id) =>
        {
            _isEnd = true;
            if (tweenAlpha == null)
            {
                tweenAlpha = TweenUIAlpha.Begin(content, 0.7f, 0, true);
            }
            tweenAlpha.ResetToBeginning();
            tweenAlpha.SetFinishedCallback(TweenEnd);
            tweenAlpha.enabled = true;
        }, 1);
    }
    private void TweenEnd()
    {
        IsVisible = false;
    }
}

/// <summary>
/// 只负责电视机的上下跳动 和value
/// </summary>
public class ValueChangeText
{
    UnityEngine.UI.Text _txt;
    int _timerId = -1;
    public ValueChangeText(UnityEngine.UI.Text txt)
    {
        _txt = txt;
    }
    int _start;
    int _end;
    double _current;
    Action _callBack;
    bool flag;
    bool _isUp;
    /// <summary>
    /// flag marks a count in progress. A Show before End keeps _current, so the count continues
    /// from where it is toward the new end; for example, a count at 120 that receives Show(0, 300)
    /// continues from 120.
    /// </summary>
    public void Show(int start, int end, bool isUp, Action callBack)
    {
        _start = start;
        _end = end;
        _isUp = isUp;
        if (!flag)
        {
            flag = true;
            _current = _start;
        }
        _callBack = callBack;
        StopAnim();
        StartAnim();
    }
    public float TextWidth
    {
        get
        {
            return _txt.preferredWidth;
        }
    }
    public float StartX
    {
        get
        {
            // Left edge of the text when it is centered on its anchored x position.
            return _txt.rectTransform.anchoredPosition.x - _txt.preferredWidth / 2;
        }
    }
    void StopAnim()
    {
        if (_timerId != -1)
        {
            TimerManager.UnRegist(_timerId);
            _timerId = -1;
        }
    }
    void StartAnim()
    {
        SetText((int)_current);
        if (_start == _end)
        {
            End();
            return;
        }
        // Each tick adds 2% of the distance measured at the start, so a count takes about 50 ticks
        // of 0.02 seconds whatever its size; for example, 0 to 250 adds 5 per tick. Passing the
        // end clamps to the end and stops the count.
        double _spd = (_end - (int)_current) * 0.02;
        bool isAdd = _current < _end ? true : false;
        _timerId = TimerManager.Regist(0.02f, (int id) =>
        {
            _current += _spd;
            if (isAdd ? _current > _end : _current < _end)
            {
                _current = _end;
                SetText((int)_current);
                StopAnim();
                End();
                return;
            }
            else
            {
                SetText((int)_current);
            }
        }, int.MaxValue);
    }
    void SetText(int content)
    {
        // The sign comes only from isUp, and the number is written as given.
        string a = _isUp ? "+" : "-";
        _txt.text = a + content.ToString();
    }
    void End()
    {
        // Clearing flag lets the next Show start from its own start value; the callback is cleared
        // after it runs, so it fires at most once per Show.
        flag = false;
        if (_callBack != null)
        {
            _callBack();
        }
        _callBack = null;
    }
}
