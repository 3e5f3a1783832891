/*
 * Runs the loading screen shown before a guild elite battle, with both teams' player slots, win
 * counts, a rotating tip and a progress bar. Init registers four event handlers that open the
 * window, refresh it from the model's load data, close it once loading is done, or hide it when
 * the local player becomes an observer. OnShow fills the slots, starts a tip timer and a one-shot
 * timer that hides the window after TIPS_UPDATE_TIME seconds, and Update fills the bar over that
 * same time. Dispose releases the slot items and unregisters the events.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using UnityEngine.UI;
using game_common.net_msg;

public class WndGuildEliteBattleLoading : WndBase
{
    /// <summary>
    /// tips切换时间
    /// </summary>
    private const float TIPS_UPDATE_TIME = 5;

    private Slider sld_progress;

    private bool needSync = true;
    private int timerId = -1;
    private int _timerId = -1;
    /// <summary>
    /// Progress from 0 to 1 built up frame by frame in Update; OnLoadHander reads it to decide
    /// whether the window may close at once.
    /// </summary>
    private float sildProcessValue;
    private bool isLoadEnd;
    private GuildEliteBattleModel _model;

    /// <summary>
    /// Only filled slots, keyed by player id, so UpdateProgress pushes progress to players and
    /// skips empty slots.
    /// </summary>
    private Dictionary<uint, GuildEliteBattleLoadingItem> itemDic = new Dictionary<uint, GuildEliteBattleLoadingItem>();

    private List<string> _strTipsList;
    private int _tipsUpdateTimerId;
    private Text _txtTips;

    /// <summary>
    /// Slot widgets for the local player's side; UpdateView may fill them from either the blue or
    /// the red list.
    /// </summary>
    private List<GuildEliteBattleLoadingItem> leftItemList;
    private List<GuildEliteBattleLoadingItem> rightItemList;

    private Text _txtLeftWin;
    private Text _txtrighWin;

    /// <summary>
    /// 玩家加载数据
    /// </summary>
    private BroadcastEliteRaceLoadPlayerList dataLoad;

    public override void Init()
    {
        base.Init();
        // Puts the loading screen on the top popup layer so it covers other windows.
        _uiLayerConfig = UIConfig.UILayer.toppopup;

        // Events are registered once here and removed only in Dispose, so the handlers keep
        // running while the window is hidden.
        RegistEvent();

        _model = ModelManager.Get<GuildEliteBattleModel>();
    }

    /// <summary>
    /// 事件监听
    /// </summary>
    private void RegistEvent()
    {
        EventManager.Regist(EventEnum.onWndLoadingHide, OnLoadHander);
        EventManager.Regist(EventEnum.OnGuildEliteBattleOpenLoadingView, OnOpenView);
        EventManager.Regist(EventEnum.OnGuildEliteLoadMsg, UpdateDataMsg);
        EventManager.Regist(EventEnum.OnSelfObserverChange, onObChnage);
    }

    /// <summary>
    /// 事件移出
    /// </summary>
    private void UnRegistEvent()
    {
        EventManager.UnRegist(EventEnum.onWndLoadingHide, OnLoadHander);
        EventManager.UnRegist(EventEnum.OnGuildEliteBattleOpenLoadingView, OnOpenView);
        EventManager.UnRegist(EventEnum.OnGuildEliteLoadMsg, UpdateDataMsg);
        EventManager.UnRegist(EventEnum.OnSelfObserverChange, onObChnage);
    }

    protected override void SetParam(params object[] paramlist)
    {
        base.SetParam(paramlist);
        dataLoad = paramlist[0] as BroadcastEliteRaceLoadPlayerList;
    }

    protected override void InitUI()
    {
        sld_progress = GetComponent<Slider>("Progress");
        _txtTips = GetComponent<Text>("Tips");
        _txtLeftWin = GetComponent<Text>("Team/txtWinL");

        leftItemList = new List<GuildEliteBattleLoadingItem>();
        Transform tLeft = GetGameObject("Team/team_left").transform;
        // One slot per child of the team container, so the slot count follows the prefab rather
        // than the data.
        for (int i = 0, imax = tLeft.childCount; i < imax; i++)
        {
            GuildEliteBattleLoadingItem item = new GuildEliteBattleLoadingItem(tLeft.GetChild(i).gameObject);
            item.isLeft = true;
            leftItemList.Add(item);
        }

        _txtrighWin = GetComponent<Text>("Team/txtWinR");
        rightItemList = new List<GuildEliteBattleLoadingItem>();
        Transform tRight = GetGameObject("Team/team_right").transform;
        for (int i = 0, imax = tRight.childCount; i < imax; i++)
        {
            GuildEliteBattleLoadingItem item = new GuildEliteBattleLoadingItem(tRight.GetChild(i).gameObject);
            item.isLeft = false;
            rightItemList.Add(item);
        }
    }

    protected override void OnShow()
    {
        UpdateView();
        UpdateTips();
        // Unlike the hide timer below, this one is registered without a count of 1, and OnHide
        // unregisters it.
        _tipsUpdateTimerId = TimerManager.Regist(TIPS_UPDATE_TIME, (int i) => {
            UpdateTips();
        }
        );
        // Progress must be zeroed before the bar starts filling, otherwise a second showing would
        // begin from the last value.
        Reset();

        // Clears any hide timer left from an earlier showing so only one is pending at a time.
        RemoveTimer();
        _timerId = TimerManager.Regist(TIPS_UPDATE_TIME, (int id) =>
        {
            IsVisible = false;
        }, 1);
    }

    private void RemoveTimer()
    {
        if (_timerId != -1)
        {
            TimerManager.UnRegist(_timerId);
            _timerId = -1;
        }
    }

    private void UpdateTips()
    {
        if (null == _strTipsList)
        {
            _strTipsList = new List<string>();
            // Reads three consecutive language entries; missing ones are skipped, and if none
            // exist the tip text is left as it is.
            for (int i = 25421; i < 25424; i++)
            {
                ConfigLanguage cfgLanguage = ConfigManager.GetConfig<ConfigLanguage>(i);
                if (null != cfgLanguage)
                {
                    _strTipsList.Add(cfgLanguage.Descript);
                }
            }
        }

        if (null != _txtTips && _strTipsList.Count > 0)
        {
            // Range with int bounds excludes the upper bound, so the index is always a valid list
            // position.
            int randomIdx = UnityEngine.Random.Range(0, _strTipsList.Count);
            _txtTips.text = _strTipsList[randomIdx];
        }
    }

    /// <summary>
    /// 主入口
    /// </summary>
    /// <param name="obj"></param>
    private void UpdateView(object obj = null)
    {
        if (CachedGo == null)
        {
            return;
        }

        // Without load data the slots keep whatever they showed before.
        if (_model.Loaddata == null)
        {
            return;
        }

        itemDic.Clear();

        List<SyncEliteRaceLoadPlayerInfo> leftdata = _model.Loaddata.blue_player_list;
        int leftWinNum = _model.Loaddata.blue_win_num;
        int rightWinNum = _model.Loaddata.red_win_num;

        List<SyncEliteRaceLoadPlayerInfo> rightdata = _model.Loaddata.red_player_list;

        //红蓝方判断
        bool isBlue = false;
        // The local player is looked up in the blue list; if they are not there, including when
        // they are in neither list, red is shown on the left.
        foreach (var data in _model.Loaddata.blue_player_list)
        {
            if (data.player_id == RoleModel.PlayerId)
            {
                isBlue = true;
            }
        }

        if (!isBlue)
        {
            leftdata = _model.Loaddata.red_player_list;
            leftWinNum = _model.Loaddata.red_win_num;
            rightWinNum = _model.Loaddata.blue_win_num;
            rightdata = _model.Loaddata.blue_player_list;
        }

        _txtLeftWin.text = leftWinNum + LanguageManager.GetWord(1001092);
        _txtrighWin.text = rightWinNum + LanguageManager.GetWord(1001092);

        // Slots past the end of the data are cleared with null; players past the number of slots
        // are not shown.
        for (int i = 0, imax = leftItemList.Count; i < imax; i++)
        {
            if (i < leftdata.Count)
            {
                leftItemList[i].UpdateItem(leftdata[i]);
                // Player ids must be unique across both lists, since Dictionary.Add throws on a
                // repeated key.
                itemDic.Add(leftItemList[i].playerData.player_id, leftItemList[i]);
            }
            else
            {
                leftItemList[i].UpdateItem(null);
            }
        }

        for (int i = 0, imax = rightItemList.Count; i < imax; i++)
        {
            if (i < rightdata.Count)
            {
                rightItemList[i].UpdateItem(rightdata[i]);
                itemDic.Add(rightItemList[i].playerData.player_id, rightItemList[i]);
            }
            else
            {
                rightItemList[i].UpdateItem(null);
            }
        }
    }

    protected override void OnHide()
    {
        TimerManager.UnRegist(_tipsUpdateTimerId);
        RemoveTimer();
    }

    private void Reset()
    {
        sildProcessValue = 0;
        sld_progress.value = 0;
        needSync = true;
        this.timerId = -1;
    }

    public override void Update()
    {
        base.Update();

        if (IsVisible && CachedGo != null)
        {
            // Each frame adds deltaTime / 5; at 60 frames per second that is about 0.0033, so the
            // bar reaches 1 after roughly 300 frames, the same 5 seconds as the hide timer.
            sildProcessValue += Time.deltaTime / TIPS_UPDATE_TIME;
            if (sildProcessValue > 1)
            {
                sildProcessValue = 1;
            }
            UpdateProgress(sildProcessValue);
        }
    }

    /// <summary>
    /// 更新进度条
    /// </summary>
    /// <param name="obj"></param>
    private void UpdateProgress(object obj)
    {
        float progress = (float)obj;
        // The bar never moves backwards; a value below the current one is ignored.
        if (progress < sld_progress.value)
        {
            return;
        }
        // Tween time is twice the gap, for example going from 0.50 to 0.51 gives a 0.02 second
        // tween, so small per-frame steps stay smooth.
        float time = (progress - sld_progress.value) * 2;
        TweenSliderValue.Begin(sld_progress.gameObject, time, progress, tweenCallBack);

        foreach (var data in itemDic)
        {
            data.Value.UpdateProgress(progress);
        }
    }

    private void tweenCallBack(float progress)
    {
        if (Mathf.Approximately(progress, 1))
        {
            TimerManager.Regist(1, (int id) =>
            {
            }, 1);
        }
    }

    private void CloseView(object obj)
    {
        // Closing needs both a visible window and the loading-hide event, so a finished bar alone
        // does not close it.
        if (IsVisible && isLoaded)
        {
            IsVisible = false;
        }
    }

    private bool isLoaded;

    private void OnLoadHander(object obj)
    {
        isLoaded = true;
        // If the bar is not yet full, the window stays until the one-shot timer from OnShow hides
        // it.
        if (sildProcessValue >= 1)
        {
            CloseView(null);
        }
    }

    private void OnOpenView(object obj)
    {
        // Observers never get the loading screen; onObChnage also hides it if the role changes
        // while it is open.
        if (RoleControl.SelfData != null && RoleControl.SelfData.IsObserver)
        {
            return;
        }

        // Each opening waits for a fresh loading-hide event before CloseView may act.
        isLoaded = false;
        if (!IsVisible)
        {
            IsVisible = true;
        }
    }

    /// <summary>
    /// 更新加载信息
    /// </summary>
    /// <param name="obj"></param>
    private void UpdateDataMsg(object obj)
    {
        UpdateView();
    }

    /// <summary>
    /// 监听观察者刷新界面
    /// </summary>
    /// <param name="obj"></param>
    private void onObChnage(object obj)
    {
        if (RoleControl.SelfData != null && RoleControl.SelfData.IsObserver && IsVisible)
        {
            IsVisible = false;
        }
    }

    public override void Dispose()
    {
        // Each slot is released before the events are removed and the base window is disposed.
        for (int i = 0, imax = leftItemList.Count; i < imax; i++)
        {
            leftItemList[i].OnDispose();
        }
        for (int i = 0, imax = rightItemList.Count; i < imax; i++)
        {
            rightItemList[i].OnDispose();
        }
        UnRegistEvent();
        base.Dispose();
    }
}
