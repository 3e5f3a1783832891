/*
 * Drives the title screen, where this window shows a chosen title's attributes, source, progress
 * and end time, its wear or unwear button, its artwork or effect, and the player's own model, name
 * and level. Selection arrives through Show or UpdateTitleAttr. UpdateTitleAttr fills every text
 * and button, then records the info as _currentInfo so later shows and events redisplay it. Wear
 * and unwear requests go to TitleModel, and the resulting title-update event comes back through
 * TitleChangedCallback. The coloring model is disposed on hide and rebuilt by ReAddModel on each
 * show.
 */
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC;
using BRIBETEC.UI;

public class WndTitle : WndBase {
    /// <summary>
    /// Title list built over the titleView area; this window forwards its own show, hide,
    /// change-role and update events to it.
    /// </summary>
    private ClassifiedTitleListView m_titleListView;
    private RectTransform _rtTitleView;
    private RectTransform _rtPreview;
    private RectTransform _rtAttrView;

    private GameObject _roleDisplay;
    private UIColoringModel _dyeRoleDisplay;
    private Image _titleImg;
    private Text _titleText;
    private Outline _outLineTitle;
    private Button _btnWear;
    private Button _btnUnwear;
    private Text _txtRemainTime;

    private Text _txtFightVal;
    private Text _txtAttr;
    private Text _txtSource;
    private Text _txtEndTime;

    private Text _lvText;
    private Text _nameText;

    /// <summary>
    /// Reused for the source text; UpdateTitleAttr empties it by setting Length to 0 instead of
    /// allocating a new builder each time.
    /// </summary>
    private StringBuilder sourceBuilder = new StringBuilder();
    private UIEffectHelper _strengthEffect;
    private GameObject _effectGo;
    private string _curTitleEffectName = "";
    private RoleModel _roleModel;

    private TitleModel _titleModel;
    /// <summary>
    /// Title currently displayed; null until the first UpdateTitleAttr or Show, and kept across
    /// hides so reopening shows the same title.
    /// </summary>
    private TitleInfo _currentInfo;

    public override void Init() {
        base.Init();
        this.wndType = WndType.NeedBg;
        _roleModel = ModelManager.Get<RoleModel>();
        _titleModel = ModelManager.Get<TitleModel>();
        // Holds a reference on the ui/title resources for the window's lifetime, because
        // UpdateTitleDisplay loads its sprites from there; Dispose releases it.
        ResourceManager.AddRef("ui/title", false);
    }

    public override void Dispose() {
        base.Dispose();
        ResourceManager.RemoveRef("ui/title", true);
    }

    protected override void InitUI() {
        base.InitUI();
        _strengthEffect = new UIEffectHelper();
        _rtTitleView = Util.GetComponent<RectTransform>(this._go, "titleView");
        _rtPreview = Util.GetComponent<RectTransform>(this._go, "preview");
        _rtAttrView = Util.GetComponent<RectTransform>(this._go, "attrView");

        _txtFightVal = Util.GetComponent<Text>(_rtAttrView, "fightValue/value");
        _txtAttr = Util.GetComponent<Text>(_rtAttrView, "titleAttr");
        _txtSource = Util.GetComponent<Text>(_rtAttrView, "titleSource");
        _txtEndTime = Util.GetComponent<Text>(_rtAttrView, "titleEndtime");
        _roleDisplay = UGUITools.Find(this._rtPreview.gameObject, "roleDisplay");
        this._dyeRoleDisplay = new UIColoringModel(_roleDisplay);

        m_titleListView = new ClassifiedTitleListView(this, _rtTitleView);

        InitPreview();
        Util.GetComponent<Button>(this._go, "closeBtn").onClick.AddListener(() => {
            // Saves the model's not-read set locally before the window hides.
            _titleModel.SaveNotReadSetToLocal();
            this.IsVisible = false;
        });
    }

