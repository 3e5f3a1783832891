/*
 * Base for the kill announcement popups. A subclass stores its values in SetData, writes txt_word
 * and the head icons in Deal, then calls base Deal. Base Deal sizes the text and head strip to the
 * text, shows the view and starts a three-second timer that calls End. End hides the view and
 * clears its references, so each instance is shown once.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class SyncPvpKillTipsBase : BaseSubView
{
    public KillTipsType Type;
    /// <summary>
    /// Becomes true once End has run, whether the timer called it or a subclass found no text to
    /// show.
    /// </summary>
    public bool isEnd = false;
    protected Text txt_word;
    protected RectTransform rt_headIcon;
    protected Image img_l_head;
    protected Image img_r_head;

    public SyncPvpKillTipsBase(GameObject go) : base(go)
    {
    }

    protected override void InitView()
    {
        txt_word = GetComponent<Text>("Word");
        rt_headIcon = transform.Find("HeadIcon").GetComponent<RectTransform>();
        img_l_head = GetComponent<Image>("HeadIcon/HeadIcon/Left");
        img_r_head = GetComponent<Image>("HeadIcon/HeadIcon/Right");
    }

    public virtual void SetData(params object[] param)
    {

    } 

    public virtual void Deal()
    {
        resetText();
        isEnd = false;
        isActive = true;
        Action<int> timeOut = (_) =>
        {
            End();
        };
        //3秒后关闭
        TimerManager.Regist(3f, timeOut, 1);
    }

    void resetText()
    {
        // This runs after the subclass has set the text, so preferredWidth measures the final
        // string; the extra 30 widens both rects beyond the text.
        Vector2 size = new Vector2(txt_word.preferredWidth + 30, txt_word.preferredHeight);
        txt_word.rectTransform.sizeDelta = size;
        rt_headIcon.sizeDelta = size;
    }

    public virtual void End()
    {
        isEnd = true;
        isActive = false;
        OnDispose();
    }

    public override void OnDispose()
    {
        _gameObject = null;
        _transform = null;
        _rectTransform = null;
        txt_word = null;
        rt_headIcon = null;
        img_l_head = null;
        img_r_head = null;
    }
}
