/*
 * Drives the detail panel of the task window. UpdateView caches the selected TaskItemInfo in _info
 * and fills the title, short description and content texts and the buttons according to its
 * TaskState. Event handlers registered at construction refresh those texts when the shown task's
 * info or the demon tower data changes, and the button handlers act on the same cached _info.
 * Timed tasks start a countdown through TimerManager whose id is kept in _timerId, and each
 * UpdateView cancels it first. ClearView hides the controls and shows the blank placeholder.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 任务界面 详情
/// </summary>
public class TaskDetailView
{
    private GameObject _go;

    private Text _titleText;
    private Text _titleDetailText;
    private Text _desContentText;

    private Button _giveupBtn;
    private Button _transmitBtn;
    private Button _wayWardBtn;

    private GameObject _staticGroupGo;
    private GameObject _blankViewGo;

    private TaskItemInfo _info;

    /// <summary>
    /// A value of 0 means no countdown is registered, and StopCount relies on that.
    /// </summary>
    private int _timerId;
    /// <summary>
    /// Remaining countdown units; each timer tick decrements this and shows it in the detail text.
    /// </summary>
    private int _countTime;
    /// <summary>
    /// Eight colour-tag strings for the kill-count task description. UpdateTitleProgressText
    /// overwrites every slot before formatting, so these initial values are not what gets shown.
    /// </summary>
    private string[] colorsbx = new string[] { "#caf3ff", "#caf3ff", "#caf3ff", "#caf3ff", "#caf3ff", "#caf3ff", "#caf3ff", "#caf3ff" };

    public TaskDetailView(GameObject go)
    {
        _go = go;

        InitView();
        InitEvent();
    }

    private void InitView()
    {
        _titleText = UGUITools.GetComponent<Text>(_go, "titleText");
        _titleText.text = "";
        _titleDetailText = UGUITools.GetComponent<Text>(_go, "titleDetailText");
        _titleDetailText.text = "";
        _desContentText = UGUITools.GetComponent<Text>(_go, "desContentText");
        _desContentText.text = "";

        _giveupBtn = UGUITools.GetComponent<Button>(_go, "giveupBtn");
        _giveupBtn.onClick.AddListener(GiveupBtnClickHandler);
        UIButton.Get(_giveupBtn.gameObject);
        _wayWardBtn = UGUITools.GetComponent<Button>(_go, "wayWardBtn");
        // The way-ward button starts hidden, and nothing in this class shows it again.
        _wayWardBtn.gameObject.SetActive(false);
        _wayWardBtn.onClick.AddListener(WayWardBtnClickHandler);
        UIButton.Get(_wayWardBtn.gameObject);
        _transmitBtn = UGUITools.GetComponent<Button>(_go, "transmitBtn");
        _transmitBtn.onClick.AddListener(TransmitBtnClickHandler);
        UIButton.Get(_transmitBtn.gameObject);
        _staticGroupGo = UGUITools.Find(_go, "staticGroup");
        _blankViewGo = UGUITools.Find(_go, "blankView");
        // The blank placeholder starts hidden; ClearView shows it and UpdateView hides it again.
        _blankViewGo.SetActive(false);
    }

    private void InitEvent()
    {
        // Both handlers do nothing until UpdateView has set _info, and then they react only to the
        // task currently shown.
        EventManager.Regist(EventEnum.OnTaskItemInfoUpdate, OnTaskItemInfoUpdate);
        EventManager.Regist(EventEnum.OnReceiveDemonTowerInfo, DemonTowerTaskUpdate);
    }

    private void TrialTaskUpdate(object data)
    {
        if (_titleDetailText == null)
        {
            return;
        }

        // For trial copy tasks, the title is formatted with the mission number and the summary
        // with the target name. When challentype is 1, the name comes from the ConfigMonster entry
        // for challenmodelid instead of challengename.
        if (TaskConst.IsTrialCopyTask(_info.taskId))
        {
            var trialData = RoleControl.MainRole.RoleBaseData.SyncData.syncselfset.sync_trialdata;
            string title = _info.taskTemplate.Title;
            string summary = _info.taskTemplate.ShortDescript;
            int type = trialData.challentype; //0 boss 1小怪

            string targetname = trialData.challengename;
            if (type == 1)
            {
                ConfigMonster npcConfig = ConfigManager.GetConfig<ConfigMonster>(trialData.challenmodelid);
                targetname = npcConfig.Name;
            }
            // Before formatting, the template colour code 00ff00 is swapped for 0d7a0b, the same
            // swap this view applies to most texts it shows.
            title = title.Replace("00ff00", "0d7a0b");
            summary = summary.Replace("00ff00", "0d7a0b");
            _titleText.text = string.Format(title, trialData.mission_num);
            _titleDetailText.text = string.Format(summary, targetname);
        }
    }

    /// <summary>
    /// UpdateView also calls this directly at its end, so for demon tower tasks the floor-based
    /// title and NPC name replace whatever the state branch wrote.
    /// </summary>
    private void DemonTowerTaskUpdate(object obj)
    {
        if (_titleDetailText == null || _info == null)
        {
            return;
        }

        if (TaskConst.IsDemonTowerTask(_info.taskId))
        {
            DemonTowerModel model = ModelManager.Get<DemonTowerModel>();
            string title = _info.taskTemplate.Title;
            string summary = _info.taskTemplate.ShortDescript;
            // The monster name comes from the NPC id that the model maps to the current floor, and
            // the title is formatted with the floor number itself.
            ConfigMonster npcConfig = ConfigManager.GetConfig<ConfigMonster>(model.GetNpcId(model.cur_floor));

            title = title.Replace("00ff00", "0d7a0b");
            summary = summary.Replace("00ff00", "0d7a0b");
            _titleText.text = string.Format(title, model.cur_floor);
            _titleDetailText.text = string.Format(summary, npcConfig.Name);
        }
    }

    private void OnTaskRemove(object data)
    {
        ClearView();
    }

    private void OnTaskItemInfoUpdate(object data)
    {
        // The payload must be a boxed int task id, and updates for any other task are ignored.
        int taskId = (int)data;
        if (_info != null && taskId == this._info.taskId)
        {
            UpdateTitleProgressText();
        }
    }

    private void GiveupBtnClickHandler()
    {
        // Two separate checks block giving up: a template Giveup of 0, or TaskConst.CanGiveup
        // returning false. Both show the same tip and return.
        if (_info != null)
        {
            //任务不允许放弃则提示并退出
            if (_info.taskTemplate.Giveup == 0)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(2032));
                return;
            }
            if (!TaskConst.CanGiveup(_info.taskId))
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(2032));
                return;
            }

            // This is the default confirm text; week task link and ValentDay tasks replace it with
            // their own words.
            string text = LanguageManager.GetWord(2031);
            if (TaskConst.IsWeekTaskLink(_info.taskId))
            {
                //plus.微周任务放弃提示
                text = LanguageManager.GetWord(2030);
            }
            else if (TaskConst.IsValentDayTask(_info.taskId))
            {
                text = LanguageManager.GetWord(1002128);
            }

            // The give-up request is sent only if the player confirms, and cancel does nothing.
            // The lambda reads _info when the player confirms, not when the dialog opened.
            UIManager.Instance.GetWndIntance<WndCommonConfirm>().SetInfo(
                "",
                text,
                () => {
                    ModelManager.Get<TaskModel>().RequestGiveupTask(_info.taskId);
                },
                () => { }
            );
        }
    }

    private void WayWardBtnClickHandler()
    {
        taskModel.taskNpcTalk.ShowQuickFinishWeekTaskWnd();
    }

    /// <summary>
    /// 一键前往、一键接取
    /// </summary>
    private void TransmitBtnClickHandler()
    {
        if (_info == null)
        {
            return;
        }
        // TaskState selects the action: 0 means in progress, 2 means a not-yet-accepted daily or
        // week chain, 1 means the level is too low, and 4 means ready to hand in. Any other value
        // only sends DoTask below.
        if (_info.TaskState == 0)
        {//正在执行中，表示任务可以去做，一键前往
            if (TaskConst.IsValentDayTask(_info.taskId))
            {//情人节任务可以去查找情人
                QuickTips.ShowMsg(LanguageManager.GetWord(26214));
                UIManager.Instance.ShowWnd<WndAddFriend>();
            }
            else if (TaskConst.IsShengXiaoTask(_info.taskId))
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1001421));
            }
            else if (TaskConst.IsKillMulCountTask(_info.taskId))
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(2055));
            }
            else if (TaskConst.IsDemonTowerEntranceTask(_info.taskId))
            {
                UIManager.Instance.GetWndIntance<WndCopy>().Show(11);
            }
            else
            {
                // Ordinary tasks send TransformToTask with the task id on the task's own event
                // channel.
                _info.evt.Send(InsideEventType.TransformToTask, _info.taskId);
            }

            // Every state-0 branch closes the task window afterwards, including the branches that
            // only show a tip.
            UIManager.Instance.HideWnd<WndTask>();
        }
        else if (_info.TaskState == 2)
        {//色子任务/周常任务
            if (TaskConst.IsDailTask(_info.taskId))
            {
                TaskUtil.GoToAcceptDailyTask();
            }
            else if (TaskConst.IsWeekTaskLink(_info.taskId))
            {
                TaskUtil.GotoAcceptWeekTaskLinkTask();
            }
            UIManager.Instance.HideWnd<WndTask>();
        }
        else if (_info.TaskState == 1)
        {//级别不够则提示
            if (TaskConst.IsMainLineTask(_info.taskId))
            {
                List<MenuBtnInfo> allIndexTasks = TaskUtil.GetMainLineTaskLimOtherTasks();

                // The menu sits at a fixed x of -250, and its y is the mouse height made relative
                // to the screen centre. For example, if UI_HEIGHT were 720 and the mouse were at
                // 500, tipsY = 500 - 360 = 140.
                float mouseY = Input.mousePosition.y;
                float tipsX = -250;
                float tipsY = mouseY - GlobalDefine.UI_HEIGHT/2f;

                UIManager.Instance.GetWndIntance<WndButtonsMenu>().ShowII(null, TaskUtil.GetMainLineTaskLimOtherTasks(), tipsX, tipsY, true, false, null);
            }

            // This runs for any state-1 task, not only main line ones. The level tip appears
            // whenever a lim-task config exists for levelCanAccept.
            ConfigLimtask limTask = TaskUtil.GetLimTaskByLevel(_info.levelCanAccept);
            if (limTask != null)
            {
                QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1001422), limTask.level));
            }
        }
        else if (_info.TaskState == 4)//可交付
        {//一键交付，移动并通知交付
            // Hand-in sends TransformToTask as state 0 does and also sends GoNextFinishDeply. The
            // window stays open, and DoTask is not sent.
            _info.evt.Send(InsideEventType.TransformToTask, _info.taskId);
            EventManager.Send(EventEnum.GoNextFinishDeply, _info.taskId);
        }

        // TaskState is read again after the branch, so states 0, 1, 2 and any unlisted value all
        // send DoTask.
        if (_info.TaskState != 4)
        {
            EventManager.Send(EventEnum.DoTask, _info.taskId);
        }
    }

    //——————————任务计时处理—————————————
    private void StopCount()
    {
        // After the first call _timerId is 0, so later calls do nothing.
        if (_timerId != 0)
        {
            TimerManager.UnRegist(_timerId);
            _timerId = 0;
        }
    }

    /// <summary>
    /// 开始任务剩余时间计时
    /// </summary>
    private void ShipTimeCount(int refreshTime = 1)
    {
        // Any running countdown is cancelled first, so a refresh never leaves two timers
        // decrementing _countTime.
        StopCount();

        // utc is used directly as the starting count. A value of zero or below starts nothing,
        // while a value of 90, for example, starts counting from 90.
        if (_info.utc != 0)
        {
            int diffTime = _info.utc;
            if (diffTime <= 0)
            {
                return;
            }
            _countTime = diffTime;
            // Registers with a repeat count equal to the seconds left. _countTime drops by 1 per
            // tick, so one unit means one refresh interval.
            _timerId = TimerManager.Regist(refreshTime, DoShipTimeCount, _countTime);
        }
    }

    /// <summary>
    /// Each tick decrements first and then renders. With utc 90 the first tick shows 89, while the
    /// text written just before ShipTimeCount already showed 90.
    /// </summary>
    private void DoShipTimeCount(int id)
    {
        if (_titleDetailText == null)
        {
            StopCount();
            return;
        }
        _countTime--;

        // The three-reward and ValentDay branches use minute format with word 1001417, as
        // UpdateTitleProgressText does. ValentDay inserts strParamList[1], or an empty string when
        // there are fewer than two params, before the time; the fallback uses hour-minute-second
        // format with word 1001420.
        if (TaskConst.IsThreeRewardTask(_info.taskId))
        {
            _titleDetailText.text = string.Format(_info.taskTemplate.ShortDescript.Replace("00ff00", "0d7a0b"), Util.FormatTime(_countTime, TimeFormatType.Min, LanguageManager.GetWord(1001417)));
        }
        else if (TaskConst.IsValentDayTask(_info.taskId))
        {
            string desc = "";
            if (_info.strParamList.Count >= 2)
            {
                desc = _info.strParamList[1];
            }
            _titleDetailText.text = string.Format(_info.taskTemplate.ShortDescript.Replace("00ff00", "0d7a0b"), desc, Util.FormatTime(_countTime, TimeFormatType.Min, LanguageManager.GetWord(1001417)));
        }
        else
        {
            _titleDetailText.text = string.Format(_info.taskTemplate.ShortDescript.Replace("00ff00", "0d7a0b"), Util.FormatTime(_countTime, TimeFormatType.Hour_Min_Sec, LanguageManager.GetWord(1001420)));
        }

        // At zero the timer is unregistered and _timerId is cleared, so the last text written
        // stays on screen.
        if (_countTime <= 0)
        {
            StopCount();
        }
    }
    //—————————————处理结束—————————————


    public void UpdateView(TaskItemInfo info)
    {
        // The old countdown is stopped before anything else, so a timer from the previous task
        // cannot keep rewriting the detail text.
        StopCount();

        _blankViewGo.SetActive(false);

        if (info == null)
        { //任务面板刷新后可能没有这个任务
            // A null info returns here, leaving the previous _info and texts in place and the
            // controls as they were.
            return;
        }
        this._info = info;
        // States 0 and 4 show live progress, state 2 uses built-in texts for chain tasks, and
        // state 1 shows the raw template texts. Any other state leaves the texts unchanged.
        if (_info.TaskState == 0 || _info.TaskState == 4)
        {
            UpdateTitleProgressText();
            _desContentText.text = _info.taskTemplate.Content.Replace("00ff00", "0d7a0b"); //显示的是当前的任务Content
        }
        else if (_info.TaskState == 2)
        {
            _wayWardBtn.gameObject.SetActive(false);
            SetCanAcceptTitleAndDes();
        }
        else if (_info.TaskState == 1)
        {
            _titleText.text = _info.taskTemplate.Title.Replace("00ff00", "0d7a0b");
            _titleDetailText.text = _info.taskTemplate.ShortDescript.Replace("00ff00", "0d7a0b");
            _desContentText.text = _info.taskTemplate.Content.Replace("00ff00", "0d7a0b");
        }

        DemonTowerTaskUpdate(null);
        // SetComponentActive turns the give-up and transmit buttons on, and give-up is then hidden
        // again for state 2, so this order matters.
        SetComponentActive(true);

        if (_info.TaskState == 2)
        {
            _giveupBtn.gameObject.SetActive(false);
        }
        else
        {
            _giveupBtn.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// 未接取可接取的任务需要的一些配置；这些配置要么不在配置表里，要么无法从任务的接取正文表里读取
    /// </summary>
    private void SetCanAcceptTitleAndDes()
    {
        // Only week task links and daily tasks get texts here; for any other task all three fields
        // become empty strings. The ring number is passed to GetWord as a format argument for the
        // title.
        int ringNum = 0;
        string title = "";
        string smDesc = "";
        string content = "";
        if (TaskConst.IsWeekTaskLink(_info.taskId))
        {
            ringNum = taskModel.weekTaskLinkRing;//任务轮数
            title = LanguageManager.GetWord(2027, ringNum);
            smDesc = LanguageManager.GetWord(2028);
            content = LanguageManager.GetWord(2029);
        }
        else if (TaskConst.IsDailTask(_info.taskId))
        {//色子任务
            ringNum = taskModel.dailyTaskRing;//任务轮数
            title = LanguageManager.GetWord(2003, ringNum);
            smDesc = LanguageManager.GetWord(2004);
            content = LanguageManager.GetWord(2005);
        }

        title = title.Replace("00ff00", "0d7a0b");
        _titleText.text = title;
        smDesc = smDesc.Replace("00ff00", "0d7a0b");
        _titleDetailText.text = smDesc;
        _desContentText.text = content.Replace("00ff00", "0d7a0b");
    }

    /// <summary>
    /// 更新任务显示的进度信息
    /// </summary>
    private void UpdateTitleProgressText()
    {
        if (_info == null || _titleText == null || _titleDetailText == null)
        {
            return;
        }

        // The base texts come from TaskUtil, and the branches below overwrite the detail text for
        // timed and kill-count tasks.
        _titleText.text = TaskUtil.TaskTitle(_info.taskId).Replace("00ff00", "0d7a0b");
        _titleDetailText.text = TaskUtil.TaskShortDescript(_info.taskId, _info).Replace("00ff00", "0d7a0b");
        if (TaskConst.IsThreeRewardTask(_info.taskId))
        {
            int diffTime = _info.utc; 
            // The starting time is shown at once, because the countdown's first tick arrives only
            // one refresh interval later.
            _titleDetailText.text = string.Format(_info.taskTemplate.ShortDescript.Replace("00ff00", "0d7a0b"), Util.FormatTime(diffTime, TimeFormatType.Min, LanguageManager.GetWord(1001417)));
            ShipTimeCount(1);
        }
        else if (TaskConst.IsValentDayTask(_info.taskId))
        {
            string desc = "";
            if (_info.strParamList.Count >= 2)
            {
                desc = _info.strParamList[1];
            }
            _titleDetailText.text = string.Format(_info.taskTemplate.ShortDescript.Replace("00ff00", "0d7a0b"), desc, Util.FormatTime(_info.utc, TimeFormatType.Min, LanguageManager.GetWord(1001417)));
            ShipTimeCount(1);
        }
        else if (TaskConst.IsKillMulCountTask(_info.taskId))
        {
            // Slots whose index matches an acceptDeployList entry listed in mayDayTaskInfo get the
            // #00ff00 tag. For example, entry indexes {0,2} with mayDayTaskInfo {2,5} give slot 2
            // that tag and all other slots #caf3ff.
            List<int> ls = ModelManager.Get<TaskModel>().mayDayTaskInfo;
            List<int> ls1 = new List<int>();
            foreach (var item in _info.acceptDeployList)
            {
                if (ls.Contains(item.index))
                {
                    ls1.Add(item.index);
                }
            }
            string colorStr = "<color={0}>";
            for (int i = 0; i < colorsbx.Length; i++)
            {
                if (ls1.Contains(i))
                {
                    colorsbx[i] = string.Format(colorStr, "#00ff00");
                }
                else
                {
                    colorsbx[i] = string.Format(colorStr, "#caf3ff");
                }
            }
            // Unlike the other branches, this title and description skip the colour-code swap. The
            // description template may use placeholders {0} to {7}.
            _titleText.text = TaskUtil.TaskTitle(_info.taskId);
            string des = string.Format(TaskUtil.TaskShortDescript(_info.taskId,_info), colorsbx[0], colorsbx[1], colorsbx[2], colorsbx[3], colorsbx[4], colorsbx[5], colorsbx[6], colorsbx[7]);
            _titleDetailText.text = des;
        }
    }

    private TaskModel taskModel
    {
        get
        {
            // The model is looked up on each access and not cached.
            return ModelManager.Get<TaskModel>();
        }
    }

    public void ClearView()
    {
        // Clears the texts and hides the controls behind the blank view; _info and any running
        // countdown are not reset.
        _titleText.text = "";
        _titleDetailText.text = "";
        _desContentText.text = "";
        SetComponentActive(false);
        _blankViewGo.SetActive(true);
    }

    private void SetComponentActive(bool value)
    {
        // The way-ward button is not part of this group.
        _staticGroupGo.SetActive(value);
        _giveupBtn.gameObject.SetActive(value);
        _transmitBtn.gameObject.SetActive(value);
    }
}
