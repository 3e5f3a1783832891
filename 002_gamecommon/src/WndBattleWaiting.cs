/*
 * Shows a battle-start countdown as a row of digit images and keeps the main role flagged as
 * waiting until it ends. SetParam supplies the start time in server time and, optionally, a
 * waiting type. OnShow hides the digits, starts a repeating timer, flags the main role and calls
 * SetAutoFight(0, true). Each timer tick computes the remaining seconds from server time, lays out
 * one reused digit image per decimal digit and restarts a scale and fade animation. At zero or
 * below, the window hides itself. OnHide clears the role flag, stops the timer and animations, and
 * restores auto-fight from ShouldAutoFight.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;

public class WndBattleWaiting : WndBase
{
    /// <summary>
    /// 缩放的开始和结束值（数字和背景图缩放相同，图标直接隐藏）
    /// </summary>
    private static readonly Vector3 BeginScaleVec = new Vector3(1.5f, 1.5f, 1.5f);
    /// <summary>
    /// On each tick the base panel jumps to BeginScaleVec and shrinks to this value over one
    /// second.
    /// </summary>
    private static readonly Vector3 EndScaleVec = new Vector3(0.8f,0.8f,0.8f);

    private const float BeginAlpha = 1f;
    /// <summary>
    /// StartFade fades the panel to EndAlpha over 0.9 s, and StopFade snaps it back to BeginAlpha
    /// with zero duration.
    /// </summary>
    private const float EndAlpha = 0.5f;

    /// <summary>
    /// This local y is given to the base panel in InitUI; digits are placed along x at y 0 inside
    /// that panel, so they all share this height.
    /// </summary>
    private const float IconHeight = 200;

    private RoleControl _roleControl;

    private List<PanelBase> _panelList;//非UIBase类型的面板
    /// <summary>
    /// 所有的数字
    /// </summary>
    private List<IconHelper> _iconList;
    /// <summary>
    /// This list is kept parallel to _iconList: index i in both refers to the same cloned digit
    /// object.
    /// </summary>
    private List<RectTransform> _iconRectTransforms;

    private GameObject _basePanel;

    /// <summary>
    /// 数字模板
    /// </summary>
    private GameObject _templateItem;

    /// <summary>
    /// 倒计时图标
    /// </summary>
    private RectTransform _imgDaojishi;

    /// <summary>
    /// 大小缩放
    /// </summary>
    private TweenScale _tweenScale;

    /// <summary>
    /// 闪烁
    /// </summary>
    private TweenAlpha _tweenAlpha;

    /// <summary>
    /// 倒计时定时器
    /// </summary>
    private Timer _countingTimer;

    /// <summary>
    /// 战斗开始时间
    /// </summary>
    private int _battleStartTime;

    /// <summary>
    /// 能否移动
    /// </summary>
    private bool _canRoleMove;

    /// <summary>
    /// 等待战斗类型（开始或结束）
    /// </summary>
    private EnumWaitingBattle _waitingType;

    /// <summary>
    /// 初始化数据
    /// </summary>
    public override void Init()
    {
        base.Init();
        _panelList = new List<PanelBase>();

        _iconList = new List<IconHelper>();
        _iconRectTransforms = new List<RectTransform>();

        
        /***********************初始化数据*************************/
        _countingTimer = new Timer();

        // Fires about every 1.1 s. The remaining time is recomputed from server time on each tick
        // instead of being counted down, so late ticks add no error; for example, a start of 1000
        // with server time 988 gives 12, shown as two digits.
        _countingTimer.Set(1.1f, new Action<int>(i =>
        {
            int currentTime = _battleStartTime - Util.GetServerTime();

            if (currentTime > 0)
            {
                Layout(currentTime);
            }
            else
            {
                // Zero or negative remaining time ends the wait: the timer stops and the window
                // hides.
                HanldeWaitingEnd();
            }
        }), true);

        _battleStartTime = 0;

        _canRoleMove = false;
        _waitingType = EnumWaitingBattle.Start;

        _roleControl = ControlManager.Get<RoleControl>();

    }

    /// <summary>
    /// 初始化UI
    /// </summary>
    protected override void InitUI()
    {
        base.InitUI();

        _basePanel = _go.Search("base");

        var tempVec = _basePanel.transform.localPosition;
        tempVec.y = IconHeight;
        _basePanel.transform.localPosition = tempVec;

        _templateItem = _go.SearchIncludeChildren("imgWaiting");
        // The template stays inactive; only its clones are ever shown.
        _templateItem.SetActive(false);

        _imgDaojishi = _go.SearchIncludeChildren<RectTransform>("daojishi");
    }

    /// <summary>
    /// 数字布局
    /// </summary>
    private void Layout(int waitingTime)
    {
        // There is one digit image per character, so 9 needs one image and 10 needs two.
        string str = waitingTime.ToString();
        int newCnt = str.Length;
        int oldCnt = _iconList.Count;

        for (int i = 0; i < oldCnt; i++)
        {
            _iconList[i].SetVisible(true);
        }

        // Extra images left over from a longer earlier value are hidden, not destroyed, so they
        // can be reused if the count grows again.
        if (newCnt < oldCnt)
        {
            for (int i = newCnt; i < oldCnt; i++)
            {
                _iconList[i].SetVisible(false);
            }
        }
        else if (newCnt > oldCnt)
        {
            // Only the shortfall is cloned, and each clone's IconHelper and RectTransform are
            // appended at the same index in both lists.
            for (int i = 0; i < (newCnt - oldCnt); i++)
            {
                GameObject tempobj = GameObject.Instantiate(_templateItem);
                _basePanel.AddChild(tempobj);
                IconHelper item = new IconHelper(tempobj.Search<Image>(), true);
                item.SetVisible(false);
                _iconList.Add(item);
                _iconRectTransforms.Add(tempobj.Search<RectTransform>());
            }
        }

        #region 开始布局
        //第一个数字x坐标
        int firstXValue = -151;
        // With an even count, the midpoint falls between two digits; for 2 digits mid is 0.5,
        // giving x = 25*(0-1)-151 = -176 and 25*(1)-151 = -126, which are 50 apart around -151.
        if (newCnt % 2 == 0) //偶数
        {
            float distanceEachOther = 25;
            float mid = (float)newCnt / 2 - 0.5f; //中间值
            for (int i = 0; i < newCnt; i++)
            {
                _iconRectTransforms[i].localPosition = i < mid ? new Vector3(distanceEachOther * (i - mid - 0.5f) + firstXValue, 0, 0)
                    : new Vector3(distanceEachOther * (i - mid + 0.5f) + firstXValue, 0, 0);
            }
        }
        else//奇数
        {
            // With an odd count, the middle digit sits at -151 and the others step 50 apart; for 3
            // digits x is -201, -151 and -101.
            float distanceEachOther = 50;
            int mid = newCnt / 2;
            for (int i = 0; i < newCnt; i++)
            {
                _iconRectTransforms[i].localPosition = i == mid ? new Vector3(firstXValue, 0, 0):
                    new Vector3(distanceEachOther * (i - mid) + firstXValue, 0, 0);
            }
        }

        //倒计时坐标设置
        var localVec = _imgDaojishi.localPosition;
        // The countdown label goes 50 to the right of the last digit, e.g. -101+50 = -51 for three
        // digits; newCnt is at least 1 because an int's string is never empty.
        localVec.x = _iconRectTransforms[newCnt - 1].localPosition.x + 50;
        _imgDaojishi.localPosition = localVec;

        #endregion

        for (int i = 0; i < newCnt; i++)
        {
            // The sprite name is built from the digit character, so '7' gives num7 from
            // ui/lanternfestival.
            _iconList[i].SetIcon("ui/lanternfestival", "num" + str[i]);
            _iconList[i].SetVisible(true);
        }

        // Both animations restart on every tick, so each second the digits pop from 1.5x to 0.8x
        // and fade to half alpha.
        StartScale();
        StartFade();
    }

    /// <summary>
    /// 战斗等待结束
    /// </summary>
    private void HanldeWaitingEnd()
    {
        _countingTimer.Stop();

        IsVisible = false; 

    }

    /// <summary>
    /// 战斗等待开始
    /// </summary>
    private void HandleWaitingBegin()
    {
        for (int i = 0; i < _iconList.Count; i++)
        {
            _iconList[i].SetVisible(false);
        }

    }

    /// <summary>
    /// 缩放
    /// </summary>
    private void StartScale()
    {
        StopScale();

        _basePanel.transform.localScale = BeginScaleVec;

        _tweenScale = TweenScale.Begin(_basePanel, 1f, EndScaleVec);
        _imgDaojishi.SetActive(true);
    }

    /// <summary>
    /// 取消缩放
    /// </summary>
    private void StopScale()
    {
        // This uses Unity's object truth test, so a destroyed tween component also counts as
        // absent.
        if (_tweenScale)
        {
            _tweenScale.DOKill();
            _tweenScale = null;
        }
    }

    /// <summary>
    /// 透明度渐变
    /// </summary>
    private void StartFade()
    {
        StopFade();

        _basePanel.FadeAlpha(EndAlpha, 0.9f);
    }

    /// <summary>
    /// 取消透明度渐变
    /// </summary>
    private void StopFade()
    {
        _basePanel.FadeAlpha(BeginAlpha, 0f);
    }

    /// <summary>
    /// 监听自动战斗开关变化
    /// </summary>
    /// <param name="obj"></param>
    private void ListenAIControlStateChange(object obj)
    {
        // The payload is unboxed as int; only the value 1 leads to SetAutoFight(0, false), and
        // every other value is ignored.
        if ((int)obj == 1)
        {
            _roleControl.SetAutoFight(0,false);
        }
    }

    /// <summary>
    /// 监听场景切换
    /// </summary>
    /// <param name="obj"></param>
    private void ListenSceneChange(object obj)
    {
        IsVisible = false;
    }

    /// <summary>
    /// 注册系统事件
    /// </summary>
    protected override void RegistEvents()
    {
        RegistEvent(EventEnum.onSceneLoaded, ListenSceneChange);
        RegistEvent(EventEnum.onServerAIControlStateChanged, ListenAIControlStateChange);
    }

    /// <summary>
    /// 设置参数
    /// </summary>
    /// <param name="paramlist"></param>
    protected override void SetParam(params object[] paramlist)
    {
        base.SetParam(paramlist);

        // Both parameters are optional; a missing start time keeps the previous value (0 after
        // Init or OnHide), which makes OnShow hide the window straight away.
        if (paramlist.Length > 0)
        {
            _battleStartTime = (int)paramlist[0];
        }
        if (paramlist.Length > 1)
        {
            _waitingType = (EnumWaitingBattle)paramlist[1];
        }
    }

    /// <summary>
    /// 显示
    /// </summary>
    protected override void OnShow()
    {
        base.OnShow();

        _panelList.Foreach(panel => { panel.OnViewShow(); });
        // A start time of 0, or one already reached, leaves nothing to count, so the window is
        // hidden.
        if (_battleStartTime == 0 || (_battleStartTime - Util.GetServerTime()) <= 0)
            IsVisible = false;

        _imgDaojishi.SetActive(false);
        // Digits stay hidden until the first tick lays them out, so the previous countdown's
        // digits are not shown meanwhile.
        HandleWaitingBegin();
        _countingTimer.Start();
        // _canRoleMove is false after Init and every OnHide, so the main role is marked as waiting
        // here.
        RoleControl.MainRole.IsWaitingBattleStart = !_canRoleMove;
        _roleControl.SetAutoFight(0, true);
    }

    /// <summary>
    /// 隐藏
    /// </summary>
    protected override void OnHide()
    {
        base.OnHide();

        _panelList.Foreach(panel => { panel.OnViewHide(); });
        RoleControl.MainRole.IsWaitingBattleStart = false;
        _battleStartTime = 0;
        _canRoleMove = false;
        _waitingType = EnumWaitingBattle.Start;
        _countingTimer.Stop();
        StopScale();
        StopFade();
        // Auto-fight is set to 1 or 0 according to ShouldAutoFight, replacing the SetAutoFight(0,
        // true) made in OnShow.
        _roleControl.SetAutoFight(_roleControl.ShouldAutoFight() ? 1 : 0, false);
    }

    /// <summary>
    /// 删除
    /// </summary>
    public override void Dispose()
    {
        base.Dispose();

        // The waiting flag is cleared here too, so disposing without hiding does not leave the
        // main role marked as waiting.
        RoleControl.MainRole.IsWaitingBattleStart = false;
        _panelList.ForeachDispose();
        _panelList.Clear();

        _iconList.ForeachDispose();
        _iconList.Clear();

        _countingTimer.Dispose();

        StopScale();
        StopFade();
    }
}
