/*
 * Shows short floating text notices: queued messages are drawn one at a time into a fixed pool of
 * reused tip objects, and each tip rises, waits, then returns to the pool. QuickTips keeps three
 * lists (the pending strings, the tips on screen and the free tips) and moves a TipsMoveInfo
 * between them through two callbacks. The first callback fires when a tip nears the top and pushes
 * the older tips up to make room; the second fires when the tip's wait ends. A separate single
 * skill tip is reused and tweened through QuickTween instead.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TipsMoveInfo
{
    public GameObject target;
    //自己需移动的距离
    private float moveDistance;
    //另一个组件移动的距离
    public float moveDistanceEx;
    //停留时间
    private float liveTime;
    private float speed;
    //移动距离
    public static float tipHeight = 44;
    //默认速度
    private static float DefalutSpeed = 300;
    /// <summary>
    /// Guards the near-top callback so it fires once per rise; Reset clears it for the next use.
    /// </summary>
    public bool hasDispatch;
    public System.Action<TipsMoveInfo> callback;
    public System.Action<TipsMoveInfo> removeCallback;

    private string _content;
    private bool _isEnd;

    /// <summary>
    /// A new item starts hidden at its reset position, so pooled objects stay invisible until Show
    /// is called.
    /// </summary>
    public TipsMoveInfo(GameObject go)
    {
        target = go;
        go.SetActive(false);
        Reset();
    }

    /// <summary>
    /// Adds an extra rise that Update uses only after the tip's own 70-unit rise has ended. It also
    /// lifts the tip at once to at least tipHeight * index; for example, with index 2 any tip below
    /// y 88 is snapped to 88 before the extra 44 is added.
    /// </summary>
    public void AddDistanceEx(float dis,int index)
    {
        if (target.transform.localPosition.y < tipHeight * index)
        {
            target.transform.localPosition = new Vector3(0, tipHeight * index, 0);
        }
        moveDistanceEx+=dis;
    }

    public void Reset()
    {
        // The rise runs from the start height 60 to 130, and liveTime is the wait after it before
        // the remove callback fires.
        moveDistance = 70f;
        moveDistanceEx = 0;
        speed = DefalutSpeed;
        liveTime = 2.5f;
        target.transform.localPosition = new Vector3(0, 60f, 0);
        hasDispatch = false;
    }

    /**
     * 监听物体的显示优先级,在所有物体显示之后，移动到最上层
     */ 
    private void ListenSortingOrder(object obj)
    {
        // Only text containing "quad" gets re-shown; all other tips ignore sort-order updates.
        if (_content.IndexOf("quad") != -1)
        {//字符串中有specialTxt的字符串，现在只有宠物能够触发该效果，可以考虑扩展成类型来判断
            Main.Instance.StartCoroutine(SetOperateAsync());
        }
    }

    /**
     * 异步显示
     */ 
    private IEnumerator SetOperateAsync()
    {
        // Turning the object off for one frame and back on makes it redraw after the other objects
        // have updated their order. The _isEnd check keeps a tip hidden in the meantime from
        // coming back.
        target.SetActiveExt(false);
        yield return null;
        if (!_isEnd)
        {
            target.SetActiveExt(true);
        }
    }

    private void AddEvent()
    {
        EventManager.Regist(EventEnum.OnSortingOrderUpdate, ListenSortingOrder);
    }

    private void RemoveEvent()
    {
        EventManager.UnRegist(EventEnum.OnSortingOrderUpdate, ListenSortingOrder);
    }

    public void Hide()
    {
        // Reset runs first so the pooled object is back at its start height before it goes
        // inactive. Setting _isEnd stops a pending SetOperateAsync from reactivating it.
        Reset();
        target.SetActive(false);
        RemoveEvent();
        _isEnd = true;
    }

    public void Show(string text)
    {
        _isEnd = false;

        _content = text;
        Image bgImage = UGUITools.GetComponent<Image>(target, "tipsBg");
        ExtendText nameText = UGUITools.GetComponent<ExtendText>(target, "messageText");
        nameText.SetRichText(_content);
        // The text rect takes the text's preferred size. The background is that width plus 50,
        // with a fixed height that matches tipHeight.
        float width = nameText.preferredWidth;
        UIUtil.SetWidth(nameText.rectTransform, width);
        float height = nameText.preferredHeight;
        UIUtil.SetHeight(nameText.rectTransform, height);
        nameText.rectTransform.sizeDelta = new Vector2(nameText.preferredWidth, nameText.preferredHeight);
        bgImage.rectTransform.sizeDelta = new Vector2(nameText.preferredWidth + 50, 44f);
        target.SetActive(true);
        // This subscription lasts until Hide, so a tip listens for sort-order updates only while
        // it is on screen.
        AddEvent();
    }

    public void Update(float delTime)
    {
        if(moveDistance > 0)
        {
            // Each frame moves speed * delTime, and the step that overshoots is shortened so the
            // total rise is exactly 70. With delTime 0.1 at speed 300, moveDistance goes 70, 40,
            // 10, then -20, and that last step moves only 30 - 20 = 10 units.
            float moveValue = delTime * speed;
            moveDistance -= moveValue;
            if(moveDistance < 0)
            {
                moveValue += moveDistance;
            }

            target.transform.localPosition += new Vector3(0,moveValue,0);
            // Once less than tipHeight of the rise is left (after 26 units have been covered), the
            // owner is told once so it can push older tips up.
            if (moveDistance < tipHeight && !hasDispatch)
            {
                hasDispatch = true;
                if (callback != null)
                {
                    callback(this);
                }
            }
        }

        if (moveDistance <= 0)
        {
            // The remove callback fires on the frame liveTime first reaches zero or below. After
            // that liveTime stays negative, so it cannot fire again until Reset.
            if (liveTime >= 0)
            {
                liveTime -= delTime;
                if (liveTime <= 0)
                {
                    if (removeCallback != null)
                    {
                        removeCallback(this);
                    }
                }
            }
            // If the remove callback just called Hide, moveDistanceEx was reset to 0, so this
            // block clamps the step to zero and does not move the tip. A step that overshoots is
            // trimmed so the tip rises by exactly the added amount.
            if (moveDistanceEx >= 0)
            {
                float moveValue = delTime * speed;
                moveDistanceEx -= moveValue;
                if (moveDistanceEx < 0 )
                {
                    moveValue += moveDistanceEx;
                    moveDistanceEx = 0;
                }

                target.transform.localPosition += new Vector3(0, moveValue, 0);
            }
        }
    }
}

