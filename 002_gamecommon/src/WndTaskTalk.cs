using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class WndTaskTalk : WndBase
{
    /// <summary>
    /// Both display models are created lazily in SetNameAndPos and released in Dispose.
    /// </summary>
    private UIComModel _npcModel ;
    private DyeRoleDisplay _selfModel;

    private GameObject _selfGo;
    private GameObject _npcGo;
    private GameObject _npcDisplay;
    private GameObject _selfDisplay;

    private Image _mask;
    private Image _npcContentImg;
    private Image _selfContentImg;
    private Image _closeBtn;
    private Text _contentText;
    private Text _nameText;
    private Text _txtTips;

    private int _contentIndex = 0;//对话的索引，大于就表示该结束了
    private int _isSkip = 0;//是否跳过 0 否，1 是

    /// <summary>
    /// 结束对话之后的回调函数
    /// </summary>
    public Action dialogFinishCallback;
    /// <summary>
    /// _timerIndex is the one-shot auto-advance timer, and _onceTimerIndex drives the on-screen
    /// countdown. Both are unregistered before every re-registration and on hide.
    /// </summary>
    private int _timerIndex;
    private int _onceTimerIndex;
    /// <summary>
    /// Overwritten by the constant config in Init and by GetSkipTime for each line in auto mode.
    /// </summary>
    private float AUTO_NEXT_TIME = 5f;//5秒过后自动跳到下一句
    /// <summary>
    /// Path of the NPC model loaded last, so that consecutive lines with the same model skip
    /// reloading. Dispose resets it to empty.
    /// </summary>
    private string _npcModelUrl = "";
    private List<string> _contentList = new List<string>();
    /// <summary>
    /// Kept index-aligned with _contentList: only ids whose config exists add an entry to both
    /// lists.
    /// </summary>
    private List<ConfigTalkcontent> _configTalkContentList = new List<ConfigTalkcontent>();

    private int npcResModelId = -1;
    /// <summary>
    /// Anchored positions for the NPC layout and the player layout, applied by SetNPCPos and
    /// SetSelfPos.
    /// </summary>
    private Vector3 _npcCloseBtnPos = new Vector3(-29, -180, 0);
    private Vector3 _selfCloseBtnPos = new Vector3(-1221, -180, 0);

    private Vector3 _npcNameTxtPos = new Vector3(380, -175, 0);
    private Vector3 _npcContentTxtPos = new Vector3(-13, 80, 0);

    private Vector3 _selfNameTxtpos = new Vector3(330, -175, 0);
    private Vector3 _selfContentTxttPos = new Vector3(-63, 80, 0);

    private Vector3 _npcTipsTxtPos = new Vector3(-255, 30, 0);
    private Vector3 _selfTipsPos = new Vector3(-1200, 30, 0);

    private TaskModel _taskModel;
    /// <summary>
    /// Defaults to true. Show sets it to its parameter (false unless passed), ShowDialogById alone
    /// leaves it untouched, and Dispose restores true.
    /// </summary>
    private bool _needSubmitTask = true;
    private float _skipTime = 3;
    private List<int> headIdList = new List<int>();

    public override void Init()
    {
        base.Init();
        // HideAllWnd later hides the name, mainui and popup layers, and toppopup is not one of
        // them.
        this._uiLayerConfig = UIConfig.UILayer.toppopup;
        _taskModel = ModelManager.Get<TaskModel>();

        // When this constant config exists, its ConstValue replaces both the skip time and the
        // auto-advance time.
        ConfigConstconfig constConfig = ConfigManager.GetConfig<ConfigConstconfig>(280001);
        if (constConfig != null)
        {
            this._skipTime = (float)constConfig.ConstValue;
            this.AUTO_NEXT_TIME = this._skipTime;
        }

        // A scene load hides the window, which goes through OnHide and Dispose.
        EventManager.Regist(EventEnum.onSceneLoaded, OnChangeScene);

        EventManager.Regist(EventEnum.OnKeySpaceDown, OnKeySpaceDown);

    }

    /// <summary>
    /// Maps line length to display seconds: 1–12 chars give 2, 13–23 give 3, 24–46 give 4, and over
    /// 46 give 5. Null or empty gives 3. A 30-char line gets 4 s, and any "\n" put in for "|"
    /// counts toward the length.
    /// </summary>
    private float GetSkipTime(string content)
    {
        if (string.IsNullOrEmpty(content))
        {
            return 3f;
        }

        int length = content.Length;
        //字数不超过12个，2秒
        if (length > 0 && length <= 12)
        {
            return 2f;
        }

        if (length > 12 && length <= 23)
        {
            return 3f;
        }

        if (length > 23 && length <= 46)
        {
            return 4f;
        }

        if (length > 46)
        {
            return 5f;
        }

        return 3f;
    }

    private void OnChangeScene(object data)
    {
        if (IsVisible)
        {
            IsVisible = false;
        }
    }

    protected override void InitUI()
    {
        base.InitUI();
        _closeBtn = GetComponent<Image>("closeBtn");
        // Closing hides the window without running the finish callback or submitting the task, and
        // Dispose then clears the callback.
        UIEventListener.Get(_closeBtn.gameObject)._onClick = CloseBtnClickHandler;

        _npcContentImg = GetComponent<Image>("npcContentBg");
        _selfContentImg = GetComponent<Image>("selfContentBg");
        _selfContentImg.gameObject.SetActive(false);
        _contentText = GetComponent<Text>("contentText");
        _nameText = GetComponent<Text>("nameText");
        _txtTips = GetComponent<Text>("txtTips");
        _mask = GetComponent<Image>("mask");
        // The full-screen mask takes clicks anywhere to advance the dialogue.
        UIEventListener.Get(_mask.gameObject)._onClick = OnMouseClickDown;

        _npcDisplay = GetGameObject("npcDisplay");
        _selfDisplay = GetGameObject("selfDisplay");
    }

    private void CloseBtnClickHandler(GameObject go)
    {
        this.IsVisible = false;
    }

    private void OnKeySpaceDown(object obj)
    {
        // Space is ignored unless the window is visible and its UI is built.
        if (this.IsVisible && this.CachedGo != null)
        {
            OnMouseClickDown(null);
        }
    }

    private void OnMouseClickDown(GameObject data)
    {
        // Does nothing while no lines are loaded.
        if (_contentList != null && this._contentList.Count > 0 && this._contentText != null)
        {
            this._contentIndex += 1;
            if (_contentIndex >= this._contentList.Count)
            {
                if (_isSkip == 1)//自动播放的先停止计时
                {
                    TimerManager.UnRegist(_timerIndex);
                    TimerManager.UnRegist(_onceTimerIndex);
                }
                // The callback has to run here: hiding triggers Dispose, which nulls it.
                if (this.dialogFinishCallback != null)
                    this.dialogFinishCallback();

                TaskItemInfo info = _taskModel.curSelectedTaskInfo;
                // The finish request is sent only when a task is selected, it is not a copy task,
                // and submission was asked for.
                if (info != null && !info.IsCopyTask)
                {
                    if (_needSubmitTask)
                    {
                        _taskModel.RequestFinishTask(info.taskId, 0);
                    }
                }

                IsVisible = false;
                return;
            }

            string content = this._contentList[this._contentIndex];
            // In auto mode each line gets its own time from its length, and the timers restart for
            // that line.
            if (_isSkip == 1)
            {
                _skipTime = GetSkipTime(content);
                AUTO_NEXT_TIME = _skipTime;
                SetSkipView();
            }

            this._contentText.text = content;

            SetNameAndPos(_configTalkContentList[_contentIndex], _contentIndex);

        }
    }

    public void ShowDialogById(int isSkip, string talkSection)
    {
        this._isSkip = isSkip;
        // isSkip 1 turns on auto mode. Each id is parsed with int.Parse, so a non-numeric entry
        // throws, and ids with no config are skipped.
        List<string> sectionList = StringUtil.FormatStr2List(talkSection, ',');
        this._contentIndex = 0;
        this._contentList.Clear();
        this._configTalkContentList.Clear();
        this.headIdList.Clear();
        for (int i = 0; i < sectionList.Count; i++)
        {
            int id = int.Parse(sectionList[i]);
            ConfigTalkcontent config = ConfigManager.GetConfig<ConfigTalkcontent>(id);
            if (config != null)
            {
                this._configTalkContentList.Add(config);
                config.Content = config.Content.Replace("|", "\n");
                this._contentList.Add(config.Content);
                if (!headIdList.Contains(config.HeadId))
                {
                    headIdList.Add(config.HeadId);
                }

                // Records only the first non-zero HeadId since the last Dispose.
                if (this.npcResModelId == -1 && config.HeadId != 0)
                {
                    this.npcResModelId = config.HeadId;
                }
            }
        }

        if (!this.IsVisible)
        {
            this.IsVisible = true;
        }
        else if (this.CachedGo != null)
        {
            // Already open: show the new first line here, since OnShow does not run again; while
            // the window still loads, its OnShow shows it.
            TimerManager.UnRegist(_timerIndex);
            TimerManager.UnRegist(_onceTimerIndex);
            ShowFirstLine();
        }
    }

    public void Show(int isSkip,string talkSection, Action callback,bool needSubmitTask=false)
    {
        // The needSubmitTask parameter defaults to false here, unlike the field's own default of
        // true.
        _isSkip = isSkip;
        dialogFinishCallback = callback;
        _needSubmitTask = needSubmitTask;
        ShowDialogById(_isSkip, talkSection);
    }

    private void SetNameAndPos(ConfigTalkcontent talkContentConfig, int index)
    {
        if (_configTalkContentList != null && _configTalkContentList.Count > 0)
        {
            // The player's career config supplies the model resource for player lines and is
            // looked up on every line.
            int model_id = ModelManager.Get<RoleModel>().SelfScenePlayer.model_id;
            int resId = ConfigManager.GetConfig<ConfigCareerconfig>(model_id).ModelId;
            string resUrl = "";
            if (talkContentConfig.HeadId == 0)
            {
                resUrl = ConfigManager.GetConfig<ConfigResmodel>(resId).ResUrl;
            }
            else
            {
                resUrl = ConfigManager.GetConfig<ConfigResmodel>(talkContentConfig.HeadId).ResUrl;
            }

            // Every model path is the ResUrl under "prefab/char/". HeadId 0 resolves through the
            // player's career model; any other HeadId is itself the ConfigResmodel id.
            string resPath = "prefab/char/" + resUrl;
            if (talkContentConfig.HeadId == 0)
            {
                if (talkContentConfig.HeadId == 0)
                {
                    // Player lines show the player's _rearName inside a rich-text color tag.
                    _nameText.text = "<color=#E65D57>" + RoleControl.MainRole.RoleBaseData._rearName + "</color>";
                }
                else
                {
                    _nameText.text = "<color=#E65D57>" + _configTalkContentList[_contentIndex].NpcName + "</color>";
                }

                // The player model is built once and reused for later player lines until Dispose.
                if (_selfModel == null)
                {
                    _selfModel = new DyeRoleDisplay(_selfDisplay);
                    _selfModel.LoadSelfModel(null, 800, 600, new Vector3(0, -50, 0));
                }

                SetSelfPos();
            }
            else
            {
                if (talkContentConfig.HeadId == 0)
                {
                    _nameText.text = "<color=#E65D57>" + RoleControl.MainRole.RoleBaseData._name + "</color>";
                }
                else
                {
                    _nameText.text = "<color=#E65D57>" + _configTalkContentList[_contentIndex].NpcName + "</color>";
                }

                float scale = 1.0f;
                // Example: ScaleUIValue 1.2 scales the NPC model by 1.2, and 0 or a negative value
                // keeps 1.0.
                if (talkContentConfig.ScaleUIValue > 0)
                {
                    scale = talkContentConfig.ScaleUIValue;
                }

                if (_npcModel == null)
                {
                    _npcModel = UGUITools.AddMissingComponent<UIComModel>(_npcDisplay);
                    _npcModel.SetParam(800, 600, new Vector3(0, -50, 0));
                }

                // Two NPC lines in a row with the same HeadId give the same path, so the model is
                // kept. A different path disposes the old model and creates the new one.
                if (!string.Equals(_npcModelUrl, resPath))
                {
                    _npcModelUrl = resPath;

                    _npcModel.Dispose();
                    _npcModel.CreateModel(resPath, 15, true, scale, true, null, 180, 0, UIComModel.AnimationType.OnlyShow);
                }
                SetNPCPos();
            }

        }
    }

    private void SetNPCPos()
    {
        this._closeBtn.rectTransform.anchoredPosition = this._npcCloseBtnPos;
        this._nameText.rectTransform.anchoredPosition = this._npcNameTxtPos;
        this._contentText.rectTransform.anchoredPosition = this._npcContentTxtPos;
        this._txtTips.rectTransform.anchoredPosition = this._npcTipsTxtPos;

        this._selfContentImg.gameObject.SetActive(false);
        this._npcContentImg.gameObject.SetActive(true);

        // Reached only from the NPC branch of SetNameAndPos, after _npcModel has been created.
        this._npcModel.gameObject.SetActive(true);
        if (this._selfModel != null && this._selfModel.go != null)
        {
            this._selfModel.go.SetActive(false);
        }

        // _npcGo and _selfGo are toggled only when both exist.
        if (this._npcGo == null || this._selfGo == null)
        {
            return;
        }
        
        this._npcGo.SetActive(true);
        this._selfGo.SetActive(false);
    }

    private void SetSelfPos()
    {
        this._closeBtn.rectTransform.anchoredPosition = this._selfCloseBtnPos;
        this._nameText.rectTransform.anchoredPosition = this._selfNameTxtpos;
        this._contentText.rectTransform.anchoredPosition = this._selfContentTxttPos;
        this._txtTips.rectTransform.anchoredPosition = this._selfTipsPos;

        this._selfContentImg.gameObject.SetActive(true);
        this._npcContentImg.gameObject.SetActive(false);

        if (this._npcModel != null && this._npcModel.gameObject != null)
        {
            this._npcModel.gameObject.SetActive(false);
        }

        if (this._selfModel != null && this._selfModel.go!=null)
        {
            this._selfModel.go.SetActive(true);
        }

        if (this._npcGo == null || this._selfGo == null)
        {
            return;
        }

        this._npcGo.SetActive(false);
        this._selfGo.SetActive(true);

    }

    private void SetSkipView()
    {
        // Both timers are cleared first, so a line shown early never leaves an older countdown or
        // auto-advance running.
        TimerManager.UnRegist(_timerIndex);
        TimerManager.UnRegist(_onceTimerIndex);
        _txtTips.text = string.Format("点击任意处继续({0})", this._skipTime);
        int totalCount = (int)_skipTime;
        // Registered with interval 1 and (int)_skipTime as its count; each call lowers the
        // displayed number by one.
        this._onceTimerIndex = TimerManager.Regist(1, (int id) =>
        {
            totalCount--;
            _txtTips.text = string.Format("点击任意处继续({0})", totalCount);
        }, (int)this._skipTime);

        // Registered with AUTO_NEXT_TIME and count 1, it advances the dialogue through
        // OnMouseClickDown just as a click does.
        this._timerIndex = TimerManager.Regist(AUTO_NEXT_TIME, (int index) =>
            {
                this.OnMouseClickDown(null);
            }, 1);
    }

    protected override void OnShow()
    {
        base.OnShow();

        // Hides the other talk window if it is showing, before this dialogue's first line appears.
        if (UIManager.Instance.GetWndIntance<WndNpcTalk>().IsVisible)
        {
            UIManager.Instance.HideWnd<WndNpcTalk>();
        }
        ShowFirstLine();

        // isTalking stays true until OnHide clears it.
        GlobalDefine.isTalking = true;

        HideAllWnd();
    }

    private void ShowFirstLine()
    {
        string firstInfo = this._contentList[0];
        if (_isSkip == 1)
        {
            _skipTime = GetSkipTime(firstInfo);
            AUTO_NEXT_TIME = _skipTime;
            SetSkipView();
        }
        else
        {
            _txtTips.text = "点击任意处继续";
        }
        this._contentText.text = firstInfo;

        SetNameAndPos(_configTalkContentList[0], 0);
    }

    private void ShowAllWnd()
    {
        UIManager.Instance.ShowCityUI();
        EventManager.Send(EventEnum.onEndTalkOpenAllUIWnd, null);
    }
    private void HideAllWnd()
    {
        WndBase.HideOpenedWndByLayer(UIConfig.UILayer.name);
        WndBase.HideOpenedWndByLayer(UIConfig.UILayer.mainui);
        WndBase.HideOpenedWndByLayer(UIConfig.UILayer.popup);

        EventManager.Send(EventEnum.onTalkHideAllUIWnd, null);
    }
    protected override void OnHide()
    {
        // Other UI is restored and both timers are stopped before Dispose clears the dialogue
        // state.
        ShowAllWnd();
        TimerManager.UnRegist(_timerIndex);
        TimerManager.UnRegist(_onceTimerIndex);
        GlobalDefine.isTalking = false;
        base.OnHide();
        this.Dispose();
    }

    public override void Dispose()
    {
        base.Dispose();
        this._contentIndex = 0;//对话的索引，大于就表示该结束了
        this.dialogFinishCallback = null;
        this._contentList.Clear();
        this._configTalkContentList.Clear();

        this.npcResModelId = -1;

        _needSubmitTask = true;

        GameObject.Destroy(_npcGo);
        GameObject.Destroy(_selfGo);

        this._npcModelUrl = "";
        // The player model is disposed only when its _uiModel exists; both models are nulled so
        // SetNameAndPos recreates them.
        if (this._selfModel != null && this._selfModel._uiModel != null)
        {
            this._selfModel.Dispose();
            this._selfModel = null;
        }

        if (this._npcModel != null)
        {
            this._npcModel.Dispose();
            this._npcModel = null;
        }
    }
}
