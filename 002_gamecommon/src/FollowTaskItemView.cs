/*
 * Drives one row of a scrollable tracked-task list, showing a task's title, short description,
 * state or reward icon, optional countdown and a teleport button. The constructor caches the task,
 * VIP and rest models, looks up child objects under bxm and registers global event handlers, which
 * return early until a task is bound. Assigning Info binds a TaskItemInfo, subscribes to its
 * per-task updates, prepares the time-limit timer and reward icon, then calls UpdateView to
 * redraw. Two separate countdowns exist: _timer for LimitTime tasks and a TimerManager
 * registration held in _timerId for utc-based tasks, which StopCount cancels. Any redraw that can
 * change text height goes through SetHeight so the collider, background and list layout stay in
 * step.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.UI;
using BRIBETEC.Base.Utils;

public class FollowTaskItemView : BaseItemView
{
    const float _oriEffectWidth = 243f;
    const float _oriEffectHeight = 120f;
    /// <summary>
    /// Created lazily the first time a task with a nonzero LimitTime is bound, then reused for
    /// later tasks; it is started from UpdateTypeIconView.
    /// </summary>
    Timer _timer;

    Image _bg;
    Image _imgFightIcon;

    Text _titleText;
    Text _contentText;

    GameObject _effectGo;

    TaskItemInfo _info;

    /// <summary>
    /// Row height computed by SetHeight from the two texts plus padding; the background takes this
    /// exact value.
    /// </summary>
    float _height;
    /// <summary>
    /// Added to bxm in InitView; its size.y is what Height reports.
    /// </summary>
    BoxCollider _boxCollider;

    // special ui
    GameObject _specialGo;
    IconHelper _specialIcon;
    Image _specialBar;
    Text _specialPerText;
    Text _specialTitle;
    Text _specialSubTitle;

    //小飞鞋
    GameObject _xiaoFeiXieGo;
    Image _imgState;
    Image _imgTaskState;
    Text _txtLimLv;
    TemplateItemCell _rewardItemCell;
    /// <summary>
    /// Collider height from the last SetHeight call, exposed through itemHeight.
    /// </summary>
    float _itemHeight;
    /// <summary>
    /// Passed to IconHelper when the reward icon for time-limited tasks is first built.
    /// </summary>
    GameObject _itemCellGo;
    IconHelper _iconHelper;
    GameObject _ragImgGo;
    UIComModel _uiEffectComModel;

    TaskModel _taskModel;
    VIPModel _vipModel;
    RestModel _restModel;

    /// <summary>
    /// Models and the item cell object are stored before InitView and InitEvent because both read
    /// them or the row's children.
    /// </summary>
    public FollowTaskItemView(GameObject go, ScrollRect scrollRect,GameObject itemCellGo)
        : base(go, scrollRect)
    {
        _taskModel = ModelManager.Get<TaskModel>();
        _vipModel = ModelManager.Get<VIPModel>();
        _restModel = ModelManager.Get<RestModel>();
        _itemCellGo = itemCellGo;
        InitView();
        InitEvent();
    }

    /// <summary>
    /// Eight entries, one per placeholder the kill-count description is formatted with;
    /// UpdateAttMonsterChange overwrites each with a full color opening tag.
    /// </summary>
    string[] colorsbx = new string[] { "#caf3ff", "#caf3ff", "#caf3ff", "#caf3ff", "#caf3ff", "#caf3ff", "#caf3ff", "#caf3ff" };
    /// <summary>
    /// Zero means no TimerManager registration is active.
    /// </summary>
    int _timerId;
    /// <summary>
    /// Remaining seconds for the utc countdown, reduced by _refreshTime on each tick.
    /// </summary>
    int _countTime;
    int _refreshTime;
    bool _isShowDailyTaskEffect;
    bool _isShowGodTaskEffect;
    protected override void InitView()
    {
        base.InitView();
        // The collider is added here rather than found, so its size comes only from SetHeight.
        _boxCollider = bxm.AddComponent<BoxCollider>();

        _bg = UGUITools.GetComponent<Image>(bxm, "bg");

        _imgFightIcon = UGUITools.GetComponent<Image>(bxm, "icon");
        _imgFightIcon.gameObject.SetActive(false);

        _titleText = UGUITools.GetComponent<Text>(bxm, "contentGrid/titleText");
        _contentText = UGUITools.GetComponent<Text>(bxm, "contentGrid/contentText");

        // special ui
        _specialGo = UGUITools.Find(bxm, "special");
        // The special panel is always hidden; UpdateView hides it again on each redraw.
        _specialGo.SetActive(false);

        Image icon = UGUITools.GetComponent<Image>(_specialGo, "sIcon");
        _specialIcon = new IconHelper(icon, true);

        _specialBar = UGUITools.GetComponent<Image>(_specialGo, "pro");

        _specialPerText = UGUITools.GetComponent<Text>(_specialGo, "perText");
        _specialTitle = UGUITools.GetComponent<Text>(_specialGo, "sTitle");
        _specialSubTitle = UGUITools.GetComponent<Text>(_specialGo, "sTitleSub");

        //小飞鞋
        _xiaoFeiXieGo = UGUITools.Find(bxm, "xiaofeixie");
        // Clicks on the xiaofeixie button go to FlyShoesClickHandler; the button starts hidden
        // until UpdateFlyShoesActive decides.
        UIButton.Get(_xiaoFeiXieGo)._onClick = FlyShoesClickHandler;
        _xiaoFeiXieGo.SetActive(false);

        _imgState = UGUITools.GetComponent<Image>(bxm, "imgStateBg");
        // The state background is off until UpdateTypeIconView picks a state.
        _imgState.enabled = false;
        _imgTaskState = UGUITools.GetComponent<Image>(bxm, "imgStateBg/imgState");
        _txtLimLv = UGUITools.GetComponent<Text>(bxm, "imgStateBg/txtLimLv");
        _txtLimLv.gameObject.SetActive(false);

        GameObject itemGo = UGUITools.Find(bxm, "imgStateBg/item");
        // The reward cell wraps an existing child object, so UpdateTypeIconView only sets its
        // templateId and visibility.
        _rewardItemCell = new TemplateItemCell();
        _rewardItemCell.go = itemGo;
        _ragImgGo = UGUITools.Find(bxm, "rawImgGo");
    }
    public override bool Active 
    {
        get
        {
            return base.Active;
        }
        // Hiding the row cancels the utc countdown and resets its count; showing it again restarts
        // nothing, so the countdown resumes only after the next UpdateView.
        set
        {
            base.Active = value;
            if (!value)
            {
                OnHide();
            }
        }
    }

    /// <summary>
    /// Releases the effect model so AddEffect can build a fresh one and HideEffect can remove it.
    /// </summary>
    private void DisposeUIModel()
    {
        if (_uiEffectComModel != null)
        {
            _uiEffectComModel.Dispose();
            _uiEffectComModel = null;
        }
    }

    void OnHide()
    {
        StopCount();
        _countTime = 0;
    }

    void InitEvent()
    {
        // Every handler below checks for a bound task before touching text, so events that arrive
        // before Info is set do nothing.
        EventManager.Regist(EventEnum.OnTaskRingUpdate, UpdateDailyRingCount);
        EventManager.Regist(EventEnum.OnTaskAttMonsterUpdate, UpdateAttMonsterChange);
        EventManager.Regist(EventEnum.bagUpdate, BagUpdate);
        EventManager.Regist(EventEnum.OnPetModelSyncDataChange, BagUpdate);

        EventManager.Regist(EventEnum.EquipGridUpdate, EquipGridUpdate);
    }

    /// <summary>
    /// Checks run in order: in battle shows an error, a refused transfer returns silently, VIP
    /// level below 1 opens a reminder with a path to the VIP panel, and only then is the transfer
    /// requested.
    /// </summary>
    void FlyShoesClickHandler(GameObject go)
    {
        if (SceneControl.IsInBattleScene)
        {
            QuickTips.ShowErrorMsg(960002);
            return;
        }
        if (!SceneControl.CanTransfer())
        {
            return;
        }

        if (_vipModel.vipLv < 1)
        {
            UIManager.Instance.GetWndIntance<WndTipsWithTodayWarm>().Show(
                LanguageManager.GetWord(103063),
                "task_smallflyshoes_remind",
                () => { UIManager.Instance.GetWndIntance<WndMoneyChange>().ShowVipPanel(); },
                null,
                () => { QuickTips.ShowErrorMsg(960001); },
                false
                );
            return;
        }

        if (_info != null)
        {
            // The global flag and selected task are set before the request so they are already in
            // place when the transfer is handled.
            GlobalDefine.isUsingFlyShoes = true;
            _taskModel.curSelectedTaskInfo = _info;

            int restState = RoleControl.MainRole.RoleBaseData.SyncData.rest_state;
            // A rest_state of 1 makes the role stop resting before the transfer request is sent.
            if (restState == 1)
            {
                _restModel.StopRest();
            }

            _taskModel.MsgRequestTaskTransfer(_info.taskId);
        }
    }

    void BagUpdate(object data)
    {
        if (this.bxm != null && this._contentText != null)
        {
            if (_info != null)
            {
                // Only tasks of category 2 or 4 rebuild their description when bag or pet data
                // change; other tasks keep their current text.
                if (_info.taskTemplate.TaskCategory == 2 || _info.taskTemplate.TaskCategory == 4)
                {
                    string contentStr = TaskUtil.TaskShortDescript(_info.taskId, _info);
                    _contentText.text = contentStr;
                }
            }
        }
    }

    void EquipGridUpdate(object obj)
    {
        if (this.bxm != null && this._contentText != null)
        {
            if (_info != null)
            {
                // Only tasks whose deployItemInfo has type 153 rebuild their description when
                // equipment grids change.
                if (_info.deployItemInfo != null && _info.deployItemInfo.type == 153)
                {
                    string contentStr = TaskUtil.TaskShortDescript(_info.taskId, _info);
                    _contentText.text = contentStr;
                }
            }
        }
    }

    public override void Selected(bool value)
    {
        base.Selected(value);
        if (_effectGo != null)
            _effectGo.SetActive(value);
    }

    //每日任务数据更新
    private void UpdateDailyRingCount(object data)
    {
        // Refreshes title and description when the ring count changes.
        if (this._titleText != null)
        {
            if (_info != null)
            {
                // Tasks matched by IsValentDayTask keep their text here, since DoShipTimeCount and
                // UpdateView write it with a name and remaining time.
                if (TaskConst.IsValentDayTask(_info.taskId))
                {
                    return;
                }

                _titleText.text = TaskUtil.TaskTitle(_info.taskId, 0, 0);
                string contentStr = TaskUtil.TaskShortDescript(_info.taskId, _info);

                // Kill-count tasks need their description colorized, so the plain text computed
                // above is discarded and UpdateAttMonsterChange writes it instead.
                if (TaskConst.IsKillMulCountTask(_info.taskId))
                {
                    UpdateAttMonsterChange(_info);
                    return;
                }

                _contentText.text = contentStr;
            }
        }
    }

    /// <summary>
    /// Colors each of the eight slots of a kill-count description: row k of config 98004's
    /// ConstList is marked when its second value appears in the task model's mayDayTaskInfo, and
    /// slot k then gets a green tag, otherwise the default tag.
    /// </summary>
    private void UpdateAttMonsterChange(object data)
    {
        if (this._titleText != null)
        {
            if (_info != null)
            {
                if (TaskConst.IsKillMulCountTask(_info.taskId))
                {
                    List<int> mayDayTaskInfo = ModelManager.Get<TaskModel>().mayDayTaskInfo;

                    List<int> canCompleteIndex = new List<int>();

                    ConfigConstconfig constCfg = ConfigManager.GetConfig<ConfigConstconfig>(98004);
                    // Without the config entry no index is marked and all eight slots get the
                    // default color.
                    if (constCfg != null)
                    {
                        var dataList = RecyclePoolControl.GetCacheList<List<List<int>>>(constCfg.ConstList);

                        int k = 0;
                        // k counts rows in config order, so a row's position picks its color slot;
                        // rows past the eighth have no matching slot.
                        foreach (var item in dataList)
                        {
                            if (mayDayTaskInfo.Contains(item[1]))
                            {
                                canCompleteIndex.Add(k);
                            }

                            k++;
                        }
                    }

                    // Example: if rows 0 and 3 match, colorsbx[0] and colorsbx[3] become
                    // "<color=#00ff00>" and the other six "<color=#caf3ff>".
                    string colorStr = "<color={0}>";
                    for (int i = 0; i < colorsbx.Length; i++)
                    {
                        if (canCompleteIndex.Contains(i))
                        {
                            colorsbx[i] = string.Format(colorStr, "#00ff00");
                        }
                        else
                        {
                            colorsbx[i] = string.Format(colorStr, "#caf3ff");
                        }
                    }

                    _titleText.text = TaskUtil.TaskTitle(_info.taskId, 0, 0);

                    // The description acts as a format string; extra arguments are ignored by
                    // string.Format, but a placeholder above {7} would throw a FormatException.
                    string contentStr = string.Format(TaskUtil.TaskShortDescript(_info.taskId, _info), colorsbx[0], colorsbx[1], colorsbx[2], colorsbx[3], colorsbx[4], colorsbx[5], colorsbx[6], colorsbx[7]);

                    _contentText.text = contentStr;
                }
            }
        }
    }

    public TaskItemInfo Info
    {
        get { return _info; }
        // Each assignment subscribes UpdateProgress to the new task's TaskUpdate event, then
        // rebuilds timer and icon state before redrawing.
        set
        {
            _info = value;
            _info.evt.RegistEvent(InsideEventType.TaskUpdate, UpdateProgress);

            // A nonzero LimitTime makes this a time-limited task with a once-per-second countdown
            // and a reward icon.
            if (_info.taskTemplate.LimitTime != 0)
            {
                if (_timer == null)
                {
                    _timer = new Timer();
                    // The callback reads _info on each tick, so a timer built for one task follows
                    // whichever task is bound later.
                    _timer.Set(1f, (i) =>
                    {
                        int serverTime = Util.GetServerTime();
                        // Remaining seconds = accept time + limit − server time; for example
                        // accept 1000, limit 600, server time 1300 gives 300, shown as 5 minutes 0
                        // seconds in the {0}:{1} pattern.
                        int cutTime = _info.acceptTaskInfo.accept_time + _info.taskTemplate.LimitTime - serverTime;
                        if (cutTime > 0)
                        {
                            _txtLimLv.text = Util.FormatTime(cutTime,
                            TimeFormatType.Min_Sec, "{0}:{1}");
                        }
                        else
                        {
                            _timer.Stop();
                            // 超时放弃
                            _taskModel.RequestGiveupTask(_info.taskId);
                        }
                    });
                }

                // Built once from _itemCellGo, attached to this row and placed at a fixed offset;
                // later tasks reuse it.
                if (_iconHelper == null)
                {
                    _iconHelper = new IconHelper(_itemCellGo, true);
                    RectTransform rectTrans = _iconHelper.GameObject.transform as RectTransform;
                    rectTrans.SetParent(bxm.transform);
                    rectTrans.anchoredPosition = new Vector2(317, -37);
                }
                // The item id comes from the second value of the first reward row, which therefore
                // must exist.
                int itemId = _info.rewards[0][1];
                ConfigItemBase itemBase = ConfigManager.GetConfig<ConfigItemBase>(itemId);
                // The click shows the tip for the itemBase captured at binding time.
                _iconHelper.SetClickEvent((go) =>
                {
                    UIManager.Instance.GetWndIntance<WndTemplateItemTip>()
                    .Show(itemBase, ItemMenuType.None, TipCloseOptions.Out);
                });
                _iconHelper.SetVisible(true);
                _iconHelper.SetQuality(itemBase.Quality);
                _iconHelper.SetIcon(itemBase.Folder, itemBase.Icon, false);
            }
            else
            {
                // For tasks without a limit the timer is stopped and the reward icon hidden, but
                // both are kept for reuse.
                if (_timer != null)
                {
                    _timer.Stop();
                }
                if (_iconHelper != null)
                {
                    _iconHelper.SetVisible(false);
                }
            }

            UpdateView();
        }
    }
    /// <summary>
    /// Reports 0 until the collider exists; otherwise it is the SetHeight result plus its 1-unit
    /// margin.
    /// </summary>
    public float Height
    {
        get
        {

            if (_boxCollider != null)
            {
                return _boxCollider.size.y;
            }

            return 0f;
        }
    }

    void StopCount()
    {
        if (_timerId != 0)
        {
            TimerManager.UnRegist(_timerId);
            _timerId = 0;
        }
    }

    /// <summary>
    /// Starts the utc countdown at _info.utc seconds, ticking every refreshTime seconds; a zero or
    /// negative utc only cancels any previous countdown.
    /// </summary>
    void ShipTimeCount(int refreshTime = 1)
    {
        StopCount();
        if (_info.utc != 0)
        {
            int itmp = _info.utc;
            if (itmp <= 0)
            {
                return;
            }
            _countTime = itmp;
            _refreshTime = refreshTime;
            // Any earlier registration was removed by StopCount above, so at most one countdown
            // runs per row.
            _timerId = TimerManager.Regist(refreshTime, DoShipTimeCount, _countTime);
        }
    }

    /// <summary>
    /// Each tick subtracts the interval and rewrites the description for the task kind; for example
    /// utc 125 with a 60-second interval gives 65, then 5, then -55, and that third tick stops the
    /// countdown.
    /// </summary>
    void DoShipTimeCount(int id)
    {
        // If the text is gone the registration is cancelled instead of formatting into a missing
        // component.
        if (this._contentText == null)
        {
            StopCount();
            return;
        }
        _countTime -= _refreshTime;
        if (TaskConst.IsThreeRewardTask(_info.taskId))
        {
            _contentText.text = string.Format(_info.taskTemplate.ShortDescript, Util.FormatTime(_countTime,
     TimeFormatType.Min, LanguageManager.GetWord(1001417)));

        }
        else if (TaskConst.IsValentDayTask(_info.taskId))
        {
            string name = "";
            // The name is the second string parameter when present, otherwise empty.
            if (_info.strParamList.Count >= 2)
            {
                name = _info.strParamList[1];
            }
            _contentText.text = string.Format(_info.taskTemplate.ShortDescript, name, Util.FormatTime(_countTime,
             TimeFormatType.Min, LanguageManager.GetWord(1001417)));
        }
        else if (TaskConst.IsKillMulCountTask(_info.taskId))
        {
            UpdateAttMonsterChange(_info);
        }

        else if (TaskConst.IsShipTask(_info.taskId))
        {
            bool isCanCommit = false;
            if (_info.strParamList.Count >= 1)
            {
                // A first string parameter of "1" marks the task as ready to commit.
                isCanCommit = _info.strParamList[0] == "1";
            }
            // Clamped so the shown time never goes negative and the ready-to-commit word can
            // appear at exactly zero.
            if (_countTime < 0)
            {
                _countTime = 0;
            }
            _contentText.text = string.Format(_info.taskTemplate.ShortDescript,
                 (isCanCommit && _countTime == 0) ? LanguageManager.GetWord(1001418) : Util.FormatTime(_countTime,
              TimeFormatType.Hour_Min_Sec, LanguageManager.GetWord(1001419)));
            // Once ready to commit the countdown stops after this write, so the text stays put.
            if (isCanCommit)
            {
                StopCount();
            }

        }
        else
        {
            _contentText.text = string.Format(_info.taskTemplate.ShortDescript, Util.FormatTime(_countTime,
                 TimeFormatType.Hour_Min_Sec, LanguageManager.GetWord(1001420)));
        }


        // At zero, week-link tasks go back to their plain description and ask the list to
        // relayout, since the text height may change; every task then stops counting.
        if (_countTime <= 0)
        {
            if (TaskConst.IsWeekTaskLink(_info.taskId))
            {
                _contentText.text = TaskUtil.TaskShortDescript(_info.taskId, _info);
                //抛出任务刷新信号
                NeedReposition();
            }
            StopCount();
        }
    }

    /// <summary>
    /// Cancels any running utc countdown, writes the default title and description, lets ship,
    /// three-reward, kill-count and IsValentDayTask tasks replace the text and start countdowns,
    /// then resizes the row and refreshes icons and the button.
    /// </summary>
    void UpdateView()
    {
        StopCount();
        if (_info == null && _info.taskTemplate == null)
        {
            return;
        }

        // If any cached child reference is missing the redraw stops before any text is written.
        if (_specialGo == null || _titleText == null || _contentText == null || _specialSubTitle == null || _specialTitle == null || _specialPerText == null || _specialBar == null || _specialIcon == null)
        {
            return;
        }

        _specialGo.SetActive(false);

        _titleText.text = TaskUtil.TaskTitle(_info.taskId, 0, 0);
        _contentText.text = TaskUtil.TaskShortDescript(_info.taskId, _info);
        if (TaskConst.IsShipTask(_info.taskId))
        {
            int itmp = _info.utc;
            // A negative utc shows as zero for the first display; ShipTimeCount will not start
            // counting in that case.
            if (itmp < 0)
            {
                itmp = 0;
            }
            bool isCanCommit = false;
            if (_info.strParamList.Count >= 1)
            {
                isCanCommit = _info.strParamList[0] == "1";
            }
            _contentText.text = string.Format(_info.taskTemplate.ShortDescript,
                 (isCanCommit && itmp == 0) ? LanguageManager.GetWord(1001418) : Util.FormatTime(itmp,
              TimeFormatType.Hour_Min_Sec, LanguageManager.GetWord(1001419)));
            // Ship tasks count down every second in hours, minutes and seconds.
            ShipTimeCount();
        }
        else if (TaskConst.IsThreeRewardTask(_info.taskId))
        {
            int itm = _info.utc;
            _contentText.text = string.Format(_info.taskTemplate.ShortDescript, Util.FormatTime(itm,
         TimeFormatType.Min, LanguageManager.GetWord(1001417)));
            // Three-reward tasks show minutes only, so they refresh every 60 seconds.
            ShipTimeCount(60);
        }
        else if (TaskConst.IsKillMulCountTask(_info.taskId))
        {
            UpdateAttMonsterChange(_info);
        }
        else if (TaskConst.IsValentDayTask(_info.taskId))
        {
            // Without a positive utc these tasks keep the plain description set above and start no
            // countdown.
            if (_info.utc > 0)
            {
                string name = "";
                if (_info.strParamList.Count >= 2)
                {
                    name = _info.strParamList[1];
                }
                _contentText.text = string.Format(_info.taskTemplate.ShortDescript, name, Util.FormatTime(_info.utc,
                 TimeFormatType.Min, LanguageManager.GetWord(1001417)));
                ShipTimeCount(60);
            }
        }

        // Height is measured after all text is written because it uses the texts' preferred
        // heights.
        SetHeight();

        UpdateTypeIconView();

        UpdateFlyShoesActive();

        if (_info.taskTemplate.LimitTime == 0)
        {
            if (_iconHelper != null)
            {
                _iconHelper.SetVisible(false);
            }
        }
        else
        {
            if (_iconHelper != null)
            {
                _iconHelper.SetVisible(true);
            }
        }
    }

    /// <summary>
    /// Shows the fight icon for copy tasks, picks the reward shown next to the row, then sets the
    /// state image by finish state, TaskState and time limit.
    /// </summary>
    void UpdateTypeIconView()
    {
        _imgFightIcon.gameObject.SetActive(_info.IsCopyTask);
        bool isContainReward = false;
        // RewardShow rows are read as career, sex, template id; a single row applies to everyone.
        List<List<int>> rewardShow = StringUtil.FormatStr2Int2D(_info.taskTemplate.RewardShow, null, ',');
        if (rewardShow != null && rewardShow.Count > 0)
        {
            if (rewardShow.Count == 1)
            {
                _rewardItemCell.templateId = rewardShow[0][2];
            }
            else
            {
                int career = RoleControl.SelfData.SyncData.career;
                int sex = RoleControl.SelfData.SyncData.sex;
                // With several rows the last row matching career and sex wins, e.g. rows [1,1,A]
                // and [2,1,B] with career 2 and sex 1 pick B; with no match the previous
                // templateId stays.
                for (int i = 0; i < rewardShow.Count; i++)
                {
                    if (rewardShow[i][0] == career && rewardShow[i][1] == sex)
                    {
                        _rewardItemCell.templateId = rewardShow[i][2];
                    }
                }
            }

            isContainReward = true;
        }
        // Finished tasks show the done sprite and hide the reward and countdown.
        if (_info.IsFinish)
        {
            _imgState.enabled = false;
            _imgTaskState.gameObject.SetActive(true);
            _txtLimLv.gameObject.SetActive(false);
            UGUITools.SetSprite(_imgTaskState, ResourceManager.GetAsset("ui/task", "Task_done") as Sprite);
            _rewardItemCell.listener.enabled = false;
            Util.SetActiveExt(_rewardItemCell.go, false);
        }
        else
        {
            // With TaskState 1 the reward shows if one exists and no state sprite is shown.
            if (_info.TaskState == 1)
            {
                _rewardItemCell.listener.enabled = isContainReward;
                Util.SetActiveExt(_rewardItemCell.go, isContainReward);
                _imgTaskState.gameObject.SetActive(false);
                _txtLimLv.gameObject.SetActive(false);
            }
            else if (_info.taskTemplate.LimitTime == 0)
            {
                _rewardItemCell.listener.enabled = isContainReward;
                Util.SetActiveExt(_rewardItemCell.go, isContainReward);
                // Without a time limit the go sprite appears only when there is no reward to show.
                _imgTaskState.gameObject.SetActive(!isContainReward);
                _imgState.enabled = false;
                _txtLimLv.gameObject.SetActive(false);
                UGUITools.SetSprite(_imgTaskState, ResourceManager.GetAsset("ui/task", "Task_go") as Sprite);
            }
            else
            {
                _imgState.enabled = true;
                _imgTaskState.gameObject.SetActive(false);
                _txtLimLv.gameObject.SetActive(true);
                // This branch is reached only when LimitTime is nonzero, which is when the Info
                // setter created _timer.
                _timer.Start();
                Util.SetActiveExt(_rewardItemCell.go, false);
            }
        }
        // Resized after a sprite change so the image matches the new sprite.
        _imgTaskState.SetNativeSize();
    }

    void UpdateFlyShoesActive()
    {
        if (_xiaoFeiXieGo != null)
        {
            // The button shows only when the template's Flyshoes is 1 and the task is unfinished.
            bool isActive = _info.taskTemplate.Flyshoes == 1 && !_info.IsFinish;
            _xiaoFeiXieGo.SetActive(isActive);
        }
    }

    /// <summary>
    /// Sizes both texts to their preferred height, then sets row height = title + content + 15; the
    /// highlight is 6 wider and 5 taller than the background.
    /// </summary>
    void SetHeight()
    {
        float offset = 0;

        UIUtil.SetHeight(_titleText.rectTransform, _titleText.preferredHeight);
        UIUtil.SetHeight(_contentText.rectTransform, _contentText.preferredHeight);
        // For example title 30 and content 50 give 95 for the background, 100 for the highlight
        // and 96 for collider and itemHeight.
        _height = _contentText.preferredHeight + 
		_titleText.preferredHeight + 15f + offset;
        _bg.rectTransform.sizeDelta = new Vector2(_bg.rectTransform.rect.width, 
		_height + offset);

        _highLight.rectTransform.sizeDelta = new Vector2(
            _bg.rectTransform.rect.width + 6, _height + 5 + offset);

        //增加偏差
        float tmpOffset = 1f;
        float tmpHeight = _height + offset + tmpOffset;

        _boxCollider.size = new Vector3(
            _bg.rectTransform.rect.width,
            tmpHeight);

        _itemHeight = tmpHeight;
    }

    public float itemHeight
    {
        get { return _itemHeight; }
    }

    /// <summary>
    /// Called through the task's TaskUpdate event: rewrites the description, relayouts the row and
    /// list, then refreshes the state icons.
    /// </summary>
    private void UpdateProgress(object data)
    {
        if (_contentText == null || _imgFightIcon == null || _info == null)
        {
            return;
        }
        string contentStr = TaskUtil.TaskShortDescript(_info.taskId, _info);
        if (TaskConst.IsKillMulCountTask(_info.taskId))
        {
            UpdateAttMonsterChange(_info);
        }
        else
        {
            _contentText.text = contentStr;
        }

        NeedReposition();
        UpdateTypeIconView();
    }

    /// <summary>
    /// Resizes first so the broadcast reposition sees this row's new height.
    /// </summary>
    void NeedReposition()
    {
        SetHeight();
        EventManager.Send(EventEnum.FollowTaskItemViewReposition);
    }

    /// <summary>
    /// Replaces any previous effect with a new model on the raw image object; scale, orthographic
    /// size and raycast settings apply only in the creation callback, once modelGo exists.
    /// </summary>
    public void AddEffect()
    {
        string path = "sfx/prefabs/ui_renwuzhuizong";
        DisposeUIModel();
        _uiEffectComModel = UGUITools.AddMissingComponent<UIComModel>(_ragImgGo);
        _uiEffectComModel.SetParam(270, 76, new Vector3(0f, 0f, 0f));
        _uiEffectComModel.CreateModel(path, 15, false, 0.06f, false, () =>
        {
            _uiEffectComModel.modelGo.transform.localScale = new Vector3(0.09f, 0.05f, 0.09f);

            _uiEffectComModel.SetOrthographicSize(3f);
            _uiEffectComModel.SetRaycastTarget(false);

        }, 0, 1.5f, UIComModel.AnimationType.OnlyShow);
    }

    /// <summary>
    /// Moves the guide image under this row at a fixed spot and loops it along x toward 280 and
    /// back every 0.6 seconds.
    /// </summary>
    public void AddTaskGuide(Image img)
    {
        if (img == null || img.gameObject == null)
        {
            return;
        }

        img.gameObject.SetActive(true);
        img.rectTransform.SetParent(_t, false);
        img.rectTransform.anchoredPosition = new Vector2(173, 3);

        float x = 280;
        TweenPositionX TweenPosition = TweenPositionX.Begin(img.gameObject, 0.6f, x);
        TweenPosition.method = Tweener.Method.Linear;
        TweenPosition.style = Tweener.Style.PingPong;
        // Restarting from the beginning makes a guide reused from another row start its loop from
        // the new position.
        TweenPosition.ResetToBeginning();
    }

    public void HideEffect()
    {
        DisposeUIModel();
    }

    /// <summary>
    /// Releases the special icon, the limit timer and the reward cell.
    /// </summary>
    public void Dispose()
    {
        if (_specialIcon != null)
        {
            _specialIcon.Dispose();
        }
        if (_timer != null)
        {
            _timer.Dispose();
        }
        _rewardItemCell.Dispose();
    }
}
