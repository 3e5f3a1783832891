/*
 * Runs the loading screen shown while both PvP teams enter the map, with the blue team on the
 * left, the red team on the right, your own progress bar and rotating tips. It opens on
 * OnPVPOpenLoadingView only in the EnterMap team state, and closes on fight start or 15 s after
 * showing. Your own progress is tweened on the slider and reported to the server through the model
 * at most once per 0.8 s, with a final report at 100%. Teammates' progress comes from the model's
 * progress dictionary and reaches their slots through itemDic, keyed by player id and rebuilt by
 * UpdateView.
 */
using DG.Tweening;
using game_common.net_msg;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WndSyncPvpLoading : WndBase
{
    private const float TIPS_UPDATE_TIME = 5f;//提示时间

    //UI
    private Slider sld_progress;//进度条

    SyncPvpModel _model;

    /// <summary>
    /// Throttle gate: CheckToSync clears it after a report, and a 0.8 s timer sets it again.
    /// </summary>
    bool needSync = true;
    int timerId = -1;
    List<string> _strTipsList;
    int _tipsUpdateTimerId;

    Dictionary<int, SyncPvpLoadingItem> itemDic = new Dictionary<int, SyncPvpLoadingItem>();
    private Text _txtTips;

    private int _timerId = -1;

    public override void Init() {
        base.Init();
        _uiLayerConfig = UIConfig.UILayer.toppopup;
        RegistEvent();
        _model = ModelManager.Get<SyncPvpModel>();
    }

    private void RegistEvent() {
        EventManager.Regist(EventEnum.OnPVPStartFight, CloseView);
        EventManager.Regist(EventEnum.OnPVPOpenLoadingView, OpenView);
        EventManager.Regist(EventEnum.OnPVPReceiveLoadingData, UpdateView);
    }

    private void UnRegistEvent() {
        EventManager.UnRegist(EventEnum.OnPVPStartFight, CloseView);
        EventManager.UnRegist(EventEnum.OnPVPOpenLoadingView, OpenView);
        EventManager.UnRegist(EventEnum.OnPVPReceiveLoadingData, UpdateView);
    }

    private void OpenView(object obj) {
        if (_model.pvpTeamState != SyncPvpModel.PVPTeamState.EnterMap) {
            return;
        }
        UIManager.Instance.ShowWnd<WndSyncPvpLoading>();
    }

    List<SyncPvpLoadingItem> leftItemList;
    List<SyncPvpLoadingItem> rightItemList;

    /// <summary>
    /// Creates one item per child of each team container, so the slot count follows the prefab.
    /// </summary>
    protected override void InitUI() {
        sld_progress = GetComponent<Slider>("Progress");
        _txtTips = GetComponent<Text>("Tips");
        leftItemList = new List<SyncPvpLoadingItem>();
        Transform temp1 = GetGameObject("Team/team_left").transform;
        SyncPvpLoadingItem _item;
        for (int i = 0, len = temp1.childCount; i < len; i++) {
            _item = new SyncPvpLoadingItem(temp1.GetChild(i).gameObject);
            _item.isLeft = true;
            leftItemList.Add(_item);
        }
        rightItemList = new List<SyncPvpLoadingItem>();
        Transform temp2 = GetGameObject("Team/team_right").transform;
        for (int i = 0, len = temp2.childCount; i < len; i++) {
            _item = new SyncPvpLoadingItem(temp2.GetChild(i).gameObject);
            _item.isLeft = false;
            rightItemList.Add(_item);
        }
    }
    /// <summary>
    /// Draws the teams and a first tip, then changes the tip every 5 s. Reset zeroes the slider
    /// before any progress event can arrive. Any earlier auto-hide timer is removed before a new 15
    /// s one starts.
    /// </summary>
    protected override void OnShow() {
        UpdateView();
        UpdateTips();
        _tipsUpdateTimerId = TimerManager.Regist(TIPS_UPDATE_TIME, (i) => {
            UpdateTips();
        }, int.MaxValue);
        Reset();
        EventManager.Regist(EventEnum.onLoadingProgressUpdate, UpdateProgress);
        EventManager.Regist(EventEnum.OnUpdatePvpLoadingProgress, UpdateTeamProgress);
        RemoveTimer();
        _timerId = TimerManager.Regist(15, (id) => {
            IsVisible = false;
        }, 1);
    }

    void RemoveTimer() {
        if (_timerId != -1) {
            TimerManager.UnRegist(_timerId);
            _timerId = -1;
        }
    }


    private void UpdateTips() {
        if (_strTipsList == null) {
            _strTipsList = new List<string>();

            // Reads language ids 14100 to 14198 once; missing ids are skipped.
            for (int i = 14100; i < 14199; i++) {
                ConfigLanguage data = ConfigManager.GetConfig<ConfigLanguage>(i);
                if (data != null) {
                    _strTipsList.Add(data.Descript);
                }
            }
        }

        if (null != _txtTips) {
            // An empty tip list makes the index lookup fail.
            int idx = UnityEngine.Random.Range(0, _strTipsList.Count);
            _txtTips.text = _strTipsList[idx];
        }
    }

    void UpdateView(object obj = null) {
        if (CachedGo == null) {
            return;
        }
        // Cleared and rebuilt on each call, so the dictionary maps only players that currently
        // have a slot. Players beyond the slot count are neither shown nor mapped. A repeated
        // player id makes Add throw.
        itemDic.Clear();
        //Left
        List<PvPTeamerData> _list = _model.blueTeamList;
        for (int i = 0, length = leftItemList.Count; i < length; i++) {
            if (i < _list.Count) {
                leftItemList[i].UpdateItem(_list[i]);
                itemDic.Add(leftItemList[i].playerData.playerid, leftItemList[i]);
            }
            else {
                leftItemList[i].UpdateItem(null);
            }
        }
        //right
        List<PvPTeamerData> _list2 = _model.redTeamList;
        for (int i = 0, length = rightItemList.Count; i < length; i++) {
            if (i < _list2.Count) {
                rightItemList[i].UpdateItem(_list2[i]);
                itemDic.Add(rightItemList[i].playerData.playerid, rightItemList[i]);
            }
            else {
                rightItemList[i].UpdateItem(null);
            }
        }
    }

    protected override void OnHide() {
        EventManager.UnRegist(EventEnum.onLoadingProgressUpdate, UpdateProgress);
        TimerManager.UnRegist(_tipsUpdateTimerId);
        RemoveTimer();
    }
    private void Reset() {
        sld_progress.value = 0;
        needSync = true;
        timerId = -1;
    }
    private void UpdateProgress(object obj) {

        float progress = (float)obj;

        // Lower values are ignored so the bar never goes back. The tween takes 2 s per full bar;
        // 0.3 to 0.8 takes 1 s.
        if (progress < sld_progress.value) return;
        float tweenTime = (progress - sld_progress.value) * 2;
        TweenSliderValue.Begin(sld_progress.gameObject, tweenTime, progress, tweenCallBack);

        CheckToSync(progress);
    }

    void UpdateTeamProgress(object obj) {
        Dictionary<int, PvPTeamerProcessData> _dic = _model.playerProgressDic;
        var _iter = _dic.GetEnumerator();
        SyncPvpLoadingItem item = null;
        while (_iter.MoveNext()) {
            if (itemDic.TryGetValue(_iter.Current.Key, out item)) {
                // Server progress is a percentage; 45 becomes a fill of 0.45. Ids with no slot are
                // skipped.
                item.UpdateProgress(_iter.Current.Value.process * 0.01f);
            }
        }
    }

    /// <summary>
    /// Below 100%, at most one report goes out per 0.8 s window; updates inside the window are not
    /// sent. At 100%, the report is sent regardless of the gate, and the pending reset timer is
    /// removed.
    /// </summary>
    void CheckToSync(float progress) {
        if (!Mathf.Approximately(progress, 1f)) {
            if (needSync) {
                needSync = false;
                _model.MsgRequestPVPProcess(progress);
                timerId = TimerManager.Regist(0.8f, (id) => {
                    needSync = true;
                }, 1);
            }
        }
        else {
            _model.MsgRequestPVPProcess(1);
            if (timerId != -1) {
                TimerManager.UnRegist(timerId);
            }
        }
    }

    void tweenCallBack(float progress) {
        if (Mathf.Approximately(progress, 1f)) {
            TimerManager.Regist(1f, (id) => {
            });
        }
    }

    private void CloseView(object obj) {
        if (IsVisible) {
            IsVisible = false;
        }
    }

    /// <summary>
    /// Releases every slot item and removes the lifetime listeners before the base cleanup.
    /// </summary>
    public override void Dispose() {

        for (int i = 0, length = leftItemList.Count; i < length; i++) {
            leftItemList[i].OnDispose();
        }

        for (int i = 0, length = rightItemList.Count; i < length; i++) {
            rightItemList[i].OnDispose();
        }

        UnRegistEvent();
        base.Dispose();
    }
}