    private void InitPreview() {
        _nameText = UGUITools.GetComponent<Text>(_rtPreview, "Role/nameText");
        _lvText = UGUITools.GetComponent<Text>(_rtPreview, "Role/levelText");

        _titleImg = UGUITools.GetComponent<Image>(_rtPreview, "titleImg");
        _titleText = UGUITools.GetComponent<Text>(_rtPreview, "titleText");
        _outLineTitle = UGUITools.GetComponent<Outline>(_rtPreview, "titleText");
        _btnWear = UGUITools.GetComponent<Button>(_rtPreview, "btnWear");
        _btnWear.onClick.AddListener(() => {
            // Asks to wear the displayed title; the buttons change only when TitleChangedCallback
            // runs after the model reports the update.
            this._titleModel.ReqUseTitle(this._currentInfo.titleId);
        });
        _btnUnwear = UGUITools.GetComponent<Button>(_rtPreview, "btnUnwear");
        _btnUnwear.onClick.AddListener(() => {
            // Unwear always targets the worn title, not the displayed one; with nothing worn, a
            // tip message is shown instead.
            if (this._titleModel.UsingTitle == null) {
                QuickTips.ShowMsg(LanguageManager.GetWord(1002169));
            }
            else {
                this._titleModel.ReqCancelTitle(this._titleModel.UsingTitle.titleId);
            }
        });
        _txtRemainTime = UGUITools.GetComponent<Text>(_rtPreview, "remainTime");
    }


    protected override void OnShow() {
        base.OnShow();
        m_titleListView.OnShow();
        // On first show the worn title is used, or the first sorted title if none is worn; later
        // shows keep the last displayed title and sync the list's buttons to it.
        if (this._currentInfo == null) {
            UpdateTitleAttr(_titleModel.UsingTitle);
        }
        else {
            m_titleListView.RefreshBtn(_currentInfo);
            UpdateTitleAttr(_currentInfo);
        }

        UpdateRoleInfo();
        // The model is re-added on every show because OnHide disposes the coloring model.
        ReAddModel();
    }

    protected override void OnHide() {
        base.OnHide();
        // Disposed on every hide and nulled so ReAddModel knows to rebuild it.
        this._dyeRoleDisplay.Dispose();
        this._dyeRoleDisplay = null;
        m_titleListView.OnHide();
    }

    public override void ClearOnChangeRole() {
        base.ClearOnChangeRole();
        // Null check needed because OnHide may already have disposed and cleared it.
        if (_dyeRoleDisplay != null) {
            this._dyeRoleDisplay.Dispose();
            this._dyeRoleDisplay = null;
        }

        if (m_titleListView != null) {
            m_titleListView.Dispose();
        }
    }

    protected override void RegistEvents() {
        base.RegistEvents();
        EventManager.Regist(EventEnum.OnSelfPlayerTitleUpdate, this.TitleChangedCallback);
        EventManager.Regist(EventEnum.OnNotReadTitleUpdate, NotReadTitleUpdateCallback);
    }

    private void NotReadTitleUpdateCallback(object obj) {
        m_titleListView.UpdateDisplayState();
    }

    private void TitleChangedCallback(object obj) {
        // After a wear or unwear, the worn title is shown if there is one; otherwise the
        // previously displayed title stays in view.
        if (_titleModel.UsingTitle != null) {
            UpdateTitleAttr(_titleModel.UsingTitle);
        }
        else {
            UpdateTitleAttr(_currentInfo);
        }

        m_titleListView.UpdateDisplayState();
    }

    protected override void UnRegistAllEvent() {
        base.UnRegistAllEvent();
        EventManager.UnRegist(EventEnum.OnSelfPlayerTitleUpdate, this.TitleChangedCallback);
        EventManager.UnRegist(EventEnum.OnNotReadTitleUpdate, NotReadTitleUpdateCallback);
    }

    public void UpdateTitleAttr(TitleInfo titleInfo) {
        TitleInfo theInfo = titleInfo;
        if (titleInfo == null) {
            // With no title given, the first entry of GetSortedTitleBy(0) is shown.
            theInfo = _titleModel.GetSortedTitleBy(0)[0];
        }
        this._txtAttr.text = theInfo.cfg.Des;
        _txtFightVal.text = theInfo.cfg.FightNum;
        sourceBuilder.Length = 0;
        sourceBuilder.Append(theInfo.cfg.GetWay);
        // Progress is appended only for unfinished titles that have a progress format. The format
        // gets process as {0} and GivenCondition[2] as {1}, so the list needs at least three
        // entries, or an error is logged and only the source shows. For example, format "{0}/{1}"
        // with process 4 and GivenCondition [x, y, 10] gives "4/10".
        if (!string.IsNullOrEmpty(theInfo.cfg.Progress) && !theInfo.isFinish) {
            if (theInfo.cfg.GivenCondition == null || theInfo.cfg.GivenCondition.Count < 3) {
                Log.LogError("title表 GivenCondition 配置错误 id == " + theInfo.cfg.ID);
            }
            else {
                sourceBuilder.AppendLine();
                sourceBuilder.AppendFormat(theInfo.cfg.Progress, theInfo.process, theInfo.cfg.GivenCondition[2]);
            }
        }
        _txtSource.text = sourceBuilder.ToString();
        _txtEndTime.text = theInfo.endTime;

        // Wear shows only for an obtained title that is not already worn, and unwear only for the
        // worn one, both compared by reference with UsingTitle.
        this._btnWear.gameObject.SetActive(theInfo.isFinish && (theInfo != _titleModel.UsingTitle));
        this._btnUnwear.gameObject.SetActive(theInfo == _titleModel.UsingTitle);
        // Unobtained titles show a fixed literal instead of their time limit.
        this._txtRemainTime.text = theInfo.isFinish ? theInfo.cfg.TimeLimit : "未获得";

        UpdateTitleDisplay(theInfo);
        // Stored last, so callbacks and the next OnShow redisplay this title.
        this._currentInfo = theInfo;
    }

