/*
 * Runs a timed quiz window. Question info arrives through an event, and Refresh fills in the
 * content, a shuffled set of option views, a progress label and a countdown. Clicking an option
 * grays it and sends the answer through RestModel. The answer-result event then flags the chosen
 * option, and sometimes the option matching the other answer id. While shown, the window hides the
 * task-and-team panel and reopens it on hide, and it shows itself again when that panel is hidden
 * during the answer step.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Timers;
using game_common.net_msg;
using UnityEngine.Events;

public class WndDoubleRestAnswer : WndBase
{
    /// <summary>
    /// These are defaults that Init replaces with constant configs 60600 and 60601 when those
    /// exist; the int cast truncates ConstValue.
    /// </summary>
    int TOTAL_QUESTION_COUNT = 12;
    int PER_QUESTION_TIME = 60;
    GameObject _optionPrefab;
    Text _txtTitle;
    Text _txtType;
    Text _txtContent;
    Text _txtLefttime;
    Text _txtCount;
    Text _txtProgress;
    GridLayoutGroup _grid;
    /// <summary>
    /// A pool of option views, reused across questions; views beyond the current option count are
    /// hidden, not destroyed.
    /// </summary>
    private List<DoubleRestAnswerItemView> _options;
    Button _btnClose;
    UIButton _btnInfo;
    DoubleRestAnswerItemView _curSelectItemView;
    ConfigNoonpuzzle _cfgInfo;
    private int _leftTimerId = 0;
    private RestModel _restModel;
    private DoubleRestQuestionInfo _questionInfo;
    /// <summary>
    /// Set on the first option click and cleared by Refresh, so only one answer is sent per
    /// question.
    /// </summary>
    private bool _currentIsSelected = false;
    private WndTaskTeam _wndTaskTeam;
    bool _isSelfFirstAnswer;
    public override void Init()
    {
        base.Init();
        _options = new List<DoubleRestAnswerItemView>();
        _restModel = ModelManager.Get<RestModel>();
        _wndTaskTeam = ViewManager.Get<WndTaskTeam>();
        ConfigConstconfig cfg = ConfigManager.GetConfig<ConfigConstconfig>(60600);
        if (cfg != null)
        {
            TOTAL_QUESTION_COUNT = (int)cfg.ConstValue;
        }
        ConfigConstconfig cfgTime = ConfigManager.GetConfig<ConfigConstconfig>(60601);
        if (cfgTime != null)
        {
            PER_QUESTION_TIME = (int)cfgTime.ConstValue;
        }
        EventManager.Regist(EventEnum.OnDoubleRestQustionInfo, OnDoubleRestQustionInfo);
        EventManager.Regist(EventEnum.OnFirstRestAnswerResult, OnFirstRestAnswerResult);
        EventManager.Regist(EventEnum.OnAnswerResult, OnAnswerResult);
        EventManager.Regist(EventEnum.OnTaskTeamDisplayStateUpdate, OnTaskTeamDisplayStateUpdate);
    }

    protected override void InitUI()
    {
        base.InitUI();
        _txtTitle = this.GetComponent<Text>("title");
        _txtType = this.GetComponent<Text>("type");
        _txtContent = this.GetComponent<Text>("content");
        _grid = this.GetComponent<GridLayoutGroup>("grid");
        _optionPrefab = this.GetGameObject("option");
        _btnClose = this.GetComponent<Button>("CommonCloseBtn");
        _txtLefttime = this.GetComponent<Text>("lefttime");
        _txtCount = this.GetComponent<Text>("count");
        _txtCount.horizontalOverflow = HorizontalWrapMode.Overflow;
        _txtCount.supportRichText = true;
        _txtProgress = this.GetComponent<Text>("progress");
        _txtProgress.supportRichText = true;
        _txtProgress.horizontalOverflow = HorizontalWrapMode.Overflow;
        _btnInfo = UIButton.Get(GetGameObject("btninfo"));
        _btnClose.onClick.AddListener(OnClickClose);
        _btnInfo._onClick = OnBtnInfo;
    }

    protected override void OnShow()
    {
        base.OnShow();
        if(_wndTaskTeam.TaskTeamDisplayState == TaskTeamDisplayState.Display)
        {
            _wndTaskTeam.HideTaskAndTeamPanel();
        }
        // Refresh reads _questionInfo without a null check, so question info must have arrived
        // before the window is shown.
        Refresh();
    }

    void OnDoubleRestQustionInfo(object obj)
    {
        _questionInfo = obj as DoubleRestQuestionInfo;
        // A visible window redraws at once, and a hidden one is made visible; OnShow then calls
        // Refresh. A null or wrong-typed payload still overwrites _questionInfo but shows nothing.
        if(IsVisible && _questionInfo != null)
        {
            Refresh();
        }
        else
        {
            if(_questionInfo != null)
            {
                IsVisible = true;
            }
        }
    }

    void OnFirstRestAnswerResult(object obj)
    {
        _isSelfFirstAnswer = true;
    }

    void OnTaskTeamDisplayStateUpdate(object obj)
    {
        TaskTeamDisplayState state = (TaskTeamDisplayState)obj;
        // Reopens only when the panel has just been hidden, the model is resting and in the answer
        // step, the window is hidden, and a question is loaded.
        if(state == TaskTeamDisplayState.Hide &&  _restModel.IsInDoubleResting() && !IsVisible && _restModel.doubleRestState == DoubleRestState.AnswerQuestionStep
            && _questionInfo != null)
        {
            IsVisible = true;
        }
    }

    void OnAnswerResult(object obj)
    {
        MsgNoticeRestAnswerResult msg = obj as MsgNoticeRestAnswerResult;
        int i_index_id = msg.index_id;
        int i_is_right = msg.is_right;
        int i_answer_id_first = msg.answer_id_first;
        int i_answer_id_second = msg.answer_id_second;
        if (_curSelectItemView == null)
        {
            _isSelfFirstAnswer = false;
            return;
        }
        // Picks whichever answer id is not the selected option's index: with selected 2, first 2
        // and second 3 gives 3, and first 3 and second 2 also gives 3.
        int index = _curSelectItemView.index == i_answer_id_first ? i_answer_id_second : i_answer_id_first;
        _curSelectItemView.SetGray(false);
        // When is_right is 0, the option whose index equals that other id gets SetFlag(true) and
        // the selected one gets SetFlag(false); otherwise only the selected option gets
        // SetFlag(true).
        if (i_is_right == 0)
        {
            for (int i = 0; i < _options.Count; i++)
            {
                if(_options[i].index == index)
                {
                    _options[i].SetFlag(true);
                }
            }
            _curSelectItemView.SetFlag(false);
        }
        else
        {
            _curSelectItemView.SetFlag(true);
        }
        _isSelfFirstAnswer = false;
    }

    void Refresh()
    {
        _currentIsSelected = false;
        _curSelectItemView = null;
        _cfgInfo = ConfigManager.GetConfig<ConfigNoonpuzzle>(_questionInfo.curQuestionId);
        UpdateLeftTime();
        _txtCount.text = LanguageManager.GetWord(1000091);
        // The shown index is capped at the total, so index 13 of 12 displays as 12.
        _txtProgress.text = LanguageManager.GetWord(31013, Math.Min(_questionInfo.curQuestionIndexId, TOTAL_QUESTION_COUNT),TOTAL_QUESTION_COUNT);

        // i ends as the number of options in use, and the final loop hides every pooled view from
        // i onward, or all of them when the config is missing.
        int i = 0;
        if (_cfgInfo == null)
        {
            Debug.LogError(string.Format("取不到答题：{0}", 1));
            _txtTitle.text = string.Empty;
            _txtType.text = string.Empty;
            _txtContent.text = string.Empty;
        }
        else
        {
            _txtContent.text = _cfgInfo.content;

            i += _cfgInfo.options.Count;

            // Each view's index is its original position in cfg.options, so the shuffle only
            // changes display order, and that original position is what OnClickItem sends.
            List<int> rdmNums = GetRandomIndex(_cfgInfo);
            for (int j = 0; j < rdmNums.Count; j++)
            {
                DoubleRestAnswerItemView option = null;
                // Reuses a pooled view when one exists and otherwise instantiates the prefab under
                // the grid; four pooled views and three options reuse views 0 to 2 and later hide
                // view 3.
                if (j < _options.Count)
                {
                    option = _options[j];
                }
                else
                {
                    option = new DoubleRestAnswerItemView(UGUITools.AddChild(_grid.gameObject, _optionPrefab), OnClickItem);
                    _options.Add(option);
                }
                int index = rdmNums[j];
                option.index = index;
                option.SetActive(true);
                option.flagActive = false;
                option.isselected = false;
                option.SetText(_cfgInfo.options[index]);
                option.SetGray(false);
            }
        }

        while (i < _options.Count)
        {
            _options[i].SetActive(false);
            i++;
        }
    }

    void OnClickItem(DoubleRestAnswerItemView item)
    {
        if(_currentIsSelected)
        {
            return;
        }
        _curSelectItemView = item;
        _curSelectItemView.SetGray(true);
        _restModel.MsgRestAnswerQuestion(_questionInfo.curQuestionIndexId, item.index);
        _currentIsSelected = true;
    }

    /// <summary>
    /// Builds a random ordering of 0 to Count-1 by drawing until every index appears once; a null
    /// or empty option list gives an empty list.
    /// </summary>
    List<int> GetRandomIndex(ConfigNoonpuzzle cfg)
    {
        List<int> result = new List<int>();
        if (cfg.options == null || cfg.options.Count <= 0)
            return result;

        int rdm = 0;
        while (result.Count < cfg.options.Count)
        {
            System.Random r = new System.Random();
            rdm = r.Next(0, cfg.options.Count);
            if (!result.Contains(rdm))
                result.Add(rdm);
        }

        return result;
    }

    void UpdateLeftTime()
    {
        // Remaining time comes from the question's start time: PER_QUESTION_TIME 60, server time
        // 1000 and start 980 give 40.
        int leftTime = PER_QUESTION_TIME - (Util.GetServerTime() - _questionInfo.curQuestionStartTime);
        _txtLefttime.text = leftTime.ToString();
        // The previous countdown is removed first so only one callback writes the label.
        TimerManager.UnRegist(_leftTimerId);
        _leftTimerId = TimerManager.Regist(1, (id) =>
        {
            // The lambda captures and decrements the local leftTime; at 1 or below on the last
            // question, the window hides and disposes itself.
            leftTime--;
            _txtLefttime.text = leftTime.ToString();
            if(leftTime <= 1)
            {
                if(_questionInfo.curQuestionIndexId == TOTAL_QUESTION_COUNT)
                {
                    IsVisible = false;
                    Dispose();
                }
            }
        },PER_QUESTION_TIME);
    }

    void OnClickClose()
    {
        IsVisible = false;
    }

    void OnBtnInfo(GameObject go)
    {
        string text = LanguageManager.GetWord(500003);
        WndTip wnd = ViewManager.Get<WndTip>();
        wnd.width = 400;
        wnd.wrapModeH = HorizontalWrapMode.Wrap;
        wnd.wrapModeV = VerticalWrapMode.Overflow;
        wnd.Show(text, HorizontalWrapMode.Wrap, VerticalWrapMode.Overflow);
    }

    public override void Update()
    {
        base.Update();
    }

    protected override void OnHide()
    {
        base.OnHide();
        // Pairs with OnShow, which hides the task-and-team panel while it is displayed.
        UIManager.Instance.GetWndIntance<WndTaskTeam>().OpenTaskAndTeamPanel();
    }

    public override void Dispose()
    {
        base.Dispose();
        _options.Clear();
		TimerManager.UnRegist (_leftTimerId);
    }

}