public class QuickTips : WndBase
{
    /// <summary>
    /// Caps on the length of the pending queue, on how many tips may be on screen at once, and on
    /// the size of the tip pool.
    /// </summary>
    private readonly int MaxNoticeCount = 20;//20条
    private readonly int ShowNoticeCount = 20;//20条
    private readonly int FreeNoticeCount = 20;//20条
    /// <summary>
    /// Minimum real-time gap, in seconds, between two notices being taken from the queue.
    /// </summary>
    private const float constDealyTime = 0.15f;

    private List<string> noticeList = new List<string>();
    private List<TipsMoveInfo> showNoticeInfoList = new List<TipsMoveInfo>();
    private List<TipsMoveInfo> freeNoticeInfoList = new List<TipsMoveInfo>();
    private GameObject skillShowTips;
    private string skillShowContent = "";
    /// <summary>
    /// Fixed slot passed to QuickTween for the skill tip; slot -2 maps to y 150 + 88 = 238.
    /// </summary>
    private int skillPostIndex = -2;

    private float lastNoticeShowTime = 0;
    private float delayTime;

    public void ShowMessage(string message)
    {
        // When 20 messages are already waiting, the oldest is dropped, so a burst keeps only the
        // latest 20.
        if (noticeList.Count >= MaxNoticeCount)
        {
            noticeList.RemoveAt(0);
        }
        noticeList.Add(message);
    }

