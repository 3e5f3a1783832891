/*
 * Quiz window that draws random puzzles from config until the player completes a target number,
 * then finishes the linked task and closes. Show(taskID) takes the target from the task's
 * totalTaskDic entry 17, or 1 when the task is unknown, and opens the window. OnShow resets state
 * and draws the first puzzle. Option views are pooled in _options and reused across puzzles, with
 * extras hidden. A wrong pick reveals the answers and moves on after 0.8s without counting, while
 * picking every answer counts a pass and moves on after 2s.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WndPuzzle : WndBase
{
    public override void Init()
    {
        base.Init();
        wndType = WndType.NeedBg;
    }

    /// <summary>
    /// Static cache built on first access and shared by all instances; an empty list is cached too
    /// when no configs exist.
    /// </summary>
    private static List<ConfigPuzzle> _allPuzzles;

    private static List<ConfigPuzzle> allPuzzles
    {
        get
        {
            if (_allPuzzles != null) return _allPuzzles;

            _allPuzzles = new List<ConfigPuzzle>();

            var configs = ConfigManager.GetConfigs<ConfigPuzzle>();
            if (null != configs)
            {
                foreach (var c in configs)
                {
                    _allPuzzles.Add(c as ConfigPuzzle);
                }
            }

            return _allPuzzles;
        }
    }

    private GameObject _optionPrefab;

    private Text _title;
    private Text _type;
    private Text _content;
    private GridLayoutGroup _grid;
    private List<PuzzleItemView> _options;
    private Button _btnClose;  //关闭按钮

    /// <summary>
    /// Set by ShowUntil; CheckNext compares _numPassed against it to decide between another puzzle
    /// and finishing.
    /// </summary>
    private int _numTarget;
    private int _numPassed;
    private ConfigPuzzle _info;
    private TaskItemInfo _taskInfo; //回答当前题目时，对应的任务
    /// <summary>
    /// Correct option indices already clicked for the current puzzle, so repeated clicks on the
    /// same option count once.
    /// </summary>
    private List<int> _selections;
    /// <summary>
    /// Blocks further clicks once the current puzzle is resolved, until UpdatePuzzle draws the next
    /// one.
    /// </summary>
    private bool _curPuzzleDone;

    protected override void InitUI()
    {
        base.InitUI();

        _selections = new List<int>();
        _options = new List<PuzzleItemView>();

        _title = this.GetComponent<Text>("title");
        _type = this.GetComponent<Text>("type");
        _content = this.GetComponent<Text>("content");
        _grid = this.GetComponent<GridLayoutGroup>("grid");
        _optionPrefab = GetGameObject("option");
        _btnClose = this.GetComponent<Button>("CommonCloseBtn");
        _btnClose.onClick.AddListener(OnClickClose);
    }

    private void OnClickClose()
    {
        IsVisible = false;
    }

    private void ShowUntil(int count)
    {
        // The target is set before IsVisible so it is in place when the window shows and the first
        // puzzle is drawn.
        _numTarget = count;
        IsVisible = true;
    }

    public void Show(int taskID)
    {
        TaskModel model = ModelManager.Get<TaskModel>();
        TaskItemInfo taskItem = null;
        model.taskItemInfoList.tasks.TryGetValue(taskID, out taskItem);

        int needCorrectNum = 1;
        if (null == taskItem)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001744) + taskID);
        }
        else
        {
            // Required correct count read from entry 17 of the task's totalTaskDic.
            needCorrectNum = taskItem.totalTaskDic[17];
        }

        //如果问题不够回答 外部要自动提交任务完成等处理 这里只有提示
        if (needCorrectNum > allPuzzles.Count)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001745) + taskItem.taskId + LanguageManager.GetWord(1001746) + needCorrectNum + "/" + allPuzzles.Count);
        }

        _taskInfo = taskItem;
        ShowUntil(needCorrectNum);
    }

    /// <summary>
    /// Destroys every pooled option view, so each showing rebuilds them from the prefab; _numTarget
    /// and _taskInfo are kept so OnShow can use them.
    /// </summary>
    private void Reset()
    {
        _numPassed = 0;
        _info = null;
        _curPuzzleDone = false;

        if (null != _selections)
        {
            _selections.Clear();
        }

        if (null != _options && _options.Count > 0)
        {
            for (int i = 0; i < _options.Count; i++)
            {
                _options[i].Dispose();
            }

            _options.Clear();
        }
    }

    protected override void OnShow()
    {
        Reset();
        UpdatePuzzle();
    }

    protected override void OnHide()
    {
        // Cleared here because Reset leaves them untouched.
        _numTarget = 0;
        _taskInfo = null;
        Reset();
    }

    private void UpdatePuzzle()
    {
        _info = RandPuzzle();
        _curPuzzleDone = false;
        _selections.Clear();

        UpdateView();
    }

    private void UpdateView()
    {
        if (null == _info) (1).ToString();

        _title.text = _info.title;
        _type.text = _info.TypeName;
        _content.text = _info.content;

        // Counts the views the current puzzle needs; the loop below hides the rest. For example, 4
        // pooled views and 3 options hide view 3.
        int used = 0;
        if (null != _info)
        {
            used += _info.options.Count;

            PuzzleItemView view;
            for (int i = 0; i < _info.options.Count; i++)
            {
                view = null;

                if (i < _options.Count)
                {
                    view = _options[i];
                }
                else
                {
                    view = new PuzzleItemView(UGUITools.AddChild(_grid.gameObject, _optionPrefab), OnClickItem);
                    _options.Add(view);
                }

                // The view's index is matched against entries of _info.answer in OnClickItem.
                view.index = i;
                view.SetActive(true);
                view.flagActive = false;
                view.SetText(_info.options[i]);
            }
        }

        while (used < _options.Count)
        {
            _options[used].SetActive(false);
            used++;
        }
    }

    /// <summary>
    /// Redraws until the puzzle differs from the current one. With a single puzzle in config, that
    /// puzzle is drawn again.
    /// </summary>
    private ConfigPuzzle RandPuzzle()
    {
        ConfigPuzzle info = null;

        // Redraws while the pick equals the current puzzle; with 2 puzzles each draw has an even
        // chance of being accepted.
        while (null == info)
        {
            System.Random ran = new System.Random();
            int index = ran.Next(0, allPuzzles.Count);
            ConfigPuzzle temp = allPuzzles[index];
            if (temp != _info || allPuzzles.Count < 2)
            {
                info = temp;
            }
        }

        return info;
    }

    private void OnClickItem(PuzzleItemView item)
    {
        if (_curPuzzleDone) return;

        // answer holds zero-based option indices; a puzzle with several answers needs each one
        // clicked.
        bool bCorrect = _info.answer.Contains(item.index);
        item.SetFlag(bCorrect);

        //回答错误
        if (!bCorrect)
        {
            //显示正确答案
            for (int i = 0; i < _info.answer.Count; i++)
            {
                // Marks every correct option as right; the clicked wrong option keeps its wrong
                // mark.
                _options[_info.answer[i] ].SetFlag(true);
            }

            _curPuzzleDone = true;
            CheckNext(0.8f);
            return;
        }
        
        //回答正确选项重复点击，不重复计算
        if (_selections.Contains(item.index))
        {
            return;
        }

        _selections.Add(item.index);

        //本题结束
        if (_selections.Count == _info.answer.Count)
        {
            // Example: answer {0, 2}; clicking 0 then 2 makes the selection count 2, equal to the
            // answer count, so the puzzle passes.
            _numPassed++;
            _curPuzzleDone = true;
            
            CheckNext(2.0f);
        }
    }

    private void CheckNext(float delay)
    {
        //还需详解下一题
        if (_numPassed < _numTarget)
        {
            // GotoNextPuzzle ignores the timer id and simply draws a fresh puzzle.
            TimerManager.Regist(delay, GotoNextPuzzle, 1);
            return;
        }

        //回答成功完成之后提交任务
        if (_taskInfo != null && _numPassed >= _numTarget)
        {
            // When Show found no task, _taskInfo is null, so no finish request is sent, but the
            // window still closes after 2s.
            ModelManager.Get<TaskModel>().RequestFinishTask(_taskInfo.taskId, 0);
        }

        //答完所有题
        TimerManager.Regist(2.0f,AutoClose, 1);
    }

    private void GotoNextPuzzle(int id)
    {
        UpdatePuzzle();
    }

    private void AutoClose(int id)
    {
        IsVisible = false;
    }

    public override void Dispose()
    {
        base.Dispose();

        if (null != _options
            && _options.Count > 0)
        {
            _options.Clear();
        }
    }
}
