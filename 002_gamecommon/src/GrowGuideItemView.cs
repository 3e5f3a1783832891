/*
 * Binds one growth-guide entry to a list row prefab. It finds the row's child widgets by path,
 * fills them from the entry's config and state, and wires two buttons. The action button either
 * runs the configured operation and hides the guide window, or requests the task's reward,
 * depending on finish state. The checkbox toggles whether the task is tracked in the task list.
 * Setting Info subscribes to the entry's GrowGuideUpdate so that progress and the button refresh
 * live, and a global submit-finish listener greys the row once the reward is granted.
 */
using UnityEngine;
using UnityEngine.UI;

public class GrowGuideItemView :BaseItemView
{
    private GameObject _go;

    private Image _icon;

    private Text _titleText;

    private Text _limitText;

    private Text _contentText;

    private Text _awardText;

    private Image _awardTypeImg;

    private Image _gouImg;

    private GameObject _btnGo;

    private Image _finishTaskBtnImg;

    private Image _finishTaskImg;

    private Text _btnText;

    private GameObject _selectedGo;

    /// <summary>
    /// Mirrors the checkbox and is recomputed from isInTaskList on every UpdateView.
    /// </summary>
    private GrowGuideState _state;

    /// <summary>
    /// Derived from Info.Finish in UpdateGrowGuide, and decides which action the button performs.
    /// </summary>
    private GrowGuidFinishState _finishState;

    private GrowGuideItemInfo _info;

    public GrowGuideItemView(GameObject go)
        : base( go,null)
    { 
        // Must run before InitEvent, which reads _btnGo and _selectedGo found here.
        InitView();
        InitEvent();
    }

    protected override void InitView()
    {
        base.InitView();
        // The paths are relative to the row root and must match the prefab hierarchy.
        _icon = GetComponent<Image>("icon");
        _titleText = GetComponent<Text>("title");
        _limitText = GetComponent<Text>("limText");
        _contentText = GetComponent<Text>("content");
        _awardText = GetComponent<Text>("awardCountText");
        _awardTypeImg = GetComponent<Image>("awardIcon");
        _gouImg = GetComponent<Image>("selected/gou");
        _finishTaskBtnImg = GetComponent<Image>("btn/hightLight");
        _btnText = GetComponent<Text>("btn/Text");
        _finishTaskImg = GetComponent<Image>("finishImg");

        _btnGo = GetGameObject("btn");
        _selectedGo = GetGameObject("selected");
    }

    private void InitEvent()
    {
        UIButton.Get(_btnGo)._onClick = BtnClikHandler;
        UIButton.Get(_selectedGo)._onClick = SelectedClickHandler;
        EventManager.Regist(EventEnum.OnTaskSubmitFinish, GrowGuideTaskFinishHandler);
    }

