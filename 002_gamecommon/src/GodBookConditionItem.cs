/*
 * Shows one unlock condition of a holy book as a row: condition text, an optional tip, up to three
 * attribute bonuses and a state marker or action button. SetData takes a ConfigHolybookinfo row,
 * finds its task in TaskModel's current task list, fills the texts and then calls UpdateState.
 * UpdateState picks one of three displays: the got badge, the unreached marker, or the button in
 * one of two styles. The button either submits the finished task or jumps to the task's default
 * operation, depending on the task state read when SetData last ran.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.UI;

public class GodBookConditionItem : BaseItemView
{
    /// <summary>
    /// The constructor runs InitView, so the widgets and the button listener exist before any
    /// SetData call.
    /// </summary>
    public GodBookConditionItem(GameObject go) : base(go, null)
    {
        InitView();
    }

    private Text _textCondition;
    private Text _textTip;
    private Button _btnHandle;
    private Text _textHandle;
    private GameObject _goGot;
    private GameObject _goUnReach;

    private ConfigHolybookinfo _curData;
    private TaskItemInfo _taskInfo;

    private List<Text> _listTexts = new List<Text>();

    protected override void InitView()
    {
        base.InitView();

        _textCondition = this.GetComponent<Text>("TextCondition");
        _textTip = this.GetComponent<Text>("TextDesc");
        _goGot = GetGameObject("imgGot");
        _goUnReach = GetGameObject("imgUnReach");

        _btnHandle = this.GetComponent<Button>("button");
        _btnHandle.onClick.AddListener(OnClickHandle);
        _textHandle = this.GetComponent<Text>("button/Text");

        // Exactly three attribute slots; the loop in SetData also runs three times, so the indexes
        // always match.
        for (int i = 0; i < 3; i++)
        {
            _listTexts.Add(this.GetComponent<Text>("GoAttrList/TextAttrValue" + i));
        }
    }

    /// <summary>
    /// Does nothing without task info. A task in the CAN_COMPLETE state is submitted to the server;
    /// in any other state the player is sent to the task template's default operation.
    /// </summary>
    private void OnClickHandle()
    {
        if (_taskInfo == null) return;
        if (_taskInfo.TaskState == TaskItemInfo.CAN_COMPLETE)
        {
            ModelManager.Get<TaskModel>().RequestFinishTask(_taskInfo.taskId, 0);
        }
        else
        {
            GotoDoSomethingUtil.ToDo(_taskInfo.taskTemplate.defaultOprate);
        }
    }

    public void SetData(ConfigHolybookinfo data)
    {
        _curData = data;

        // A task absent from TaskModel's task list leaves _taskInfo null, which UpdateState shows
        // as unreached and which makes the button click do nothing.
        if (ModelManager.Get<TaskModel>().taskItemInfoList.tasks.ContainsKey(_curData.TaskId))
        {
            _taskInfo = ModelManager.Get<TaskModel>().taskItemInfoList.tasks[_curData.TaskId];
        }
        else
        {
            _taskInfo = null;
        }

        _textCondition.text = TaskUtil.TaskShortDescript(_curData.TaskId, _taskInfo);


        if (string.IsNullOrEmpty(_curData.Desc))
        {
            _textTip.text = "";
        }
        else
        {
            _textTip.text = _curData.Desc;
        }
        // Each AttributeList entry is a pair of attribute id and value, e.g. [5, 200] shows the
        // name for id 5 followed by the formatted value 200. Slots past the list's length are
        // blanked, so a row reused for shorter data shows no stale text.
        for (int i = 0; i < 3; i++)
        {
            if (_curData.AttributeList.Count > i)
            {
                _listTexts[i].text = AttriUtil.GetAttriNameById(_curData.AttributeList[i][0]) 
                    + AttriUtil.GetAttriValue(_curData.AttributeList[i][0], _curData.AttributeList[i][1]);
            }
            else
            {
                _listTexts[i].text = "";    
            }
        }

        UpdateState();
    }

    /// <summary>
    /// The order of checks matters: TaskModel's finished record wins first, so a submitted task
    /// shows as got even when it is no longer in the task list. Only after that does a missing task
    /// mean unreached.
    /// </summary>
    private void UpdateState()
    {
        if (ModelManager.Get<TaskModel>().IsFinishTask(_curData.TaskId))
        {
            _btnHandle.gameObject.SetActive(false);
            _goGot.SetActive(true);
            _goUnReach.SetActive(false);
        }
        else
        {
            if (_taskInfo == null)
            {
                _btnHandle.gameObject.SetActive(false);
                _goGot.SetActive(false);
                _goUnReach.SetActive(true);
            }
            else
            {
                if (_taskInfo.TaskState == TaskItemInfo.CAN_COMPLETE)
                {
                    _btnHandle.gameObject.SetActive(true);
                    _btnHandle.image.SetImageSprite("ui/common", "button-1");
                    _goGot.SetActive(false);
                    _goUnReach.SetActive(false);
                    _textHandle.text = LanguageManager.GetWord(1000077);

                }
                else
                {
                    // A task that is done but not CAN_COMPLETE also shows the got badge, with the
                    // button hidden.
                    if (_taskInfo.IsFinish)
                    {
                        _btnHandle.gameObject.SetActive(false);
                        _goGot.SetActive(true);
                        _goUnReach.SetActive(false);
                    }
                    else
                    {
                        _btnHandle.gameObject.SetActive(true);
                        _btnHandle.image.SetImageSprite("ui/common", "button-3");
                        _goGot.SetActive(false);
                        _goUnReach.SetActive(false);
                        _textHandle.text = LanguageManager.GetWord(1000076);
                    }
                }
            }
        }
    }

}
