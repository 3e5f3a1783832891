/*
 * Shows one singing-contest competitor's profile: name, level, number, guild, vote count and
 * career, plus an intro text, a 3D role model and a voice player. The static isSelf flag chooses
 * between two button layouts whose labels, positions and handlers are matched by index to four
 * prebuilt buttons. The window opens itself when the competition-info event fires, using the
 * model's competitorInfo. While it is shown, vote-count and remaining-vote changes update the vote
 * text and the grey state of button 1. The handlers cover guild and world promotion, sending
 * flowers, voting, viewing received flowers and reporting.
 */
using DG.Tweening;
using game_common.net_msg;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class WndSingCampaign : WndBase
{
    private Button _closeBtn;
    private List<GameObject> _btnList;

    /// <summary>
    /// Labels for the own-profile layout; there are only three, so button 3 stays hidden for
    /// oneself.
    /// </summary>
    private List<string> _selfBtnStrs = new List<string>()
    {
        LanguageManager.GetWord(1001967),
        LanguageManager.GetWord(1000309),
        LanguageManager.GetWord(1001968),
    };
    /// <summary>
    /// X positions matching _selfBtnStrs by index.
    /// </summary>
    private List<float> _selfBtnPosXs = new List<float>()
    {
        -266.5f,
        81.6f,
        361.5f,
    };
    /// <summary>
    /// Labels for the other-player layout, one for each of the four buttons.
    /// </summary>
    private List<string> _otherBtnStrs = new List<string>()
    {
        LanguageManager.GetWord(1001969),
        LanguageManager.GetWord(1001970),
        LanguageManager.GetWord(1001971),
        LanguageManager.GetWord(1001607),
    };
    /// <summary>
    /// X positions matching _otherBtnStrs by index.
    /// </summary>
    private List<float> _otherBtnPosXs = new List<float>()
    {
        -379,
        -128,
        361.5f,
        122,
    };

    private List<Text> _btnTxtList;
    private Text _titleTxt;
    private GameObject _roleRoot;

    private List<Text> _textList;
    private Text _wordTxt;
    private Image _campIcon;

    private List<Action<GameObject>> btnClickList;
    private SingPlayView _singPlayView;
    private SingModel _model;
    CompetitorInfo _competitor;
    /// <summary>
    /// Static flag read by UpdateView, the click handlers and OnRemainVoteChange to pick the
    /// own-profile behaviour; this class never assigns it.
    /// </summary>
    public static bool isSelf;

    private DyeRoleDisplay _uiModel;

    public override void Init()
    {
        base.Init();
        _disposeOnSceneDispose = true;
        wndType = WndType.NeedBg;
        _model = ModelManager.Get<SingModel>();
        // The subscription is made once in Init, not in OnShow, so the event can open the window
        // while it is hidden.
        EventManager.Regist(EventEnum.OnSingCompetionInfoReturn, OnCompetionInfoReturn);
    }

    void OnCompetionInfoReturn(object obj)
    {
        ViewManager.Get<WndSingCampaign>().Show(_model.competitorInfo);
    }

    protected override void InitUI()
    {
        base.InitUI();
        _closeBtn = GetComponent<Button>("CommonWnd/CommonCloseBtn");
        _closeBtn.onClick.AddListener(OnCloseClick);
        _titleTxt = GetComponent<Text>("CommonWnd/titleText");
        _campIcon = GetComponent<Image>("icon/icon");
        _textList = new List<Text>();
        
        // Six text slots txt0 to txt5, filled in UpdateView in the same order as its string list.
        for (int i = 0; i < 6; i++)
        {
            var text = GetComponent<Text>("txts/txt" + i);
            _textList.Add(text);
        }

        btnClickList = new List<Action<GameObject>>()
        {
            OnBtn0Click,OnBtn1Click,OnBtn2Click,OnBtn3Click
        };
        _btnList = new List<GameObject>();
        _btnTxtList = new List<Text>();
        // Button i gets handler i from btnClickList, so the handler order must match the button
        // names.
        for (int i = 0; i < 4; i++)
        {
            _btnList.Add(GetGameObject("btn" + i));
            UIButton.Get(_btnList[i])._onClick = btnClickList[i];
            _btnTxtList.Add(GetComponent<Text>("btn" + i + "/Text"));
        }
        _roleRoot = GetGameObject("roleIcon");
        _wordTxt = GetComponent<Text>("txts/wordTxt");
        _singPlayView = new SingPlayView();
        _singPlayView.gameObject = GetGameObject("singView");
    }

    public void Show(CompetitorInfo competitor)
    {
        _competitor = competitor;
        IsVisible = true;
    }

    void OnBtn0Click(GameObject go)
    {
        if (isSelf)
        {
            // Own profile without a guild: a tip is shown and the guild window opens instead of
            // posting.
            if(!ModelManager.Get<GuildModel>().IsInGuildByGuildId())
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1001972));
                ViewManager.Get<WndGuild>().IsVisible = true;
                return;
            }
            // A positive value is the remaining cooldown, which is shown in the tip.
            int hasTime = OptionCDManager.CheckOptionIsInCd(OptionCDType.SingGuildIntro);
            if (hasTime > 0)
            {
                QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1000306), hasTime));
                return;
            }
            ChatLinkRequestInfo data = new ChatLinkRequestInfo();
            data.channel = ChatChannel.Club;
            // Formats the system message template with the competitor id and sends it to the club
            // chat channel.
            data.content = string.Format(ConfigManager.GetConfig<ConfigSystemmessage>(19200).Context, _competitor.competitor_id);
            ModelManager.Get<ChatModel>().OnMsgGuildChatRequest(data);
            QuickTips.ShowMsg(LanguageManager.GetWord(1001973));
        }
        else
        {
            // For another player, nothing happens unless SingUtil reports that voting has started.
            if (!SingUtil.CheckVoteStartState()) return;
            ViewManager.Get<WndSendFlower>().Show(_competitor.competitor_id, SpecialActivityType.Sing);
        }
    }

    void OnBtn1Click(GameObject go)
    {
        if (isSelf)
        {
            // Opening the received-flowers window also re-enables button 1 for oneself.
            enableZan = true;
            ViewManager.Get<WndSingReceiveFlower>().Show(SpecialActivityType.Sing);
        }
        else
        {
            if (!SingUtil.CheckVoteStartState()) return;
            // Button 1 greys out and voting is refused when no votes remain, as set by
            // OnRemainVoteChange.
            if (enableZan)
                _model.MsgVoteRequest(_competitor.competitor_id);
            else
                QuickTips.ShowErrorMsg(580008);
        }
    }

    void OnBtn2Click(GameObject go)
    {
        int hasTime = OptionCDManager.CheckOptionIsInCd(OptionCDType.SingWorldIntro);
        if (hasTime > 0)
        {
            QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1000306), hasTime));
            return;
        }
        // When the activity is closed, a tip shows the next opening time. The year comes from
        // server time and the month from SingUtil.GetNextOpenMonth. Day, hour, minute and second
        // come from elements 2 to 5 of the comma-separated OpenTime, formatted with a localized
        // pattern.
        if(!GameActivityManager.IsOpen(36))
        {
            var cfg = ConfigManager.GetConfig<ConfigGameactivity>(77);
            List<int> timeList = StringUtil.FormatStr2IntList(cfg.OpenTime, ',');
            DateTime dt = Util.GetServerDataTime();
            int year = dt.Year;
            int month = SingUtil.GetNextOpenMonth(cfg,76,35);
            DateTime openTime = new DateTime(year, month, timeList[2], timeList[3], timeList[4], timeList[5]);
            QuickTips.ShowMsg(string.Format(ConfigManager.GetConfig<ConfigErrorcode>(580009).ErrorStr, openTime.ToString(LanguageManager.GetWord(1001974))));
            return;
        }
        // The notice request is sent only after the confirm dialog is accepted, with the template
        // filled with the competitor id and name.
        ViewManager.Get<WndCommonConfirm>().SetInfo("", LanguageManager.GetWord(110014, _competitor.voice_id, _competitor.competitor_name), () =>
        {
            string msg = string.Format(ConfigManager.GetConfig<ConfigSystemmessage>(19201).Context, _competitor.competitor_id, _competitor.competitor_name);
            _model.MsgAskVotesNoticeRequest(_competitor.competitor_id, msg);
        });
    }

    void OnBtn3Click(GameObject go)
    {
        // Reachable only in the other-player layout, since the own-profile layout shows three
        // buttons.
        ViewManager.Get<WndReport>().Show(_competitor.competitor_id, _competitor.competitor_name, ReportType.Sing, _competitor.web_voice_uid);
    }

    void OnCloseClick()
    {
        IsVisible = false;
    }

    /// <summary>
    /// Rebuilds the whole view from _competitor, which OnShow has already checked is not null.
    /// </summary>
    void UpdateView()
    {
        List<string> strs = new List<string>();
        strs.Add(_competitor.competitor_name);                                      //角色名字
        strs.Add("Lv." + _competitor.competitor_level);                             //角色等级
        strs.Add(_competitor.voice_id.ToString());                                  //选手编号
        strs.Add(string.IsNullOrEmpty(_competitor.guild_name) ? LanguageManager.GetWord(1000313) : _competitor.guild_name);                 //所在戎装
        strs.Add(_competitor.vote_num.ToString());                                  //被赞次数
        strs.Add(CareerUtil.GetCareerName(_competitor.competitor_career,0));            //职业类型
        // Writes the six strings in list order, so index 4 is the vote count that OnSingVoteChange
        // later rewrites.
        for (int i = 0; i < strs.Count; i++)
        {
            _textList[i].text = strs[i];
        }
        _wordTxt.text = _competitor.voice_intro;
        ShowDisplay();
        List<string> btnTxts;
        List<float> posXs;
        if(isSelf)
        {
            btnTxts = _selfBtnStrs;
            posXs = _selfBtnPosXs;
            _titleTxt.text = LanguageManager.GetWord(1000314);
        }
        else
        {
            _titleTxt.text = LanguageManager.GetWord(1000315);
            btnTxts = _otherBtnStrs;
            posXs = _otherBtnPosXs;
        }
        // All four buttons are hidden first, and then only as many as the chosen layout has labels
        // are shown and positioned.
        for(int i=0;i<_btnList.Count;i++)
        {
            _btnList[i].SetActive(false);
        }
        for (int i = 0; i < btnTxts.Count; i++)
        {
            _btnTxtList[i].text = btnTxts[i];
            _btnList[i].SetActive(true);
            UIUtil.SetX(_btnList[i].GetComponent<RectTransform>(), posXs[i]);
        }
        // Only the first voice detail is passed to the play view, together with playChecker as its
        // gate.
        _singPlayView.SetInfo(_competitor.web_voice_uid, _competitor.voice_details[0], playChecker);
    }

    /// <summary>
    /// Lets the play view start only while this window is visible; it starts the timer as part of
    /// returning true.
    /// </summary>
    bool playChecker()
    {
        if (!IsVisible || _singPlayView == null) return false;
        _singPlayView.PlayTimer();
        return true;
    }

    void ShowDisplay()
    {
        // Any previous display is disposed before a new one is made on the same root, so only one
        // model is attached.
        if(_uiModel!=null)
        {
            _uiModel.Dispose();
            _uiModel = null;
        }
        _uiModel = new DyeRoleDisplay(_roleRoot);
        // Oneself uses the own-model loader; another competitor's model id is looked up through
        // the career config from competitor_model_id.
        if(_competitor.competitor_id == RoleModel.PlayerId)
        {
            _uiModel.LoadSelfModel(null, 800, 600, new Vector3(0f, 0f, 0f));
        }
        else
        {
            int id = ConfigManager.GetConfig<ConfigCareerconfig>(_competitor.competitor_model_id).ModelId;
            int index = 15;
            _uiModel.ReAddModelThenDye(null, id, 0, index, null, 800, 600, Vector3.zero);
        }

    }

    protected override void OnShow()
    {
        base.OnShow();
        EventManager.Regist(EventEnum.OnSingVoteNumChange, OnSingVoteChange);
        // Both subscriptions are made before the null check, and the early return hides the window
        // so OnHide removes them again.
        CommonDataManager.Regist(CommonDataEnum.SingRemainVoteNum, OnRemainVoteChange);
        if (_competitor == null)
        {
            IsVisible = false;
            return;
        }
        UpdateView();
        // Called once directly to set the initial grey state of button 1 before any change event
        // arrives.
        OnRemainVoteChange(null);
    }

    protected override void OnHide()
    {
        base.OnHide();
        EventManager.UnRegist(EventEnum.OnSingVoteNumChange, OnSingVoteChange);
        CommonDataManager.UnRegist(CommonDataEnum.SingRemainVoteNum, OnRemainVoteChange);
        _singPlayView.Clear();
    }
    void OnSingVoteChange(object obj)
    {
        // Guards against the text list not being built yet before rewriting the vote count at
        // index 4.
        if (null != _textList && _textList.Count > 5 && null != _textList[4])
        {
            _textList[4].text = _competitor.vote_num.ToString();
        }
    }


    bool _enableZan;

    /// <summary>
    /// The setter returns when the value is unchanged, so the grey state of button 1 is only
    /// reapplied on a real change.
    /// </summary>
    public bool enableZan
    {
        get
        {
            return _enableZan;
        }
        set
        {
            if (_enableZan == value)
                return;
            _enableZan = value;
            UGUITools.SetGray(_btnList[1], !_enableZan);
        }
    }

    void OnRemainVoteChange(object obj)
    {
        // Oneself always gets an enabled button 1, while another player's button is enabled only
        // when the remaining votes are above zero. For example, 0 remaining greys the button and a
        // click shows error 580008.
        int remainVoteNum = CommonDataManager.Get(CommonDataEnum.SingRemainVoteNum).int_value;

        if (isSelf)
        {
            enableZan = true;
        }
        else
        {
            enableZan = remainVoteNum > 0;
        }
        
    }
}
