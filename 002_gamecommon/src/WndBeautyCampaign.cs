/*
 * Detail window for one beauty-contest competitor. The competition-info event calls Show with the
 * model's competitorInfo; Show stores it and makes the window visible, and OnShow then runs
 * UpdateView, or hides again if no competitor is set. The static isSelf flag must be set before
 * showing. It picks between own mode (vote count, poster and receive-flower buttons) and other
 * mode (report, vote and send-flower buttons). UpdateView fills the text fields and the sing view.
 * With no checked pictures it shows the 3D role model. Otherwise it refills the model's
 * _selfUploadList with one entry per picture and downloads each one. Every finished download fills
 * its entry and raises OnBeautyUploadImgChange, which redraws the photo view.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using game_common.net_msg;
using DG.Tweening;

public class WndBeautyCampaign : WndBase
{
    Button _closeBtn;

    List<GameObject> _btnList;
    List<Text> _btnTxtList;

    Text _titleTxt;

    List<Text> _textList;
    Text _wordTxt;

    List<Action<GameObject>> btnClickList;

    GameObject _voteGo;
    Text _voteTxt;

    SingPlayView _singView;
    GameObject _reportBtn;

    BeautyModel _model;
    BeautyPhotoView _photoView;
    
    /// <summary>
    /// Labels for the three buttons in own and other mode; the third label is the same in both.
    /// </summary>
    List<string> _selfBtnStrs = new List<string>() { LanguageManager.GetWord(1000308), LanguageManager.GetWord(1000309), LanguageManager.GetWord(1000310) };
    List<string> _otherBtnStrs = new List<string>() { LanguageManager.GetWord(1000311), LanguageManager.GetWord(1000312), LanguageManager.GetWord(1000310) };
    protected DyeRoleDisplay _uiModel;
    GameObject _roleDisplayGo;
    GameObject _roleViewGo;
    /// <summary>
    /// Static, so it is read by UpdateView whenever the window is shown; callers set it before the
    /// show request.
    /// </summary>
    public static bool isSelf;
    BeautyCompetitorInfo _competitor;
    public override void Init()
    {
        base.Init();
        _disposeOnSceneDispose = true;
        wndType = WndType.NeedBg;
        _model = ModelManager.Get<BeautyModel>();
        // Registered once in Init and never removed in OnHide, so every competition-info reply
        // shows the window again, even while it is hidden.
        EventManager.Regist(EventEnum.OnBeautyCompetionInfoReturn, OnCompetionInfoReturn);
    }
    protected override void InitUI()
    {
        base.InitUI();

        _closeBtn = GetComponent<Button>("CommonWnd/CommonCloseBtn");
        _closeBtn.onClick.AddListener(OnCloseClick);

        _titleTxt = GetComponent<Text>("CommonWnd/titleText");

        _textList = new List<Text>();
        // The five text fields txt0 to txt4 receive, in order, the five strings built in
        // UpdateView.
        for (int i = 0; i < 5; i++)
        {
            Text _txt = GetComponent<Text>("txts/txt" + i);
            _textList.Add(_txt);
        }

        _roleDisplayGo = GetGameObject("roleDisplay");
        _roleViewGo = GetGameObject("roleDisplay/roleView");

        _voteGo = GetGameObject("voteGo");
        _voteTxt = GetComponent<Text>("voteGo/txt5");

        _reportBtn = GetGameObject("reportBtn");
        UIButton.Get(_reportBtn)._onClick = OnReportBtnClick;

        _singView = new SingPlayView();
        _singView.gameObject = GetGameObject("singView");

        btnClickList = new List<Action<GameObject>>()
        {
            OnBtn0Click,
            OnBtn1Click,
            OnBtn2Click
        };

        _btnList = new List<GameObject>();
        _btnTxtList = new List<Text>();
        // Index i ties btn i to btnClickList[i] here and to the label strList[i] in UpdateView.
        for (int i = 0; i < 3; i++)
        {
            _btnList.Add(GetGameObject("btn" + i));
            UIButton.Get(_btnList[i])._onClick = btnClickList[i];
            _btnTxtList.Add(GetComponent<Text>("btn" + i + "/Text"));
        }

        _wordTxt = GetComponent<Text>("txts/wordTxt" );

        _photoView = new BeautyPhotoView();
        _photoView.gameObject = GetGameObject("photoView");
    }

    void OnCompetionInfoReturn(object obj)
    {
        ViewManager.Get<WndBeautyCampaign>().Show(_model.competitorInfo);
    }
    public void Show(BeautyCompetitorInfo info)
    {
        _competitor = info;
        IsVisible = true;
    }
    void ShowDisplay()
    {
        // The previous display is disposed before a new one is made, so each UpdateView leaves
        // only one model.
        if (_uiModel != null)
        {
            _uiModel.Dispose();
            _uiModel = null;
        }
        _uiModel = new DyeRoleDisplay(_roleViewGo);
        // The player's own model is loaded from the player's data. Other competitors' models are
        // looked up by career config model id and dyed with a fixed dress id.
        if (_competitor.competitor_id == RoleModel.PlayerId)
        {
            _uiModel.LoadSelfModel(null,496, 370, new Vector3(0, 0, 0), true);
        }
        else
        {
            var roleInfo = ConfigManager.GetConfig<ConfigCareerconfig>(_competitor.competitor_model_id);
            int modelId = roleInfo.ModelId;
            int dressId = 15;

            _uiModel.ReAddModelThenDye(null,modelId, 0, dressId, null, 496, 370, Vector3.zero, 1f, true);
        }
        UIEventListener.Get(_roleViewGo).enable = false;
    }
    protected override void OnShow()
    {
        base.OnShow();
        // Registered here and removed in OnHide, so photo refreshes happen only while the window
        // is shown.
        EventManager.Regist(EventEnum.OnBeautyUploadImgChange, OnImageChange);
        // Showing with no competitor hides the window again right away.
        if (_competitor == null)
        {
            IsVisible = false;
            return;
        }
        UpdateView();
    }

    void OnImageChange(object obj)
    {
        if (_photoView != null)
            _photoView.UpdatePhoto();
    }
    protected override void OnHide()
    {
        base.OnHide();

        EventManager.UnRegist(EventEnum.OnBeautyUploadImgChange, OnImageChange);

        if (_uiModel != null)
        {
            _uiModel.Dispose();
            _uiModel = null;
        }
        if (_singView != null)
        {
            _singView.Clear();
        }
        _photoView.Clear();
    }

    void UpdateView()
    {
        List<string> textList = new List<string>();
        textList.Add(_competitor.id.ToString());
        textList.Add(_competitor.competitor_name);
        textList.Add(_competitor.competitor_level );
        textList.Add(CareerUtil.GetCareerName(_competitor.competitor_career));
        // An empty or null guild name is replaced by a language word.
        textList.Add(string.IsNullOrEmpty(_competitor.guild_name)? LanguageManager.GetWord(1000313): _competitor.guild_name);

        for (int i = 0; i < textList.Count; i++)
        {
            _textList[i].text = textList[i];
        }

        _wordTxt.text = _competitor.intro;

        // The vote count appears only in own mode and the report button only for others.
        _voteGo.SetActive(isSelf);
        _reportBtn.SetActive(!isSelf);

        List<string> strList;
        if (isSelf)
        {
            strList = _selfBtnStrs;
            _titleTxt.text = LanguageManager.GetWord(1000314);
            _voteTxt.text = _competitor.vote_num.ToString();
        }
        else
        {
            _titleTxt.text = LanguageManager.GetWord(1000315);
            strList = _otherBtnStrs;
        }
        for (int i = 0; i < _btnTxtList.Count; i++)
        {
            _btnTxtList[i].text = strList[i];
        }
        // Uses the first detail id, or 0 when details is null or empty.
        int detailId = (_competitor.details == null || _competitor.details.Count == 0) ? 0 : _competitor.details[0];
        // playChecker is passed as a callback; it returns false and skips the timer once the
        // window is hidden.
        _singView.SetInfo(_competitor.web_uid, detailId,playChecker);
        List<BeautyPicture> list = BeautyUtil.GetCheckedBeautyPics(_competitor ,isSelf);
        // Without a checked picture, the role display replaces the photo view.
        if (list.Count <= 0)
        {
            _roleDisplayGo.SetActive (true );
            _photoView.isActive = false;
            //无图片显示形象
            ShowDisplay();
            return;
        }
        _photoView.isActive = true ;
        _roleDisplayGo.SetActive(false);
        // The model's upload list is reused as storage for the pictures shown here. OnImgLoaded
        // later finds each entry by matching the download url against its webUrl.
        _model.ClearSelfUploadData();
        
        for (int i = 0; i < list.Count; i++ )
        {
            _model.AddSelfUploadData(null , list[i].picture_uid , false ,list[i].picture_state );
        }
        _photoView.SetTotalPage(_model._selfUploadList);
        for (int i = list.Count-1; i >=0; i--)
        {
            LoadImg(_competitor.competitor_id,list[i].picture_uid );
        }
    }

    void LoadImg(uint id,string uid)
    {
        // Uses the same path choice as BeautyImageItem: the output path for the player and the
        // save path for others.
        string path = id != RoleModel.PlayerId ? BeautyUtil.BeautyImgSavePath : BeautyUtil.OutputFilePath;
        DownImgInfo i = DownImgInfo.Get(path, uid); ;
        i.onLoaded = OnImgLoaded; ;
        ImgDownloadManager.Instance.LoadImg(i);
    }

    void OnImgLoaded(DownImgInfo info)
    {
        if (info == null || info.bytes == null)
            return;
        BeautyImageData data = _model._selfUploadList.Find(item => item.webUrl == info.url);
        // Downloads whose url is no longer in the list, for example after close cleared it, are
        // dropped.
        if (data == null)
            return;
        data.SetData(info.bytes);
        // The event redraws this window's photo view, and the selection window's slots if it is
        // also listening.
        EventManager.Send(EventEnum.OnBeautyUploadImgChange);
    }

    bool playChecker()
    {
        if (IsVisible == false || _singView == null)
            return false;
        _singView.PlayTimer();
        return true;
    }
    /// <summary>
    /// In own mode this opens photo selection and hides this window; otherwise it sends a vote once
    /// the vote-state check passes.
    /// </summary>
    void OnBtn0Click(GameObject go)
    {
        //海报
        if (isSelf)
        {
            ViewManager.Get<WndBeautySelectImage>().IsVisible = true;
            IsVisible = false;
        }
        else
        {
            // CheckVoteStartState returning false blocks the vote request.
            if (!BeautyUtil.CheckVoteStartState())
                return;
            _model.MsgBeautyVoteRequest(_competitor.competitor_id);
        }
    }
    void OnBtn1Click(GameObject go)
    {
        //收花
        if (isSelf)
        {
            ViewManager.Get<WndSingReceiveFlower>().Show(SpecialActivityType.Beauty, 0);
        }
        else
        {
            if (!BeautyUtil.CheckVoteStartState())
                return;
            ViewManager.Get<WndSendFlower>().Show(_competitor.competitor_id,SpecialActivityType.Beauty);
        }
    }
    void OnBtn2Click(GameObject go)
    {
        // A positive value is the remaining cooldown, shown in the message; zero or less lets the
        // request go ahead.
        int time = OptionCDManager.CheckOptionIsInCd(OptionCDType.SingWorldIntro, 0);
        if (time > 0)
        {
            QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1000306), time));
            return;
        }

        // The vote-state check runs only when the vote activity is not open; when the activity is
        // open it is skipped.
        if ( GameActivityManager.IsOpen(BeautyUtil.BeautyVoteAcitivityId) == false)
        {
            if (BeautyUtil.CheckVoteStartState() == false)
            {
                return;
            }
        }

        // On confirm, the notice text is formatted from system message 19301 with the competitor
        // id and name, then sent as an ask-votes notice.
        ViewManager.Get<WndCommonConfirm>().SetInfo("", LanguageManager.GetWord(140008, _competitor.id, _competitor.competitor_name), () =>
        {
            string str =  string.Format( ConfigManager.GetConfig<ConfigSystemmessage>(19301).Context, _competitor.competitor_id, _competitor.competitor_name);
            _model.MsgBeautyAskVotesNoticeRequest(_competitor.competitor_id, str);
        }, null, 0, 0, ConfirmTickType.Cancel);
    }

    void OnReportBtnClick(GameObject go)
    {
        ViewManager.Get<WndReport>().Show(_competitor.competitor_id, _competitor.competitor_name, ReportType.Beauty, _competitor.web_uid);
    }
    void OnCloseClick()
    {
        // Close empties the upload list that UpdateView filled with this competitor's pictures.
        _model.ClearSelfUploadData();
        IsVisible = false;
    }
}