    public void ShowSkillMessage(string message)
    {
        // Only the last skill message set before the next Update is shown, because CheckSkillTips
        // takes it and then clears it.
        skillShowContent = message;
    }

    public override void Init()
    {
        _uiLayerConfig = UIConfig.UILayer.tip;
        wndType = WndType.NoBg;
    }

    protected override void InitUI()
    {
        // The template itself becomes pool entry 0 and the loop adds clones 1 to 19, so the pool
        // holds FreeNoticeCount tips in total. Each tip is wired to OnNearTop and OnHideItem.
        GameObject tipsTemplate = GetGameObject("noticeObj");
        tipsTemplate.name = "noticeObj0";
        AddCanvasGroup(tipsTemplate);
        TipsMoveInfo info = new TipsMoveInfo(tipsTemplate);
        info.callback = OnNearTop;
        info.removeCallback = OnHideItem;
        freeNoticeInfoList.Add(info);
        for (int i = 1; i < FreeNoticeCount;i++)
        {
            GameObject tipsObj = UGUITools.AddChild(TipsGo, tipsTemplate);
            tipsObj.name = "noticeObj" + i;
            TipsMoveInfo otherInfo = new TipsMoveInfo(tipsObj);
            otherInfo.callback = OnNearTop;
            otherInfo.removeCallback = OnHideItem;
            freeNoticeInfoList.Add(otherInfo);
        }

        //skill tips
        skillShowTips = UGUITools.AddChild(TipsGo, tipsTemplate);
        skillShowTips.SetActive(false);
    }

    private void AddCanvasGroup(GameObject go)
    {
        // Turning off raycast blocking lets clicks pass through the tip to the UI underneath.
        CanvasGroup canvasGroup = UGUITools.AddMissingComponent<CanvasGroup>(go);
        canvasGroup.blocksRaycasts = false;
    }

    public GameObject TipsGo
    {
        get
        {
            return CachedGo;
        }
    }

    public override void Update()
    {
        CheckSkillTips();

        // The loop runs backward because a tip's Update can call OnHideItem, which removes it from
        // showNoticeInfoList; going backward keeps the indices still to visit valid.
        int i = showNoticeInfoList.Count - 1;
        for (; i >= 0 ;--i)
        {
            showNoticeInfoList[i].Update(Time.deltaTime);
        }
        // No new notice starts while the pool is empty or the on-screen cap is reached; queued
        // messages wait.
        if (freeNoticeInfoList.Count == 0 || showNoticeInfoList.Count == ShowNoticeCount)
        {
            return;
        }
        float timeNow = Time.realtimeSinceStartup;
        // At most one queued message starts every 0.15 s of real time. It takes the first free tip
        // and the oldest message, so messages appear in the order they arrived.
        if (timeNow - lastNoticeShowTime > constDealyTime && noticeList.Count > 0)
        {
            TipsMoveInfo info = freeNoticeInfoList[0];
            freeNoticeInfoList.RemoveAt(0);
            info.Show(noticeList[0]);
            noticeList.RemoveAt(0);
            showNoticeInfoList.Add(info);
            lastNoticeShowTime = timeNow;
        }
    }

    private void OnNearTop(TipsMoveInfo info)
    {
        // Only tips added earlier than the one nearing the top (lower indices) get the extra rise.
        // With 3 tips shown and the newest at index 2, tips 0 and 1 each get 44 more units, with
        // an index argument of 3 - 2 = 1.
        int infoIndex = showNoticeInfoList.IndexOf(info);
        for (int i=0; i<infoIndex;++i)
        {
            showNoticeInfoList[i].AddDistanceEx(TipsMoveInfo.tipHeight, showNoticeInfoList.Count - infoIndex);
        }
    }

