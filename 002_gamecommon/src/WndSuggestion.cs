/*
 * Feedback window with two tabs, a submission form and a record panel for responses. InitUI wires
 * the close button and both tab toggles, shows the SuggestionPanel and hides the ResponsePanel.
 * OnShow restores the last tab through SetIndex. A successful-submission event switches the window
 * to the response tab, while the SuggestionPanel listens for the same event to clear its text.
 * SuggestionPanel keeps one selected feedback type, checks the input and sends it through the
 * SettingModel.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WndSuggestion : WndBase
{
    private List<Toggle> _tabBtnList = new List<Toggle>();

    private List<GameObject> _tabBtnGoList = new List<GameObject>();

    private Toggle _curToggle;

    private SuggestionPanel _suggestionPanel;

    private ResponsePanel _responsePanel;

    private int _curIndex;

    public override void Init()
    {
        base.Init();
    }

    protected override void InitUI()
    {
        base.InitUI();

        GameObject closeBtn = GetGameObject("CommonWnd/CommonCloseBtn");
        UIButton uiBtn = UIButton.Get(closeBtn);
        uiBtn._onClick = delegate(GameObject go)
        {
            IsVisible = false;
        };

        string[] path = new string[]
        {
            "tabBtns/btn1",
            "tabBtns/btn2"
        };
        for (int i = 0; i < path.Length; i++)
        {
            Toggle toggle = GetComponent<Toggle>(path[i]);
            GameObject go = toggle.gameObject;
            // Clicks are routed by GameObject, so TabBtnClickHandler finds the tab index in
            // _tabBtnGoList, whose order matches _tabBtnList.
            UIEventListener.Get(go)._onClick = TabBtnClickHandler;

            _tabBtnGoList.Add(go);
            _tabBtnList.Add(toggle);
        }

        // Tab 0 is the starting toggle and _curIndex starts at 0, so the first show opens the
        // submission form.
        _curToggle = _tabBtnList[0];

        GameObject suggestionPanelGo = GetGameObject("suggestionPanel");
        _suggestionPanel = new SuggestionPanel(suggestionPanelGo);
        _suggestionPanel.OnShow();

        GameObject responseGo = GetGameObject("suggestionRecordPanel");
        _responsePanel = new ResponsePanel(responseGo);
        _responsePanel.OnHide();
    }
    protected override void OnShow()
    {
        base.OnShow();
        SetIndex(_curIndex);
    }

    protected override void RegistEvents()
    {
        base.RegistEvents();
        EventManager.Regist(EventEnum.onCommitBugSuc, OnCommitBugSuc);
    }

    protected override void UnRegistAllEvent()
    {
        base.UnRegistAllEvent();
        EventManager.UnRegist(EventEnum.onCommitBugSuc, OnCommitBugSuc);
    }

    private void OnCommitBugSuc(object obj)
    {
        _suggestionPanel.OnHide();
        _responsePanel.OnShow();

        // The toggle moves to tab 1 here without updating _curIndex, so a later OnShow returns to
        // whichever tab _curIndex holds.
        _curToggle.isOn = false;
        _curToggle = _tabBtnList[1];
        _curToggle.isOn = true;
    }

    private void TabBtnClickHandler(GameObject go)
    {
        if (_curToggle != null)
        {
            // The old toggle is unchecked before the lookup; a GameObject not in the list leaves
            // it unchecked and the index unchanged.
            _curToggle.isOn = false;
        }

        int index = _tabBtnGoList.IndexOf(go);
        if (index != -1)
        {
            SetIndex(index);
        }
    }

    private void SetIndex(int index)
    {
        // Index 0 shows the form and 1 shows the responses. The toggle for the index is then
        // checked and the index remembered for the next show.
        if (index == 0)
        {
            _suggestionPanel.OnShow();
            _responsePanel.OnHide();
        }
        else if (index == 1)
        {
            _suggestionPanel.OnHide();
            _responsePanel.OnShow();
        }

        _curIndex = index;
        _curToggle = _tabBtnList[_curIndex];
        _curToggle.isOn = true;
    }

    protected override void OnHide()
    {
        base.OnHide();
    }
}

public class SuggestionPanel
{
    private GameObject _gameObject;

    private CheckBox _checkBoxGameBug;
    private CheckBox _checkBoxOptimizationAndSuggestion;
    private CheckBox _checkBoxQuestion;
    private CheckBox _checkBoxOther;

    private CheckBox _curSelectCheckBox;

    private InputField _inputField;

    private SettingModel _settingModel;

    public SuggestionPanel(GameObject gameObject)
    {
        _settingModel = ModelManager.Get <SettingModel>();
        _gameObject = gameObject;
        InitView();
    }

    private void InitView()
    {
        GameObject checkBox1 = GetGameObject("typeGrid/gameBug/checkBox1");
        // obj holds the type code sent with the complaint for each box; all four boxes share one
        // callback that tracks the current selection.
        _checkBoxGameBug = new CheckBox(checkBox1, false, false) {onValueChangeCallback = CheckBoxValueChange, obj = 11};

        GameObject checkBox2 = GetGameObject("typeGrid/optimizationAndSuggestion/checkBox1");
        _checkBoxOptimizationAndSuggestion = new CheckBox(checkBox2, false, false) {onValueChangeCallback = CheckBoxValueChange, obj = 13};

        GameObject checkBox3 = GetGameObject("typeGrid/question/checkBox1");
        _checkBoxQuestion = new CheckBox(checkBox3, false, false) {onValueChangeCallback = CheckBoxValueChange, obj = 15};


        GameObject checkBox4 = GetGameObject("typeGrid/other/checkBox1");
        _checkBoxOther = new CheckBox(checkBox4, false, false) {onValueChangeCallback = CheckBoxValueChange, obj = 10};

        _inputField = GetComponent<InputField>("inputField");
        // Multi-line mode makes Enter insert a newline in the text.
        _inputField.lineType = InputField.LineType.MultiLineNewline;
        _inputField.onValueChanged.AddListener(InputValueChanged);

        GameObject commitBtn = GetGameObject("commitBtn");
        UIButton uiBtn = UIButton.Get(commitBtn);
        uiBtn._onClick = CommitBtnClickHandler;
    }

    public void OnShow()
    {
        _gameObject.SetActive(true);
        // The success listener is registered only while the panel is shown, so a hidden form is
        // not cleared by a success event.
        EventManager.Regist(EventEnum.onCommitBugSuc, OnCommitBugSuc);
    }

    public void OnHide()
    {
        _gameObject.SetActive(false);
        EventManager.UnRegist(EventEnum.onCommitBugSuc, OnCommitBugSuc);
    }

    private void OnCommitBugSuc(object obj)
    {
        if (_inputField != null)
        {
            _inputField.text = "";
        }
    }

    private void CheckBoxValueChange(bool value, CheckBox checkBox)
    {
        // The previous selection is cleared and the box that raised the change becomes current
        // whatever the new value is, so its obj is what CommitBtnClickHandler sends.
        if (_curSelectCheckBox != null)
        {
            _curSelectCheckBox.SetSelect(false);
        }
        _curSelectCheckBox = checkBox;
    }
    
    /// <summary>
    /// Checks run in order: cross-server state, a chosen type, the CommitBug cooldown, then
    /// non-empty text. The first failure shows its tip and returns before any request is sent.
    /// </summary>
    private void CommitBtnClickHandler(GameObject go)
    {
        //自己在跨服时无法提交
        if (RoleControl.MainRole.RoleBaseData.isInCrossServer)
        {
            QuickTips.ShowErrorMsg(1070006);//您正处于跨服状态无法提交bug
            return;
        }
        if (_curSelectCheckBox == null)
        {
            QuickTips.ShowErrorMsg(1070004);//您还没有选择类型
            return;
        }

        int isInCd = OptionCDManager.CheckOptionIsInCd(OptionCDType.CommitBug);

        if (isInCd > 0)
        {
            QuickTips.ShowErrorMsg(1070002);//反馈内容答复完成后才可再次反馈哦！
            return;
        }

        int type = (int)_curSelectCheckBox.obj;
        string content = _inputField.text;

        // An empty submission also removes the CommitBug cooldown entry before returning.
        if (string.IsNullOrEmpty(content))
        {
            QuickTips.ShowMsg("内容不能为空");
            OptionCDManager.RemoveCD(OptionCDType.CommitBug);
            return;
        }

        _settingModel.RequestMsgGmComplaints(type, content);
    }

    private void InputValueChanged(string value)
    {
        // At 100 or more characters only a tip is shown; the text is not trimmed here.
        if (value.Length >= 100)
        {
            QuickTips.ShowErrorMsg(1070001);//最多输入100个字符

        }
    }
     
    /// <summary>
    /// Paths are resolved from the panel's own root object, not the window's.
    /// </summary>
    private T GetComponent<T>(string path) where T : Component
    {
        return UGUITools.GetComponent<T>(_gameObject, path);
    }

    private GameObject GetGameObject(string path)
    {
        return UGUITools.Find(_gameObject, path);
    }
}