    private void BtnClikHandler(GameObject go)
    {
        // Both actions are refused while the role is on a cross server, and UpdateView also draws
        // the button grey in that state.
        if (RoleControl.SelfData != null && RoleControl.SelfData.isInCrossServer)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(109001));
            return;
        }
        if (_finishState == GrowGuidFinishState.NotFinish)
        {
            // Runs the configured operation, then hides the guide window.
            GotoDoSomethingUtil.ToDo(_info.growGuideConfig.operation);
            UIManager.Instance.HideWnd<WndGuideII>();
        }
        else
        {
            // 领奖
            ModelManager.Get<TaskModel>().RequestFinishTask(_info.taskItemInfo.taskId, 0);
        }
    }

    private void SelectedClickHandler(GameObject go)
    {
        // Writes the flag onto the shared entry as well as the task model, so the choice persists
        // when this row is rebound to another entry.
        if (_state == GrowGuideState.NotSelected)
        {
            _state = GrowGuideState.Selected;
            _gouImg.gameObject.SetActive(true);
            _info.isInTaskList = true;
            ModelManager.Get<TaskModel>().taskItemInfoList.AddTaskById(_info.taskItemInfo.taskId);
        }
        else
        {
            _state = GrowGuideState.NotSelected;
            _gouImg.gameObject.SetActive(false);
            _info.isInTaskList = false;
            ModelManager.Get<TaskModel>().taskItemInfoList.RemoveTask(_info.taskItemInfo.taskId);
        }
    }

    private void UpdateView()
    {
        UGUITools.SetSprite(_icon, ResourceManager.GetAsset("ui/guideii", _info.growGuideConfig.icon) as Sprite);
        _titleText.text = _info.growGuideConfig.title;
        _limitText.text = _info.growGuideConfig.limit;
        _contentText.text = _info.Content;
        _awardText.text = _info.growGuideConfig.award;

        // Rebuilt from the entry on each binding, because a recycled row may now show a different
        // entry.
        _state = _info.isInTaskList ? GrowGuideState.Selected : GrowGuideState.NotSelected;
        _gouImg.gameObject.SetActive(_info.isInTaskList);

        UIButton.Get(_btnGo).enable = true;
        UIButton.Get(_selectedGo).enable = true;

        // Clears grey first, so a row that last showed a claimed entry does not stay grey.
        UGUITools.SetGray(gameObject, false);
        if (RoleControl.SelfData != null && RoleControl.SelfData.isInCrossServer)
        {
            UGUITools.SetGray(_btnGo, true);
        }
        else
        {
            UGUITools.SetGray(_btnGo, false);
        }
        // A claimed entry disables both buttons and greys the whole row, on top of the
        // cross-server handling above.
        if (_info.isGetAward)
        {
            UIButton.Get(_btnGo).enable = false;
            UIButton.Get(_selectedGo).enable = false;
            UGUITools.SetGray(gameObject, true);
        }
    }

    public GrowGuideItemInfo Info
    {
        get
        {
            return _info;
        }
        set
        {
            _info = value;
            // This subscription lets the entry's SetTaskProgress refresh the row directly through
            // GrowGuideUpdate.
            _info.evt.RegistEvent(InsideEventType.GrowGuideUpdate, UpdateGrowGuide);
            // Runs before UpdateView, so _finishState and the button label are set first.
            UpdateGrowGuide(null);
            if (_info != null)
            {
                UpdateView();
            }
        }
    }

    private void UpdateGrowGuide(object data)
    {
        // Returns early while the widgets are not yet assigned.
        if (_contentText == null)
        {
            return;
        }
        if (Info.Finish)
        {
            _finishState = GrowGuidFinishState.Finish;
        }
        else
        {
            _finishState = GrowGuidFinishState.NotFinish;
        }
        UpdateActive();
        _contentText.text = _info.Content;
    }

    private void GrowGuideTaskFinishHandler(object data)
    {
        int id = (int)data;
        // The payload is a boxed int task id. Only the row bound to that task reacts, and it also
        // broadcasts OnGetGuideAward.
        if (Info !=null && Info.taskItemInfo != null && id == Info.taskItemInfo.taskId && gameObject!=null)
        {
            UIButton.Get(_btnGo).enable = false;
            UIButton.Get(_selectedGo).enable = false;
            UGUITools.SetGray(gameObject, true);
            EventManager.Send(EventEnum.OnGetGuideAward,null);
        }
    }

    private void UpdateActive()
    {
        if (_btnText == null || _finishTaskImg == null || _finishTaskBtnImg==null)
        {
            return;
        }
        // Unfinished entries hide both images and use one localized label. Finished entries show
        // both images and use the other label.
        if (_finishState == GrowGuidFinishState.NotFinish)
        {
            _btnText.text = LanguageManager.GetWord(1000940);
            _finishTaskImg.gameObject.SetActive(false);
            _finishTaskBtnImg.gameObject.SetActive(false);
        }
        else
        {
            _btnText.text = LanguageManager.GetWord(1000941);
            _finishTaskImg.gameObject.SetActive(true);
            _finishTaskBtnImg.gameObject.SetActive(true);
        }
    }
}