    private void OnHideItem(TipsMoveInfo info)
    {
        // The tip is hidden, reset and put back at the end of the free list, so it can be reused
        // by a later notice.
        if (showNoticeInfoList.Contains(info))
        {
            showNoticeInfoList.Remove(info);
        }
        info.Hide();
        freeNoticeInfoList.Add(info);
    }

    // tips快捷方式
    public static void ShowMsg(int languageId)
    {
        // A missing language ID is logged and nothing is shown; otherwise the string overload
        // handles it.
        ConfigLanguage configLanguage = ConfigManager.GetConfig<ConfigLanguage>(languageId);
        if (configLanguage == null)
        {
            Log.LogError(string.Format("Language表中不存在ID为{0}的数据！", languageId));

            return;
        }

        ShowMsg(configLanguage.Descript);
    }
    public static void ShowMsg(string message)
    {
        // Each static helper opens the QuickTips window through UIManager and queues the text on
        // the instance it returns.
        UIManager.Instance.ShowWnd<QuickTips>().ShowMessage(message);
    }

    public static void ShowSkillMsg(string message)
    {
        UIManager.Instance.ShowWnd<QuickTips>().ShowSkillMessage(message);
    }

    public static void ShowErrorMsg(int errorCode)
    {
        ConfigErrorcode configError = ConfigManager.GetConfig<ConfigErrorcode>(errorCode);
        if (configError == null)
        {
            Log.LogError(string.Format("Errorcode表中不存在ID为{0}的数据！", errorCode));

            return;
        }
        UIManager.Instance.ShowWnd<QuickTips>().ShowMessage(configError.ErrorStr);
    }

    
    private void OnTweenSkillComplete()
    {
        skillShowTips.SetActive(false);
    }

    private static float tweenPosTime = 0.3f;

    private void OnHideSkillTween()
    {
        Image bgImage = UGUITools.GetComponent<Image>(skillShowTips, "tipsBg");
        Text nameText = UGUITools.GetComponent<Text>(skillShowTips, "messageText");
        bgImage.CrossFadeAlpha(0, 0.3f, true);
        nameText.CrossFadeAlpha(0, 0.3f, true);
    }

    private void CheckSkillTips()
    {
        // Runs at most once per skill message, because the content is cleared at the end. A
        // message set while skillShowTips is still null stays waiting until the tip exists.
        if (skillShowContent != "" && skillShowTips != null)
        {
            GameObject showSkillTips = skillShowTips;
            showSkillTips.SetActive(true);
            Image bgImage = UGUITools.GetComponent<Image>(showSkillTips, "tipsBg");
            // The alpha is brought back to 1 almost at once, since OnHideSkillTween faded it to 0
            // after the previous message.
            bgImage.CrossFadeAlpha(1, 0.01f, true);
            ExtendText nameText = UGUITools.GetComponent<ExtendText>(showSkillTips, "messageText");
            nameText.SetRichText(skillShowContent);                                      
            float width = nameText.preferredWidth;
            UIUtil.SetWidth(nameText.rectTransform, width);
            float height = nameText.preferredHeight;
            UIUtil.SetHeight(nameText.rectTransform, height);
            nameText.CrossFadeAlpha(1, 0.01f, true);
            nameText.rectTransform.sizeDelta = new Vector2(nameText.preferredWidth, nameText.preferredHeight);
            bgImage.rectTransform.sizeDelta = new Vector2(nameText.preferredWidth + 50, 44f);

            QuickTween quickTween = UGUITools.AddMissingComponent<QuickTween>(showSkillTips);
            // SetInitPos(-2) puts the tip at y 237, and the tween moves it to 238 over 1 s.
            // Because the index is not 0, QuickTween does not run its own stay-and-hide timers;
            // the fade comes from the OnHideSkillTween callback.
            quickTween.SetInitPos(skillPostIndex);
            quickTween.TweenPosByIndex(skillPostIndex, 1,OnHideSkillTween);

            skillShowContent = "";
        }
    }
}
