/*
 * Shows a short win or defeat effect before the result screen. The MobaResultBefore event stores
 * the report, reads its win flag and starts two timers. After 4 seconds the window opens and a tap
 * on the background can skip ahead; after 14 seconds Next runs anyway. Next hides the window,
 * forwards the same report through the MobaResult event and requests leaving the dungeon.
 */
using System;
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;
public class WndMobaResultBefore : WndBase
{
    /// <summary>
    /// Timer ids, where -1 means no timer is pending.
    /// </summary>
    private int delayOpenTimer = -1;
    private int delayCloseTimer = -1;
    private bool isWin = true;
    private Action clickEnd;
    private object param;
    private GameObject effect;
    public override void Init()
    {
        EventManager.Regist(EventEnum.MobaResultBefore, MobaResultBefore);
    }

    /// <summary>
    /// Resets any earlier run first, so a repeated event restarts both timers instead of stacking
    /// them.
    /// </summary>
    private void MobaResultBefore(object obj)
    {
        IsVisible = false;
        RemoveDelayOpenTimer();
        RemoveDelayCloseTimer();
        param = obj;
        MobaResultInfo info = MobaResultInfo.Parse(param as MsgBroadcastMobaBattleReportInfo);
        isWin = info.IsWin;
        delayOpenTimer = TimerManager.Regist(4f, (int id) =>
        {
            if (!IsVisible)
                IsVisible = true;
            clickEnd = () => {
                RemoveDelayOpenTimer();
                RemoveDelayCloseTimer();
                Next();
            };
        }, 1);
        delayCloseTimer = TimerManager.Regist(14f, (int id) =>
        {
            Next();
        },1);
    }

    private void RemoveDelayOpenTimer()
    {
        if(delayOpenTimer != -1)
        {
            TimerManager.UnRegist(delayOpenTimer);
            delayOpenTimer = -1;
        }
    }

    private void RemoveDelayCloseTimer()
    {
        if (delayCloseTimer != -1) { 
            TimerManager.UnRegist(delayCloseTimer);
            delayCloseTimer = -1;
        }
    }

    protected override void InitUI()
    {
        this.GetComponent<Button>("Bg").onClick.AddListener(Click);
    }

    protected override void OnHide()
    {
        if(effect != null)
        {
            GameObject.Destroy(effect);
            effect = null;
        }
        RemoveDelayOpenTimer();
        RemoveDelayCloseTimer();
    }

    /// <summary>
    /// Any leftover effect is destroyed before the new one is added. The callback keeps the
    /// instance so OnHide can destroy it.
    /// </summary>
    protected override void OnShow()
    {
        if (effect != null)
        {
            GameObject.Destroy(effect);
            effect = null;
        }
        AddEffect("sfx/prefabs/" + (isWin ? "moba_win" : "moba_defeat"), "", new Vector2(0, 55), (GameObject go) => {
            effect = go;
        });
    }

    /// <summary>
    /// Taps before the open timer fires do nothing, because clickEnd is only set when the window
    /// opens.
    /// </summary>
    private void Click()
    {
        if(clickEnd != null)
        {
            clickEnd();
            clickEnd = null;
        }
    }

    private void Next()
    {
        IsVisible = false;
        EventManager.Send(EventEnum.MobaResult, param);
        ModelManager.Get<DungeonModel>().RequestLeaveCopy(true);
        
    }
}
