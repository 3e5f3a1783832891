/*
 * Moves a UI object to a numbered vertical slot with an eased position tween, then can run a timed
 * hide sequence. A small state machine goes from Start through TweenPos to TweenPosComplete,
 * TweenHide and TweenHideComplete, and moves only in Start or TweenPos are accepted. Only moves to
 * slot 0 start the timed chain: wait, call the hide callback, then 0.3 s later call the finish
 * callback. The timed steps are scheduled with Invoke by method name, so renaming those methods
 * stops the chain.
 */
using UnityEngine;
using System;

public class QuickTween : MonoBehaviour
{
    private static float tweenPosTime = 0.5f;//0.5s完成一次位移
    private static float stayPosTime = 0.5f;//位移之后的停留时间
    private static float hidePosTime = 0.5f;

    private Vector3 initPos = Vector3.zero;
    private enum State
    {
        Start,
        TweenPos,
        TweenPosComplete,
        TweenHide,
        TweenHideComplete,
    }

    private System.Delegate tweenFinishCallback;
    private System.Delegate onHideTweenCallback;

    private TweenPosition tweenPosCom;
    private State curState = State.Start;

    private void Reset()
    {
        curState = State.Start;
        gameObject.transform.localPosition = initPos;
    }

    private Vector3 GetPosByIndex(int index)
    {
        Vector3 pos = Vector3.zero;
        // Slots are 44 units apart and go down from y 150; for example, slot 2 is at y 62 and slot
        // -2 at y 238.
        pos.y += 150 - index * 44;
        return pos;
    }

    //开始动画
    public void StartTween(int index,System.Delegate onHideTweenCallback,System.Delegate tweenFinishCallback)
    {
        this.onHideTweenCallback = onHideTweenCallback;
        this.tweenFinishCallback = tweenFinishCallback;

        Reset();
        TweenPosByIndex(index, tweenPosTime);
    }

    //根据index移动位置
    public void TweenPosByIndex(int index, float time)
    {
        // Once the stay or hide phase has begun, further move requests are ignored until Reset
        // sets the state back to Start.
        if (curState != State.Start && curState != State.TweenPos)
        {
            return;
        }

        if (tweenPosCom == null)
        {
            tweenPosCom = UGUITools.AddMissingComponent<TweenPosition>(gameObject);
        }
        tweenPosCom.to = GetPosByIndex(index);
        tweenPosCom.method = Tweener.Method.EaseInOut;
        
        curState = State.TweenPos;
        TweenPosition.Begin (gameObject, time, tweenPosCom.to);
        // Only slot 0 counts as the final position that starts the stay-and-hide timers.
        if (index == 0)
        {
            Invoke("OnTweenPosFinish", time);
        }
    }

    public void TweenPosByIndex(int index, float time, System.Action callBack)
    {
        if (curState != State.Start && curState != State.TweenPos)
        {
            return;
        }

        if (tweenPosCom == null)
        {
            tweenPosCom = UGUITools.AddMissingComponent<TweenPosition>(gameObject);
        }
        tweenPosCom.to = GetPosByIndex(index);
        tweenPosCom.method = Tweener.Method.EaseInOut;

        curState = State.TweenPos;
        TweenPosition.Begin(gameObject, time, tweenPosCom.to, callBack);
        if (index == 0)
        {
            Invoke("OnTweenPosFinish", time);
        }
    }

    //initPos不从零开始
    public void SetInitPos(int index)
    {
        initPos = GetPosByIndex(index);
        // The start point is one unit below the target slot, so the tween still covers a small
        // distance.
        initPos.y -= 1;
        Reset();
    }

    private void OnTweenPosFinish()
    {
        curState = State.TweenPosComplete;
        Invoke("TweenHide", stayPosTime);
    }

    private void TweenHide()
    {
        curState = State.TweenHide;
        // The delegate is cleared before it is invoked, so each hide callback runs once per
        // StartTween.
        System.Delegate temp = onHideTweenCallback;
        onHideTweenCallback = null;
        temp.DynamicInvoke(gameObject);
        Invoke("OnTweenHideFinish", 0.3f);
    }

    private void OnTweenHideFinish()
    {
        curState = State.TweenHideComplete;
        // The finish callback is cleared before it is invoked, so it fires only once.
        System.Delegate temp = tweenFinishCallback;
        tweenFinishCallback = null;
        temp.DynamicInvoke(gameObject);
    }
}
