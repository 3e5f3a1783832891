/*
 * 玩家要寻找模型的不对劲
 * 只有找到正确对应的零件，玩家才会继续游戏
 */
using System;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.Events;
using StringUtils = StringUtil;
using UnityEngine;

public class WndFindFault : WndBase
{
    /// <summary>
    /// Pending close timer id; -1 means none is pending.
    /// </summary>
    int _tick = -1;
    ConfigFindfault _cfg;
    FindFaultItemUI _left, _right;
    GameObject _partPrefab;
    Button _btnClose;
    int _numPartsTotal;
    List<int> _selectParts;
    TaskItemInfo _taskInfo;

    public override void Init()
    {
        base.Init();
        wndType = WndType.NeedBg;
    }

    protected override void InitUI()
    {
        _selectParts = new List<int>();
        base.InitUI();

        _partPrefab = GetGameObject("partPrefab");

        GameObject go = GetGameObject("left");
        _btnClose = this.GetComponent<Button>("CommonCloseBtn");
        go.SetActive(false);
        // Both panels share the part prefab and click handler; only the right one shows its parts.
        _left = new FindFaultItemUI(go, _partPrefab, OnClickPart);
        _left.showParts = false;

        go = GetGameObject("right");
        go.SetActive(false);
        _right = new FindFaultItemUI(go, _partPrefab, OnClickPart);
        _right.showParts = true;

        _btnClose.onClick.AddListener(() => { IsVisible = false; });
    }
    void ShowByPic(int id)
    {
        var configData = ConfigManager.GetConfig<ConfigFindfault>(id);
        // An unknown id leaves _cfg and visibility unchanged.
        if (null == configData)
        {
            return;
        }
        _cfg = configData;
        IsVisible = true;
    }
    public void Show(int taskID, int falutID)
    {
        var model = ModelManager.Get<TaskModel>();
        TaskItemInfo info = null;
        model.taskItemInfoList.tasks.TryGetValue(taskID, out info);
        // Without the task, config 1 is shown and no finish request can be sent.
        if (null == info)
        {
            falutID = 1;
            QuickTips.ShowMsg(string.Concat(LanguageManager.GetWord(1000837), taskID));
        }
        _taskInfo = info;
        ShowByPic(falutID);
    }
    protected override void OnShow()
    {
        _numPartsTotal = 0;
        if (null != _selectParts)
            _selectParts.Clear();

        base.OnShow();

        // Needs _cfg from ShowByPic; each row of the parsed parts string is one part to find, so
        // the row count is the goal.
        var arr = StringUtils.FormatStr22DList(_cfg.parts);
        // 零件连数
        _numPartsTotal = arr.Count;

        _left.SetInfo(_cfg, arr);
        _right.SetInfo(_cfg, arr);
    }

    protected override void OnHide()
    {
        base.OnHide();

        _taskInfo = null;
        _numPartsTotal = 0;
        if (null != _selectParts)
            _selectParts.Clear();

        // Cancels a pending close when the window is hidden another way.
        if (_tick >= 0)
        {
            TimerManager.UnRegist(_tick);
            _tick = -1;
        }
    }

    void OnClickPart(int i)
    {
        // Repeated clicks on a part neither mark it again nor count twice.
        if (!_selectParts.Contains(i))
        {
            _selectParts.Add(i);
            // 对错标记
            _left.Mark(i);
            _right.Mark(i);
        }

        // Once the delayed close is pending, further clicks send no more finish requests or
        // timers.
        if (_tick < 0 && _selectParts.Count >= _numPartsTotal)
        {
            // end
            if (null != _taskInfo)
                ModelManager.Get<TaskModel>().RequestFinishTask(_taskInfo.taskId);
            
            // With 3 parts the third distinct part clicked reaches the total: the task finishes,
            // this tip shows and the window closes a second later; with 0 parts any first click
            // does.
            QuickTips.ShowMsg(LanguageManager.GetWord(1000838));

            _tick = TimerManager.Regist(1.0f, DelayClose);
        }
    }
    void DelayClose(int i)
    {
        // Cleared first so OnHide does not unregister the timer that just fired.
        _tick = -1;
        IsVisible = false;
    }
    public override void Dispose()
    {
        base.Dispose();

        // Drops the panel references after the base disposal.
        _left = _right = null;
    }
}
