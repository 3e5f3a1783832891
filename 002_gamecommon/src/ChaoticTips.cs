/*
 * Queues short text notices and shows them one by one from a fixed pool of 20 tip objects. ShowMsg
 * opens the window and appends to a queue. Each Update advances the visible tips, then starts the
 * next queued message at most once every 0.15 s, passing the previous tip to Show. Tips move
 * between the free pool and the visible list: OnNearTop pushes older tips upward, and OnHideItem
 * returns a finished tip to the pool.
 */
using UnityEngine;
using System.Collections.Generic;

// 提示文字上移一段距离渐隐消失
public class ChaoticTips : WndBase
{
    /// <summary>
    /// The queue holds at most this many pending messages; when it is full, ShowMessage drops the
    /// oldest.
    /// </summary>
    private readonly int MaxNoticeCount = 20;
    private readonly int ShowNoticeCount = 20;
    private readonly int FreeNoticeCount = 20;

    private List<string> noticeList = new List<string>();
    private List<ChaoticTipsMoveInfo> showNoticeInfoList = new List<ChaoticTipsMoveInfo>();
    private List<ChaoticTipsMoveInfo> freeNoticeInfoList = new List<ChaoticTipsMoveInfo>();

    /// <summary>
    /// This is the minimum gap between starting two tips. It is measured with realtimeSinceStartup,
    /// so the game's timeScale does not change it.
    /// </summary>
    private const float constDealyTime = 0.15f;
    private float lastNoticeShowTime = 0f;

    /// <summary>
    /// This is the most recently started tip, handed to Show so the next tip can place itself
    /// against it. OnHideItem resets it to null once that tip is recycled.
    /// </summary>
    private ChaoticTipsMoveInfo lastInfo = null;

    private static float tweenPosTime = 0.3f;

    //显示一个提示语
    private void ShowMessage(string message)
    {
        // With 20 messages already waiting, the 21st pushes out the one queued first.
        if (noticeList.Count >= MaxNoticeCount)
            noticeList.RemoveAt(0);

        noticeList.Add(message);
    }

    public static void ShowMsg(string message)
    {
        var tipsView = UIManager.Instance.ShowWnd<ChaoticTips>();
        tipsView.ShowMessage(message);
    }

    public override void Init()
    {
        // The tips sit on the mainui layer. Being NoBg, they never change the shared background
        // counter in WndBase.IsVisible.
        _uiLayerConfig = UIConfig.UILayer.mainui;
        this.wndType = WndType.NoBg;
    }

    protected override void InitUI()
    {
        GameObject noticePosObj = this.GetGameObject("posOffset");
        GameObject noticeModelObj0 = this.GetGameObject("posOffset/noticeObj");
        noticeModelObj0.name = "noticeObj0";
        // Only the template gets the CanvasGroup directly, before the loop hands it to
        // UGUITools.AddChild for the other 19 entries.
        AddCanvasGroup(noticeModelObj0);

        ChaoticTipsMoveInfo chaoticTipsMoveInfo0 = new ChaoticTipsMoveInfo(noticeModelObj0);
        chaoticTipsMoveInfo0.callback = OnNearTop;
        chaoticTipsMoveInfo0.removeCallback = OnHideItem;
        freeNoticeInfoList.Add(chaoticTipsMoveInfo0);

        for (int index = 1; index < FreeNoticeCount; index++)
        {
            GameObject noticeModelObj1 = UGUITools.AddChild(noticePosObj, noticeModelObj0);
            noticeModelObj1.name = "noticeObj" + index;

            ChaoticTipsMoveInfo chaoticTipsMoveInfo1 = new ChaoticTipsMoveInfo(noticeModelObj1);
            chaoticTipsMoveInfo1.callback = OnNearTop;
            chaoticTipsMoveInfo1.removeCallback = OnHideItem;

            freeNoticeInfoList.Add(chaoticTipsMoveInfo1);
        }
    }

    private void AddCanvasGroup(GameObject go)
    {
        CanvasGroup canvasGroup = UGUITools.AddMissingComponent<CanvasGroup>(go);
        canvasGroup.blocksRaycasts = false;
    }

    public override void Update()
    {
        // The loop walks backward because a tip's Update can end in OnHideItem, which removes it
        // from this list.
        for (int index = showNoticeInfoList.Count - 1; index >= 0; index--)
            showNoticeInfoList[index].Update(Time.deltaTime);

        if ((freeNoticeInfoList.Count == 0) || (showNoticeInfoList.Count == ShowNoticeCount))
            return;

        float curNoticeTime = Time.realtimeSinceStartup;
        if ((curNoticeTime - lastNoticeShowTime > constDealyTime) && (noticeList.Count > 0))
        {
            ChaoticTipsMoveInfo curFreeMoveInfo = freeNoticeInfoList[0];
            freeNoticeInfoList.RemoveAt(0);

            curFreeMoveInfo.Show(noticeList[0], lastInfo);
            // Show leaves the tip hidden while the previous one is still too low; the tip goes back
            // to the pool and the message waits for a later frame.
            if (!curFreeMoveInfo.target.activeSelf)
            {
                freeNoticeInfoList.Insert(0, curFreeMoveInfo);
                return;
            }
            noticeList.RemoveAt(0);
            showNoticeInfoList.Add(curFreeMoveInfo);

            lastInfo = curFreeMoveInfo;
            lastNoticeShowTime = curNoticeTime;


        }
    }

    private void OnNearTop(ChaoticTipsMoveInfo info)
    {
        int index = showNoticeInfoList.IndexOf(info);
        for (int i = 0; i < index; i++)
            showNoticeInfoList[i].AddDistanceEx(ChaoticTipsMoveInfo.tipHeight, showNoticeInfoList.Count - index);
    }

    private void OnHideItem(ChaoticTipsMoveInfo info)
    {
        if (showNoticeInfoList.Contains(info))
        {
            showNoticeInfoList.Remove(info);
        }

        if (info == lastInfo)
        {
            lastInfo = null;
        }

        info.Hide();
        freeNoticeInfoList.Add(info);
    }
}