    public void Show(TitleInfo titleInfo) {
        // Stored before showing so that OnShow, when it runs, uses this title instead of the worn
        // one; if the window is already visible, the view is updated directly.
        _currentInfo = titleInfo;
        if (this.IsVisible) {
            UpdateTitleAttr(titleInfo);
        }
        else {
            this.IsVisible = true;
        }
    }

    public void ReAddModel() {
        if (_go != null) {
            // The role display is looked up again if missing, and the coloring model is rebuilt
            // after OnHide cleared it.
            if (_roleDisplay == null) {
                this._roleDisplay = UGUITools.Find(_go, "roleDisplay");
            }
            if (_dyeRoleDisplay == null) {
                this._dyeRoleDisplay = new UIColoringModel(_roleDisplay);
            }
            PlayerFashionData fashionData = PlayerFashionData.GetSelfPlayerFashionDataInstance();
            _dyeRoleDisplay.ShowCompleteBody(fashionData, 800, 600, new Vector3(0f, -50f, 0f), true, 1f, true, 180f, 0, null, null, null);
        }
    }
    public void UpdateRoleInfo() {
        // Without a scene player, the previous name and level texts remain.
        if (this._roleModel.SelfScenePlayer == null) { return; }

        _nameText.text = this._roleModel.SelfScenePlayer.name;
        this._lvText.text = "Lv." + _roleModel.SelfScenePlayer.player.level;
    }

    private void UpdateTitleDisplay(TitleInfo theInfo) {
        // Titles 2, 38 and 17 are drawn as text over a background sprite, with a per-id outline
        // color from GlobalDefine, and any title effect is hidden. Every other id uses its
        // configured picture and optional effect.
        switch (theInfo.titleId) {
            case 2:
            case 38:
            case 17: {
                    _titleText.text = theInfo.Name;
                    _titleText.gameObject.SetActive(true);
                    this._outLineTitle.effectColor = GlobalDefine.GetSpecialTitleOutlineColor(theInfo.titleId);
                    string bgName = GlobalDefine.GetSpecialTitleBgName(theInfo.titleId);
                    ResourceManager.LoadAsset("ui/title", (obj, path) => {
                        UGUITools.SetSprite(this._titleImg, obj as Sprite);
                        this._titleImg.SetNativeSize();
                    }, bgName);
                    SetTitleEffectAtive(false);
                }break;
            default: {
                    // The text label is hidden only once the picture has loaded, inside the load
                    // callback.
                    ResourceManager.LoadAsset("ui/title", (obj, path) => {
                        this._titleImg.sprite = obj as Sprite;
                        this._titleImg.SetNativeSize();
                        _titleText.gameObject.SetActive(false);
                    }, theInfo.cfg.PicName);

                    string effectName = theInfo.cfg.effectName;
                    if (!string.IsNullOrEmpty(effectName)) {
                        // An effect with the same name whose object still exists is simply shown
                        // again. Otherwise the effect on the title image host is removed and the
                        // new one added, and its object is captured in _effectGo once created.
                        if (effectName == _curTitleEffectName && _effectGo != null) {
                            SetTitleEffectAtive(true);
                        }
                        else {
                            const string titleHost = "preview/titleImg";
                            this._strengthEffect.RemoveEffect(titleHost);
                            this._strengthEffect.AddEffect<WndTitle>(effectName, titleHost, Vector2.zero, (go) => {
                                _effectGo = go;
                            });
                        }
                    }
                    else {
                        // With no effect configured, the existing effect object, if any, is hidden
                        // rather than removed.
                        SetTitleEffectAtive(false);
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Null-guarded because _effectGo is set only after an effect has been created.
    /// </summary>
    private void SetTitleEffectAtive(bool value) {
        if (_effectGo != null) {
            _effectGo.SetActive(value);
        }
    }
}
