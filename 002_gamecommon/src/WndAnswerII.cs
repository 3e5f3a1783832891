/*
 * Runs a timed quiz with a score progress bar and reward tiers. Init reads the question count and
 * per-question time from constant configs and loads the reward tiers with their score thresholds.
 * OnShow requests quiz info and subscribes to three model events. answerQuestionInfoUpdate
 * switches between the description panel and the question panel. curAnswerQuestionInfoUpdate loads
 * the next question, and curAnswerQuestionReturnResult marks the answer and animates the combo and
 * score text. A click sends one answer per question. Refresh rebuilds the shuffled options and the
 * countdown from the model's question start time. OnHide cancels every timer and event
 * subscription that OnShow and the result handlers created.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;
using DG.Tweening;

public class WndAnswerII : WndBase {
    /// <summary>
    /// Default values that Init replaces whenever the matching constant config exists.
    /// </summary>
    private int TOTAL_QUESTION_COUNT= 12;
    private int PER_QUESTION_TIME = 60;

    //答题进度
    private Text _txtCurScore;
    private Image _imgScore;
    private RectTransform _scoreRt;

    #region answerQuestionDesPanel
    private Text _txtAnswerDes;
    #endregion

    #region answerQuestionPanel
    private Text _txtContent;       //题目内容
    private Text _txtCurQuestionProgress;  //当前题目进度
    private Text _txtLeftTime;  //剩余时间
    private Image _imgLeftTime;
    private GridLayoutGroup _grid;
    private GameObject _optionPrefab;
    private GameObject _answerPanelDesGo;
    private GameObject _answerPanelGo;
    #endregion

    #region floatTextPanel
    private Text _txtComb;    //连击
    private Text _txtAddScore;    //增加的分数

    private GameObject _floatTextPanelGo;
    #endregion

    #region questionInfo
    private ConfigPuzzle _cfgInfo;  //题目配置
    #endregion

    #region 进度奖励
    private List<ConfigImperialprizes> _imperialprizesCfgs = new List<ConfigImperialprizes>();
    /// <summary>
    /// CreditNumber of each reward tier, in the same order as _imperialprizesCfgs.
    /// UpdateProgressView reads the first five entries, so at least five tiers are needed.
    /// </summary>
    private List<int> _sectionScores = new List<int>();
    #endregion

    /// <summary>
    /// Locks input after one answer per question. Refresh resets it.
    /// </summary>
    private bool _currentIsSelected = false;
    private DoubleRestAnswerItemView _curSelectItemView;
    private List<DoubleRestAnswerItemView> _options;
    /// <summary>
    /// Timer ids for the per-second countdown, the delayed refresh and the score-text shrink, each
    /// unregistered in OnHide.
    /// </summary>
    private int _leftTimerId;
    private int _delyTimerId;
    private int _scaleTimerId;
    private Vector3 _oriTxtAddScorePos;

    private AnswerIIModel _model;
    private TitleModel _titleModel;
    private Tween _fillAmountTween;

    public override void Init() {
        base.Init();
        wndType = WndType.NeedBg;
        _model = ModelManager.Get<AnswerIIModel>();
        _titleModel = ModelManager.Get<TitleModel>();
        ConfigConstconfig countCfg = ConfigManager.GetConfig<ConfigConstconfig>(14002);
        if(countCfg != null) {
            TOTAL_QUESTION_COUNT = (int)countCfg.ConstValue;
        }

        ConfigConstconfig timeCfg = ConfigManager.GetConfig<ConfigConstconfig>(610001);
        if (timeCfg != null) {
            PER_QUESTION_TIME = (int)timeCfg.ConstValue;
        }

        _options = new List<DoubleRestAnswerItemView>();

        _imperialprizesCfgs.Clear();
        // Each tier adds its config and its score threshold at the same index in the two lists.
        List<ConfigBase> cfgs = ConfigManager.GetConfigs<ConfigImperialprizes>();
        int count = cfgs.Count;
        for(int i = 0; i < count; i++) { 
            ConfigImperialprizes cfg = (cfgs[i]) as ConfigImperialprizes;
            _imperialprizesCfgs.Add(cfg);
            _sectionScores.Add(cfg.CreditNumber);
        }
    }

    protected override void InitUI() {
        base.InitUI();

        GameObject closeGo = GetGameObject("imgClose");
        UIButton.Get(closeGo)._onClick = this.CloseBtnClickHandler;

        GameObject titleBtnGo = GetGameObject("answerQuestionDesPanel/titleBtn");
        UIButton.Get(titleBtnGo)._onClick = OnTitleBtnClickHandler;

        GameObject allSrvRankBtnGo = GetGameObject("answerQuestionDesPanel/rankbtn");
        UIButton.Get(allSrvRankBtnGo)._onClick = AllServerRankBtnClickHandler;

        GameObject beginAnswerBtnGo = GetGameObject("answerQuestionDesPanel/beginAnswerBtn");
        UIButton.Get(beginAnswerBtnGo)._onClick = this.BeginBtnClickHandler;

        //答题进度
        _txtCurScore = GetComponent<Text>("progress/progressText/txtProgress");
        _imgScore = GetComponent<Image>("progress/imgProgressBar");
        _scoreRt = GetGameObject("progress/progressText").GetComponent<RectTransform>();

        #region answerQuestionDesPanel
        _txtAnswerDes = GetComponent<Text>("answerQuestionDesPanel/txtDes");
        _txtAnswerDes.text = LanguageManager.GetWord(680002);
        #endregion

        #region answerQuestionPanel
        _txtContent = GetComponent<Text>("answerQuestionPanel/content");
        _txtCurQuestionProgress = GetComponent<Text>("answerQuestionPanel/txtCurProgress");
        _txtLeftTime = GetComponent<Text>("answerQuestionPanel/coolDown/txtLeftTime");
        _imgLeftTime = GetComponent<Image>("answerQuestionPanel/coolDown/imgProgress");
        _grid = GetComponent<GridLayoutGroup>("answerQuestionPanel/grid");
        _optionPrefab = GetGameObject("answerQuestionPanel/option");
        _optionPrefab.SetActive(false);
        _answerPanelDesGo = GetGameObject("answerQuestionDesPanel");
        _answerPanelDesGo.SetActive(true);
        _answerPanelGo = GetGameObject("answerQuestionPanel");
        _answerPanelGo.SetActive(false);
        #endregion

        #region floatTextPanel
        _txtComb = GetComponent<Text>("floatTextPanel/txtComb");
        _txtAddScore = GetComponent<Text>("floatTextPanel/txtScore");
        _floatTextPanelGo = GetGameObject("floatTextPanel");
        _txtComb.gameObject.SetActive(false);
        _txtAddScore.gameObject.SetActive(false);
        _oriTxtAddScorePos = _txtAddScore.rectTransform.localPosition;
        #endregion

        UpdateAwardItemListView();
    }

    private void UpdateAwardItemListView()
    {
        int count = _imperialprizesCfgs.Count;
        // Award cells are filled in reverse while the score labels go forward. With five tiers,
        // tier 0 goes to itemCell5 and its score goes to scroe1.
        int goIdx = count;
        for (int i=0; i<count; i++)
        {
            ConfigImperialprizes cfg = _imperialprizesCfgs[i];
            GameObject itemGo = GetGameObject("awardList/grid/itemCell"+goIdx);
            TemplateItemCell templateItem = new TemplateItemCell();
            templateItem.go = itemGo;
            templateItem.templateId = cfg.GetAPrize[0][0];
            templateItem.count = cfg.GetAPrize[0][1];

            Text txt= GetComponent<Text>("score/scroe"+(i+1));
            txt.text = cfg.CreditNumber.ToString();
            goIdx--;
        }
    }

    private void AddEvent() {
        EventManager.Regist(EventEnum.answerQuestionInfoUpdate, OnAnswerQuestionInfoUpdate);
        EventManager.Regist(EventEnum.curAnswerQuestionReturnResult, OnCurAnswerQuestionReturnResult);
        EventManager.Regist(EventEnum.curAnswerQuestionInfoUpdate, OnCurAnswerQuestionInfoUpdate);
    }

    private void RemoveEvent() {
        EventManager.UnRegist(EventEnum.answerQuestionInfoUpdate, OnAnswerQuestionInfoUpdate);
        EventManager.UnRegist(EventEnum.curAnswerQuestionReturnResult, OnCurAnswerQuestionReturnResult);
        EventManager.UnRegist(EventEnum.curAnswerQuestionInfoUpdate, OnCurAnswerQuestionInfoUpdate);
    }

    /// <summary>
    /// Maps the score onto the bar piecewise. Up to the first threshold the bar fills 0 to 0.1, and
    /// each of the next four sections adds 0.2. For thresholds [10,30,60,100,150] and a score of
    /// 45, the score falls in (30,60], so the fill is (15/30)*0.2+0.3 = 0.4. Scores above the fifth
    /// threshold give 1.0.
    /// </summary>
    private void UpdateProgressView()
    {
        _txtCurScore.text = _model.curScore.ToString();
        int secondScore = _sectionScores[0];
        int thirdScore = _sectionScores[1];
        int fourthScore = _sectionScores[2];
        int fiveScore = _sectionScores[3];
        int sixScore = _sectionScores[4];

        int secInterVal = thirdScore - secondScore;
        int trdInterVal = fourthScore - thirdScore;
        int fourInterVal = fiveScore - fourthScore;
        int fiveInterVal = sixScore - fiveScore;

        float amount = 0;
        if (_model.curScore <= secondScore)
        {
            amount = 1.0f * _model.curScore / secondScore * 0.1f;
        }
        else if (_model.curScore > secondScore && _model.curScore <= thirdScore)
        {
            amount = (1.0f * (_model.curScore - secondScore)  / secInterVal) * 0.2f + 0.1f;
        }
        else if (_model.curScore > thirdScore && _model.curScore <= fourthScore)
        {
            amount = ((_model.curScore - thirdScore) * 1.0f / trdInterVal) * 0.2f + 0.3f;
        }
        else if (_model.curScore > fourthScore && _model.curScore <= fiveScore)
        {
            amount = ((_model.curScore - fourthScore) * 1.0f / fourInterVal) * 0.2f + 0.5f;
        }
        else if (_model.curScore > fiveScore && _model.curScore <= sixScore)
        {
            amount = ((_model.curScore - fiveScore) * 1.0f / fiveInterVal) * 0.2f + 0.7f;
        }
        else
        {
            amount = 1.0f;
        }
        _imgScore.fillAmount = amount;

        // Slides the score label along the bar from -230 to 230. A fill of 0.4 gives a y of -46.
        float posy = -230 + 460 * amount;
        _scoreRt.anchoredPosition = new Vector2(0f, posy);
    }

    protected override void OnShow() {
        base.OnShow();
        // The request is asynchronous, so the progress bar and options below use the model's
        // current data until the info event arrives.
        _model.MsgRequestAnswerInfo();
        AddEvent();
        UpdateProgressView();
        Refresh();
    }

    private void OnAnswerQuestionInfoUpdate(object obj) {
        if (!IsVisible) {
            return;
        }

        UpdateProgressView();
        UpdatePanel();

    }

    private void OnCurAnswerQuestionReturnResult(object obj) {
        UpdateProgressView();
        // A result with no selected option only updates the progress bar.
        if(_curSelectItemView == null) {
            return;
        }
        _curSelectItemView.SetGray(false);
        if (_model.curAnswerResult == 0) {  //正确
            _curSelectItemView.SetFlag(true);

            // The combo text appears only from the second consecutive correct answer and scales
            // from 1 to 1.5 over 0.8 s before hiding.
            if(_model.curdDoubleHitCount >= 2) {
                _txtComb.gameObject.SetActive(true);
                _txtComb.text = "l" + _model.curdDoubleHitCount.ToString();
                TweenScale ts = UGUITools.GetTweenScale(_txtComb.gameObject, 0.8f, () => {
                    _txtComb.gameObject.SetActive(false);
                });
                ts.method = Tweener.Method.EaseInOut;
                ts.from = Vector3.one;
                ts.to = new Vector3(1.5f,1.5f,1.5f);
                ts.ResetToBeginning();
                ts.enabled = true;
            }

            _txtAddScore.text = "+" + _model.curAddScore.ToString();
            _txtAddScore.gameObject.SetActive(true);
            int count = 0;
            // Runs 80 ticks of 0.01 s, shrinking the score text by 0.01 each tick to a scale of
            // 0.2. This runs alongside the 0.8 s move toward the score label.
            _scaleTimerId = TimerManager.Regist(0.01f, (id) => {
                count++;
                float scale = 1 - count * 0.01f;
                _txtAddScore.rectTransform.localScale = new Vector3(scale, scale,scale);
                if(count == 80) {
                    TimerManager.UnRegist(_scaleTimerId);
                }
            },80);
            TweenPosition tp = UGUITools.GetTweenPosition(_txtAddScore.gameObject, 0.8f, () => {
                _txtAddScore.gameObject.SetActive(false);
            });
            // Converts the score label's world position into the float panel's local space, so the
            // target uses the same space as _oriTxtAddScorePos.
            Vector3 targetPos = _floatTextPanelGo.transform.InverseTransformPoint(_scoreRt.position);
            tp.method = Tweener.Method.EaseInOut;
            tp.from = _oriTxtAddScorePos;
            tp.to = targetPos;
            tp.ResetToBeginning();
            tp.enabled = true;
        } else { //错误
            _curSelectItemView.SetFlag(false);
            // On a wrong answer, every correct option is flagged by looking up its original index
            // among the current views.
            List<int> ruleArrs = _cfgInfo.answer;
            for(int i = 0; i < ruleArrs.Count; i++) {
                int index = ruleArrs[i];
                DoubleRestAnswerItemView selectedItem = _options.Find((item) => {
                    return item.index == index;
                });
                if(selectedItem != null) {
                    selectedItem.SetFlag(true);
                }
            }
        }
    }

    private void OnCurAnswerQuestionInfoUpdate(object obj) {
        // Making the window visible triggers OnShow, which already refreshes, so nothing more is
        // done here.
        if (!IsVisible) {
            IsVisible = true;
            return;
        }

        TimerManager.UnRegist(_delyTimerId);
        // The first question refreshes at once. Later ones wait one second, leaving the previous
        // result marks on screen until the new options replace them.
        if(_model.curQusetionIndexId == 1) {
            Refresh();
        }
        else {
            _delyTimerId = TimerManager.Regist(1f, (int id) => {
                TimerManager.UnRegist(id);
                Refresh();
            },1);
        }

        
    }

    /// <summary>
    /// Every call in this class uses the default of 0 for delyTime.
    /// </summary>
    private void Refresh(int delyTime = 0) {
        _currentIsSelected = false;
        _curSelectItemView = null;
        _cfgInfo = ConfigManager.GetConfig<ConfigPuzzle>(_model.curQuestionId);
        UpdateLeftTime(delyTime);
        _txtCurQuestionProgress.text = _model.curQusetionIndexId + "/" + TOTAL_QUESTION_COUNT;

        int count = 0;
        if(_cfgInfo != null) {
            _txtContent.text = _cfgInfo.content;
            count += _cfgInfo.options.Count;
            List<int> randomIndexs = GetRandomIndex(_cfgInfo);
            for(int i = 0; i < randomIndexs.Count; i++) {
                DoubleRestAnswerItemView item = null;
                if(i < _options.Count) {
                    item = _options[i];
                } else {
                    item = new DoubleRestAnswerItemView(UGUITools.AddChild(_grid.gameObject, _optionPrefab), OnClickItem);
                    _options.Add(item);
                }
                int indx = randomIndexs[i];
                item.index = indx;
                item.SetActive(true);
                item.flagActive = false;
                item.isselected = false;
                item.SetText(_cfgInfo.options[indx]);
                item.SetGray(false);
                
            }
        }
        // count equals the option count, or 0 when the config is missing, so every pooled view
        // beyond the shown options is hidden.
        for(; count < _options.Count; count++) {
            _options[count].SetActive(false);
        }
    }

    private void OnClickItem(DoubleRestAnswerItemView item) {
        if (_currentIsSelected) {
            return;
        }
        _curSelectItemView = item;
        _curSelectItemView.SetGray(true);
        // Sends the current question index and the option's original index. _currentIsSelected
        // stays set until the next Refresh.
        _model.MsgRequestionAnswerQuestion(_model.curQusetionIndexId, item.index);
        _currentIsSelected = true;
    }

    /// <summary>
    /// Builds the same rejection-sampled permutation of the option indices as WndAnswerHelp.
    /// </summary>
    private List<int> GetRandomIndex(ConfigPuzzle cfg) {
        List<int> result = new List<int>();
        if (cfg.options == null || cfg.options.Count <= 0) {
            return result;
        }
        int index = 0;
        while (result.Count < cfg.options.Count) {
            System.Random rd = new System.Random();
            index = rd.Next(0, cfg.options.Count);
            if (!result.Contains(index)) {
                result.Add(index);
            }
        }
        return result;
    }

    private void UpdateLeftTime(int delyTime) {
        // Remaining seconds are measured from the server time. For example, with 60 s per
        // question, a server time of 1000 and a start of 975, 35 s remain. The countdown timer
        // then decrements the display once per second for up to PER_QUESTION_TIME ticks.
        int leftTime = PER_QUESTION_TIME - (Util.GetServerTime() - _model.curQuestionStartTime) + delyTime;
        _txtLeftTime.text = leftTime.ToString();
        TimerManager.UnRegist(_leftTimerId);
        _leftTimerId = TimerManager.Regist(1, (id) => {
            leftTime--;
            _txtLeftTime.text = leftTime.ToString();
        }, PER_QUESTION_TIME);

        //设置fillAmount
        float amount = 1.0f * leftTime / PER_QUESTION_TIME;
        _imgLeftTime.fillAmount = amount;
        // The previous fill tween is killed so two tweens never drive the same image.
        _fillAmountTween.Kill(false);
        _fillAmountTween = _imgLeftTime.DOFillAmount(0, leftTime);
        _fillAmountTween.SetEase(Ease.Linear);
    }

    private void UpdatePanel() {
        if (_model.answerQuestionState == 0) {
            _answerPanelDesGo.SetActive(true);
            _answerPanelGo.SetActive(false);
        } else if (_model.answerQuestionState != 0) {
            _answerPanelDesGo.SetActive(false);
            _answerPanelGo.SetActive(true);
        }
    }

    private void CloseBtnClickHandler(GameObject go) {
        // Before the quiz starts, the window closes directly. During a quiz, confirming the alert
        // sends an end request instead of hiding the window.
        if(_model.answerQuestionState == 0) {
            IsVisible = false;
            return;
        }
        WndAlert wnd = UIManager.Instance.GetWndIntance<WndAlert>();
        string content = string.Format(LanguageManager.GetWord(680003));
        string title = "取消";
        string confim = "执意退出";
        wnd.Show(content, title, confim, null, (o) => {
            _model.MsgRequestEndAnswer();
        });
    }

    private void OnTitleBtnClickHandler(GameObject go)
    {
        TitleInfo titleInfo = _titleModel._titleInfoDic[81];
        UIManager.Instance.GetWndIntance<WndTitle>().Show(titleInfo);
    }

    private void AllServerRankBtnClickHandler(GameObject go)
    {
        UIManager.Instance.ShowWnd<WndRankList>(new object[] { 5 });
    }

    private void BeginBtnClickHandler(GameObject go) {
        // The panels switch locally at once, without waiting for the server's reply to the start
        // request.
        _answerPanelGo.SetActive(true);
        _answerPanelDesGo.SetActive(false);
        _model.MsgRequestStartAnswer();
    }


    protected override void OnHide() {
        base.OnHide();
        // Cancels all three timers and the events registered in OnShow, and closes any pending
        // exit alert.
        TimerManager.UnRegist(_delyTimerId);
        TimerManager.UnRegist(_leftTimerId);
        TimerManager.UnRegist(_scaleTimerId);
        RemoveEvent();
        UIManager.Instance.HideWnd<WndAlert>();
    }

    public override void Dispose() {
        base.Dispose();
    }

    public override void ClearOnChangeRole() {
        base.ClearOnChangeRole();
        // Drops the pooled views and the selection, hides the window and then disposes it on a
        // role change.
        _curSelectItemView = null;
        _options.Clear();
        IsVisible = false;
        Dispose();
    }
}
